/*
 * Edits the data clock, gray clock, refresh-split and insert-frame settings held in a
 * ScanBoardProperty and its ChipICND2153SRGBVExtendProperty. Setting ScanBdProperty fills the
 * controls from that object through UpdateParameters. Each user edit writes back through a Save
 * method or handler and then calls UpdateCapability, which recomputes the scanner capability,
 * raises CapValueChanged and refreshes the read-only fields and validity marks. While
 * _bInitControl is true, the handlers skip writing, so control changes made by code are not stored
 * as user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipICND2153S : UC_Capability_Base, ICapabilityUserControl
    {
        #region 变量
        /// <summary>
        /// True while code is filling controls; the Save methods and the checkbox and numeric
        /// handlers return early while it is set. It is a plain bool, not a counter: every method
        /// that sets it resets it to false on exit, so an init method called from inside another
        /// one leaves it false afterwards.
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// Created in the constructor and never replaced, so both capability properties below
        /// always read the same ScanBdCap instance.
        /// </summary>
        private ChipICND2153SInfo _chipInfo;

        /// <summary>
        /// The object the controls edit in place. The handlers read its ChipPropey with an as-cast
        /// and use the result without a null check, so it must hold a
        /// ChipICND2153SRGBVExtendProperty.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Read only by UpdateShiftClock, when the stored unit cycle has no entry in the frequency
        /// list. It must therefore be set before ScanBdProperty.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        private SenderProperty _senderProperty;

        /// <summary>
        /// Static, so every instance shares it, and InitDataClockControl clears and refills it each
        /// time. Each entry pairs a unit cycle (Value) with the one-decimal frequency shown for it
        /// (UIValue). SaveShiftClock and UpdateShiftClock use it to convert in both directions.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #endregion

        #region PMNR
        /// <summary>
        /// Lookup rows used when the DCLK frequency shown is below 8; each row's R is matched
        /// against the R list. The constructor loads the standard table, and the enhancement
        /// checkbox swaps in the optimized one.
        /// </summary>
        public PMNRStruct[] PMNRStruct8TypeData { get; set; }
        /// <summary>
        /// Same as the table above, but used when the DCLK frequency shown is 8 or more.
        /// </summary>
        public PMNRStruct[] PMNRStruct16TypeData { get; set; }
        #endregion

        #region
        public event EventHandler CapValueChanged;
        /// <summary>
        /// Casts the shared ScanBdCap to the chip-specific type, so that UpdateCapability can read
        /// realRefNumPerVsTemp and BrightEfficiency.
        /// </summary>
        private ChipICND2153SScannerCapability _scanBdCapability
        {
            get
            {
                return (ChipICND2153SScannerCapability)_chipInfo.ScanBdCap;
            }
        }
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }
        public ScanBoardProperty ScanBdProperty
        {
            // Values stored on the chip extension are copied onto the property first, so a saved
            // gray clock P/M/N wins over the property's own fields. UpdateParameters already ends
            // in UpdateCapability, so the capability is recomputed twice here.
            set
            {
                _scanBdProperty = value;

                if (value.ChipPropey is ChipICND2153SRGBVExtendProperty)
                {
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqN;
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateCapability stays a no-op until the scan board property, this sender
                // property and the capability are all present, so these setters can be called in
                // either order.
                _senderProperty = value;
                UpdateCapability();
            }
        }
        /// <summary>
        /// 用来判断参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Both this panel's own checks and the embedded decode control must pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        #endregion
        #region

        public UC_Capability_DriverChipICND2153S()
        {
            // Must run first: every line below works on controls that InitializeComponent creates.
            InitializeComponent();

            // 刷新参数及计算
            ChipType = new ChipType(ConfigData.ChipType);

            // Created before any capability read, because _scanBdCapability and ScanBdCapability
            // both go through _chipInfo.
            _chipInfo = new ChipICND2153SInfo();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);


            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Edits in the decode control call back here, so they also refresh this panel's
            // derived values.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            // Standard tables by default; only checkbox_OptimizeFrequencyRatio_CheckedChanged
            // swaps them.
            PMNRStruct8TypeData = ConfigData.PMNRStruct8Data;
            PMNRStruct16TypeData = ConfigData.PMNRStruct16Data;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        #endregion

        //  窗口初始化参数操作流程：UpdateParameters->UpdateCapability
        public virtual void UpdateParameters()
        {
            // The order matters. InitDataClockControl builds the frequency map that
            // UpdateShiftClock looks values up in. InitPhaseControl fills the phase items before
            // UpdatePhaseControl selects one. UpdateShiftClock sets the DCLK text before
            // InitGclkR, which reads that text to decide which R list and table to use.
            InitDataClockControl();
            InitPhaseControl();

            IntialPartNumPerRef();

            InitInsertFrameMode();
            UpdateShiftClock();

            InitGclkR();

            UpdatePhaseControl();
            UpdateDutyControl();

            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        private void InitInsertFrameMode()
        {
            // Loads the checkbox and numeric values without triggering writes, because each
            // handler returns while _bInitControl is set.
            if(_scanBdProperty!=null)
            {
                _bInitControl = true;
                checkBox_InsertFrameMode.Checked = (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).InsertFrameMode;
                checkBox_SettingRefreshRate.Checked = (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ManualSettings;
                checkBox_OptimizeFrequencyRatio.Checked = (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).FrequencyEnhancement;
                // Clamped to at least 1, because assigning a NumericUpDown a Value below its
                // Minimum of 1 throws. For example, a stored 0 is shown as 1.
                numericUpDown_SettingRefreshRate.Value = (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).CustomSubField >= 1 ? (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).CustomSubField : 1;
                _bInitControl = false;
            }
        }

        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // In manual mode, the numeric value becomes SubField directly. Otherwise
            // SavePartNumPerRef derives SubField from the 1/2/4/8 choice, and it does nothing
            // during init.
            if ((_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ManualSettings && !_bInitControl)
            {
                (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
            }
            else
            {
                SavePartNumPerRef();
            }
            // The capability is recomputed and the event raised before the display block, so an
            // exception in the display code does not stop listeners from seeing the new values.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Any exception in the display and validity updates below is caught and dropped, and
            // the fields keep whatever values they had already reached.
            try
            {
                //得到GCLK频率
                textBox_gclkFreq.Text = (125 / (double)_scanBdProperty.DclkUnitCycle * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                // Example: DclkUnitCycle 5 with P 1, M 1 and N 1 gives 125/5 × 1/(1×1) = 25.00. A
                // zero unit cycle makes the division give infinity rather than throw.
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;

                //视觉刷新频率
                numTextBox_RefreshRate.Text = (_scanBdCapability.realRefNumPerVsTemp * _senderProperty.FieldRate).ToString("f0");

                // Negative efficiencies are shown as 0. For example, 0.8234 is shown as "82.34%".
                float brightnessEfficiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;

                label_BrightEcyValue.Text = (brightnessEfficiency * 100).ToString("f2") + "%";

                // Kept in step with the manual checkbox here as well, because InitInsertFrameMode
                // sets that checkbox while its handler is suppressed.
                panel_SettingRefreshRate.Visible = checkBox_SettingRefreshRate.Checked;
                comboBox_partNumPerRef.Enabled = !checkBox_SettingRefreshRate.Checked;

                Update18BitUI();
                UpdateInsertFrame();


                //二级分段数含有非255的数
                if (_scanBdCapability.realRefNumPerVsTemp > 255)
                {
                    // Refresh multiples above 255 mark the refresh-rate field invalid.
                    SetParametesValid(SBCapNameType.Sb_50Hz_byLineTimer, numTextBox_RefreshRate, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Sb_50Hz_byLineTimer, numTextBox_RefreshRate, true);
                }

                //总Gclk为0，译码部分控件无效
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    // With no GCLK units per scan, the decode control is marked invalid as a
                    // whole.
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }

                //亮度有效率大于1，文本框标记为红色
                if (brightnessEfficiency > 1)
                {
                    // An efficiency above 100% marks the label invalid.
                    SetParametesValid(SBCapNameType.Sb_FirstClk, label_BrightEcyValue, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Sb_FirstClk, label_BrightEcyValue, true);
                }

            }
            catch (Exception)
            {
            }
        }
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int grayDepth = _scanBdProperty.GrayDepth;
            // 18-bit mode adds 2 to the displayed depth. For example, GrayDepth 14 is shown as
            // "16".
            int temp18Bit = _scanBdProperty.Enable18BitModel ? 2 : 0;

            textBox_GrayDepth.Text = (grayDepth + temp18Bit).ToString();
        }
        #region 解码部分

        /// <summary>
        /// Lists phases 0 to DclkUnitCycle − 1, so the item index equals the phase value.
        /// SaveShiftClock and SavePhase rely on this when they store SelectedIndex. The byte
        /// counter means a unit cycle above 255 would never end the loop.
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
        /// Lists 125/unit for unit from 31 down to the minimum, rounded to one decimal. The minimum
        /// is 5, or 6 when IsUseDSignal is set. For example, unit 31 gives "4.0", unit 6 gives
        /// "20.8" and unit 5 gives "25.0".
        /// </summary>
        private void InitDataClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte cycle = 5;

                int max = 31;

                if (IsUseDSignal)
                {
                    cycle = 6;
                }
                comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                for (int unit = max; unit >= cycle; --unit)
                {

                    var value = 125 / (float)unit;
                    var text = value.ToString("f1");

                    // If two units round to the same text, only the first one kept (the larger
                    // unit, because the loop counts down) gets an entry, so each displayed text
                    // maps to one unit.
                    if (!comboBox_ShiftClock.Items.Contains(text))
                    {
                        comboBox_ShiftClock.Items.Add(text);

                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)unit;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock can
                        // compare it exactly with the parsed combo text.
                        map.UIValue = float.Parse(text);

                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// The items are boxed ints 1, 2, 4 and 8. IndexOf finds the current SubFields only if it
        /// equals one of them; any other value selects index 0, meaning 1.
        /// </summary>
        private void IntialPartNumPerRef()
        {
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            if (_scanBdProperty != null)
            {
                try
                {
                    int partNumPerRefIndex = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (partNumPerRefIndex != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = partNumPerRefIndex;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Rebuilds the R list for the current DCLK range and selects the index of the table row
        /// whose P, M and N match the property. The list entries are assumed to sit in the same
        /// order as the table rows.
        /// </summary>
        private void InitGclkR()
        {
            _bInitControl = true;
            // Computed before the items are cleared, but GetRFromPMN reads only the DCLK text and
            // the tables, so clearing does not affect it.
            int index = GetRFromPMN();
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                // Below 8: 1.75, then 2.0 to 6.0 in steps of 0.5, then 7 to 10, which is 14
                // entries.
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    float texxt = 1.75f;
                    comboBox_GrayClockPMN.Items.Add(texxt);
                    for (int i = 0; i < 9; i++)
                    {
                        texxt = 2.0f + 0.5f * i;
                        comboBox_GrayClockPMN.Items.Add(texxt);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        texxt = 7.0f + 1.0f * i;
                        comboBox_GrayClockPMN.Items.Add(texxt);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }

                    // For 8 or more: 0.875, then 1.0 to 2.0 in steps of 0.25, then 2.5 up to 6.0
                    // with enhancement (14 entries) or up to 5.5 without it (13 entries). Every
                    // value is a multiple of 0.125, so it is exact in float.
                    float texxt = 0.875f;
                    comboBox_GrayClockPMN.Items.Add(texxt);

                    for (int i = 0; i < 5; i++)
                    {
                        texxt = 1.0f + 0.25f * i;
                        comboBox_GrayClockPMN.Items.Add(texxt);
                    }
                    if (checkBox_OptimizeFrequencyRatio.Checked)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            texxt = 2.5f + 0.5f * i;
                            comboBox_GrayClockPMN.Items.Add(texxt);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            texxt = 2.5f + 0.5f * i;
                            comboBox_GrayClockPMN.Items.Add(texxt);
                        }
                    }
                }

                comboBox_GrayClockPMN.SelectedIndex = index;
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Returns the index of the last row in the active table whose P, M and N all equal the
        /// property's values. It returns 0 when nothing matches or no DCLK is selected.
        /// </summary>
        private int GetRFromPMN()
        {
            int index = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8TypeData.Length; i++)
                    {
                        if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct8TypeData[i].P
                            && _scanBdProperty.GclkFreqM == PMNRStruct8TypeData[i].M
                            && _scanBdProperty.GclkFreqN == PMNRStruct8TypeData[i].N)
                        {
                            index = i;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16TypeData.Length; i++)
                    {
                        if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct16TypeData[i].P
                            && _scanBdProperty.GclkFreqM == PMNRStruct16TypeData[i].M
                            && _scanBdProperty.GclkFreqN == PMNRStruct16TypeData[i].N)
                        {
                            index = i;
                        }
                    }
                }
            }
            return index;
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFound = false;
                // Finds the displayed frequency for the stored unit cycle in the static map.
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    // The unit cycle is outside the list, so the frequency is computed from the
                    // clock in _clkAndPhase instead, shown as text and marked invalid.
                    float shiftClock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = shiftClock.ToString("f1");
                    SetParametesValid(SBCapNameType.Sb_ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Sb_ShiftClock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase equal to or above the unit cycle has no item in the phase list, so it is
                // marked invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Sb_ShiftClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Sb_ShiftClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Shown as the stored percentage; any value outside 25 to 75 is flagged, matching
                // the range check in SaveOccupy.
                int dutyValue = _scanBdProperty.DclkHighRatio;//通过极性周期计算的高电平占比
                comboBox_Occupy.Text = dutyValue.ToString();
                if (dutyValue > 75 || dutyValue < 25)
                {
                    SetParametesValid(SBCapNameType.Sb_DataClockDuty, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Sb_DataClockDuty, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        private void UpdateInsertFrame()
        {
            _bInitControl = true;
            // More than 128 refreshes per Vs forces insert-frame mode on, writes it to the chip
            // extension and locks the checkbox. Otherwise the checkbox is re-enabled and shows the
            // stored setting.
            if (_scanBdProperty.RefNumPerVs > 128)
            {
                checkBox_InsertFrameMode.Enabled = false;
                checkBox_InsertFrameMode.Checked = true;
                (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).InsertFrameMode = true;
            }
            else
            {
                checkBox_InsertFrameMode.Enabled = true;
                checkBox_InsertFrameMode.Checked = (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).InsertFrameMode;
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Writes the current clock controls back to the property and then lets the decode control
        /// save its own values.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            uC_CapabilityDecode1.SaveParameter();
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection the text may not be in the map, so nothing is written.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float tempDCLKFreq = float.Parse(comboBox_ShiftClock.Text);

                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            // Compares exact floats: both sides are parsed from the same
                            // one-decimal text. If no entry matches, DclkUnitCycle is left
                            // unchanged.
                            if (stc_ShiftClockUnitCycle[index].UIValue == tempDCLKFreq)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                                break;
                            }
                        }

                        // The phase list depends on the unit cycle, so it is rebuilt. The old
                        // phase is kept if it is still below the new cycle; otherwise the highest
                        // valid phase is used. For example, phase 5 with a new cycle of 5 becomes
                        // 4.
                        int phaseTemp = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        if (phaseTemp < 0 || phaseTemp >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = phaseTemp;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.Sb_ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.Sb_ShiftClock, comboBox_ShiftClock, false);

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Parses the duty text, which may be typed in because this combo box allows editing.
        /// Out-of-range values are flagged and replaced by 75, but still saved; text that does not
        /// parse is flagged and nothing is saved.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    if (float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = 75;
                            SetParametesValid(SBCapNameType.Sb_DataClockDuty, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Sb_DataClockDuty, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Sb_DataClockDuty, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;

                        // High time in unit cycles. Convert.ToByte rounds half to even, and the
                        // Math.Min keeps it at most cycle − 1. For example, 50% of 5 gives 2.5,
                        // which rounds to 2; 75% of 5 gives 3.75, which becomes 4 and stays 4
                        // after the clamp.
                        byte tempHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100f);

                        tempHigh = (byte)Math.Min(tempHigh, _scanBdProperty.DclkUnitCycle - 1);

                        _scanBdProperty.DclkHigh = tempHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Stores the item index, which equals the phase because of how InitPhaseControl
                // fills the list.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        #endregion


        #region 03 Label Change event
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new DCLK can switch between the below-8 and 8-or-more R lists, so the R list is
            // rebuilt after the save. The capability is recomputed, and then the decode control
            // updates its ranges.
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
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
            if (_scanBdProperty != null && _bInitControl==false)
            {
                if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
                {
                    // Picks the table that matches the list InitGclkR built for this DCLK range.
                    // The last row whose R equals the selection supplies P, M and N.
                    if (float.Parse(comboBox_ShiftClock.Text) < 8)
                    {
                        for (int i = 0; i < PMNRStruct8TypeData.Length; i++)
                        {
                            if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct8TypeData[i].R && _scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct8TypeData[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct8TypeData[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct8TypeData[i].N;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < PMNRStruct16TypeData.Length; i++)
                        {
                            if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct16TypeData[i].R && _scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct16TypeData[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct16TypeData[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct16TypeData[i].N;
                            }
                        }
                    }
                    (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP;
                    (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM;
                    (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).GclkFreqN = _scanBdProperty.GclkFreqN;
                    // P, M and N are mirrored onto the chip extension because the ScanBdProperty
                    // setter copies them back from there.
                    UpdateCapability();
                }
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void SavePartNumPerRef()
        {
            // Skipped during init, so UpdateCapability called from init code does not overwrite
            // SubFields or SubField.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            int value = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                // The cast works because IntialPartNumPerRef adds only boxed ints.
                value = (int)comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = value;

            ChipICND2153SRGBVExtendProperty tmpChipProp = _scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty;
            if (tmpChipProp != null && !(_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ManualSettings)
            {
                // Maps each split count to a SubField: 1→255, 2→128, 4→64, 8→32, and any other
                // value→16. Nothing is mapped in manual mode, where the numeric value controls
                // SubField.
                switch (value)
                {
                    case 1:
                        tmpChipProp.SubField = 255;
                        break;
                    case 2:
                        tmpChipProp.SubField = 128;
                        break;
                    case 4:
                        tmpChipProp.SubField = 64;
                        break;
                    case 8:
                        tmpChipProp.SubField = 32;
                        break;
                    default:
                        tmpChipProp.SubField = 16;
                        break;
                }
            }
        }

        private void checkBox_OptimizeFrequencyRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).FrequencyEnhancement = checkBox_OptimizeFrequencyRatio.Checked;

            if (checkBox_OptimizeFrequencyRatio.Checked)
            {
                PMNRStruct8TypeData = ConfigData.OptimizePMNRStruct8Data;
                PMNRStruct16TypeData = ConfigData.OptimizePMNRStruct16Data;
            }
            else
            {
                PMNRStruct8TypeData = ConfigData.PMNRStruct8Data;
                PMNRStruct16TypeData = ConfigData.PMNRStruct16Data;
            }

            // The list is rebuilt because enhancement adds the 6.0 entry in the 8-or-more range.
            // The PMN handler then runs directly, so P, M and N are rewritten from the new table
            // for the selected R.
            InitGclkR();

            comboBox_GrayClockPMN_SelectedIndexChanged(null, null);
        }
        
        private void checkBox_SettingRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).ManualSettings = checkBox_SettingRefreshRate.Checked;
            panel_SettingRefreshRate.Visible = checkBox_SettingRefreshRate.Checked;
            comboBox_partNumPerRef.Enabled = !checkBox_SettingRefreshRate.Checked;

            // Called directly, so the custom value becomes SubField now that the panel is visible.
            // That handler also calls UpdateCapability, so the capability is computed twice.
            numericUpDown_SettingRefreshRate_ValueChanged(null, null);

            UpdateCapability();
        }

        
        private void numericUpDown_SettingRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).CustomSubField = (byte)numericUpDown_SettingRefreshRate.Value;
            if (panel_SettingRefreshRate.Visible)
            {
                (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
            }

            UpdateCapability();
        }

        private void checkBox_InsertFrameMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipICND2153SRGBVExtendProperty).InsertFrameMode = checkBox_InsertFrameMode.Checked;
            UpdateCapability();
        }

        #endregion

        #region ICapabilityUserControl Members

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Passes through to the base member. In InitDataClockControl this raises the
                // smallest unit cycle from 5 to 6.
                return IsUseDSignal;
            }
            set
            {
                IsUseDSignal = value;
            }
        }

        #endregion
    }
}
