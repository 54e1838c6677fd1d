/*
 * Edits one scan board's clock and refresh settings for this chip type and shows the figures
 * derived from them: refresh rate, gray depth, GCLK frequency and brightness efficiency. Setting
 * ScanBdProperty or SenderProperty runs UpdateParameters, which fills the combo boxes from the
 * stored property, and then UpdateCapability, which recomputes the figures, flags invalid fields
 * and raises CapValueChanged. Event handlers write the user's choices back into _scanBdProperty or
 * its ChipPropey extension and then call UpdateCapability. _bInitControl is raised while Update*
 * methods set control text, so the Save* methods skip writing values that came from the property
 * itself. The DCLK list must be built before it is searched or saved, and the GCLK ratio list is
 * only rebuilt once a DCLK entry is selected.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;

using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipSM16289 : UC_Capability_Base, ICapabilityUserControl
    {
        private ScanBoardProperty _scanBdProperty;

        private ChipSM16289Info _chipInfo;
        /// <summary>
        /// True only inside UpdateDClock, UpdatePhase and UpdateOccupy. Their text changes still
        /// fire the combo box events, but SaveShiftClock, SavePhase and SaveOccupy then do nothing.
        /// </summary>
        private bool _bInitControl;
        private SenderProperty _senderProperty;
        /// <summary>
        /// Read only by UpdateDClock, when the stored DCLK cycle has no entry in the shift-clock
        /// table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Static, so every instance shares one table. Each InitDClockControl call clears and
        /// refills it. Each entry maps a displayed DCLK frequency to the unit-cycle byte that is
        /// stored.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        #region enhance2014-4-10
        /// <summary>
        /// Each tuple is (ratio, P1, P2, P3) with ratio = P2 / (P1 * P3). For example, 1.25 = 5 /
        /// (4 * 1) and 1.5 = 3 / (2 * 1). UpdateRByNMD looks up the ratio from the stored
        /// coefficients, and GetNMDByR writes the coefficients for a chosen ratio. The 24 ratios
        /// are the same values InitComboBox puts in the ratio box.
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqP = new List<Tuple<float, byte, byte, byte>>()
        { 
            new Tuple<float, byte, byte, byte>(0.5f,2,1,1),
            new Tuple<float, byte, byte, byte>(0.75f,4,3,1),
            new Tuple<float, byte, byte, byte>(1f,1,1,1),
            new Tuple<float, byte, byte, byte>(1.25f,4,5,1),
            new Tuple<float, byte, byte, byte>(1.5f,2,3,1),
            new Tuple<float, byte, byte, byte>(1.75f,4,7,1), 
            new Tuple<float, byte, byte, byte>(2f,1,2,1), 
            new Tuple<float, byte, byte, byte>(2.25f,4,9,1), 
            new Tuple<float, byte, byte, byte>(2.5f,2,5,1), 
            new Tuple<float, byte, byte, byte>(2.75f,4,11,1), 
            new Tuple<float, byte, byte, byte>(3f,1,3,1), 
            new Tuple<float, byte, byte, byte>(3.25f,4,13,1), 
            new Tuple<float, byte, byte, byte>(3.5f,2,7,1), 
            new Tuple<float, byte, byte, byte>(3.75f,4,15,1),
            new Tuple<float, byte, byte, byte>(4f,1,4,1), 
            new Tuple<float, byte, byte, byte>(4.25f,4,17,1), 
            new Tuple<float, byte, byte, byte>(4.5f,2,9,1), 
            new Tuple<float, byte, byte, byte>(5f,1,5,1), 
            new Tuple<float, byte, byte, byte>(5.5f,2,11,1), 
            new Tuple<float, byte, byte, byte>(6f,1,6,1), 
            new Tuple<float, byte, byte, byte>(7f,1,7,1), 
            new Tuple<float, byte, byte, byte>(8f,1,8,1), 
            new Tuple<float, byte, byte, byte>(9f,1,9,1), 
            new Tuple<float, byte, byte, byte>(10f,1,10,1),
            };
        #endregion
        public UC_Capability_ChipSM16289()
        {
            // Runs first because the lines below use uC_CapabilityDecode1, which this call
            // creates.
            InitializeComponent();
            ChipType = new ChipType(320, false);
            _chipInfo = new ChipSM16289Info();

            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Any change in the decode sub-control recomputes the capability figures here.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }

        /// <summary>
        /// The explicit interface member reads and writes the base class property, so both names
        /// share one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            // UpdateCapability refreshes this object before it reads the efficiency from it.
            get { return _chipInfo.ScanBdCap; }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            // The decode sub-control gets the property before UpdateParameters calls its
            // UpdateParameters. Several steps of UpdateParameters cast ScanBdProperty.ChipPropey
            // to the SM16289 extension without a null check, so the value is expected to be
            // non-null and to carry that extension.
            set
            {
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public SenderProperty SenderProperty
        {
            // Write-only. It also runs UpdateParameters, which reads ScanBdProperty.ChipPropey, so
            // ScanBdProperty must be set first.
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            // Stored only. Its Clock is used for the fallback frequency shown by UpdateDClock.
            set
            {
                _clkAndPhase = value;
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                // Valid only when both hold: every field this control has flagged through
                // SetParametesValid, and everything in the decode sub-control.
                return (IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        public event EventHandler CapValueChanged;
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// DCLK is saved first because SaveShiftClock rebuilds the phase list for the new cycle,
        /// and SaveOccupy computes DclkHigh from that cycle. Each Save* call does nothing while
        /// _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();

            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// The order matters. InitDClockControl fills the table that UpdateDClock searches.
        /// InitPhaseControl sizes the phase list before UpdatePhase selects a phase in it.
        /// InitComboBox needs the DCLK selection that UpdateDClock makes.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            InitLowGrayControl();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            InitComboBox(comboBox_GclkRreqR);
            InitSubfield();
            InitCustomGclkFreqP();
            UpdateCustomGclkFreqP();

            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// 初始化子场频率项
        /// </summary>
        public void InitSubfield()
        {
            // The displayed items are 2, 4, 8 and 16, but the stored Subfield depends on the
            // index, not the text: comboBox_SubField_SelectedIndexChanged stores 128 / 2^index,
            // giving 128, 64, 32 and 16.
            comboBox_SubField.Items.Clear();
            comboBox_SubField.Items.Add(2);
            comboBox_SubField.Items.Add(4);
            comboBox_SubField.Items.Add(8);
            comboBox_SubField.Items.Add(16);
            // sf is read before the checkbox is set, because setting it can fire
            // checkBox_SettingMySelf_CheckedChanged, which may rewrite Subfield.
            int sf = ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).Subfield;
            checkBox_SettingMySelf.Checked = ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).SubfieldEn;
            if (checkBox_SettingMySelf.Checked)
            {
                SetNumericUpDownControlValue(numericUpDown_SettingMyself, sf);
                // In manual mode comboBox_SubField_SelectedIndexChanged returns early, so this
                // selection does not overwrite the manual value.
                comboBox_SubField.SelectedIndex = 0;
                return;
            }

            // This is the reverse of 128 / 2^index. For example, a stored 32 selects index 2,
            // shown as "8". 16 and any value not in the list fall to index 3.
            switch (sf)
            {
                case 64:
                    comboBox_SubField.SelectedIndex = 1;
                    break;
                case 32:
                    comboBox_SubField.SelectedIndex = 2;
                    break;
                case 128:
                    comboBox_SubField.SelectedIndex = 0;
                    break;
                default:
                    comboBox_SubField.SelectedIndex = 3;
                    break;
            }
        }

        public void UpdateCapability()
        {
            // Nothing is computed until both the scan board and sender properties are set.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipSM16289RGBVExtendProperty GSProperty = new ChipSM16289RGBVExtendProperty();

                // If ChipPropey is not the SM16289 extension, a new default instance is used, so
                // TakePhotosOptimization takes its default value.
                ChipSM16289RGBVExtendProperty tempProperty = _scanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;
                if (tempProperty != null)
                {
                    GSProperty = tempProperty;
                }
                // This must run before BrightEfficiency is read further down.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                if (GSProperty.TakePhotosOptimization)
                {
                    // 125 divided by DclkUnitCycle gives the DCLK frequency in MHz, and
                    // multiplying by 1e6 gives Hz. For example, cycle 5 gives 25,000,000. With
                    // 1000 units per scan and ScanType 16, that is 25,000,000 / 16,000 = 1562.5.
                    float refreshRate = (125.0f / _scanBdProperty.DclkUnitCycle * 1000000) /
                        ((_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * GSProperty.ScanType);

                    // Rounds down to a multiple of 60: (int)(1562.5 / 60) = 26, so the result is
                    // 1560.
                    refreshRate = ((int)(refreshRate / 60)) * 60;

                    textBox_RefreshRate.Text = Math.Ceiling(refreshRate).ToString();
                }
                else
                {
                    // Truncated product. For example, 16 refreshes per VS at a field rate of 60
                    // shows 960.
                    int refNumber = (int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate);
                    textBox_RefreshRate.Text = refNumber.ToString();
                }
                if (comboBox_ShiftClock.SelectedItem != null && comboBox_GclkRreqR.SelectedItem != null)
                {
                    // Uses the one-decimal DCLK text, not 125 / DclkUnitCycle. For example, 25.0
                    // MHz times ratio 1.5 gives 37.5 MHz. Convert.ToByte rounds 125 / 37.5 = 3.33
                    // to 3 for GCLKRate.
                    float gclkFreq = Convert.ToSingle(comboBox_ShiftClock.SelectedItem.ToString()) * Convert.ToSingle(comboBox_GclkRreqR.SelectedItem.ToString());
                    textBox_GclkFreq.Text = gclkFreq.ToString("f1");
                    _scanBdProperty.GCLKRate = Convert.ToByte(125f / gclkFreq);
                }

                Update18BitUI();
                // A negative efficiency is shown as 0. For example, 0.8523 shows "85.23%". The
                // value is flagged valid only below 1.
                float fBrightEcy = (_chipInfo.ScanBdCap.BrightEfficiency >= 0) ? _chipInfo.ScanBdCap.BrightEfficiency : 0.00f;
                lb_BrightEcyValue.Text = (fBrightEcy * 100f).ToString("f2") + "%";
                SetParametesValid(SBCapNameType.SCT_BrightEfficiency, lb_BrightEcyValue, fBrightEcy < 1f);

                // There must be at least 8 units beyond the shift units. For example, with
                // ShiftUnitNum 100, a TotalUnitNum of 107 flags DCLK invalid and 108 passes.
                if (_scanBdProperty.TotalUnitNum < _scanBdProperty.ShiftUnitNum + 8)
                {
                    SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, true);
                }

                // Refresh rate, GCLK frequency and subfield share this one test: the required GCLK
                // count per scan must fit in the available GCLK units.
                var cRefeshIsValidate = _scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan;
                SetParametesValid(SBCapNameType.SCT_RefreshRate, textBox_RefreshRate, cRefeshIsValidate);
                SetParametesValid(SBCapNameType.SCT_GclkFreq, textBox_GclkFreq, cRefeshIsValidate);

                SetParametesValid(SBCapNameType.SCT_SubField, comboBox_SubField, cRefeshIsValidate);

            }
        }


        #region 界面状态
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // 18-bit mode adds two bits of depth, capped at 16. For example, 14 shows 16, and 15
            // also shows 16.
            int ex18BitDepth = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayDepth.Text = ((_scanBdProperty.GrayDepth + ex18BitDepth) > 16) ? 16.ToString() : (_scanBdProperty.GrayDepth + ex18BitDepth).ToString();
        }
        #endregion

        #region 数据时钟
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte byLow = 4;
                int iHigh = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Runs over cycles 64 down to 4, so the list of frequencies rises from about 2 MHz
                // to 31.3 MHz. When two cycles round to the same text, the larger cycle is kept.
                // For example, 125/64 = 1.95 and 125/63 = 1.98 are both "2.0", so cycle 63 gets no
                // entry.
                for (int i = iHigh; i >= byLow; i--)
                {
                    float fValue = (125.0f / i);
                    string sValue = fValue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(sValue))
                    {
                        comboBox_ShiftClock.Items.Add(sValue);

                        ShiftClockMapTable tmp = new ShiftClockMapTable();
                        tmp.Value = (byte)i;
                        // UIValue is parsed back from the same formatted text. SaveShiftClock
                        // parses the box text the same way, so its exact float comparison finds
                        // the entry.
                        tmp.UIValue = float.Parse(sValue);
                        stc_ShiftClockUnitCycle.Add(tmp);
                    }
                }
            }
        }

        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bExist = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bExist = true;
                        break;
                    }
                }

                // This branch covers cycles with no entry, such as 63 or values outside 4..64. The
                // frequency is then computed from _clkAndPhase.Clock and the field is flagged
                // invalid.
                if (!bExist)
                {
                    float tmp = _clkAndPhase.Clock / ((float)_scanBdProperty.DclkUnitCycle);
                    comboBox_ShiftClock.Text = tmp.ToString("f1");
                    SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // Runs after the save because the decode control's ranges depend on the new DCLK
            // cycle.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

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
                        float fValue = float.Parse(comboBox_ShiftClock.Text);
                        var findItem = stc_ShiftClockUnitCycle.FirstOrDefault(x => x.UIValue == fValue);

                        // A found Value of 0 keeps the current cycle.
                        _scanBdProperty.DclkUnitCycle = findItem.Value == 0 ? _scanBdProperty.DclkUnitCycle : findItem.Value;
                        // The phase list is rebuilt for the new cycle. The old phase index is kept
                        // if it still fits, otherwise the last phase is chosen. For example, old
                        // phase 7 with a new cycle of 5 gives phase 4.
                        int iTempSelectIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        comboBox_Phase.SelectedIndex = iTempSelectIndex < 0 || iTempSelectIndex >= _scanBdProperty.DclkUnitCycle ? comboBox_Phase.Items.Count - 1 : iTempSelectIndex;
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or lookup failure flags DCLK invalid and shows the exception
                    // message.
                    SetParametesValid(SBCapNameType.SCT_DClk, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }
        #endregion

        #region 相位
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One item per phase, 0 to cycle - 1, so the item index equals the phase value.
                // SaveShiftClock and SavePhase both rely on this.
                for (byte row = 0; row < _scanBdProperty.DclkUnitCycle; row++)
                {
                    comboBox_Phase.Items.Add(row.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化低灰倍率参数
        /// </summary>
        private void InitLowGrayControl()
        {
            if (_scanBdProperty != null)
            {
                ChipSM16289RGBVExtendProperty ext = ScanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;
                comboBox_LowGrayHighRef.Items.Clear();
                // The multiplier options are 1, 2 and 4, stored as boxed ints so that IndexOf
                // matches the int cast of LowGrayHigh. Any other value finds nothing, giving index
                // -1.
                comboBox_LowGrayHighRef.Items.Add(1);
                comboBox_LowGrayHighRef.Items.Add(2);
                comboBox_LowGrayHighRef.Items.Add(4);
                comboBox_LowGrayHighRef.SelectedIndex = comboBox_LowGrayHighRef.Items.IndexOf((int)ext.LowGrayHigh);
                // If the checkbox already has the stored state, assigning it would not fire
                // CheckedChanged. The handler is then called directly so the enabled state and the
                // stored value are still applied.
                if (checkBox_LowGrayHigh.Checked == ext.LowGrayHighEn)
                {
                    checkBox_LowGrayHigh_CheckedChanged(null, null);
                }
                else
                {
                    checkBox_LowGrayHigh.Checked = ext.LowGrayHighEn;
                }
                
            }
        }

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase that does not fit the cycle, such as 5 with a cycle of 5, is
                // shown but flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SCT_Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SCT_Phase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // Writes the index directly, which equals the phase because of how
                    // InitPhaseControl fills the list.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }
        #endregion

        #region 占空比
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int high = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = high.ToString();
                // The valid duty range is 25 to 75 inclusive, the same range that SaveOccupy and
                // cb_Occupy_Validating use.
                if (high > 75 || high < 25)
                {
                    SetParametesValid(SBCapNameType.SCT_Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SCT_Occupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text goes through the same path as a list selection, so each edit is saved and
            // recomputed.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fValue = 0f;
                    if (Single.TryParse(comboBox_Occupy.Text, out fValue))
                    {
                        bool bValid = !(fValue > 75f || fValue < 25f);
                        // An out-of-range value is stored as 75 and flagged invalid. If the text
                        // does not parse, it is flagged invalid and nothing is written.
                        fValue = !bValid ? 75f : fValue;
                        SetParametesValid(SBCapNameType.SCT_Occupy, comboBox_Occupy, (bValid ? true : false));
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SCT_Occupy, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The cast truncates, so 33.7 is stored as 33.
                        _scanBdProperty.DclkHighRatio = (byte)fValue;
                        // Converts the percentage to DCLK cycles. Convert.ToByte rounds half to
                        // even. For example, 50% of cycle 5 is 2.5, which becomes 2. The cap below
                        // keeps DclkHigh under the cycle length: 75% of cycle 2 is 1.5, which
                        // rounds to 2 and is then capped to 1.
                        Byte high = Convert.ToByte(fValue * _scanBdProperty.DclkUnitCycle / 100);
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the box until an integer from 25 to 75 is entered. The message
        /// comes from the language table, with the built-in text as fallback.
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;

                string sMsg;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out sMsg))
                {
                    sMsg = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, sMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Ask);
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel = true;

                string sMsg;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out sMsg))
                {
                    sMsg = "占空比必须在25-75之间！";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, sMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Ask);
            }
        }

        #endregion

        #region enhance2014-4-10
        private void InitComboBox(ComboBox comboBox)
        {
            // The list is refilled only when a DCLK entry is selected. UpdateRByNMD still runs and
            // makes its own check.
            if ((comboBox_ShiftClock.Items != null) && (comboBox_ShiftClock.SelectedIndex > -1))
            {
                if (comboBox.Items != null)
                {
                    comboBox.Items.Clear();
                }
                float tmpGclkNmd;

                // 0.5 to 4.5 in steps of 0.25 (17 items), then 5, 5.5 and 6, then 7 to 10, for 24
                // ratios in all.
                for (int i = 0; i < 17; i++)
                {
                    tmpGclkNmd = 0.5f + i * 0.25f;
                    comboBox.Items.Add(tmpGclkNmd);
                }
                for (int i = 0; i < 3; i++)
                {
                    tmpGclkNmd = 5f + i * 0.5f;
                    comboBox.Items.Add(tmpGclkNmd);
                }

                for (int i = 0; i < 4; i++)
                {
                    tmpGclkNmd = 7f + i * 1;
                    comboBox.Items.Add(tmpGclkNmd);
                }
            }
            UpdateRByNMD(comboBox);
        }

        private static int FindFloatItemIndex(ComboBox.ObjectCollection items, float value)
        {
            // Float items are matched within a 0.001 tolerance. Items that are not floats are
            // skipped. Returns -1 when nothing matches.
            const float gap = 0.001f;
            for (int i = 0; i < items.Count; i++)
            {
                object obj = items[i];
                if (obj is float)
                {
                    float it = (float)obj;
                    if (Math.Abs(it - value) < gap)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        private void UpdateRByNMD(ComboBox comboBox)
        {
            if ((comboBox_ShiftClock.Items == null) || (comboBox_ShiftClock.SelectedIndex < 0)
               || (comboBox.Items == null || comboBox.Items.Count == 0))
            {
                return;
            }
            ChipSM16289RGBVExtendProperty GSProperty = ScanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;
            if (GSProperty != null)
            {
                // Finds the ratio for the stored coefficients. For example, P1=2, P2=3, P3=1 gives
                // 1.5, which is item index 4.
                Tuple<float, byte, byte, byte> tupleR =
                GclkFreqP.FirstOrDefault(
                x => x.Item2 == GSProperty.GclkFreqP1 && x.Item3 == GSProperty.GclkFreqP2 && x.Item4 == GSProperty.GclkFreqP3);
                int index;

                if (tupleR != null)
                {
                    index = FindFloatItemIndex(comboBox.Items, tupleR.Item1);
                    if (index < 0)
                    {
                        comboBox.Items.Add(tupleR.Item1);
                        index = comboBox.Items.Count - 1;
                    }
                }
                else
                {
                    // With coefficients not in the table, the index falls back to 0. Outside
                    // custom mode, GetNMDByR then rewrites the coefficients from the ratio text in
                    // the box.
                    index = default(int);
                    if (!checkBox_GclkRreqP.Checked)
                    {
                        GetNMDByR();
                    }
                }

                if (index >= 0 && index <= comboBox.Items.Count - 1)
                {
                    // Selecting the index fires comboBox_GclkRreqR_SelectedIndexChanged. Outside
                    // custom mode, that writes the selected ratio's coefficients back and
                    // recomputes.
                    comboBox.SelectedIndex = index;
                }
            }
        }

        private void GetNMDByR()
        {
            Tuple<float, byte, byte, byte> item = null;
            // An exact float comparison, which works because every ratio in the table is a
            // multiple of 0.25. If no ratio matches, the coefficients are left unchanged.
            item = GclkFreqP.FirstOrDefault(x => x.Item1 == float.Parse(comboBox_GclkRreqR.Text));

            ChipSM16289RGBVExtendProperty GSProperty = ScanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;
            if (GSProperty != null)
            {
                ChipSM16289RGBVExtendProperty extend = GSProperty;
                if (item != null)
                {
                    extend.GclkFreqP1 = item.Item2;
                    extend.GclkFreqP2 = item.Item3;
                    extend.GclkFreqP3 = item.Item4;
                }
            }
        }

        private void comboBox_GclkRreqR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In custom mode the stored coefficients are kept and only the capability figures are
            // refreshed.
            if (!checkBox_GclkRreqP.Checked)
            {
                GetNMDByR();

            }
            UpdateCapability();
        }

        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In manual mode the numeric box owns Subfield, so changes to this combo are ignored.
            if (checkBox_SettingMySelf.Checked)
            {
                return;
            }
            ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).Subfield = (int)(128d / Math.Pow(2d, comboBox_SubField.SelectedIndex));
            UpdateCapability();
        }

        private void InitCustomGclkFreqP()
        {
            // Setting Checked fires checkBox_GclkRreqP_CheckedChanged only when the state changes.
            // The visibility lines below cover the case where it does not change.
            checkBox_GclkRreqP.Checked = ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).CustomCoefficient;
            label_CustomGclkRreqP.Visible = checkBox_GclkRreqP.Checked;
            textBox_CustomGclkRreqP.Visible = checkBox_GclkRreqP.Checked;
        }
        private void checkBox_GclkRreqP_CheckedChanged(object sender, EventArgs e)
        {
            ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).CustomCoefficient = checkBox_GclkRreqP.Checked;
            // Custom mode disables both the ratio and subfield combos and shows the ratio computed
            // from the stored coefficients.
            if (checkBox_GclkRreqP.Checked)
            {
                this.label_CustomGclkRreqP.Visible = true;
                this.textBox_CustomGclkRreqP.Visible = true;
                this.comboBox_GclkRreqR.Enabled = false;
                comboBox_SubField.Enabled = false;
                UpdateCustomGclkFreqP();
            }
            else
            {
                this.label_CustomGclkRreqP.Visible = false;
                this.textBox_CustomGclkRreqP.Visible = false;
                this.comboBox_GclkRreqR.Enabled = true;
                comboBox_SubField.Enabled = true;
            }
        }

        private void UpdateCustomGclkFreqP()
        {
            ChipSM16289RGBVExtendProperty GSProperty = ScanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;


            // Computes P2 / (P1 * P3). For example, 3 / (2 * 1) = 1.5. The division is in float,
            // so a zero P1 or P3 gives Infinity, or NaN when P2 is also 0, instead of throwing.
            float value = (GSProperty.GclkFreqP2 / (float)(GSProperty.GclkFreqP1 * GSProperty.GclkFreqP3));


            textBox_CustomGclkRreqP.Text = value.ToString();
        }

        private void comboBox_LowGrayHighRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).LowGrayHigh = (byte)Convert.ToSingle(comboBox_LowGrayHighRef.SelectedItem);
            UpdateCapability();
        }

        private void checkBox_LowGrayHigh_CheckedChanged(object sender, EventArgs e)
        {
            ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).LowGrayHighEn = checkBox_LowGrayHigh.Checked;
            // When disabled, the multiplier is forced to index 0, the value 1. The combo handler
            // is called directly because SelectedIndexChanged does not fire if index 0 is already
            // selected.
            comboBox_LowGrayHighRef.Enabled = checkBox_LowGrayHigh.Checked;
            if (!checkBox_LowGrayHigh.Checked)
            {
                comboBox_LowGrayHighRef.SelectedIndex = 0;
                comboBox_LowGrayHighRef_SelectedIndexChanged(null, null);
            }
            else
            {
                UpdateCapability();
            }
        }

        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            ChipSM16289RGBVExtendProperty msv = ScanBdProperty.ChipPropey as ChipSM16289RGBVExtendProperty;
            comboBox_SubField.Enabled = !(checkBox_SettingMySelf.Checked);


            // The chained assignment sets SubfieldEn and the visibility of the numeric box and its
            // two labels from the single Checked value.
            msv.SubfieldEn = numericUpDown_SettingMyself.Visible = label_lineGrayLeve.Visible = label_LineGclkTo4.Visible = checkBox_SettingMySelf.Checked;

            if (checkBox_SettingMySelf.Checked)
            {
                SetNumericUpDownControlValue(numericUpDown_SettingMyself, msv.Subfield);
            }
            else
            {
                // Leaving manual mode re-derives Subfield from the combo index as 128 / 2^index.
                comboBox_SubField_SelectedIndexChanged(null, null);
            }
        }

        private void numericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            ((ChipSM16289RGBVExtendProperty)ScanBdProperty.ChipPropey).Subfield = (int)this.numericUpDown_SettingMyself.Value;
            UpdateCapability();
        }

        #endregion
    }
}
