/*
 * Edits the ICND2165 capability settings held in a ScanBoardProperty and its
 * ChipICND2165RGBVExtendProperty: data clock frequency, phase and duty, gray clock divider,
 * sub-field count and per-line GCLK count. It also shows the derived refresh rate, gray depth,
 * GCLK frequency and brightness efficiency. Setting ScanBdProperty runs UpdateParameters, which
 * rebuilds every list from the property and ends in UpdateCapability; that method does nothing
 * until SenderProperty is also set. Control handlers write the user's choice back into the shared
 * property objects and then call UpdateCapability, which recomputes the capability object, raises
 * CapValueChanged and refreshes the read-only fields. While the Update* methods set control text,
 * _bInitControl is true, so SaveShiftClock and SaveOccupy ignore the selection events that this
 * causes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND2165能力页界面
    /// </summary>
    public partial class UC_Capability_ICND2165 : UC_Capability_Base, ICapabilityUserControl, IChipGroupMember
    {
        #region 成员变量
        /// <summary>
        /// Created once in the constructor and never reassigned in this class; the capability and
        /// calculator properties below obtain their objects from it by casting.
        /// </summary>
        private ChipICND2165Info _chipInfo = null;
        /// <summary>
        /// True only while UpdateShiftClock, UpdatePhaseControl and UpdateDutyControl set combo
        /// text. SaveShiftClock and SaveOccupy return at once while it is set, so showing a stored
        /// value does not write that value back or rebuild the phase list.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 显示屏属性配置
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Read only by UpdateShiftClock, to show Clock / DclkUnitCycle when the stored unit cycle
        /// has no entry in the shift-clock map table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        //点亮间隔映射表
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Its FieldRate feeds the capability recalculation and the refresh-rate text, and
        /// UpdateCapability returns early while it is null.
        /// </summary>
        private SenderProperty _senderProperty = null;
        #endregion

        #region 属性

        /// <summary>
        /// 显示屏属性配置
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The value must be non-null, because its ChipPropey is read. It is stored first and
            // also published to ChipCoreICND2165.ScanBDObject, so core calls work on the same
            // object this control edits.
            set
            {
                _scanBdProperty = value;
                ChipCoreICND2165.ScanBDObject = _scanBdProperty;
                {
                    // When no chip property exists, a new one is attached and its P, M and N
                    // copied into the board property, so both start with the same divider. value
                    // and _scanBdProperty are the same reference, so the casts read the object
                    // just created.
                    if (value.ChipPropey == null)
                    {
                        this._scanBdProperty.ChipPropey = new ChipICND2165RGBVExtendProperty();
                        this._scanBdProperty.GclkFreqP = ((ChipICND2165RGBVExtendProperty)value.ChipPropey).GclkFreqP;
                        this._scanBdProperty.GclkFreqM = ((ChipICND2165RGBVExtendProperty)value.ChipPropey).GclkFreqM;
                        this._scanBdProperty.GclkFreqN = ((ChipICND2165RGBVExtendProperty)value.ChipPropey).GclkFreqN;
                    }
                    // The decode control shares this object, so its edits and the edits made here
                    // land in the same place.
                    this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                }
                // UpdateParameters already ends with UpdateCapability, so the call that follows
                // runs the recalculation a second time.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Write-only; the value is read only in UpdateShiftClock.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        /// <summary>
        /// 发送卡属性信息
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Setting this is the second condition UpdateCapability needs, so setting it
            // recalculates at once.
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised after the capability object is recalculated but before the text boxes and
        /// GCLKRate2055 are refreshed, so subscribers see the new capability values while those
        /// fields still hold their previous values.
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        #region private / public property
        public bool IsParametersValidate
        {
            // True only when this control's own parameter checks pass and the nested decode
            // control also reports valid parameters.
            get
            {
                if(IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate)
                {
                    return true;
                }
                return false;
            }
        }

        private ChipICND2165ScannerCapability _scanBdCapability
        {
            // Hard cast of _chipInfo.ScanBdCap; any other capability type throws
            // InvalidCastException here instead of yielding null.
            get
            {
                return (ChipICND2165ScannerCapability)_chipInfo.ScanBdCap;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        private ChipICND2165Caculator commonCaculator
        {
            // Hard cast in the same way as _scanBdCapability; used by GrayScaleToString.
            get
            {
                return (ChipICND2165Caculator)_chipInfo.CommonCaculator;
            }
        }

        #endregion

        #region constructor function

        public UC_Capability_ICND2165()
        {
            // Must run first, because every statement after it uses the designer-created controls.
            InitializeComponent();

            ChipType = ChipType.ICND2165;
            // Created before the next lines so that the decode control can read IsPWMChip from it.
            _chipInfo = new ChipICND2165Info();

            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // The decode control calls back through this delegate whenever its values change, and
            // that recalculates the capability here.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
            AddEventHandlers();

        }
        #endregion

        /// <summary>
        /// Click fires only when the user clicks, not when InitParameters sets Checked in code. So
        /// loading a property does not recompute P, M and N, while the designer's CheckedChanged
        /// handler still stores the flag in both cases.
        /// </summary>
        private void AddEventHandlers()
        {
            this.chb_PMNRExtremeEnabled.Click += (s, e) => { SetPMNREnabled(chb_PMNRExtremeEnabled.Checked); };
        }

        private void CoreEventRaised(object sender, ChipICND2165EventArgs e)
        {

        }

        /// <summary>
        /// Callback for the decode control; its changes affect the capability, so the shared
        /// recalculation runs.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        #region public function
        /// <summary>
        /// The order matters. InitDataClockControl rebuilds the shift-clock list and the static map
        /// table that UpdateShiftClock searches, and InitPhaseControl sizes the phase list from
        /// DclkUnitCycle. IntialPartNumPerRef clears its list before selecting, so its selection
        /// handler runs and rewrites SubFields and the per-line GCLK count before InitParameters
        /// loads the manual flag.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitDataClockControl();
            InitGrayControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            // When a property is set, the shift-clock list has just been cleared and has no
            // selection, so this call returns at once. The gray clock list is then filled when
            // UpdateShiftClock selects a shift-clock entry and that entry's SelectedIndexChanged
            // handler calls InitGclkR.
            InitGclkR();
            InitParameters();

            UpDatapartNumPerRefUI();
            UpDateCrossCouplingToAdjust();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        public virtual void UpdateCapability()
        {
            // Does nothing until both the board and the sender properties are present.
            if (null == _scanBdProperty || null == _senderProperty || null == _scanBdCapability)
            {
                return;
            }
            // Recalculates the capability from the board property and the sender's field rate;
            // every displayed value below reads from this result.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }
            try
            {
                // GCLK value = 125 / DclkUnitCycle × P / (M × N). Example: cycle 5, P 3, M 2, N 1
                // gives 25 × 1.5 = "37.50". The division is done in floating point, so a zero
                // divisor gives an infinite or NaN result, not an exception.
                this.textBox_gclkFreq.Text = (125 / (_scanBdProperty.DclkUnitCycle * 1.0) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                this._scanBdProperty.GCLKRate2055 = (float)(125d / _scanBdProperty.DclkUnitCycle * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)));
                // Refresh rate = RefNumPerVs × FieldRate, for example 16 × 60 = 960.
                this.numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                // A negative efficiency is shown as 0; for example 0.8534 is shown as "85.34%".
                float brightEfficiency = (_scanBdCapability.BrightEfficiency >= 0.0f) ? _scanBdCapability.BrightEfficiency : 0.0f;
                this.label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                this.label_LineGclkTo4.Text = "*4";
                // The gray list holds "10" to "16", so only a GrayDepth in that range has a
                // matching entry in this drop-down list.
                this.numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
                if(_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
                {
                    // The count is copied into the chip property as ushort. A value above 128 is
                    // still stored, but the refresh-rate field is marked invalid.
                    icndp.RefNumPerVs = (ushort)this._scanBdProperty.RefNumPerVs;
                    if (_scanBdProperty.RefNumPerVs > 128)
                    {
                        this.SetParametesValid(SBCapNameType.VisualRefreshRate, numTextBox_RefreshRate, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.VisualRefreshRate, numTextBox_RefreshRate, true);
                    }
                    
                }
                
                // The decode panel is marked valid only while the capability reports at least one
                // total GCLK unit per scan.
                uC_CapabilityDecode1.SetUCValid(_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan >= 1);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Writes the current clock, duty and phase selections and the decode control's values into
        /// the board property. SaveShiftClock and SaveOccupy still skip their writes while
        /// _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region new protect function
        private string[] numTextBox_GrayScaleStr = new string[6];
        /// <summary>
        /// Fills six localized preset names, each with a built-in fallback when the language table
        /// has no entry. The combo itself is then filled with the numbers 10 through 16, seven
        /// entries, not with those names.
        /// </summary>
        private void InitGrayControl()
        {
            string str = "";
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out str))
            {
                str = "预设A";
            }
            this.numTextBox_GrayScaleStr[0] = str;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out str))
            {
                str = "预设B";
            }
            this.numTextBox_GrayScaleStr[1] = str;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out str))
            {
                str = "预设C";
            }
            this.numTextBox_GrayScaleStr[2] = str;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out str))
            {
                str = "预设D";
            }
            this.numTextBox_GrayScaleStr[3] = str;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out str))
            {
                str = "预设E";
            }
            this.numTextBox_GrayScaleStr[4] = str;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out str))
            {
                str = "其他";
            }
            this.numTextBox_GrayScaleStr[5] = str;
            this.numTextBox_GrayScale.Items.Clear();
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
                // One entry for each phase from 0 to DclkUnitCycle - 1; a cycle of 5 gives "0" to
                // "4", so a list index equals the phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte clkUnitMin = 4;
                int clkUnitMax = 64;
                // With D signal in use, the fastest allowed cycle is 6 instead of 4, so the list
                // stops at 20.8 instead of 31.3.
                if (base.IsUseDSignal)
                {
                    clkUnitMin = 6;
                }

                this.comboBox_ShiftClock.Items.Clear();
                // The map table is static, so every instance shares it and each rebuild replaces
                // its contents for all of them.
                stc_ShiftClockUnitCycle.Clear();

                // Walks from 64 down to the minimum cycle, so each displayed frequency is tied to
                // the first, and largest, cycle that rounds to it. For example, 125/64 = 1.953,
                // 125/63 = 1.984 and 125/62 = 2.016 all show "2.0", and only 64 is kept for that
                // entry.
                for (int i = clkUnitMax; i >= clkUnitMin; i--)
                {
                    float temp = 125.0f / i;

                    string tmpStr = temp.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(tmpStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(tmpStr);
                        ShiftClockMapTable tmpMap = new ShiftClockMapTable();
                        tmpMap.Value = (byte)i;
                        // UIValue is parsed back from the rounded text, so lookups that parse the
                        // combo text compare equal to it.
                        tmpMap.UIValue = float.Parse(tmpStr);
                        stc_ShiftClockUnitCycle.Add(tmpMap);
                    }
                }
            }
        }

        private void IntialPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            // Offers the sub-field counts 1, 2, 4, 8, 16 and 32 as boxed ints.
            for (int i = 0; i < 6; i++)
            {
                int tmpValue = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(tmpValue);
            }
            if (null != _scanBdProperty)
            {
                try
                {
                    // A SubFields value that is not in the list selects index 0, which is a count
                    // of 1. Since the list was just cleared, any selection here raises
                    // SelectedIndexChanged, and SavePartNumPerRef runs.
                    int index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields); 
                    if (index != -1)
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }

        }

        private void InitParameters()
        {
            if (null != _scanBdProperty)
            {
                // Loads the manual-count flag, the red GCLK count and the divider-enhance flag
                // into their controls. Changing Checked or Value can raise those controls' change
                // handlers, which write the same values back.
                if (_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
                {
                    checkBox_SettingMySelf.Checked = icndp.GclkNumberEn;
                    SetNumericUpDownControlValue(numericUpDown_SettingMyself, icndp.RedProperty.GclkNumber);
                    chb_PMNRExtremeEnabled.Checked = icndp.FractionalFrequencyProEn;
                }
            }

        }

        private void InitGclkR()
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                int selectIndex = 0;
                float refFreq;
                // The gray clock list depends on the DCLK shown: a different set of 14 ratios is
                // used below 8 than at or above it.
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    if (this.comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }

                    // Below 8: 1.75, then 2.0 to 6.0 in steps of 0.5, then 7, 8, 9 and 10.
                    float tmpFreq = 1.75f;
                    this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    for (int i = 0; i < 9; i++)
                    {
                        tmpFreq = 2.0f + 0.5f * i;
                        this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        tmpFreq = 7.0f + 1.0f * i;
                        this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    }
                }
                else
                {
                    if (this.comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }
                    // At or above 8: 0.875, then 1.0 to 2.0 in steps of 0.25, then 2.5 to 6.0 in
                    // steps of 0.5.
                    float tmpFreq = 0.875f;
                    this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    for (int i = 0; i < 5; i++)
                    {
                        tmpFreq = 1.0f + 0.25f * i;
                        this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        tmpFreq = 2.5f + 0.5f * i;
                        this.comboBox_GrayClockPMN.Items.Add(tmpFreq);
                    }
                }
                // Selects the entry equal to P / (M × N); the values must match exactly. For
                // example, P 3, M 2, N 1 gives 1.5: that is index 3 in the upper list, but it is
                // missing from the lower list, so IndexOf returns -1 and nothing is selected. A
                // valid selection runs ComboBox_GrayClockPMN_SelectedIndexChanged, which computes
                // P, M and N again from that entry.
                refFreq = _scanBdProperty.GclkFreqP / Convert.ToSingle(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN);
                selectIndex = this.comboBox_GrayClockPMN.Items.IndexOf(refFreq);
                this.comboBox_GrayClockPMN.SelectedIndex = selectIndex;
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool isFind = false;

                // Finds the map entry for the stored unit cycle and shows its text formatted
                // exactly as the list items are, so the drop-down list can select it.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }

                // A stored cycle that has no list entry is shown as Clock / DclkUnitCycle and
                // marked invalid.
                if (!isFind)
                {
                    float tmp = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = tmp.ToString("f1");
                    this.SetParametesValid(SBCapNameType.Clock, comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Clock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新配置界面的 行不偏移补偿 数值
        /// </summary>
        private void UpDateCrossCouplingToAdjust()
        {
            // Limits each color's row offset compensation to the red per-line GCLK count; for
            // example, with a count of 32, a stored 40 becomes 32 and 20 is kept.
            if(this._scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
            {
                byte gclknum = (byte)icndp.RedProperty.GclkNumber;
                if (icndp.RedProperty.CrossCouplingToAdjust > gclknum)//界面的 行不偏移补偿  依赖于 行GCLK个数
                {
                    icndp.RedProperty.CrossCouplingToAdjust = gclknum;
                }
                if (icndp.GreenProperty.CrossCouplingToAdjust > gclknum)
                {
                    icndp.GreenProperty.CrossCouplingToAdjust = gclknum;
                }
                if (icndp.BlueProperty.CrossCouplingToAdjust > gclknum)
                {
                    icndp.BlueProperty.CrossCouplingToAdjust = gclknum;
                }
            }

        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase at or beyond the unit cycle has no entry in the phase list, for example
                // phase 5 with cycle 5, whose list runs from 0 to 4, and is marked invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // The duty combo accepts typed text, so any stored ratio is shown, and only values
                // from 25 to 75 are marked valid.
                int dutyRatio = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = dutyRatio.ToString();

                if (dutyRatio > 75 || dutyRatio < 25)
                {
                    this.SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                }

            }
            _bInitControl = false;
        }

        private string GrayScaleToString()
        {
            string grayString = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out grayString))
            {
                grayString = "位灰度";
            }
            string tmpstr = string.Empty;

            // The gray depth is derived from the capability's GCLK count per refresh through the
            // chip calculator and has the localized suffix appended.
            int tmpGclkNumPerRef = _scanBdCapability.GclkNumPerRef;

            int gray = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, tmpGclkNumPerRef);
            return gray.ToString() + grayString;
        }
        #endregion

        #region control event function
        private void ComboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clock must be saved first, because InitGclkR picks its list from the selected
            // DCLK and reads the divider from the property. The decode control's ranges are
            // updated last, after the capability has been recalculated.
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void ComboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        
        private void ComboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                // Both texts come from drop-down lists filled with numbers formatted in the
                // current culture, so they parse back the same way.
                float shiftClockFreq = float.Parse(comboBox_ShiftClock.Text);
                float refFreq = float.Parse(comboBox_GrayClockPMN.Text);
                // The core turns the chosen DCLK and ratio into P, M and N. These are written to
                // the board property and also to the chip property, so both hold the same divider
                // before the recalculation.
                ChipCoreICND2165.GetMNRValues(shiftClockFreq, refFreq, out byte refFreqP, out byte refFreqM, out byte refFreqN);
                _scanBdProperty.GclkFreqP = refFreqP;
                _scanBdProperty.GclkFreqM = refFreqM;
                _scanBdProperty.GclkFreqN = refFreqN;
                if(_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
                {
                    icndp.GclkFreqP = _scanBdProperty.GclkFreqP;
                    icndp.GclkFreqM = _scanBdProperty.GclkFreqM;
                    icndp.GclkFreqN = _scanBdProperty.GclkFreqN;
                }
                UpdateCapability();
            }
        }

        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void SavePartNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            int SubFieldsTmp = 1;
            
            // With no selection, a sub-field count of 1 is used.
            if(comboBox_partNumPerRef.SelectedIndex != -1)
            {
                SubFieldsTmp = (int)comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = SubFieldsTmp;

            int GclkNumber = 0;
            if(null != _scanBdProperty.ChipPropey)
            {
                ChipICND2165RGBVExtendProperty currSbite = _scanBdProperty.ChipPropey as ChipICND2165RGBVExtendProperty;
                if(null != currSbite)
                {
                    // In manual mode, the count already held in the red property is kept;
                    // otherwise the sub-field count fixes it.
                    if (currSbite.GclkNumberEn)
                    {
                        GclkNumber = currSbite.RedProperty.GclkNumber;
                    }
                    else
                    {
                        // Automatic counts: 1 → 255, 2 → 128, 4 → 64, 8 → 32, 16 → 16 and 32 → 8.
                        if (SubFieldsTmp == 1)
                        {
                            GclkNumber = 255;
                        }
                        else if (SubFieldsTmp == 2)
                        {
                            GclkNumber = 128;
                        }
                        else if (SubFieldsTmp == 4)
                        {
                            GclkNumber = 64;
                        }
                        else if (SubFieldsTmp == 8)
                        {
                            GclkNumber = 32;
                        }
                        else if (SubFieldsTmp == 16)
                        {
                            GclkNumber = 16;
                        }
                        else if (SubFieldsTmp == 32)
                        {
                            GclkNumber = 8;
                        }
                        else  // 自动
                        {
                            currSbite.GclkNumberEn = true;
                            this.checkBox_SettingMySelf.Checked = true;
                            this.numericUpDown_SettingMyself.Value = currSbite.RedProperty.GclkNumber;
                            GclkNumber = (int)this.numericUpDown_SettingMyself.Value;
                        }
                    }
                    // All three colors always receive the same per-line GCLK count.
                    currSbite.GreenProperty.GclkNumber = currSbite.BlueProperty.GclkNumber = currSbite.RedProperty.GclkNumber = GclkNumber;

                    // Same limit as UpDateCrossCouplingToAdjust: no color's row offset
                    // compensation may exceed the new count.
                    byte gclknum = (byte)currSbite.RedProperty.GclkNumber;
                    if (currSbite.RedProperty.CrossCouplingToAdjust > gclknum)
                    {
                        currSbite.RedProperty.CrossCouplingToAdjust = gclknum;
                    }
                    if (currSbite.GreenProperty.CrossCouplingToAdjust > gclknum)
                    {
                        currSbite.GreenProperty.CrossCouplingToAdjust = gclknum;
                    }
                    if (currSbite.BlueProperty.CrossCouplingToAdjust > gclknum)
                    {
                        currSbite.BlueProperty.CrossCouplingToAdjust = gclknum;
                    }
                }
            }
        }

        /// <summary>
        /// 保存数据时钟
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
                    if (null != _scanBdProperty)
                    {
                        float tmpClk = float.Parse(comboBox_ShiftClock.Text);
                        // Finds the unit cycle whose rounded frequency equals the selected text;
                        // if none matches, DclkUnitCycle stays as it was.
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == tmpClk)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The old index is captured before the phase list is rebuilt for the new
                        // cycle, because rebuilding clears the selection.
                        int phaseSelect = this.comboBox_Phase.SelectedIndex;
                        this.InitPhaseControl();

                        // A phase that no longer fits moves to the last one. For example, phase 6
                        // with a new cycle of 5 becomes 4, and no selection also picks the last
                        // phase.
                        if (phaseSelect < 0 || phaseSelect >= _scanBdProperty.DclkUnitCycle)
                        {//当相位选项大于单元数的时候,默认选择最大的相位
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = phaseSelect;
                        }
                        // The chosen phase is stored directly, because the list index equals the
                        // phase value.
                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        this.SetParametesValid(SBCapNameType.Clock, comboBox_ShiftClock, true);

                    }
                }
                catch (Exception ex)
                {
                    // On any failure, the clock is marked invalid and the exception message is
                    // shown to the user.
                    this.SetParametesValid(SBCapNameType.Clock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存数据时钟的占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float tmp;
                    if (float.TryParse(comboBox_Occupy.Text, out tmp))
                    {
                        if (tmp > 75 || tmp < 25)
                        {
                            // A parsed value outside 25..75 is replaced by 75 and flagged invalid.
                            // Text that does not parse is flagged invalid and nothing is stored.
                            tmp = 75;
                            this.SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.DclkHighRatio, comboBox_Occupy, false);
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)tmp;
                        // DclkHigh = ratio × cycle / 100, rounded to nearest (halves go to the
                        // even number), and at most cycle - 1. For example, 50% of 5 gives 2.5,
                        // which rounds to 2; 75% of 5 gives 3.75, which rounds to 4, and the cap
                        // is also 4.
                        byte tmp2 = Convert.ToByte(tmp * _scanBdProperty.DclkUnitCycle / 100f);
                        tmp2 = (byte)Math.Min(tmp2, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = tmp2;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存数据时钟相位
        /// </summary>
        private void SavePhase()
        {
            if (null != _scanBdProperty)
            {
                // Stores the selected list index directly as the phase, without the _bInitControl
                // check used by the other save methods.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        private void SetPMNREnabled(bool flag)
        {
            {
                // The mode is set on the core first, so the InitGclkR reselection and the
                // GetMNRValues call below both run with the new mode in place.
                ChipCoreICND2165.IsPMNRPlusMode = flag;
                this.InitGclkR();
                // Computes P, M and N again only when both lists have a selection; otherwise the
                // stored divider is left unchanged.
                if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)
                {
                    float shiftClockFreq = float.Parse(comboBox_ShiftClock.Text);
                    float refFreq = float.Parse(comboBox_GrayClockPMN.Text);
                    ChipCoreICND2165.GetMNRValues(shiftClockFreq, refFreq, out byte refFreqP, out byte refFreqM, out byte refFreqN);
                    this._scanBdProperty.GclkFreqP = refFreqP;
                    this._scanBdProperty.GclkFreqM = refFreqM;
                    this._scanBdProperty.GclkFreqN = refFreqN;
                }
            }
        }
        #endregion

        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            if(null == _scanBdProperty)
            {return;}
            if(_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
            {
                // Stores the manual flag and switches the visible controls before the GCLK count
                // is refreshed.
                icndp.GclkNumberEn = checkBox_SettingMySelf.Checked;
                UpDatapartNumPerRefUI();
                if(this.checkBox_SettingMySelf.Checked)
                {
                    // Manual mode shows the stored red count. Setting Value raises ValueChanged,
                    // if the value differs, and that writes it to all three colors.
                    this.numericUpDown_SettingMyself.Value = icndp.RedProperty.GclkNumber;
                }
                else
                {
                    // Automatic mode runs the sub-field handler again, so the count is recomputed
                    // from the selected sub-field count.
                    this.ComboBox_partNumPerRef_SelectedIndexChanged(null, null);
                }
                this.UpdateCapability();
            }
        }


        /// <summary>
        /// 手动设置行GCLK个数
        /// </summary>
        private void numericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            { return; }
            if (_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
            {
                // The designer limits the value to between 1 and 255, and the same count is
                // written to all three colors.
                icndp.BlueProperty.GclkNumber = icndp.GreenProperty.GclkNumber = icndp.RedProperty.GclkNumber = (int)this.numericUpDown_SettingMyself.Value;
                this.UpdateCapability();
            }
        }

        private void UpDatapartNumPerRefUI()
        {
            // Does nothing until a sub-field count is selected.
            if (null == _scanBdProperty || this.comboBox_partNumPerRef.SelectedIndex == -1)
            { return; }
            if (_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
            {
                // Manual mode shows the count editor and its labels and locks the sub-field combo;
                // automatic mode does the opposite.
                if(icndp.GclkNumberEn)
                {
                    numericUpDown_SettingMyself.Visible = label_LineGclkTo4.Visible = label_GclkNumLines.Visible = true;
                    comboBox_partNumPerRef.Enabled = false;
                    return;
                }
                numericUpDown_SettingMyself.Visible = label_LineGclkTo4.Visible = label_GclkNumLines.Visible = false;
                comboBox_partNumPerRef.Enabled = true;
        }
        }

        private void chb_PMNRExtremeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            if (_scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty icndp && null != icndp)
            {
                // Only stores the flag; the divider is recomputed by the Click handler added in
                // AddEventHandlers.
                icndp.FractionalFrequencyProEn = chb_PMNRExtremeEnabled.Checked;
            }
        }

        private void textBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            // Reads the Layout order of this chip's group strategy. The loop that follows
            // overrides the FirstOrDefault result, so the last pair with that key decides the
            // value.
            var strategy = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType);
            var PropertyICNDEN = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.Layout)
                .FirstOrDefault(x => x.Key == "ICND1069扩展属性UI").Value;
            foreach (var item in strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.Layout))
            {
                if (item.Key == "ICND1069扩展属性UI")
                    PropertyICNDEN = item.Value;
            }
            // Only that layout value applies the limit; in any other case, a text change has no
            // further effect.
            if (PropertyICNDEN == "ICND1069")
            {
                // The GCLK text is rounded to one decimal and mapped to a level. Below 25.9, and
                // from 96 upward, the level is 7; each higher band lowers the level by one, down
                // to 1 for 90.9 to 96. For example, 37.50 falls in 36.3 to 45.5 and gives level 4.
                float Tempfmp = (float)Math.Round(Convert.ToSingle(textBox_gclkFreq.Text), 1);
                byte Templvl = 7;
                ChipICND2165RGBVExtendProperty t_ICND = new ChipICND2165RGBVExtendProperty();
                if (this._scanBdProperty.ChipPropey is ChipICND2165RGBVExtendProperty tmp_ICND)
                    t_ICND = tmp_ICND;

                if (Tempfmp >= 25.9f && Tempfmp < 30.3f)
                    Templvl = 6;
                else if (Tempfmp >= 30.3f && Tempfmp < 36.3f)
                    Templvl = 5;
                else if (Tempfmp >= 36.3f && Tempfmp < 45.5f)
                    Templvl = 4;
                else if (Tempfmp >= 45.5f && Tempfmp < 60.6f)
                    Templvl = 3;
                else if (Tempfmp >= 60.6f && Tempfmp < 90.9)
                    Templvl = 2;
                else if (Tempfmp >= 90.9 && Tempfmp < 96)
                    Templvl = 1;

                // The level becomes the maximum, and each color's current low-gray compensation is
                // reduced to it when higher.
                t_ICND.LowGrayColorCompensationMaxValue = Templvl;
                t_ICND.RedProperty.LowGrayColorCompensation = Math.Min(t_ICND.RedProperty.LowGrayColorCompensation, Templvl);
                t_ICND.GreenProperty.LowGrayColorCompensation = Math.Min(t_ICND.GreenProperty.LowGrayColorCompensation, Templvl);
                t_ICND.BlueProperty.LowGrayColorCompensation = Math.Min(t_ICND.BlueProperty.LowGrayColorCompensation, Templvl);
            }
        }
        #region interface IChipGroupMember
        /// <summary>
        /// The member index comes from the core's current chip id; XmlIgnore keeps it out of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        int IChipGroupMember.ChipMemberIndex => ChipCoreICND2165.CurrentChipIdPro;

        ChipType IChipGroupMember.ChipType => ChipType;

        [XmlIgnore]
        DecodeType IChipGroupMember.CurrentDecode => DecodeType.AllDecodeChip;

        /// <summary>
        /// Ignores its argument; ChipType is fixed to ICND2165 in the constructor.
        /// </summary>
        void IChipGroupMember.InjectChipType(ChipType chipType)
        {
        }
        #endregion
    }
}
