/*
 * Binds one chip type's scan-board clock and display settings to a WinForms panel and writes the
 * user's edits back. ScanBdProperty and SenderProperty must both be set before UpdateParameters
 * does anything. It rebuilds the drop-down lists, loads the current model values into the
 * controls, then calls UpdateCapability to recompute the derived readouts. Each editor's event
 * handler calls a Save method that turns the control value into ScanBoardProperty fields, then
 * calls UpdateCapability, which raises CapValueChanged. The _bInitControl flag stops those Save
 * methods from writing back while the controls are being filled from the model, and SaveParameter
 * commits every editor at once.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.UI.NewChip;
    using SyveTra.GigabitSystem.Common;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


    public partial class UC_Capability_ChipsCFD465A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// These tables are static, so every instance of this control shares them, and each
        /// UpdateParameters call clears and rebuilds them. Each entry pairs a clock divisor (Value)
        /// with the one-decimal MHz text shown in the list (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Supplies the PWM flag for the decode panel and the ScanBdCap object that
        /// UpdateCapability recalculates and reads brightness efficiency from.
        /// </summary>
        private ChipCFD465AInfo _chipInfo;

        /// <summary>
        /// Set to true while Update and Init methods push model values into the controls. Most Save
        /// methods and the dual-frequency handler return early while it is set, so the change
        /// events raised during loading do not overwrite the model.
        /// </summary>
        private bool _bInitControl;

        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty;

        public UC_Capability_ChipsCFD465A()
        {
            InitializeComponent();

            this.ChipType = new ChipType(280);

            _chipInfo = new ChipCFD465AInfo();


            // The decode sub-panel shares this control's language tables and reports its own edits
            // through DecodeValueChanged, which reruns UpdateCapability here.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsDclkOrGclk = true;
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;    //inner double buffered  

        }

        /// <summary>
        /// Chip CBoard Capabiltity
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // Every other member casts ChipPropey to ChipCFD465ARGBVExtendProperty, so a board
                // without chip data gets a fresh one here before anything reads it.
                if (null == value.ChipPropey)
                    _scanBdProperty.ChipPropey = new ChipCFD465ARGBVExtendProperty();
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // This has no effect until SenderProperty is also set; whichever of the two is
                // assigned last triggers the real refresh.
                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored here. UpdateShiftClock reads its Clock when the board's DCLK divisor
                // is not in the list, so it needs to be set before the refresh runs.
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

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

        public event EventHandler CapValueChanged;

        /// <summary>
        /// 验证参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // The result is valid only when every editor flagged through SetParametesValid
                // passes and the decode sub-panel also reports valid parameters.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public void SaveParameter()
        {
            // The shift clock is saved first because SaveOccupy and SavePhase read the
            // DclkUnitCycle it writes. SaveDateToReg runs last so it copies the SubFields value
            // that SavePartNumPerRef has just set.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePartNumPerRef();         
            SaveGclkClock();
            uC_CapabilityDecode1.SaveParameter();
            SaveDateToReg();
           
        }

        /// <summary>
        /// 数据改变导致界面参数改变
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The Init methods rebuild the item lists first; the Update methods then select
                // the model's values inside those lists.
                InitDataClockControl();
                InitPhaseControl();
                IntiPartNumPerRef();
                InitialParam();

                InitGclkClockControl();

                InitLineBlankingBeginTime();

                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupyControl();
                UpdatePatrNumPerRef();
                UpdateGclk();

                uC_CapabilityDecode1.UpdateParameters();

                UpdateCapability();
            }
        }

        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Capability is recalculated before the event is raised, so listeners see the new
                // values.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
                // The refresh rate is RefNumPerVs multiplied by FieldRate; for example, 8
                // refreshes per frame at a field rate of 60 shows 480 Hz.
                numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                // Negative efficiencies display as 0; a value of 0.8523 shows as 85.23%.
                float fBrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = ((float)(fBrightEfficiency * 100)).ToString("f2") + "%";

                byte blankingBeginUnit = (byte)numericUpDown_LineBlankingBeginTime.Value; //行消隐起始时刻
                // The blanking units per scan must exceed the units left after the chosen start.
                // With a start of 1 it needs more than 3, and with a start of 4 any value above 0
                // passes.
                if (_scanBdProperty.BlankUnitNumPerScan > (4 - blankingBeginUnit))
                {
                    SetParametesValid(SBCapNameType.LineBlankingBeginTime, numericUpDown_LineBlankingBeginTime, true);
                }
                else
                {
                    SetParametesValid(SBCapNameType.LineBlankingBeginTime, numericUpDown_LineBlankingBeginTime, false);
                }

            }
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// Copies the generic gray depth and sub-field count into the chip property; SubFields is
        /// truncated to a byte.
        /// </summary>
        private void SaveDateToReg()
        {
            (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
            (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).SubField = (byte)_scanBdProperty.SubFields;
        }

        private void UC_Capability_ChipsCFD465A_Load(object sender, EventArgs e)
        {

        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new divisor changes the phase range and the decode panel's limits, so both are
            // refreshed after saving.
            SaveShiftClock();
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

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing into the box raises TextChanged but not SelectedIndexChanged, so the text is
            // forwarded to keep the model in step with what the user types.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iDutyRatio = 0;
            // Setting Cancel keeps focus on the box until its text is an integer from 25 to 75.
            // The localized message falls back to built-in text when the language table lacks the
            // key.
            if (!int.TryParse(comboBox_Occupy.Text, out iDutyRatio))
            {
                e.Cancel = true;
                string strValidInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strValidInfo))
                {
                    strValidInfo = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValidInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);


                return;
            }

            if (25 > iDutyRatio || 75 < iDutyRatio)
            {
                e.Cancel = true;
                string strValidInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strValidInfo))
                {
                    strValidInfo = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strValidInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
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
                return;
            int partNumPerRef = 1;
            // With nothing selected, the sub-field count falls back to 1. The items are boxed ints
            // added by IntiPartNumPerRef, so the cast matches them.
            if (comboBox_partNumPerRef.SelectedIndex != -1) //防止exception
                partNumPerRef = (int)comboBox_partNumPerRef.SelectedItem;

            _scanBdProperty.SubFields = partNumPerRef;
            (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).SubField = (byte)partNumPerRef;
        }

        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {

                int iPhase = _scanBdProperty.GCLKPhase;

                // The GCLK phase spinner only allows 0 to 9, so a stored value outside that range
                // is replaced by 5.
                if (iPhase < 0 || iPhase > 9) //增加数据检验，如果超出边界，就给予默认值
                {
                    iPhase = 5;
                }
                SetNumericUpDownControlValue(numericUpDown_GCLKPhase, iPhase);
                //占空比
                int iOccupy = (int)((_scanBdProperty.GCLKDuty / (float)_scanBdProperty.GCLKRate) * 100);
                // GCLKDuty counts units of the GCLKRate divisor. A duty of 5 with a rate of 10
                // gives 50; a duty of 1 with a rate of 3 gives 33, which GetRealValue turns into
                // 50.
                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(iOccupy).ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 对GCLK occup进行容错处理
        /// </summary>
        /// <param name="occupy"></param>
        /// <returns></returns>
        private int GetRealValue(int occupy)
        {
            // Snaps a computed percentage onto one of the three list entries, allowing one point
            // either side: 74 to 76 becomes 75, 49 to 51 becomes 50 and 24 to 26 becomes 25.
            // Anything else, such as 33, becomes 50.
            int returnValue = 50;

            if (occupy > 76 || occupy < 24)
            {
                returnValue = 50;
            }

            if (occupy <= 76 && occupy >= 74)
            {
                returnValue = 75;
            }

            if (occupy <= 51 && occupy >= 49)
            {
                returnValue = 50;
            }

            if (occupy <= 26 && occupy >= 24)
            {
                returnValue = 25;
            }

            return returnValue;
        }

        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Divisors run from 64 down to 4, or down to 6 when the D signal is in use, so the
                // fastest entry is 125/4 or 125/6 MHz.
                byte byMinUC = 4;
                int maxDCLKFreq = 64;
                if (base.IsUseDSignal)
                {
                    byMinUC = 6; //D版去掉CLD的模式需要暂时注释UC=4 UC最小4N模式最高20.8MHz CLC模式最高为15.63
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxDCLKFreq; i >= byMinUC; i--)
                {
                    float shiftClock = 125f / i;
                    string strShiftClock = shiftClock.ToString("f1");
                    // Neighbouring divisors can round to the same text; 125/64 and 125/63 both
                    // show 2.0. Only the first, larger divisor is kept, so each list entry maps to
                    // exactly one divisor.
                    if (!comboBox_ShiftClock.Items.Contains(strShiftClock))
                    {
                        comboBox_ShiftClock.Items.Add(strShiftClock);

                        ShiftClockMapTable stc_shiftClockUnit = new ShiftClockMapTable();
                        stc_shiftClockUnit.Value = (byte)i;
                        // UIValue is parsed from the displayed string, so SaveShiftClock's exact
                        // float comparison against the parsed combo text finds a match.
                        stc_shiftClockUnit.UIValue = float.Parse(strShiftClock);
                        stc_ShiftClockUnitCycle.Add(stc_shiftClockUnit);
                    }
                }
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Phase choices run from 0 to DclkUnitCycle − 1, one per clock unit.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // The stored phase is shown even when it is at or beyond the divisor, and the
                // control is then flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The selected index equals the phase because the items are 0, 1, 2 and so on,
                    // in order.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;
                // Looks up the board's divisor in the table. A divisor that was dropped as a
                // duplicate, or that lies outside the built range, is not found.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // Falls back to computing the MHz figure from the ClkAndPhase clock. That text
                    // may match no list entry, so the control is flagged invalid.
                    float fShiftClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = fShiftClock.ToString("f1");

                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }

            }
            _bInitControl = false;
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
                        float fShiftClock = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fShiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The old phase is remembered here because InitPhaseControl clears the
                        // items and the selection.
                        int iPhase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        // Keeps the old phase when it still fits the new divisor and otherwise
                        // clamps it to the last one; for example, phase 7 with a new divisor of 5
                        // becomes 4.
                        if (iPhase < 0 || iPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iPhase;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or lookup failure marks the box invalid and shows the exception
                    // text instead of letting it propagate.
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void UpdateOccupyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;

                // The stored ratio is shown even when it is out of range, in which case it is
                // flagged invalid.
                comboBox_Occupy.Text = occupy.ToString();

                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.ShiftOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftOccupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void SaveOccupy()
        {

            if (!_bInitControl)
            {
                try
                {
                    float fPercent = 0;

                    if (Single.TryParse(comboBox_Occupy.Text, out fPercent))
                    {
                        // Out-of-range text is stored as 75 and the control is flagged invalid, so
                        // DclkHighRatio always ends up between 25 and 75. Text that cannot be
                        // parsed is flagged invalid and nothing is written.
                        if (fPercent > 75 || fPercent < 25)
                        {
                            fPercent = 75;
                            SetParametesValid(SBCapNameType.ShiftOccupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ShiftOccupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ShiftOccupy, comboBox_Occupy, false);
                        return;
                    }


                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)fPercent;

                        // DclkHigh is the high time in clock units, rounded by Convert.ToByte: 50%
                        // of 10 gives 5, and 25% of 6 gives 1.5, which rounds to 2. Math.Min keeps
                        // the result below the divisor.
                        byte byDclkHigh = Convert.ToByte((fPercent * _scanBdProperty.DclkUnitCycle) / 100);
                        byDclkHigh = (byte)Math.Min(byDclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = byDclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /****************改版后UI参数设置**********************/
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte byMinUC = 4;
                // Falls back to the eleventh list entry when GCLKRate matches no divisor kept in
                // the list.
                int selectedIndex = 10;
                int index = 0;

                byMinUC = 4;
                int maxGCLKFreq = 64;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = maxGCLKFreq; i >= byMinUC; i--)
                {
                    float gclkClock = 125f / i;
                    string strGCLKClock = gclkClock.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(strGCLKClock))
                    {
                        comboBox_gclkFreq.Items.Add(strGCLKClock);

                        ShiftClockMapTable stc_shiftClockUnit = new ShiftClockMapTable();
                        stc_shiftClockUnit.Value = (byte)i;
                        stc_shiftClockUnit.UIValue = float.Parse(strGCLKClock);

                        stc_GCLKlockUnitCycle.Add(stc_shiftClockUnit);
                        // index counts only the entries actually added, so selectedIndex lines up
                        // with the deduplicated list. A GCLKRate whose text was a duplicate is
                        // never matched.
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            selectedIndex = index;
                        }
                        index++;

                    }
                }

                if (comboBox_gclkFreq.Items.Count > selectedIndex)
                {
                    // Setting the index raises SelectedIndexChanged; SaveGclkClock skips because
                    // of _bInitControl, but UpdateCapability still runs.
                    comboBox_gclkFreq.SelectedIndex = selectedIndex;
                }
            }
            _bInitControl = false;
        }

        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    // The GCLK combo box is a DropDownList filled in InitGclkClockControl, so with a
                    // selection its text parses as one of the listed values.
                    if (_scanBdProperty != null)
                    {
                        float fRefreshRate1 = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fRefreshRate1)
                            {
                                // GCLKRate receives the divisor, not the MHz figure; for example,
                                // selecting 12.5 stores 10.
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    SetParametesValid(SBCapNameType.HZ, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.HZ, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // The spinner's range of 0 to 9 fits in a byte.
                    _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
                }
            }
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    float fPercent;
                    // A failed parse leaves 0, which falls outside 25 to 75, so bad text is only
                    // flagged invalid and GCLKDuty is left unchanged.
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out fPercent);
                    if (fPercent > 75 || fPercent < 25) //容错处理
                    {
                        SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, false);
                        return;
                    }

                    SetParametesValid(SBCapNameType.GCLKOccupy, comboBoxWithTooltip_GCLKOccupy, true);
                    // GCLKDuty is the high time in GCLK divisor units; 50% of a divisor of 10
                    // gives 5.
                    byte byGclkHigh = Convert.ToByte((fPercent * _scanBdProperty.GCLKRate) / 100);
                    _scanBdProperty.GCLKDuty = byGclkHigh;
                }
            }
        }

        private void IntiPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // Lists 4, 8, 16 and 32 (2 to the power 2 through 5) as boxed ints, which
            // SavePartNumPerRef casts back.
            for (int i = 2; i < 6; i++)
            {
                int n = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(n);
            }
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            int comboBoxItemIndex = 0;
            // Maps the stored sub-field count to a list position, and any other count selects 4.
            // This assignment is not guarded by _bInitControl, so the change handler runs and
            // writes the chosen value back into SubFields.
            byte Csubfiled = (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).SubField;
            if (Csubfiled == 4)
            {
                comboBoxItemIndex = 0;
            }
            else if (Csubfiled == 8)
            {
                comboBoxItemIndex = 1;
            }
            else if (Csubfiled == 16)
            {
                comboBoxItemIndex = 2;
            }
            else if (Csubfiled == 32)
            {
                comboBoxItemIndex = 3;
            }
            else
            {
                comboBoxItemIndex = 0;
            }
            if (comboBoxItemIndex != -1)
            {
                comboBox_partNumPerRef.SelectedIndex = comboBoxItemIndex;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        #region CFD465 复选框
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            // The two check boxes exclude each other. Checking this one clears and disables
            // dual-frequency; if that box was checked and loading is not in progress, its own
            // handler then writes GclkDoubleLine as false.
            if (checkBox_GclkMutiplier.Checked)
            {
                (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).EnGCLKMutiRate = true;
                checkBox_GclkAndDclk.Enabled = false;
                checkBox_GclkAndDclk.Checked = false;

            }
            else
            {
                (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).EnGCLKMutiRate = false;
                checkBox_GclkAndDclk.Enabled = true;
            }
            UpdateCapability();
        }

        private void checkBox_GclkAndDclk_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            if (_bInitControl)
                return;

            if (checkBox_GclkAndDclk.Checked)
            {
                checkBox_GclkMutiplier.Enabled = false;
                checkBox_GclkMutiplier.Checked = false;
            }
            else
            {
                checkBox_GclkMutiplier.Enabled = true;
            }

            (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).GclkDoubleLine = checkBox_GclkAndDclk.Checked;
            UpdateCapability();
        }

        private void InitialParam()
        {
            // These assignments raise the change handlers, which write the values back and call
            // UpdateCapability. Because of this order, if both flags are stored as true, the
            // multiplier handler clears the dual-frequency flag before the second line reads it,
            // so the multiplier wins.
            checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).EnGCLKMutiRate;
            checkBox_GclkAndDclk.Checked = (_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).GclkDoubleLine;
        }
        #endregion

        private void numTextBox_RefreshRate1_TextChanged(object sender, EventArgs e)
        {
            // The box is read-only and filled by UpdateCapability, so this runs after each
            // refresh-rate change. The nested UpdateCapability writes the same text again, so no
            // further TextChanged follows.
            SaveGclkClock();
            UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// 更新改版后的行消隐起始时刻参数界面
        /// </summary>
        private void InitLineBlankingBeginTime()
        {
            
            // The spinner allows a start of 0 to 4, which is the range the blanking check in
            // UpdateCapability subtracts from 4.
            SetNumericUpDownControlValue(this.numericUpDown_LineBlankingBeginTime, ((_scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty).LineBlankingBeginTime));
        }

        /// <summary>
        /// 行消隐起始时刻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_LineBlankingBeginTime_ValueChanged(object sender, EventArgs e)
        {             
            // Stores the start, then repeats UpdateCapability's blanking check so the control's
            // validity updates at once; UpdateCapability then runs the check again along with the
            // other readouts.
            ChipCFD465ARGBVExtendProperty chipPro = _scanBdProperty.ChipPropey as ChipCFD465ARGBVExtendProperty;
            chipPro.LineBlankingBeginTime = (byte)numericUpDown_LineBlankingBeginTime.Value;
            byte blankingBeginUnit = (byte)numericUpDown_LineBlankingBeginTime.Value; //行消隐起始时刻
            if (_scanBdProperty.BlankUnitNumPerScan > (4 - blankingBeginUnit))
            {
                SetParametesValid(SBCapNameType.LineBlankingBeginTime, numericUpDown_LineBlankingBeginTime, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.LineBlankingBeginTime, numericUpDown_LineBlankingBeginTime, false);
            }
            UpdateCapability();
         
        }
    }
}
