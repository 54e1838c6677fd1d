/*
 * A WinForms panel that edits the DP3263 clock, phase, duty-cycle, refresh and GCLK options held
 * in a scan board property, and shows the capability figures that the chip info computes from
 * them. It is exported through MEF as a UC_Capability_Base. Callers pass in the scan board and
 * sender properties through setters. Once both are set, UpdateParameters rebuilds the option
 * lists, loads the stored values into the controls and recomputes capability. Control events write
 * edits back through the Save methods and then call UpdateCapability, which refreshes derived
 * fields, marks the DCLK box valid or invalid and raises CapValueChanged. An embedded decode
 * control edits the same property object and calls back into UpdateCapability when its values
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipDP3263 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Chip info whose ScanBdCap computes the capability figures; it is created in the
        /// constructor and exposed through ScanBdCapability.
        /// </summary>
        private ChipDP3263Info _chipInfo = null;
        /// <summary>
        /// True while the Update methods push stored values into controls, so SaveShiftClock,
        /// SavePhase and SaveOccupy ignore the change events those assignments raise instead of
        /// writing the values back.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Scan board settings under edit; every Save method writes into it, and its ChipPropey is
        /// cast to ChipDP3263RGBVExtendProperty throughout.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Read only by UpdateDClock, as the base clock for a stored unit cycle that has no entry
        /// in the DCLK list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Supplies FieldRate to the capability computation; UpdateParameters and UpdateCapability
        /// do nothing until it is set.
        /// </summary>
        private SenderProperty _senderProperty = null;

        public UC_Capability_ChipDP3263()
        {
            InitializeComponent();

            ChipType = ChipType.Chip_DP3263;
            _chipInfo = new ChipDP3263Info();

            // The decode control gets the same language tables and the chip's PWM flag, and its
            // DecodeValueChanged callback routes back to UpdateCapability so decode edits also
            // refresh the figures here.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        public Boolean IsLoadingFromFile { get; set; }
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // A property with no chip extension gets a fresh DP3263 extension, because the
                // Save and Update methods cast ChipPropey to that type and dereference it.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipDP3263RGBVExtendProperty();
                }

                // Both this panel and the decode control write into this one object, so their
                // edits land on the same property.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // UpdateParameters needs both properties, so whichever of this setter and
                // SenderProperty runs last does the first full load.
                UpdateParameters();
            }
        }
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Stored without a refresh; it takes effect at the next UpdateDClock.
                _clkAndPhase = value;
            }
        }
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters(); // updateDCLK value           
            }
        }

        public event EventHandler CapValueChanged;
        #region 产品容量发生变化的时候，怎样触发事件？

        public bool IsParametersValidate
        {
            get
            {
                // Valid only when both the base class check of this panel's controls and the
                // decode control's own check pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Forwards to the base flag so the interface and the base class share one value.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        #endregion

        #region public

        public void SaveParameter()
        {
            // DCLK is saved first because SaveShiftClock also rebuilds the phase list and clamps
            // the phase to the new cycle before the duty and phase are written.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveRefreshRate();
            saveDoubleEdgeMode();
            saveGCLKMutiRateEn();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 对界面参数赋值
        /// </summary>
        public void UpdateParameters()
        {
            // Order matters: option lists are filled before values are selected in them. The DCLK
            // list depends on the stored double-edge flag and the phase list on the current cycle.
            // Selecting a refresh index raises its change handler, so SaveRefreshRate writes back
            // the gray depth and refresh count paired with that index. A stored RefNumPerVs other
            // than 32, 50 or 64 therefore ends up as 32, with depth 12.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitRefreshRate();
                InitDClockControl();
                InitPhaseControl();
                UpdataRefreshRate();
                UpdateDClock();
                UpdatePhase();
                UpdateOccupy();
                // The checkbox CheckedChanged handlers do not read _bInitControl, so a value
                // change here reruns their save and refresh chain.
                InitialParam();
                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 计算范围值
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Capability is recomputed from the property and the sender's field rate before
                // any derived field below reads it.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                try
                {
                    //update GclkFreq
                    if (checkBox_GCLKMutiRateEn.Checked == true)
                    {
                        // With GCLK doubling on, the GCLK shown is twice the DCLK text, e.g.
                        // "15.00" gives "30.00", and the stored GCLK rate is twice the unit cycle,
                        // e.g. cycle 8 gives 16.
                        textBox_gclkFreq.Text = (float.Parse(comboBox_ShiftClock.Text) * 2).ToString("f2");
                        _scanBdProperty.GCLKRate = (byte)(2 * _scanBdProperty.DclkUnitCycle);
                    }
                    else
                    {
                        textBox_gclkFreq.Text = (float.Parse(comboBox_ShiftClock.Text)).ToString("f2");
                        _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                    }
                    int tempKey = 0;
                    // The multiplier comes from the stored GCLKMutiRateEn rather than from the
                    // checkbox; the checkbox handler saves before calling here so the two agree.
                    if ((this._scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).GCLKMutiRateEn)
                    {
                        tempKey = 1;
                    }

                    // Truncated to a byte, e.g. DCLK 31.25 gives 0.3 × 31.25 = 9.375, so 9; with
                    // doubling on, 18.75 gives 18. The same value goes to the red, green and blue
                    // channels.
                    byte value = (byte)(0.3 * float.Parse(comboBox_ShiftClock.Text) * (tempKey + 1));
                    (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).RedProperty.CouplingCoefficient7_4 = value;
                    (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).GreenProperty.CouplingCoefficient7_4 = value;
                    (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).BlueProperty.CouplingCoefficient7_4 = value;

                    // A negative efficiency is shown as 0; a value of 0.8 displays as "80.00%".
                    float brightEfficiencyValue = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                    label_BrightEcyValue.Text = (brightEfficiencyValue * 100).ToString("f2") + "%";
                    Update18BitUI();
                    bool isValid = CheckParamIsValid();
                    SetParametesValid3263(isValid);
                }
                catch
                {

                }

                // Raised even when the block above threw, for example on empty DCLK text, so
                // listeners are told after every recompute attempt.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // In 18-bit mode the shown depth is two more than stored, e.g. 13 shows as 15.
            numTextBox_GrayDepth.Text = Convert.ToString(_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0));
        }
#endregion

        #region capability的事件

        /// <summary>
        /// DCLK频率切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            // UpdateCapability marks validity itself but may stop early on an exception, so the
            // check is made again here before the decode ranges are refreshed.
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid3263(isValid);
            //置灰部分安全参数
            if (isValid)
            {
                // The decode control recomputes its allowed ranges only for a DCLK setting that
                // passes the checks.
                uC_CapabilityDecode1.UpdateParamsRange();
            }
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A phase change only stores the value; capability does not depend on phase here.
            SavePhase();
            
        }

        /// <summary>
        /// DCLK占空比切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text takes the same save path as a list pick, so each keystroke updates the
            // stored duty at once. Validating later rejects text that is not a whole number.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// DCLK占空比输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int temp = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out temp))
            {
                // Cancelling keeps focus in the box until the text is fixed.
                e.Cancel = true;

                string msg = "";
                // The message comes from the language table, with built-in text when the key is
                // missing.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            // Both bounds are inclusive: 25 and 75 pass.
            if (temp < 25 || temp > 75)
            {
                e.Cancel = true;

                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }


        }

        private void checkBox_GCLKMutiRateEn_CheckedChanged(object sender, EventArgs e)
        {
            saveGCLKMutiRateEn();
            UpdateCapability();
        }
        private void saveGCLKMutiRateEn()
        {
            (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).GCLKMutiRateEn = checkBox_GCLKMutiRateEn.Checked;
        }

        private void checkBox_DoubleEdgeMode_CheckedChanged(object sender, EventArgs e)
        {
            saveDoubleEdgeMode();
            // The DCLK list is rebuilt because double-edge mode halves every listed frequency;
            // UpdateDClock then reselects the entry for the stored cycle.
            InitDClockControl();
            UpdateDClock();
            UpdateCapability();
        }
        private void saveDoubleEdgeMode()
        {
            (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).DoubleAlongCoefficient =
                checkBox_DoubleEdgeMode.Checked;
        }
#endregion

        #region private
        private bool CheckParamIsValid()
        {
            // With no property or no DCLK choice there is nothing to judge, so the setting counts
            // as invalid.
            if (_scanBdProperty == null
                || comboBox_ShiftClock.Items.Count == 0
                || comboBox_ShiftClock.Text == "")
            {
                return false;
            }
            // The cast assumes the chip info's capability object is a ChipDP3263ScannerCapability.
            ChipDP3263ScannerCapability scanCap = (ChipDP3263ScannerCapability)_chipInfo.ScanBdCap;

            //满足检查数，Gclk倍频时只要大于64，否则需要大于128
            if (checkBox_GCLKMutiRateEn.Checked)
            {
                // For example, 100 units per subfield pass with GCLK doubling on but fail with it
                // off, where more than 128 are needed.
                if (scanCap.TotalUnitNumPerSubField <= 64)
                {
                    return false;
                }
            }
            else if (scanCap.TotalUnitNumPerSubField <= 128)
            {
                return false;
            }

            //满足亮度效率
            if (scanCap.BrightEfficiency > 1)
            {
                // A brightness efficiency above 1 means more than 100% and is rejected.
                return false;
            }
            return true;
        }
        private void SetParametesValid3263(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, false);
            }
        }
        #endregion

        #region control与ui数据处理

        /// <summary>
        /// Maps each listed DCLK text to its unit cycle. Being static, it is shared by every
        /// instance of this control, and each InitDClockControl call clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;//原生dp分辨率4个
                // Candidate unit cycles run from 4 to 32 inclusive.
                int maxCycle = 32;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float shiftClock;
                string stringShift;

                int key = 1;
                if ((_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).DoubleAlongCoefficient == true)
                {
                    key = 2;
                }
                // Walking cycles downward lists frequencies in rising order.
                for (int i = maxCycle; i >= minCycle; i--)
                {
                    // For example, cycle 10 gives 125 / 10 = 12.50; in double-edge mode cycle 5
                    // gives 125 / 10 = 12.50 as well.
                    shiftClock = 125f / (i * key);
                    stringShift = shiftClock.ToString("f2");

                    // If two cycles rounded to the same text, only the first, larger cycle would
                    // be mapped.
                    if (!comboBox_ShiftClock.Items.Contains(stringShift))
                    {
                        comboBox_ShiftClock.Items.Add(stringShift);

                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)i;
                        // Stored as the parsed rounded text, not 125/i, so SaveShiftClock's
                        // float.Parse of the same text compares exactly equal.
                        map.UIValue = float.Parse(stringShift);
                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
        }
        /// <summary>
        /// 频率显示的时候显示DCLK组成的频率,不需要除以2
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isContained = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Shows the listed frequency whose cycle matches the stored one.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isContained = true;
                        break;
                    }
                }

                if (!isContained)
                {

                    // For a cycle outside the list, the frequency is computed from the supplied
                    // clock and the box is marked invalid.
                    float shiftClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = shiftClock.ToString("f2");
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 根据DCLK单位周期初始化相位选项
        /// </summary>

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // Phases run from 0 to cycle − 1, so each item's index equals its phase value;
                // e.g. cycle 8 gives "0" to "7".
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 根据数据时钟单位周期变换显示相位值
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                //显示当相位值大于显示出来的时钟相位值时，显示红色边框
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    // A stored phase at or past the cycle has no list entry, so the box is marked
                    // invalid.
                    SetParametesValid(SBCapNameType.SBCap_ShiftClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_ShiftClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// DCLK占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                var temp = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = temp.ToString();

                // A stored duty outside 25–75 is still shown but marked invalid.
                if (temp > 75 || temp < 25)
                {
                    SetParametesValid(SBCapNameType.SBCap_Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_Occupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }



        /// <summary>
        /// 读取扫描箱属性值给控件
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            // Checkbox states come from the chip extension, the same fields the save methods
            // write.
            checkBox_DoubleEdgeMode.Checked = (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).DoubleAlongCoefficient;
            checkBox_GCLKMutiRateEn.Checked = (_scanBdProperty.ChipPropey as ChipDP3263RGBVExtendProperty).GCLKMutiRateEn;
            _bInitControl = false;
        }
        private void SaveShiftClock()
        {
            // Skipped while values are being loaded, so the display does not overwrite the stored
            // cycle.
            if (!_bInitControl)
            {
                try
                {
                    int index = comboBox_ShiftClock.SelectedIndex;
                    // SelectedIndex is −1 when nothing in the list is chosen, so nothing is saved.
                    if (index == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float shift = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // If no entry matches, DclkUnitCycle keeps its old value.
                            if (stc_ShiftClockUnitCycle[i].UIValue == shift)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The current phase is kept: the selected one, or the stored one if none
                        // is selected.
                        int phaseIndex = comboBox_Phase.SelectedIndex;
                        if (phaseIndex < 0)
                        {
                            phaseIndex = _scanBdProperty.DclkPhase;
                        }
                        // The phase list is rebuilt for the new cycle before the kept phase is
                        // reapplied.
                        InitPhaseControl();
                        if(phaseIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            // A phase past the new range is clamped to the last one, e.g. phase 6
                            // with new cycle 4 becomes 3.
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = phaseIndex;
                        }
                        // Written explicitly here because SavePhase, fired by the selection above,
                        // may run while _bInitControl blocks it.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure here marks the DCLK box invalid and shows the exception text.
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }

        }
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // The selected index equals the phase value, since InitPhaseControl lists phases
                // from 0 upward.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float i;
                    // Fractional text such as "50.5" parses here; only Validating demands an
                    // integer.
                    if (float.TryParse(comboBox_Occupy.Text, out i))
                    {
                        // An out-of-range duty is stored as 75 while the box is marked invalid.
                        // Text that does not parse is flagged invalid and nothing is stored.
                        if (i > 75 || i < 25)
                        {
                            i = 75;
                            SetParametesValid(SBCapNameType.SBCap_Occupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.SBCap_Occupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCap_Occupy, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The byte cast truncates, e.g. 50.7 is stored as 50.
                        _scanBdProperty.DclkHighRatio = (byte)i;

                        // High time in cycles, rounded by Convert.ToByte, e.g. 50% of cycle 8
                        // gives 4, and 25% of cycle 5 gives 1.25, so 1.
                        byte dclkhigh = Convert.ToByte(i * _scanBdProperty.DclkUnitCycle / 100);
                        // Capped at cycle − 1 so the high time is always shorter than a full
                        // cycle, e.g. 75% of cycle 4 gives 3.
                        dclkhigh = (byte)Math.Min(dclkhigh, _scanBdProperty.DclkUnitCycle - 1);

                        _scanBdProperty.DclkHigh = dclkhigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        #endregion

        #region 刷新率
        private void comboBoxWithTooltip_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
            UpdateCapability();
        }

        private void SaveRefreshRate()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Each refresh option sets a fixed pair of gray depth and refreshes per frame: index 0
            // gives 12/32, index 1 gives 13/50 and index 2 gives 13/64.
            if (comboBoxWithTooltip_RefreshRate.SelectedIndex == 0)
            {
                _scanBdProperty.GrayDepth = 12;
                _scanBdProperty.RefNumPerVs = 32;
            }
            else if (comboBoxWithTooltip_RefreshRate.SelectedIndex == 1)
            {
                _scanBdProperty.GrayDepth = 13;
                _scanBdProperty.RefNumPerVs = 50;
            }
            else if (comboBoxWithTooltip_RefreshRate.SelectedIndex == 2)
            {
                _scanBdProperty.GrayDepth = 13;
                _scanBdProperty.RefNumPerVs = 64;
            }
            else
            {
                // Any other index, including −1 when nothing is selected, falls back to the first
                // pair.
                _scanBdProperty.GrayDepth = 12;
                _scanBdProperty.RefNumPerVs = 32;
            }
        }
        private void InitRefreshRate()
        {
            this.comboBoxWithTooltip_RefreshRate.Items.Clear();
            // The item order must match the indexes used by SaveRefreshRate and UpdataRefreshRate.
            this.comboBoxWithTooltip_RefreshRate.Items.Add(1920);
            this.comboBoxWithTooltip_RefreshRate.Items.Add(3000);
            this.comboBoxWithTooltip_RefreshRate.Items.Add(3840);
        }

        private void UpdataRefreshRate()
        {
            // The inverse of SaveRefreshRate, keyed on the refresh count only; it assumes a
            // non-null property, which UpdateParameters checks before calling it.
            if (_scanBdProperty.RefNumPerVs == 32)
            {
                this.comboBoxWithTooltip_RefreshRate.SelectedIndex = 0;
            }
            else if (_scanBdProperty.RefNumPerVs == 50)
            {
                this.comboBoxWithTooltip_RefreshRate.SelectedIndex = 1;
            }
            else if (_scanBdProperty.RefNumPerVs == 64)
            {
                this.comboBoxWithTooltip_RefreshRate.SelectedIndex = 2;
            }
            else
            {
                this.comboBoxWithTooltip_RefreshRate.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
