/*
 * Edits a scan board's driver-chip timing settings (data clock, phase, duty cycle, grayscale
 * clock, M and G factors, gray depth, refresh multiplier, DLL timings), writing changes straight
 * into the shared ScanBoardProperty and its per-colour extension object. Once both the scan board
 * and sender properties are set, UpdateParameters fills the drop-downs from frequency tables,
 * loads the stored values and calls UpdateCapability. UpdateCapability recomputes the capability
 * object and the derived read-outs, flags invalid controls and raises CapValueChanged. Handlers
 * write red, green and blue together, then call UpdateCapability; the _bInitControl flag silences
 * most save paths while controls are repopulated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
// The page names the message box as Windows.Forms.CustomMessageBox (Nova.Windows.Forms).
using Windows = Nova.Windows;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the UC_Capability_Base contract, so a composition container can
    /// find this control among the other chip pages.
    /// </summary>
    [Export(typeof(UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipMBI5754B : UI.NewChip.UC_Capability_Base, UI.NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// Chip description created once in the constructor; UpdateCapability recalculates its
        /// ScanBdCap, and ScanBdCapability hands that object out.
        /// </summary>
        private ChipMBI5754BInfo _chipInfo = null;
        /// <summary>
        /// True while the Init and Update methods refill controls; the Save methods and several
        /// value-changed handlers return early when it is set, so programmatic selection changes do
        /// not overwrite the properties being displayed.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Shared with the owner and with the decode sub-control; nearly every handler changes it
        /// in place, and its ChipPropey is cast to ChipMBI5754BRGBVExtendProperty throughout.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Read only by UpdateDClock, to show a frequency when the stored unit cycle is not found
        /// in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Static, so every instance of this control shares it: pairs each data-clock drop-down
        /// string with the divider it came from. InitDClockControl rebuilds it and SaveShiftClock
        /// looks entries up by the displayed value.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Same pairing for the grayscale-clock drop-down, rebuilt by InitGclkClockControl and
        /// searched by SaveGclkClock.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        public bool IsLoadingFromFile { get; set; }
        /// <summary>
        /// Explicit interface member that only forwards to the base class property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }
        /// <summary>
        /// Write-only. A board property with no chip extension gets a fresh
        /// ChipMBI5754BRGBVExtendProperty first, because later code casts ChipPropey without
        /// checking it. The decode control receives the same instance. The refresh does nothing
        /// until SenderProperty has also been set.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey == null)
                    _scanBdProperty.ChipPropey = new ChipMBI5754BRGBVExtendProperty();
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Stored without any refresh; it matters only when UpdateDClock cannot find DclkUnitCycle
        /// in the table and divides this Clock by the unit cycle for display.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Supplies FieldRate for the refresh-rate and efficiency figures. Setting it triggers the
        /// full refresh when the scan board property is already present, so the two setters can be
        /// called in either order.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// True only when every control this page flagged through SetParametesValid is valid and
        /// the decode sub-control also reports valid parameters.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Returns the chip info's capability object as left by the last UpdateCapability call;
        /// nothing is recomputed here.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Raised at the end of every UpdateCapability call that gets past its null guard, even
        /// when the display calculation threw.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #region Construction and Deconstruction
        /// <summary>
        /// Sets the base chip type, creates the chip info, passes the base language tables to the
        /// decode control and routes its change callback to UpdateCapability. No properties are
        /// loaded here; the owner must set ScanBdProperty and SenderProperty afterwards.
        /// </summary>
        public UC_Capability_ChipMBI5754B()
        {
            InitializeComponent();

            base.ChipType = ChipType.Chip_MBI5754B;
            _chipInfo = new ChipMBI5754BInfo();

            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region Save
        /// <summary>
        /// Commits the controls in dependency order. The shift clock comes first because it sets
        /// DclkUnitCycle and rebuilds the phase list; the duty cycle follows, since its DclkHigh is
        /// scaled by that unit cycle; phase comes after that. In DLL mode the grayscale divider is
        /// copied from DclkUnitCycle instead of being read from its drop-down.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            if (checkBox_GclkMode.Checked)
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
            else
                SaveGclkClock();
            SaveM();

            uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region Update Display
        /// <summary>
        /// Does nothing until both properties are set. Each list is built before a value is
        /// selected in it: UpdateDClock searches the table InitDClockControl fills, and UpdatePhase
        /// shows DclkPhase in the list InitPhaseControl sized from DclkUnitCycle. The decode
        /// control refresh and UpdateCapability come last, so the derived figures match the loaded
        /// values.
        /// </summary>
        public void UpdateParameters()
        {
            if ((_scanBdProperty == null) || (_senderProperty == null))
                return;
            InitDClockControl();
            InitPhaseControl();

            InitialParam();
            InitComBoxM();
            InitGclkClockControl();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();

            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        /// <summary>
        /// Writes the effective gray depth, refreshes the capability object with the sender's field
        /// rate, then recomputes the read-only displays and validity flags. Everything after the
        /// capability refresh runs inside a try with an empty catch, so a parse failure stops the
        /// display update partway through, but CapValueChanged still fires.
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty == null) || (_senderProperty == null))
                return;

            // Gray enhancement adds one bit to the board depth: a control value of 14 with the box
            // ticked stores 15 in GrayDepth, while the per-colour GrayDepth stays 14.
            if (checkBox_GrayEhanced.Checked)
                _scanBdProperty.GrayDepth = (byte)(numericUpDown_GrayDepth.Value + 1);
            else
                _scanBdProperty.GrayDepth = (byte)(numericUpDown_GrayDepth.Value);
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            try
            {
                ChipMBI5754BRGBVExtendProperty BExtend = new ChipMBI5754BRGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null)
                    BExtend = _scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty;

                // With no shift clock or M selected yet, a placeholder of 120 is shown. Otherwise
                // the DLL frequency is shift clock × M ÷ G; for example, 6.25 MHz × 16 ÷ 1 shows
                // 100.00.
                if (comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "" || comboBoxWithTooltip_M.Items.Count == 0 || comboBoxWithTooltip_M.Text == "")
                {
                    numTextBox_gclkFreq.Text = (120).ToString();
                }
                else
                {
                    numTextBox_gclkFreq.Text = (float.Parse(comboBox_ShiftClock.Text) * (float.Parse(comboBoxWithTooltip_M.Text)) / ((float)numericUpDown_G.Value)).ToString("f2");
                }

                // A negative efficiency from the capability object is shown as 0%.
                float fBrightEf = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // Outside DLL mode the capability object's efficiency is shown directly; in DLL
                // mode it is computed here from lit time over scan time.
                if (!checkBox_GclkMode.Checked)
                    label_BrightEcyValue.Text = (fBrightEf * 100).ToString("f2") + "%";
                else
                {
                    // Lit time is (GclkNumPerScan − 1) periods at the DLL frequency. Scan time is
                    // the total GCLK plus blank units at the shift clock. The ratio is scaled by
                    // (frame ms − 0.1) ÷ frame ms and then by 2. At a 60 Hz field rate the frame
                    // is 16.67 ms, giving a scale factor of about 0.994.
                    int pwmVal = _scanBdProperty.GclkNumPerScan - 1;

                    float fzero = pwmVal / float.Parse(numTextBox_gclkFreq.Text);
                    float ftotal = (_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) / float.Parse(comboBox_ShiftClock.Text);    //求出来的值为PWMTime
                    float fMargin = (1000f) / _senderProperty.FieldRate;
                    label_BrightEcyValue.Text = (fzero / (ftotal) * ((fMargin - 0.1) / fMargin) * 2 * 100).ToString("f2") + "%";
                }

                // At depth 13 the refreshes per frame are fixed: 64 when RefrashDouble is 1 and 32
                // otherwise, so a 60 Hz field rate shows 3840 or 1920 Hz. Other depths show
                // RefNumPerVs × FieldRate.
                if (((((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty)).RedProperty).GrayDepth == Convert.ToByte(13)))
                {
                    int refreshRate = _scanBdProperty.RefNumPerVs;
                    if (((((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty)).RedProperty).RefrashDouble == Convert.ToByte(1)))
                        refreshRate = 64;
                    else
                        refreshRate = 32;
                    numTextBox_RefreshRate.Text = ((refreshRate * _senderProperty.FieldRate)).ToString();
                }
                else
                    numTextBox_RefreshRate.Text = ((_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();

                // Depths 13 and 16 cannot be enhanced, so the box is cleared and locked. Clearing
                // a ticked box fires its handler, which enters UpdateCapability again.
                if (((((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty)).RedProperty).GrayDepth == Convert.ToByte(13))
                    || ((((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty)).RedProperty).GrayDepth == Convert.ToByte(16)))
                {
                    checkBox_GrayEhanced.Checked = false;
                    checkBox_GrayEhanced.Enabled = false;
                }
                else
                    checkBox_GrayEhanced.Enabled = true;
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

                // Converts the DLL counts to microseconds by dividing by the DLL frequency in MHz:
                // 100 counts at 100 MHz reads as 1.00 us.
                label_ShadowEliminationTimens.Text = "(=" + ((((int)numericUpDown_CompsentionTime.Value) / (float.Parse(numTextBox_gclkFreq.Text)))).ToString("f2") + "us)";
                label_GradualTransitionOptimizationns.Text = "(=" + ((((int)numericUpDown_GradientTransitionOptimizationTime.Value) / (float.Parse(numTextBox_gclkFreq.Text)))).ToString("f2") + "us)";

                // Replaces the layout's (1~255) text on the two blanking range labels.
                label_BetterNumberOpen1.Text = "(1-255)";
                label_BetterNumberOpen2.Text = "(1-255)";

                // Validity depends on the mode. In PWM mode, both the GCLK-count check and the
                // shift-to-GCLK ratio check apply. In DLL mode, the GCLK-count group is forced
                // valid and the DLL timing check decides the clock and timing controls.
                bool bPWMValid, isValidDll;
                if (!checkBox_GclkMode.Checked)
                {
                    bPWMValid = CheckPWMParamIsValid();
                    isValidDll = CheckParamIsValidPWM();
                    SetParametesValidPWM5754(bPWMValid);
                    SetParametesValid5269PWM(isValidDll);
                }
                else
                {
                    bPWMValid = true;
                    isValidDll = CheckParamIsValidDLL();
                    SetParametesValidPWM5754(bPWMValid);
                    SetParametesValid5269DLL(isValidDll);
                }
            }
            catch
            {
            }

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Changing the shift clock also moves the DLL-mode GCLK divider, which follows
        /// DclkUnitCycle.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            if (checkBox_GclkMode.Checked)
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// Forwards typed text to the selection handler, so a typed duty cycle is saved on each
        /// edit and not only when a preset is picked.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Keeps focus in the box until the text is an integer from 25 to 75. The message comes
        /// from the language table, or from a built-in fallback text when the key is absent.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int i = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out i))
            {
                e.Cancel = true;
                String MsgOccupyMustBeInt = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out MsgOccupyMustBeInt))
                    MsgOccupyMustBeInt = "占空比必须为整数！";
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, MsgOccupyMustBeInt, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
            }
            else if (i < 25 || i > 75)
            {
                e.Cancel = true;
                String MsgOccupyMustBeRange = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out MsgOccupyMustBeRange))
                    MsgOccupyMustBeRange = "占空比必须在25-75之间！";
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, MsgOccupyMustBeRange, "", MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
            }
        }

        #region 7272
        /// <summary>
        /// Skipped during initialisation; otherwise the same count goes to all three colours, and
        /// the microsecond read-out is refreshed through UpdateCapability.
        /// </summary>
        private void numericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GradualTransitionOptimizationTime = (int)this.numericUpDown_GradientTransitionOptimizationTime.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GradualTransitionOptimizationTime = (int)this.numericUpDown_GradientTransitionOptimizationTime.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GradualTransitionOptimizationTime = (int)this.numericUpDown_GradientTransitionOptimizationTime.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Same pattern for the shadow-elimination count, which is stored as LineBlankingTime.
        /// </summary>
        private void numericUpDown_CompsentionTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.LineBlankingTime = (int)this.numericUpDown_CompsentionTime.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.LineBlankingTime = (int)this.numericUpDown_CompsentionTime.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.LineBlankingTime = (int)this.numericUpDown_CompsentionTime.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Gray-depth handler, with no _bInitControl check: it stores the depth for all colours and
        /// re-syncs the refresh multiplier control. At depth 13 that control shows the inverse of
        /// RefrashDouble (a stored 1 shows 2, a stored 2 shows 1); at other depths it shows
        /// RefrashDouble directly. Setting the control fires its own handler, which writes
        /// RefrashDouble and SubFields back.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null) return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayDepth = (byte)this.numericUpDown_GrayDepth.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GrayDepth = (byte)this.numericUpDown_GrayDepth.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GrayDepth = (byte)this.numericUpDown_GrayDepth.Value;
            if ((Convert.ToByte(this.numericUpDown_GrayDepth.Value) == 13))
            {
                if (((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble == 1))
                    this.numericUpDown_partNumPerRef.Value = 2;
                else
                    this.numericUpDown_partNumPerRef.Value = 1;
            }
            else
                this.numericUpDown_partNumPerRef.Value = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble;
            UpdateCapability();
        }

        /// <summary>
        /// Mirrors the mapping in numericUpDown1_ValueChanged and InitialParam. At depth 13 a
        /// control value of 1 stores RefrashDouble 2 and a value of 2 stores 1; at other depths the
        /// value is stored unchanged. SubFields always follows the red channel's RefrashDouble.
        /// </summary>
        private void numericUpDown_partNumPerRef_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null) return;

            if ((Convert.ToByte(this.numericUpDown_GrayDepth.Value) == 13))
            {
                if ((Convert.ToByte(this.numericUpDown_partNumPerRef.Value) == 1))
                {
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble = 2;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.RefrashDouble = 2;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.RefrashDouble = 2;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble = 1;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.RefrashDouble = 1;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.RefrashDouble = 1;
                }
            }
            else
            {
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble = Convert.ToByte(this.numericUpDown_partNumPerRef.Value);
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.RefrashDouble = Convert.ToByte(this.numericUpDown_partNumPerRef.Value);
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.RefrashDouble = Convert.ToByte(this.numericUpDown_partNumPerRef.Value);
            }

            _scanBdProperty.SubFields = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble;
            UpdateCapability();
        }


        
        /// <summary>
        /// Writes the GCLK doubling flag to all colours. GetGclkNum reads it: depth 13 without
        /// doubling uses a fixed 128 GCLKs.
        /// </summary>
        private void checkBox_GclkDouble_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkDouble = checkBox_GclkDouble.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GclkDouble = checkBox_GclkDouble.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GclkDouble = checkBox_GclkDouble.Checked;
            UpdateCapability();
        }

        /// <summary>
        /// Copies the extra GCLK count, limited by the control to 0–31, to all colours.
        /// </summary>
        private void numericUpDown_GclkAdd_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd = (int)numericUpDown_GclkAdd.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GclkNumberAdd = (int)numericUpDown_GclkAdd.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GclkNumberAdd = (int)numericUpDown_GclkAdd.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Switches between PWM and DLL mode. Entering DLL mode forces GCLK doubling off and locks
        /// it. Unless controls are being initialised, it also resets the extension to its defaults
        /// and sets both DLL counts to 100. The grayscale divider then follows DclkUnitCycle.
        /// Leaving DLL mode re-reads the divider from its drop-down.
        /// </summary>
        private void checkBox_GclkMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode = checkBox_GclkMode.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GclkMode = checkBox_GclkMode.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GclkMode = checkBox_GclkMode.Checked;
            if (checkBox_GclkMode.Checked)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkDouble = false;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GclkDouble = false;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GclkDouble = false;
                checkBox_GclkDouble.Checked = false;
                checkBox_GclkDouble.Enabled = false;

                if (!_bInitControl)
                {
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).setMyDefaultValue();
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GradualTransitionOptimizationTime = 100;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GradualTransitionOptimizationTime = 100;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GradualTransitionOptimizationTime = 100;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.LineBlankingTime = 100;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.LineBlankingTime = 100;
                    (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.LineBlankingTime = 100;
                }

                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
            }
            else
            {
                checkBox_GclkDouble.Enabled = true;
                SaveGclkClock();
            }
            // The DLL count controls are reloaded from the red channel so they show any defaults
            // just applied. Their handlers skip the write only while _bInitControl is set.
            SetNumericUpDownControlValue(numericUpDown_GradientTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GradualTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_CompsentionTime, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.LineBlankingTime);
            UpdateCapability();
            // DLL mode shows the computed-frequency text box in place of the frequency drop-down
            // (both sit at the same position), enables M, and swaps which timing panel is visible.
            if (checkBox_GclkMode.Checked)
            {
                numTextBox_gclkFreq.Visible = true;
                comboBox_gclkFreq.Visible = false;
                comboBoxWithTooltip_M.Enabled = true;
                panel_5253BBlankTime.Visible = false;
                panel_MyMBI5754B.Visible = true;
                panel_MyMBI5754B.Location = new System.Drawing.Point(4, 329);
                label_dllMode.Visible = true;
                label_gclkFreq50.Visible = false;
            }
            else
            {
                numTextBox_gclkFreq.Visible = false;
                comboBox_gclkFreq.Visible = true;
                comboBoxWithTooltip_M.Enabled = false;
                panel_5253BBlankTime.Visible = true;
                panel_5253BBlankTime.Location = new System.Drawing.Point(4, 329);
                panel_MyMBI5754B.Visible = false;
                label_dllMode.Visible = false;
                label_gclkFreq50.Visible = true;
            }
        }

        /// <summary>
        /// Stores the chosen divider, then refreshes the derived values.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

       

        /// <summary>
        /// M is saved as the list index 0–4, not as the value 12–20 that is shown.
        /// </summary>
        private void comboBoxWithTooltip_M_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveM();
            UpdateCapability();
        }

        /// <summary>
        /// The two 5253 low-gray values and the two blanking times are written to the board
        /// property itself, not to the per-colour extension.
        /// </summary>
        private void numericUpDown_LowAshCompensationOne5253_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            _scanBdProperty.LowAshCompensationOne5253 = (byte)this.numericUpDown_LowAshCompensationOne5253.Value;
            UpdateCapability();
        }

        private void numericUpDown_LowAshCompensationTwo5253_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            _scanBdProperty.LowAshCompensationTwo5253 = (byte)this.numericUpDown_LowAshCompensationTwo5253.Value;
            UpdateCapability();
        }

        /// <summary>
        /// The H blanking control stores into LowAshCompensationOne; InitialParam loads it back
        /// from there.
        /// </summary>
        private void numericUpDown_HBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            _scanBdProperty.LowAshCompensationOne = (byte)this.numericUpDown_HBlankingTime.Value;
            UpdateCapability();
        }

        /// <summary>
        /// Its control is disabled in the layout, and InitialParam forces LowAshCompensationTwo to
        /// 1.
        /// </summary>
        private void numericUpDown_LBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            _scanBdProperty.LowAshCompensationTwo = (byte)this.numericUpDown_LBlankingTime.Value;
            UpdateCapability();
        }
        /// <summary>
        /// Runs with no _bInitControl check, so it also writes the flag when InitialParam loads the
        /// checkbox. The disabled text box showing the effective depth is visible only while
        /// enhancement is on.
        /// </summary>
        private void checkBox_GrayEhanced_CheckedChanged(object sender, EventArgs e)
        {
            textBox_GrayDepth.Visible = checkBox_GrayEhanced.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayEhanced = checkBox_GrayEhanced.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.GrayEhanced = checkBox_GrayEhanced.Checked;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.GrayEhanced = checkBox_GrayEhanced.Checked;
            UpdateCapability();
        }
        /// <summary>
        /// G is the divisor in the DLL frequency that UpdateCapability shows. The control limits it
        /// to 1–8, so that division never sees zero.
        /// </summary>
        private void numericUpDown_G_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl) return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.G = (byte)this.numericUpDown_G.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.G = (byte)this.numericUpDown_G.Value;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.G = (byte)this.numericUpDown_G.Value;
            UpdateCapability();
        }
        #endregion
        #endregion


        #region Private Functions
        /// <summary>
        /// PWM-mode clock check. It fails when no shift clock is selected, or when the grayscale
        /// clock is below one fifth of the shift clock. For example, GCLK 2.0 MHz against a 12.50
        /// MHz shift clock fails, because 2.0 × 5 = 10 &lt; 12.5.
        /// </summary>
        private bool CheckParamIsValidPWM()
        {
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
                return false;
            float imageShiftClock = float.Parse(comboBox_ShiftClock.Text);
            float aClock = float.Parse(comboBox_gclkFreq.Text);
            if (aClock * 5 < imageShiftClock)
                return false;
            return true;
        }

        /// <summary>
        /// DLL-mode check, which also sets TableLab on all colours as a side effect. It passes only
        /// when shift clock × M lies within 60–180, the shift clock is at least 5 and within
        /// 2.5–12.5, and one scan's GCLK time stays below its data time. For example, 6.25 MHz × M
        /// 16 = 100 passes the product tests.
        /// </summary>
        private bool CheckParamIsValidDLL()
        {
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
                return false;
            float imageShiftClock = float.Parse(comboBox_ShiftClock.Text);
            float gClockFreq = float.Parse(numTextBox_gclkFreq.Text);
            float shadowElimationTime = ((((int)numericUpDown_CompsentionTime.Value) / (float.Parse(numTextBox_gclkFreq.Text))));
            float gradulTransitionTime = ((((int)numericUpDown_GradientTransitionOptimizationTime.Value) / (float.Parse(numTextBox_gclkFreq.Text))));
            // GCLK time per scan in microseconds: (shadow count + transition count + GetGclkNum()
            // + 16) ÷ DLL MHz. With 100 + 100 + 1024 + 16 counts at 100 MHz, that is 12.4 us.
            float gclkLength = shadowElimationTime + gradulTransitionTime + GetGclkNum() / gClockFreq + 16 / gClockFreq;
            // Scan data time: total GCLK plus blank units divided by (125 ÷ GCLKRate) MHz.
            float dclk = (_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) / (125f / _scanBdProperty.GCLKRate);      //求出来的值为PWMTime

            if ((float.Parse(comboBox_ShiftClock.Text) * float.Parse(comboBoxWithTooltip_M.Text) > 180 || float.Parse(comboBox_ShiftClock.Text) * float.Parse(comboBoxWithTooltip_M.Text) < 60))
                return false;

            if (float.Parse(comboBox_ShiftClock.Text) < 5)
                return false;

            // TableLab is 0 at or below 100 MHz and 1 above it.
            if (gClockFreq <= 100)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.TableLab = 0;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.TableLab = 0;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.TableLab = 0;
            }
            else if (gClockFreq > 100 || gClockFreq <= 180)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.TableLab = 1;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.TableLab = 1;
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.TableLab = 1;
            }
            else
                return false;

            
            if (gclkLength >= dclk)
            {
                return false;
            }
            if (imageShiftClock < 2.5 || imageShiftClock > 12.5)
            {
                return false;
            }
            if (imageShiftClock * float.Parse(comboBoxWithTooltip_M.Text) < 60 || imageShiftClock * float.Parse(comboBoxWithTooltip_M.Text) > 190)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// PWM mode: only the GCLK frequency and shift clock controls follow the result; M and the
        /// two DLL counts are always marked valid in this mode.
        /// </summary>
        private void SetParametesValid5269PWM(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, false);
            }
            SetParametesValid(SBCapNameType.lineMultiple, comboBoxWithTooltip_M, true);
            SetParametesValid(SBCapNameType.GradualTransitionOptimization, numericUpDown_GradientTransitionOptimizationTime, true);
            SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_CompsentionTime, true);
        }

        /// <summary>
        /// DLL mode: the one result applies to all five clock and timing controls at once.
        /// </summary>
        private void SetParametesValid5269DLL(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, true);
                SetParametesValid(SBCapNameType.lineMultiple, comboBoxWithTooltip_M, true);
                SetParametesValid(SBCapNameType.GradualTransitionOptimization, numericUpDown_GradientTransitionOptimizationTime, true);
                SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_CompsentionTime, true);
            }
            else 
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, false);
                SetParametesValid(SBCapNameType.lineMultiple, comboBoxWithTooltip_M, false);
                SetParametesValid(SBCapNameType.GradualTransitionOptimization, numericUpDown_GradientTransitionOptimizationTime, false);
                SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_CompsentionTime, false);
            }
        }

        /// <summary>
        /// Fails when the capability's GCLK units per scan are fewer than the board's
        /// GclkNumPerScan. The cast expects ScanBdCap to be the MBI5754B capability type.
        /// </summary>
        private bool CheckPWMParamIsValid()
        {
            ChipMBI5754BScannerCapability _scanCap = (ChipMBI5754BScannerCapability)_chipInfo.ScanBdCap;
            if (_scanCap.TotalGclkUnitNumPerScan < _scanBdProperty.GclkNumPerScan)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks the GCLK frequency, gray depth, refresh multiplier and GCLK doubling controls with
        /// one shared result.
        /// </summary>
        private void SetParametesValidPWM5754(bool isPWMValid)
        {
            if (isPWMValid)
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, true);
                SetParametesValid(SBCapNameType.GData, numericUpDown_GrayDepth, true);
                SetParametesValid(SBCapNameType.GRefrashRate, numericUpDown_partNumPerRef, true);
                SetParametesValid(SBCapNameType.GClkDoubleEnable, checkBox_GclkDouble, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, false);
                SetParametesValid(SBCapNameType.GData, numericUpDown_GrayDepth, false);
                SetParametesValid(SBCapNameType.GRefrashRate, numericUpDown_partNumPerRef, false);
                SetParametesValid(SBCapNameType.GClkDoubleEnable, checkBox_GclkDouble, false);
            }
        }

        /// <summary>
        /// Returns the GCLKs per scan used by the DLL timing check. Depth 13 without doubling gives
        /// 128. Otherwise the result is 256 × (2 if depth &gt; 14, else 1) × (3 − RefrashDouble).
        /// Depth 16 with RefrashDouble 1 gives 2 × 256 × 2 = 1024; depth 14 with RefrashDouble 2
        /// gives 256.
        /// </summary>
        private int GetGclkNum()
        {
            int _gclkClockPeriod = 1;
            if (((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayDepth) > 14)
                _gclkClockPeriod = 2;

            if (((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayDepth) == Convert.ToByte(13) &&
                checkBox_GclkDouble.Checked == false)
                return 128;
            else
                return ((_gclkClockPeriod) * 256 * (3 - ((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble)));       //3减去倍频系数
        }
        /// <summary>
        /// Builds the shift-clock list from dividers 64 down to 4, each as 125 ÷ (2 × divider) MHz
        /// with two decimals, so the list runs from slowest to fastest. Divider 10 gives 6.25 and
        /// divider 5 gives 12.50. Text that repeats an earlier entry is skipped, and the first
        /// divider is kept.
        /// </summary>
        private void InitDClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte iMin = 4;
                byte iMax = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = iMax; i >= iMin; i--)
                {
                    //Unit Cycle 和 Shift Clock 是 倒数关系
                    float fUnitFrq = 125.0f / (i * 2);//根据硬件资料,换算
                    String sTemp = fUnitFrq.ToString("f2");
                    if (!comboBox_ShiftClock.Items.Contains(sTemp))
                    {
                        comboBox_ShiftClock.Items.Add(sTemp);
                        ShiftClockMapTable stcMap = new ShiftClockMapTable();
                        stcMap.Value = (byte)i;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock's exact
                        // float comparison against the parsed drop-down text can match.
                        stcMap.UIValue = float.Parse(sTemp);
                        stc_ShiftClockUnitCycle.Add(stcMap);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the entry whose divider equals DclkUnitCycle. If none matches, it shows
        /// ClkAndPhase.Clock ÷ DclkUnitCycle as text and flags the control invalid.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bDefaultVal = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bDefaultVal = true;
                        break;
                    }
                }

                if (!bDefaultVal)
                {
                    float fClockValue = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = fClockValue.ToString("f2");
                    SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Phase choices run from 0 to DclkUnitCycle − 1, so a unit cycle of 10 gives ten entries,
        /// and each index equals its phase value.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// A phase at or beyond the unit cycle is still displayed but flagged invalid.
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// A duty cycle outside 25–75 is displayed but flagged invalid.
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iOccupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = iOccupy.ToString();
                if (iOccupy > 75 || iOccupy < 25)
                {
                    SetParametesValid(SBCapNameType.DClockOccupyRate, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockOccupyRate, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Works like the shift-clock list but uses 125 ÷ divider with one decimal. Near the slow
        /// end, neighbouring dividers round alike: 64 gives 1.95 → 2.0 and 63 gives 1.98 → 2.0, so
        /// only divider 64 is listed. The entry whose divider equals GCLKRate is preselected, or
        /// index 10 when none matches. Selecting fires the handler, whose save is skipped here but
        /// whose UpdateCapability still runs.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iDefIndex = 10;
                int iIndex = 0;
                byte iMin = 4;
                byte iMax = 64;

                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                for (int i = iMax; i >= iMin; i--)
                {
                    //Unit Cycle 和 Shift Clock 是 倒数关系
                    float fUnitFrq = 125.0f / (i);//根据硬件资料,换算
                    String sTemp = fUnitFrq.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(sTemp))
                    {
                        comboBox_gclkFreq.Items.Add(sTemp);
                        ShiftClockMapTable stcMap = new ShiftClockMapTable();
                        stcMap.Value = (byte)i;
                        stcMap.UIValue = float.Parse(sTemp);
                        stc_GCLKlockUnitCycle.Add(stcMap);
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            iDefIndex = iIndex; //获取默认值
                        }
                        iIndex++;
                    }
                }
                if (comboBox_gclkFreq.Items.Count > iDefIndex)
                {
                    this.comboBox_gclkFreq.SelectedIndex = iDefIndex;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Lists the five M values. The stored M is an index into this list, so a red-channel M of
        /// 2 selects 16.
        /// </summary>
        private void InitComBoxM()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBoxWithTooltip_M.Items.Clear();
                comboBoxWithTooltip_M.Items.Add(12);
                comboBoxWithTooltip_M.Items.Add(14);
                comboBoxWithTooltip_M.Items.Add(16);
                comboBoxWithTooltip_M.Items.Add(18);
                comboBoxWithTooltip_M.Items.Add(20);
                comboBoxWithTooltip_M.SelectedIndex = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.M;

            }
            _bInitControl = false;
        }

        /// <summary>
        /// Loads the per-colour settings from the red channel, since the handlers always write all
        /// three colours alike. Several of these assignments fire handlers that do not check
        /// _bInitControl (gray depth, refresh multiplier, GCLK doubling and add, DLL mode,
        /// enhancement). Those handlers write values back and call UpdateCapability.
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty == null)
                return;
            _bInitControl = true;
            if (((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayDepth) == 13)
            {
                if (((_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble) == 1)
                    numericUpDown_partNumPerRef.Value = 2;
                else
                    numericUpDown_partNumPerRef.Value = 1;
            }
            else
                numericUpDown_partNumPerRef.Value = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble;
            SetNumericUpDownControlValue(numericUpDown_G, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.G);
            SetNumericUpDownControlValue(numericUpDown_GrayDepth, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayDepth);
            SetNumericUpDownControlValue(numericUpDown_GradientTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GradualTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_CompsentionTime, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.LineBlankingTime);
            SetNumericUpDownControlValue(numericUpDown_GclkAdd, (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd);
            checkBox_GclkDouble.Checked = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkDouble;
            checkBox_GclkMode.Checked = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode;
            checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayEhanced;

            // NumericUpDown throws when given a value below its minimum of 1, so zero values are
            // raised to 1 before loading. LowAshCompensationTwo is forced to 1 regardless of its
            // stored value.
            if (_scanBdProperty.LowAshCompensationOne < 1)
                _scanBdProperty.LowAshCompensationOne = 1;
            _scanBdProperty.LowAshCompensationTwo = 1;
            numericUpDown_HBlankingTime.Value = _scanBdProperty.LowAshCompensationOne;
            numericUpDown_LBlankingTime.Value = _scanBdProperty.LowAshCompensationTwo;
            if (_scanBdProperty.LowAshCompensationOne5253 == 0)
                _scanBdProperty.LowAshCompensationOne5253 = 1;
            if (_scanBdProperty.LowAshCompensationTwo5253 == 0)
                _scanBdProperty.LowAshCompensationTwo5253 = 1;
            numericUpDown_LowAshCompensationOne5253.Value = _scanBdProperty.LowAshCompensationOne5253;
            numericUpDown_LowAshCompensationTwo5253.Value = _scanBdProperty.LowAshCompensationTwo5253;
            _bInitControl = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// Finds the divider for the selected text, stores it as DclkUnitCycle, then rebuilds the
        /// phase list for the new cycle. The previous phase index is kept if it still fits;
        /// otherwise the last phase is chosen. Going from a cycle of 10 with phase 7 to a cycle of
        /// 5 selects phase 4. On error, the control is flagged invalid and the exception message is
        /// shown.
        /// </summary>
        private void SaveShiftClock()
        {
            if (true != _bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float fShiftClock = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fShiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        int iPrePhaseIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();  //根据时钟端频率选择更新相位端下拉框信息

                        if (iPrePhaseIndex < 0 || iPrePhaseIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;  //根据Shifclock更新相位信息
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iPrePhaseIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception exp)
                {
                    SetParametesValid(SBCapNameType.DClockCycle, comboBox_ShiftClock, false);
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
                }
            }
        }

        /// <summary>
        /// The phase index is stored directly as DclkPhase, because InitPhaseControl lists the
        /// phases from 0 upward.
        /// </summary>
        private void SavePhase()
        {
            if (true != _bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Non-numeric text flags the control and leaves the properties unchanged. An out-of-range
        /// number is flagged and stored as 75.
        /// </summary>
        private void SaveOccupy()
        {
            if (true != _bInitControl)
            {
                try
                {
                    float iOccupyValue;
                    if (float.TryParse(this.comboBox_Occupy.Text, out iOccupyValue))
                    {
                        if (iOccupyValue > 75 || iOccupyValue < 25)
                        {
                            iOccupyValue = 75;
                            SetParametesValid(SBCapNameType.DClockOccupyRate, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DClockOccupyRate, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DClockOccupyRate, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)iOccupyValue;
                        // DclkHigh is the high time in unit-cycle steps, rounded and capped at one
                        // below the cycle: 50% of 10 gives 5, and 75% of 4 gives 3.
                        byte iResightVal = Convert.ToByte((iOccupyValue) * (_scanBdProperty.DclkUnitCycle) / 100.0f);
                        iResightVal = (byte)Math.Min(iResightVal, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = iResightVal;
                    }
                }
                catch (Exception exp)
                {
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
                }
            }
        }

       



        /// <summary>
        /// Does nothing until a selection exists; then all three colours get the selected index.
        /// </summary>
        private void SaveM()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;
            if (this.comboBoxWithTooltip_M.SelectedIndex == -1)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.M = (byte)this.comboBoxWithTooltip_M.SelectedIndex;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).GreenProperty.M = (byte)this.comboBoxWithTooltip_M.SelectedIndex;
            (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).BlueProperty.M = (byte)this.comboBoxWithTooltip_M.SelectedIndex;
        }

        /// <summary>
        /// Maps the displayed frequency back to its divider in GCLKRate by exact float match. Text
        /// not found in the table leaves GCLKRate unchanged, but the control is still marked valid.
        /// </summary>
        private void SaveGclkClock()
        {
            if (true != _bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float fGclkClock = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fGclkClock)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, true);
                }
                catch (Exception exp)
                {
                    SetParametesValid(SBCapNameType.GClkFreq, comboBox_gclkFreq, false);
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, exp.Message);
                }
            }
        }


        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container of non-visual components before the base class releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The control limits set here bound the values
        /// the handlers cast: G 1–8, refresh multiplier 1–2, gray depth 13–16, GCLK add 0–31, DLL
        /// counts 1–1024, blanking values 1–255. The duty-cycle box is editable with presets 25, 50
        /// and 75; the other drop-downs are list-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipMBI5754B));
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_G = new System.Windows.Forms.NumericUpDown();
            this.label_G = new System.Windows.Forms.Label();
            this.label_dllMode = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_M = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.checkBox_GrayEhanced = new System.Windows.Forms.CheckBox();
            this.numericUpDown_partNumPerRef = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GclkAdd = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
            this.label_GclkAddNumber = new System.Windows.Forms.Label();
            this.label_GCLKMutiRateEn = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.checkBox_GclkDouble = new System.Windows.Forms.CheckBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_Gclk_DLLMode = new System.Windows.Forms.Label();
            this.checkBox_GclkMode = new System.Windows.Forms.CheckBox();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.numericUpDown_CompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradientTransitionOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.label_GradualTransitionOptimization1 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime1 = new System.Windows.Forms.Label();
            this.panel_5253BBlankTime = new System.Windows.Forms.Panel();
            this.panel_MyMBI5754B = new System.Windows.Forms.Panel();
            this.label_ShadowEliminationTimens = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimizationns = new System.Windows.Forms.Label();
            this.label_BetterNumberOpen2 = new System.Windows.Forms.Label();
            this.label_BetterNumberOpen1 = new System.Windows.Forms.Label();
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
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_partNumPerRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.panel_5253BBlankTime.SuspendLayout();
            this.panel_MyMBI5754B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_G);
            this.groupBox_GrayClock.Controls.Add(this.label_G);
            this.groupBox_GrayClock.Controls.Add(this.label_dllMode);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_M);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.numTextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(320, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(332, 100);
            this.groupBox_GrayClock.TabIndex = 71;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_G
            // 
            this.numericUpDown_G.Location = new System.Drawing.Point(151, 72);
            this.numericUpDown_G.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_G.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_G.Name = "numericUpDown_G";
            this.numericUpDown_G.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_G.TabIndex = 395;
            this.numericUpDown_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_G.ValueChanged += new System.EventHandler(this.numericUpDown_G_ValueChanged);
            // 
            // label_G
            // 
            this.label_G.Location = new System.Drawing.Point(10, 74);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(80, 20);
            this.label_G.TabIndex = 368;
            this.label_G.Text = "G:";
            this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_dllMode
            // 
            this.label_dllMode.AutoEllipsis = true;
            this.label_dllMode.Location = new System.Drawing.Point(10, 20);
            this.label_dllMode.Name = "label_dllMode";
            this.label_dllMode.Size = new System.Drawing.Size(80, 21);
            this.label_dllMode.TabIndex = 367;
            this.label_dllMode.Text = "DLL频率:";
            this.label_dllMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_dllMode.Visible = false;
            // 
            // comboBoxWithTooltip_M
            // 
            this.comboBoxWithTooltip_M.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_M.FormattingEnabled = true;
            this.comboBoxWithTooltip_M.Location = new System.Drawing.Point(151, 47);
            this.comboBoxWithTooltip_M.Name = "comboBoxWithTooltip_M";
            this.comboBoxWithTooltip_M.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_M.TabIndex = 366;
            this.comboBoxWithTooltip_M.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_M_SelectedIndexChanged);
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(151, 20);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(82, 20);
            this.comboBox_gclkFreq.TabIndex = 365;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(151, 20);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_gclkFreq.TabIndex = 149;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(10, 46);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(80, 20);
            this.label_M.TabIndex = 364;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GclkAdd);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkAddNumber);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMutiRateEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkDouble);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Gclk_DLLMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(4, 120);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 205);
            this.groupBox_PerformanceParameter.TabIndex = 70;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(141, 76);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 396;
            this.textBox_GrayDepth.Visible = false;
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoSize = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(228, 79);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GrayEhanced.TabIndex = 395;
            this.checkBox_GrayEhanced.Text = "灰度增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new System.EventHandler(this.checkBox_GrayEhanced_CheckedChanged);
            // 
            // numericUpDown_partNumPerRef
            // 
            this.numericUpDown_partNumPerRef.Location = new System.Drawing.Point(141, 47);
            this.numericUpDown_partNumPerRef.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_partNumPerRef.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_partNumPerRef.Name = "numericUpDown_partNumPerRef";
            this.numericUpDown_partNumPerRef.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_partNumPerRef.TabIndex = 394;
            this.numericUpDown_partNumPerRef.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_partNumPerRef.ValueChanged += new System.EventHandler(this.numericUpDown_partNumPerRef_ValueChanged);
            // 
            // numericUpDown_GclkAdd
            // 
            this.numericUpDown_GclkAdd.Location = new System.Drawing.Point(141, 107);
            this.numericUpDown_GclkAdd.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GclkAdd.Name = "numericUpDown_GclkAdd";
            this.numericUpDown_GclkAdd.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GclkAdd.TabIndex = 391;
            this.numericUpDown_GclkAdd.ValueChanged += new System.EventHandler(this.numericUpDown_GclkAdd_ValueChanged);
            // 
            // numericUpDown_GrayDepth
            // 
            this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(141, 77);
            this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GrayDepth.TabIndex = 389;
            this.numericUpDown_GrayDepth.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_GclkAddNumber
            // 
            this.label_GclkAddNumber.AutoEllipsis = true;
            this.label_GclkAddNumber.Location = new System.Drawing.Point(8, 102);
            this.label_GclkAddNumber.Name = "label_GclkAddNumber";
            this.label_GclkAddNumber.Size = new System.Drawing.Size(118, 20);
            this.label_GclkAddNumber.TabIndex = 390;
            this.label_GclkAddNumber.Text = "Gclk增加个数:";
            this.label_GclkAddNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMutiRateEn
            // 
            this.label_GCLKMutiRateEn.Location = new System.Drawing.Point(8, 158);
            this.label_GCLKMutiRateEn.Name = "label_GCLKMutiRateEn";
            this.label_GCLKMutiRateEn.Size = new System.Drawing.Size(118, 20);
            this.label_GCLKMutiRateEn.TabIndex = 393;
            this.label_GCLKMutiRateEn.Text = "Gclk倍频:";
            this.label_GCLKMutiRateEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 180);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(118, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(141, 183);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkDouble
            // 
            this.checkBox_GclkDouble.AutoSize = true;
            this.checkBox_GclkDouble.Location = new System.Drawing.Point(141, 160);
            this.checkBox_GclkDouble.Name = "checkBox_GclkDouble";
            this.checkBox_GclkDouble.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GclkDouble.TabIndex = 392;
            this.checkBox_GclkDouble.UseVisualStyleBackColor = true;
            this.checkBox_GclkDouble.CheckedChanged += new System.EventHandler(this.checkBox_GclkDouble_CheckedChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 45);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(118, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Gclk_DLLMode
            // 
            this.label_Gclk_DLLMode.Location = new System.Drawing.Point(8, 130);
            this.label_Gclk_DLLMode.Name = "label_Gclk_DLLMode";
            this.label_Gclk_DLLMode.Size = new System.Drawing.Size(118, 20);
            this.label_Gclk_DLLMode.TabIndex = 388;
            this.label_Gclk_DLLMode.Text = "DLL模式:";
            this.label_Gclk_DLLMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkMode
            // 
            this.checkBox_GclkMode.AutoSize = true;
            this.checkBox_GclkMode.Location = new System.Drawing.Point(141, 137);
            this.checkBox_GclkMode.Name = "checkBox_GclkMode";
            this.checkBox_GclkMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GclkMode.TabIndex = 387;
            this.checkBox_GclkMode.UseVisualStyleBackColor = true;
            this.checkBox_GclkMode.CheckedChanged += new System.EventHandler(this.checkBox_GclkMode_CheckedChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(141, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(231, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(118, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 73);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(118, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CompsentionTime
            // 
            this.numericUpDown_CompsentionTime.Location = new System.Drawing.Point(134, 28);
            this.numericUpDown_CompsentionTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_CompsentionTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CompsentionTime.Name = "numericUpDown_CompsentionTime";
            this.numericUpDown_CompsentionTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_CompsentionTime.TabIndex = 382;
            this.numericUpDown_CompsentionTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CompsentionTime.ValueChanged += new System.EventHandler(this.numericUpDown_CompsentionTime_ValueChanged);
            // 
            // numericUpDown_GradientTransitionOptimizationTime
            // 
            this.numericUpDown_GradientTransitionOptimizationTime.Location = new System.Drawing.Point(134, 4);
            this.numericUpDown_GradientTransitionOptimizationTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_GradientTransitionOptimizationTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GradientTransitionOptimizationTime.Name = "numericUpDown_GradientTransitionOptimizationTime";
            this.numericUpDown_GradientTransitionOptimizationTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GradientTransitionOptimizationTime.TabIndex = 380;
            this.numericUpDown_GradientTransitionOptimizationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GradientTransitionOptimizationTime.ValueChanged += new System.EventHandler(this.numericUpDown_GradientTransitionOptimizationTime_ValueChanged);
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(4, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 69;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(230, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            this.comboBox_Occupy.Location = new System.Drawing.Point(141, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(141, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(232, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(116, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(116, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(116, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(316, 114);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(336, 179);
            this.uC_CapabilityDecode1.TabIndex = 368;
            // 
            // label_GradualTransitionOptimization1
            // 
            this.label_GradualTransitionOptimization1.AutoEllipsis = true;
            this.label_GradualTransitionOptimization1.Location = new System.Drawing.Point(3, 3);
            this.label_GradualTransitionOptimization1.Name = "label_GradualTransitionOptimization1";
            this.label_GradualTransitionOptimization1.Size = new System.Drawing.Size(118, 20);
            this.label_GradualTransitionOptimization1.TabIndex = 379;
            this.label_GradualTransitionOptimization1.Text = "渐变过渡优化:";
            this.label_GradualTransitionOptimization1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationTime1
            // 
            this.label_ShadowEliminationTime1.AutoEllipsis = true;
            this.label_ShadowEliminationTime1.Location = new System.Drawing.Point(3, 27);
            this.label_ShadowEliminationTime1.Name = "label_ShadowEliminationTime1";
            this.label_ShadowEliminationTime1.Size = new System.Drawing.Size(118, 20);
            this.label_ShadowEliminationTime1.TabIndex = 381;
            this.label_ShadowEliminationTime1.Text = "消影时间:";
            this.label_ShadowEliminationTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5253BBlankTime
            // 
            this.panel_5253BBlankTime.Controls.Add(this.panel_MyMBI5754B);
            this.panel_5253BBlankTime.Controls.Add(this.label_BetterNumberOpen2);
            this.panel_5253BBlankTime.Controls.Add(this.label_BetterNumberOpen1);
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
            this.panel_5253BBlankTime.Location = new System.Drawing.Point(4, 329);
            this.panel_5253BBlankTime.Name = "panel_5253BBlankTime";
            this.panel_5253BBlankTime.Size = new System.Drawing.Size(403, 52);
            this.panel_5253BBlankTime.TabIndex = 385;
            // 
            // panel_MyMBI5754B
            // 
            this.panel_MyMBI5754B.Controls.Add(this.label_ShadowEliminationTimens);
            this.panel_MyMBI5754B.Controls.Add(this.label_GradualTransitionOptimizationns);
            this.panel_MyMBI5754B.Controls.Add(this.label_GradualTransitionOptimization1);
            this.panel_MyMBI5754B.Controls.Add(this.numericUpDown_CompsentionTime);
            this.panel_MyMBI5754B.Controls.Add(this.label_ShadowEliminationTime1);
            this.panel_MyMBI5754B.Controls.Add(this.numericUpDown_GradientTransitionOptimizationTime);
            this.panel_MyMBI5754B.Location = new System.Drawing.Point(0, 0);
            this.panel_MyMBI5754B.Name = "panel_MyMBI5754B";
            this.panel_MyMBI5754B.Size = new System.Drawing.Size(310, 52);
            this.panel_MyMBI5754B.TabIndex = 386;
            this.panel_MyMBI5754B.Visible = false;
            // 
            // label_ShadowEliminationTimens
            // 
            this.label_ShadowEliminationTimens.AutoEllipsis = true;
            this.label_ShadowEliminationTimens.Location = new System.Drawing.Point(228, 28);
            this.label_ShadowEliminationTimens.Name = "label_ShadowEliminationTimens";
            this.label_ShadowEliminationTimens.Size = new System.Drawing.Size(80, 20);
            this.label_ShadowEliminationTimens.TabIndex = 384;
            this.label_ShadowEliminationTimens.Text = "(1~255)";
            this.label_ShadowEliminationTimens.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GradualTransitionOptimizationns
            // 
            this.label_GradualTransitionOptimizationns.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationns.Location = new System.Drawing.Point(228, 5);
            this.label_GradualTransitionOptimizationns.Name = "label_GradualTransitionOptimizationns";
            this.label_GradualTransitionOptimizationns.Size = new System.Drawing.Size(80, 20);
            this.label_GradualTransitionOptimizationns.TabIndex = 383;
            this.label_GradualTransitionOptimizationns.Text = "(1~255)";
            this.label_GradualTransitionOptimizationns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BetterNumberOpen2
            // 
            this.label_BetterNumberOpen2.AutoEllipsis = true;
            this.label_BetterNumberOpen2.Location = new System.Drawing.Point(350, 28);
            this.label_BetterNumberOpen2.Name = "label_BetterNumberOpen2";
            this.label_BetterNumberOpen2.Size = new System.Drawing.Size(50, 20);
            this.label_BetterNumberOpen2.TabIndex = 212;
            this.label_BetterNumberOpen2.Text = "(1~255)";
            this.label_BetterNumberOpen2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BetterNumberOpen1
            // 
            this.label_BetterNumberOpen1.AutoEllipsis = true;
            this.label_BetterNumberOpen1.Location = new System.Drawing.Point(350, 2);
            this.label_BetterNumberOpen1.Name = "label_BetterNumberOpen1";
            this.label_BetterNumberOpen1.Size = new System.Drawing.Size(50, 20);
            this.label_BetterNumberOpen1.TabIndex = 211;
            this.label_BetterNumberOpen1.Text = "(1~255)";
            this.label_BetterNumberOpen1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LBlankingTime
            // 
            this.numericUpDown_LBlankingTime.Enabled = false;
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(295, 29);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 210;
            this.numericUpDown_LBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 208;
            this.numericUpDown_HBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.numericUpDown_LowAshCompensationTwo5253.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo5253.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo5253.Name = "numericUpDown_LowAshCompensationTwo5253";
            this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.numericUpDown_LowAshCompensationOne5253.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.Name = "numericUpDown_LowAshCompensationOne5253";
            this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_LowAshCompensationOne5253.TabIndex = 198;
            this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne5253_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(6, 7);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(77, 12);
            this.label_GradualTransitionOptimization.TabIndex = 182;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // UC_Capability_ChipMBI5754B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_5253BBlankTime);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5754B";
            this.Size = new System.Drawing.Size(655, 384);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_partNumPerRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.panel_5253BBlankTime.ResumeLayout(false);
            this.panel_MyMBI5754B.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        /// <summary>
        /// Read-only DLL frequency display placed at the same position as comboBox_gclkFreq.
        /// UpdateCapability writes it, and several calculations parse it back.
        /// </summary>
        private System.Windows.Forms.TextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        /// <summary>
        /// Read-only refresh rate in Hz, written by UpdateCapability.
        /// </summary>
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        /// <summary>
        /// The only editable drop-down; its text is parsed on every change and checked again on
        /// Validating.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        /// <summary>
        /// Decode settings sub-page that shares the same ScanBdProperty; its validity is part of
        /// IsParametersValidate.
        /// </summary>
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompsentionTime;
        private System.Windows.Forms.CheckBox checkBox_GclkMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayDepth;
        private System.Windows.Forms.Label label_Gclk_DLLMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkAdd;
        private System.Windows.Forms.Label label_GclkAddNumber;
        private System.Windows.Forms.Label label_GCLKMutiRateEn;
        private System.Windows.Forms.CheckBox checkBox_GclkDouble;
        private System.Windows.Forms.NumericUpDown numericUpDown_partNumPerRef;
        /// <summary>
        /// Grayscale clock choices, in the same order as stc_GCLKlockUnitCycle.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        /// <summary>
        /// M choices 12–20; the selected index, not the shown value, is what gets saved.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_M;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private System.Windows.Forms.Label label_ShadowEliminationTime1;
        /// <summary>
        /// PWM-mode timing panel; the layout also places panel_MyMBI5754B inside it.
        /// </summary>
        private System.Windows.Forms.Panel panel_5253BBlankTime;
        private System.Windows.Forms.Label label_BetterNumberOpen2;
        private System.Windows.Forms.Label label_BetterNumberOpen1;
        /// <summary>
        /// Disabled in the layout; shows the fixed LowAshCompensationTwo value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne5253;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        /// <summary>
        /// DLL-mode timing panel holding the two count controls and their microsecond read-outs.
        /// </summary>
        private System.Windows.Forms.Panel panel_MyMBI5754B;
        private System.Windows.Forms.Label label_ShadowEliminationTimens;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationns;
        private System.Windows.Forms.Label label_dllMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientTransitionOptimizationTime;
        private System.Windows.Forms.CheckBox checkBox_GrayEhanced;
        /// <summary>
        /// Shows the effective board gray depth, including the enhancement increment.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.NumericUpDown numericUpDown_G;
        private System.Windows.Forms.Label label_G;
        #endregion
    }
}
