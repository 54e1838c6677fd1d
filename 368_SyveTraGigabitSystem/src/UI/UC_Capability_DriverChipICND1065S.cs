/*
 * Edits the clock and refresh settings a scan board uses with one driver chip, and shows the
 * values derived from them. The host hands in a ScanBoardProperty and a SenderProperty. The
 * ScanBoardProperty setter fills the combo boxes from the property, and each user change runs a
 * handler that writes back into that same object and calls UpdateCapability. UpdateCapability does
 * nothing until both properties and the chip capability exist; it then recomputes through the
 * capability and calculator objects, refreshes the read-only boxes and raises CapValueChanged. The
 * embedded decode control receives the same property object, so both controls edit shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MEF exports the class under the UC_Capability_Base contract, so imports of that base type
    /// can receive this control.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_DriverChipICND1065S : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Copy of the GCLK count per scan from the last UpdateCapability run; it takes the same
        /// grayScale value that is written into the property and the capability.
        /// </summary>
        protected int _gclkNumPerScan;
        /// <summary>
        /// True while code, not the user, sets combo text from the property. SaveShiftClock and
        /// SaveOccupy return at once while it is set, so a programmatic selection does not write
        /// back into the property.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// Pairs each shift clock item text with the divisor it came from: Value is the divisor i
        /// and UIValue the parsed one-decimal text. UpdateShiftClock looks entries up by Value, and
        /// SaveShiftClock looks them up by UIValue.
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Created once in the constructor and never replaced, so the calculator and capability
        /// views below always come from this object.
        /// </summary>
        private ChipICND1065SInfo _chipInfo;
        /// <summary>
        /// Rows of divider settings. InitGclkR lists R values in the same row order, and the R
        /// combo's handler looks rows up by R to get P, M and N. The 8 table is used while the
        /// shift clock is below 8 and the 16 table otherwise; the optimize check box swaps both
        /// tables for other ones.
        /// </summary>
        public PMNRStruct[] PMNRStruct8TypeData { get; set; }
        public PMNRStruct[] PMNRStruct16TypeData { get; set; }
        public int RrefreshRateValue { get; set; }

        /// <summary>
        /// Cast with as, so it is null if the chip info holds another calculator type;
        /// UpdateCapability calls it only inside its try block.
        /// </summary>
        private ChipICND1065SCaculator commonCaculator => _chipInfo.CommonCaculator as ChipICND1065SCaculator;

        /// <summary>
        /// Null when the chip info holds another capability type, in which case UpdateCapability
        /// returns early.
        /// </summary>
        private ChipICND1065SScannerCapability _scanBdCapability => _chipInfo.ScanBdCap as ChipICND1065SScannerCapability;

        public IScanBoardNewCapability ScanBdCapability => _chipInfo.ScanBdCap;

        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// 获得扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Setting this property is what loads the control. P, M and N stored in the
            // chip-specific property are copied over the board's own values, and the decode
            // control gets the same object. Every combo is then rebuilt and the capability
            // recomputed. The value must not be null, since its ChipPropey is read first.
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey != null && value.ChipPropey is ChipICND1065SRGBVExtendProperty)
                {
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqN;
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
                UpdateCapability();
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase
        {
            // Read only by UpdateShiftClock, to show a frequency when the board's cycle matches
            // none of the listed shift clocks.
            set { _clkAndPhase = value; }
        }

        private SenderProperty _senderProperty = null;
        /// <summary>
        /// 获取发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Supplies the FieldRate that UpdateCapability needs. Setting it triggers a
            // recalculation, which has an effect only once ScanBdProperty is also set, so the two
            // setters may run in either order.
            set
            {
                _senderProperty = value;

                UpdateCapability();
            }
        }

        public event EventHandler CapValueChanged;

        /// <summary>
        /// 所有参数的有效性；
        /// </summary>
        public bool IsParametersValidate
        {
            // Both must hold: the flags this control sets through SetParametesValid, and those of
            // the decode control.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        string[] numTextBox_GrayScaleStr = new string[6];

        /// <summary>
        /// The default PMNR tables loaded here match the unchecked state of the optimize check box.
        /// The decode control is told to call back into UpdateCapability whenever one of its values
        /// changes.
        /// </summary>
        public UC_Capability_DriverChipICND1065S()
        {
            InitializeComponent();

            ChipType = new ChipType(ICND1065SConfigData.ChipType);
            _chipInfo = new ChipICND1065SInfo();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            PMNRStruct8TypeData = ICND1065SConfigData.PMNRStruct8Data;
            PMNRStruct16TypeData = ICND1065SConfigData.PMNRStruct16Data;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 根据条件更新界面参数范围
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The order matters. The shift clock items and map table must exist before
            // UpdateShiftClock looks up the cycle, and the phase items before UpdatePhaseControl
            // shows the phase. InitGclkR must follow UpdateShiftClock because it reads the shown
            // shift clock to choose the 8 or 16 list.
            InitDataClockControl();

            InitPhaseControl();
            IntialPartNumPerRef();
            InitRefershNum();
            UpDateGrayDepth();
            UpdateShiftClock();
            InitGclkR();
            UpdatePhaseControl();
            UpdateDutyControl();
            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        private void InitRefershNum()
        {
            if (_scanBdProperty != null)
            {
                _ = (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty)?.RefNumPerVs;
            }
        }

        /// <summary>
        /// 当扫描口能力有改变时更新扫描板能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            // All three are needed: the property holds the settings, the sender supplies FieldRate
            // and the capability does the calculation. Until the host has set both properties this
            // returns without touching any display.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // With manual setting on, the numeric value goes straight into SubField; otherwise the
            // multiplier combo is mapped through SavePartNumPerRef. Either way SubField is current
            // before the capability is recomputed.
            if (panel_SettingRefreshRate.Visible)
            {
                (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
            }
            else
            {
                SavePartNumPerRef();
            }
            // The capability recomputes from the property before the event fires, so listeners
            // read fresh values.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            CapValueChanged?.Invoke(this, new EventArgs());
            // Any exception in the display steps below is swallowed, and the remaining boxes keep
            // their earlier text and validity.
            try
            {
                // GCLK frequency is 125 divided by the DCLK cycle, times P over M times N. With
                // cycle 10, P 3, M 1 and N 2: 12.5 times 1.5 gives 18.75, shown as "18.75".
                textBox_gclkFreq.Text = (125.0d / _scanBdProperty.DclkUnitCycle * (_scanBdProperty.GclkFreqP /
                    (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;

                // Shown refresh rate is the chip property's refresh count per frame times the
                // sender's field rate, with no decimals; for example 16 times 60 gives "960".
                numTextBox_RefreshRate.Text = ((_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).RefNumPerVs * _senderProperty.FieldRate).ToString("f0");

                // A negative efficiency is shown as 0. A value of 0.8765 shows as "87.65%", and
                // anything above 1 marks the value invalid further down.
                float ecy = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0.0f;

                label_BrightEcyValue.Text = (ecy * 100).ToString("f2") + "%";

                int grayScale;
                int maxGrayScale;
                int depth;
                // The grayscale count is narrowed to ushort and written to the property and the
                // capability. The gray depth is then computed from the property with that count
                // already in place.
                commonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out grayScale, out maxGrayScale, out depth);
                _scanBdProperty.GclkNumPerScan = (ushort)grayScale;
                _scanBdCapability._gclkNumPerScan = (ushort)grayScale; 
                _gclkNumPerScan = _scanBdCapability._gclkNumPerScan;
                _scanBdProperty.GrayDepth = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, 0);
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

                if (_scanBdProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
                {
                    ChipICND1065SRGBVExtendProperty cp = (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty);
                    // Copies the board's RefNumPerVs into the chip property as ushort, and a value
                    // above 128 marks the refresh rate box invalid. The decode control is valid
                    // only while the capability reports at least one GCLK unit per scan.
                    cp.RefNumPerVs = (ushort)_scanBdProperty.RefNumPerVs;
                    SetParametesValid(SBCapNameType.RefNumPerVsValid, numTextBox_RefreshRate, cp.RefNumPerVs <= 128);
                    uC_CapabilityDecode1.SetUCValid(_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan >= 1);
                }

                SetParametesValid(SBCapNameType.BrightEfficiencyValid, label_BrightEcyValue, ecy <= 1.0f);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化相位对话框选项
        /// </summary>
        private void InitPhaseControl()
        {
            // Lists phases 0 to DclkUnitCycle minus 1 as text, so item index equals phase;
            // SaveShiftClock and SavePhase rely on this when they store SelectedIndex as the
            // phase. Clearing the items also clears the selection.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add((i).ToString());
                }
            }
        }

        /// <summary>
        /// 初始化数据时钟对话框选项
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Divisors run from 31 down to 5, or down to 6 when the D signal is used. Each
                // item is 125 divided by the divisor with one decimal, so the list rises in
                // frequency: 31 gives "4.0" and 5 gives "25.0". A text already present is not
                // added again, so the larger divisor keeps it.
                byte minDclk = 5;
                int maxDclk = 31;
                if (IsUseDSignal)
                {
                    minDclk = 6;
                }
                comboBox_ShiftClock.Items.Clear();
                // The map table belongs to this control and is rebuilt here, so it always matches
                // the items of this control's combo.
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxDclk; i >= minDclk; i--)
                {
                    float shiftClock = 125.0f / i;
                    string ss = shiftClock.ToString("f1");

                    if (!(comboBox_ShiftClock.Items.Contains(ss)))
                    {
                        comboBox_ShiftClock.Items.Add(ss);

                        //建立表格对应的bytevalue存储
                        ShiftClockMapTable si = new ShiftClockMapTable();
                        si.Value = (byte)i;
                        // UIValue is parsed from the same text the combo shows, which lets the
                        // exact float comparison in SaveShiftClock match the selected item.
                        si.UIValue = float.Parse(ss);
                        stc_ShiftClockUnitCycle.Add(si);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化刷新倍率选项
        /// </summary>
        private void IntialPartNumPerRef()
        {
            // Items are boxed ints, so IndexOf (which compares with Equals) finds SubFields only
            // as a matching int, and SavePartNumPerRef can unbox SelectedItem as int. A value not
            // in the list, or no property yet, selects 1. Selecting an item raises the combo's
            // handler, which saves and recalculates.
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            comboBox_partNumPerRef.Items.Add(16);
            if (_scanBdProperty != null)
            {
                try
                {
                    int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (index != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = index;  //屏显刷新倍率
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
        }

        /// <summary>
        /// 初始化灰度时钟对话框选项
        /// </summary>
        private void InitGclkR()
        {
            // The selection to restore comes from GetRFromPMN, the table row whose P, M and N
            // equal the board's current ones, and not from the combo's previous index.
            int pmnr = 0;

            if (comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)
            {
                pmnr = comboBox_GrayClockPMN.SelectedIndex;
            }
            //展宽的PMNR顺序是新的
            pmnr = GetRFromPMN();
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                //新的PMN顺序有变动
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    float item = 1.75f;
                    comboBox_GrayClockPMN.Items.Add(item);
                    for (int i = 0; i < 9; i++)
                    {
                        item = 2.0f + i * 0.5f;
                        comboBox_GrayClockPMN.Items.Add(item);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        item = 7.0f + i * 1.0f;
                        comboBox_GrayClockPMN.Items.Add(item);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    // This list starts 0.875, 1.0, 1.25, 1.5, 1.75, 2.0, then rises from 2.5 in
                    // steps of 0.5. It reaches 6.0 with the optimize box checked, for 14 items,
                    // and 5.5 without it, for 13 items.
                    float item = 0.875f;
                    comboBox_GrayClockPMN.Items.Add(item);

                    for (int i = 0; i < 5; i++)
                    {
                        item = 1.0f + i * 0.25f;
                        comboBox_GrayClockPMN.Items.Add(item);
                    }

                    if (checkBox_OptimizeFrequencyRatio.Checked)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            item = 2.5f + i * 0.5f;
                            comboBox_GrayClockPMN.Items.Add(item);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            item = 2.5f + i * 0.5f;
                            comboBox_GrayClockPMN.Items.Add(item);
                        }
                    }
                }
                //新的特性修改了R与PMN的对应关系
                comboBox_GrayClockPMN.SelectedIndex = pmnr;
            }
        }

        /// <summary>
        /// 计算R跟PMN的关系
        /// </summary>
        /// <returns></returns>
        private int GetRFromPMN()
        {
            // Returns the index of the last row whose P, M and N all equal the board's. It returns
            // 0 when no row matches, no shift clock is selected or no property is set.
            int pmnr = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8TypeData.Length; i++)
                    {
                        if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct8TypeData[i].P && _scanBdProperty.GclkFreqM == PMNRStruct8TypeData[i].M && _scanBdProperty.GclkFreqN == PMNRStruct8TypeData[i].N)
                        {
                            pmnr = i;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16TypeData.Length; i++)
                    {
                        if (_scanBdProperty != null && _scanBdProperty.GclkFreqP == PMNRStruct16TypeData[i].P && _scanBdProperty.GclkFreqM == PMNRStruct16TypeData[i].M && _scanBdProperty.GclkFreqN == PMNRStruct16TypeData[i].N)
                        {
                            pmnr = i;
                        }
                    }
                }
            }
            return pmnr;
        }


        /// <summary>
        /// 移位时钟控件 数据更新
        /// </summary>
        private void UpdateShiftClock()
        {
            // Setting Text on this drop-down list selects the matching item and can raise its
            // handler. The flag makes that handler skip SaveShiftClock, while the rest of the
            // handler still runs.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isShiftCFind = false;

                //通过bytevalue找到列表相应的值显示
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isShiftCFind = true;
                        break;
                    }
                }

                if(!isShiftCFind)
                {
                    // The cycle is not in the map table, so the frequency is computed from the
                    // supplied clock instead, and the shift clock is marked invalid.
                    float dclk = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = dclk.ToString("f1");

                    SetParametesValid(SBCapNameType.ShiftClockValid, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockValid, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 灰度时钟控件 数据更新
        /// </summary>
        private void UpDateGrayDepth()
        {
        }

        /// <summary>
        /// 相位控件 数据更新
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase is valid only below DclkUnitCycle, which matches the items
                // InitPhaseControl builds.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DClkPhaseValid, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClkPhaseValid, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 占空比控件 数据更新
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int ratio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = ratio.ToString();
                // 25 to 75 percent is valid, as the range label shows; the value is displayed
                // either way.
                if (ratio > 75 || ratio < 25)
                {
                    SetParametesValid(SBCapNameType.DClkHighRatioValid, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClkHighRatioValid, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存扫描板对象相关数据
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because it changes DclkUnitCycle, which the duty cycle
            // and phase steps then read.
            SaveShiftClock();

            SaveOccupy();

            SavePhase();

            SaveRefer_num();

            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        ///保存移位时钟数据
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection, DclkUnitCycle and the phase are left untouched.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float shiftClock = float.Parse(comboBox_ShiftClock.Text);
                        //循环找出时钟对应的bytevalue
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == shiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The previous phase index is read before InitPhaseControl clears the
                        // items. If it no longer fits the new cycle, the last phase is chosen, so
                        // phase 7 with a new cycle of 6 becomes 5. Selecting the phase can raise
                        // its handler, which saves and recalculates.
                        int currentindex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (currentindex < 0 || currentindex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = currentindex;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.ShiftClockValid, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or selection failure marks the shift clock invalid and shows the
                    // message on the parent form.
                    SetParametesValid(SBCapNameType.ShiftClockValid, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存寄存器控制信息到扫描板对象：占空比,从组合框获得数据
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float ratio;
                    // Text that is not a number is marked invalid, and nothing is stored.
                    if (float.TryParse(comboBox_Occupy.Text, out ratio))
                    {
                        if (ratio > 75 || ratio < 25)
                        {
                            // An out-of-range duty cycle is stored as 75, not as the typed value.
                            ratio = 75;
                            SetParametesValid(SBCapNameType.DClkHighRatioValid, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DClkHighRatioValid, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DClkHighRatioValid, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // DclkHigh is the duty share of the cycle, rounded by Convert.ToByte
                        // (which rounds halves to even) and then capped at one below the cycle.
                        // For example, 50 percent of cycle 5 is 2.5 and gives 2, and 75 percent of
                        // cycle 5 is 3.75 and gives 4.
                        _scanBdProperty.DclkHighRatio = (byte)(ratio);
                        byte dclkHighValue = Convert.ToByte((ratio) * _scanBdProperty.DclkUnitCycle / 100.0f);
                        dclkHighValue = (byte)Math.Min(dclkHighValue, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHighValue;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存寄存器控制信息到扫描板对象：相位
        /// </summary>
        private void SavePhase()
        {
            // Stores the selected index as the phase, relying on item index being equal to the
            // phase.
            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SaveRefer_num()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
        }

        /// <summary>
        /// Only NumericUpDown controls are handled; for any other control isValidate stays true. A
        /// real value outside minValue to maxValue widens the control's range to hold it and,
        /// unless the board's driver chip type is Chip_MY9348, turns the text red and sets
        /// isValidate false. An in-range value applies the given bounds and black text. The value
        /// is then written into the control.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                Boolean bInvalid = false;

                NumericUpDown num = (NumericUpDown)ctrl;

                if (realValue > maxValue)
                {
                    num.Maximum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        bInvalid = true;
                    }

                }
                else if (realValue < minValue)
                {
                    num.Minimum = realValue;

                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        bInvalid = true;
                    }
                }
                else
                {
                    num.Maximum = maxValue;
                    num.Minimum = minValue;
                }

                if (bInvalid)
                {
                    num.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;

                }
                else
                {
                    num.ForeColor = System.Drawing.Color.Black;
                }

                num.Value = realValue;
                num.Text = num.Value.ToString();
            }
        }

        #region EventProcess
        /// <summary>
        /// A new shift clock can cross the 8 threshold, so the R list is rebuilt after saving. The
        /// decode control's ranges are refreshed last, after the capability.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Finds the table row whose R equals the parsed item text and copies its P, M and N into
        /// the board and then into the chip property, where the ScanBdProperty setter reads them on
        /// the next load. The 8 or 16 table is chosen by the same shift clock threshold as in
        /// InitGclkR.
        /// </summary>
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8TypeData.Length; i++)
                    {
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct8TypeData[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct8TypeData[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct8TypeData[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct8TypeData[i].N;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16TypeData.Length; i++)
                    {
                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct16TypeData[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct16TypeData[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct16TypeData[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct16TypeData[i].N;
                            }
                        }
                    }
                }
                if (_scanBdProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP;
                    (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM;
                    (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).GclkFreqN = _scanBdProperty.GclkFreqN;

                }
                UpdateCapability();
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// The multiplier goes into SubFields as it is, and into the chip property's SubField as a
        /// code: 1 gives 0xff, 2 gives 0x80, 4 gives 0x40, 8 gives 0x20, and 16 or any other value
        /// gives 0x10. With nothing selected, 1 is used.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            var partNumPerRef = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                partNumPerRef = (int)comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = partNumPerRef;
            if (_scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.ChipPropey is ChipICND1065SRGBVExtendProperty cp)
                {
                    switch (partNumPerRef)
                    {
                        case 1:
                            cp.SubField = 0xff;
                            break;
                        case 2:
                            cp.SubField = 0x80;
                            break;
                        case 3:
                            cp.SubField = 0x10;
                            break;
                        case 4:
                            cp.SubField = 0x40;
                            break;
                        case 8:
                            cp.SubField = 0x20;
                            break;
                        default:
                            cp.SubField = 0x10;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// After the tables are swapped and the list rebuilt, the R handler is called directly.
        /// Re-selecting the same index raises no event, and without this call P, M and N would stay
        /// as taken from the old table.
        /// </summary>
        private void checkBox_OptimizeFrequencyRatio_CheckedChanged(object sender, EventArgs e)
        {


            if (checkBox_OptimizeFrequencyRatio.Checked)
            {
                PMNRStruct8TypeData = ICND1065SConfigData.OptimizePMNRStruct8Data;
                PMNRStruct16TypeData = ICND1065SConfigData.OptimizePMNRStruct16Data;
            }
            else
            {
                PMNRStruct8TypeData = ICND1065SConfigData.PMNRStruct8Data;
                PMNRStruct16TypeData = ICND1065SConfigData.PMNRStruct16Data;
            }


            InitGclkR();
            comboBox_GrayClockPMN_SelectedIndexChanged(null, null);
        }

        private void checkBox_SettingRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            // Manual mode shows the numeric box, which allows 16 to 255, and disables the
            // multiplier combo. The value handler is called at once so SubField takes the numeric
            // value without waiting for a change.
            panel_SettingRefreshRate.Visible = checkBox_SettingMySelf.Checked;
            comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;
            numericUpDown_SettingRefreshRate_ValueChanged(null, null);
            UpdateCapability();
        }

        private void numericUpDown_SettingRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            // Writes only while the manual panel is visible; otherwise the combo's mapping stays
            // in charge of SubField.
            if (_scanBdProperty == null)
                return;

            if (panel_SettingRefreshRate.Visible)
            {
                (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
                UpdateCapability();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockP;
        /// <summary>
        /// Shares the board property with this control, and UpdateParameters and SaveParameter
        /// forward to it.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.Label label_CustomRefreshRate;
        private System.Windows.Forms.Label label_CustomRefreshRateRange;
        private System.Windows.Forms.Label chb_PMNRExtremeEnabled;
        private System.Windows.Forms.CheckBox checkBox_OptimizeFrequencyRatio;
        private System.Windows.Forms.CheckBox checkBox_SettingMySelf;
        private System.Windows.Forms.NumericUpDown numericUpDown_SettingRefreshRate;
        private System.Windows.Forms.Panel panel_SettingRefreshRate;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_DriverChipICND1065S));
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.panel_SettingRefreshRate = new System.Windows.Forms.Panel();
            this.label_CustomRefreshRate = new System.Windows.Forms.Label();
            this.numericUpDown_SettingRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.label_CustomRefreshRateRange = new System.Windows.Forms.Label();
            this.checkBox_SettingMySelf = new System.Windows.Forms.CheckBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.checkBox_OptimizeFrequencyRatio = new System.Windows.Forms.CheckBox();
            this.chb_PMNRExtremeEnabled = new System.Windows.Forms.Label();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            groupBox_PerformanceParameter.SuspendLayout();
            panel_SettingRefreshRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingRefreshRate)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 67);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.panel_SettingRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 162);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // panel_SettingRefreshRate
            // 
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.numericUpDown_SettingRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRateRange);
            this.panel_SettingRefreshRate.Location = new System.Drawing.Point(6, 116);
            this.panel_SettingRefreshRate.Name = "panel_SettingRefreshRate";
            this.panel_SettingRefreshRate.Size = new System.Drawing.Size(273, 32);
            this.panel_SettingRefreshRate.TabIndex = 160;
            this.panel_SettingRefreshRate.Visible = false;
            // 
            // label_CustomRefreshRate
            // 
            this.label_CustomRefreshRate.AutoEllipsis = true;
            this.label_CustomRefreshRate.Location = new System.Drawing.Point(3, 5);
            this.label_CustomRefreshRate.Name = "label_CustomRefreshRate";
            this.label_CustomRefreshRate.Size = new System.Drawing.Size(97, 20);
            this.label_CustomRefreshRate.TabIndex = 158;
            this.label_CustomRefreshRate.Text = "自定义刷新倍率:";
            this.label_CustomRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_SettingRefreshRate
            // 
            this.numericUpDown_SettingRefreshRate.Location = new System.Drawing.Point(109, 6);
            this.numericUpDown_SettingRefreshRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.Name = "numericUpDown_SettingRefreshRate";
            this.numericUpDown_SettingRefreshRate.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_SettingRefreshRate.TabIndex = 270;
            this.numericUpDown_SettingRefreshRate.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.ValueChanged += new System.EventHandler(this.numericUpDown_SettingRefreshRate_ValueChanged);
            // 
            // label_CustomRefreshRateRange
            // 
            this.label_CustomRefreshRateRange.AutoEllipsis = true;
            this.label_CustomRefreshRateRange.Location = new System.Drawing.Point(200, 6);
            this.label_CustomRefreshRateRange.Name = "label_CustomRefreshRateRange";
            this.label_CustomRefreshRateRange.Size = new System.Drawing.Size(67, 20);
            this.label_CustomRefreshRateRange.TabIndex = 99;
            this.label_CustomRefreshRateRange.Text = "(16~255) ";
            this.label_CustomRefreshRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(203, 95);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SettingMySelf.TabIndex = 162;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingRefreshRate_CheckedChanged);
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(114, 44);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 157;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 91);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 92);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(207, 15);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 73);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(17, 9);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(287, 100);
            this.groupBox_DataClock.TabIndex = 149;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(207, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(6, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(6, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 41);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // label_GrayClockR
            // 
            this.label_GrayClockR.AutoEllipsis = true;
            this.label_GrayClockR.Location = new System.Drawing.Point(7, 42);
            this.label_GrayClockR.Name = "label_GrayClockR";
            this.label_GrayClockR.Size = new System.Drawing.Size(83, 20);
            this.label_GrayClockR.TabIndex = 148;
            this.label_GrayClockR.Text = "分频系数R:";
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(251, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 134;
            this.label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.checkBox_OptimizeFrequencyRatio);
            this.groupBox_GrayClock.Controls.Add(this.chb_PMNRExtremeEnabled);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 96);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // checkBox_OptimizeFrequencyRatio
            // 
            this.checkBox_OptimizeFrequencyRatio.AutoEllipsis = true;
            this.checkBox_OptimizeFrequencyRatio.Location = new System.Drawing.Point(9, 67);
            this.checkBox_OptimizeFrequencyRatio.Name = "checkBox_OptimizeFrequencyRatio";
            this.checkBox_OptimizeFrequencyRatio.Size = new System.Drawing.Size(19, 18);
            this.checkBox_OptimizeFrequencyRatio.TabIndex = 218;
            this.checkBox_OptimizeFrequencyRatio.UseVisualStyleBackColor = true;
            this.checkBox_OptimizeFrequencyRatio.CheckedChanged += new System.EventHandler(this.checkBox_OptimizeFrequencyRatio_CheckedChanged);
            // 
            // chb_PMNRExtremeEnabled
            // 
            this.chb_PMNRExtremeEnabled.AutoEllipsis = true;
            this.chb_PMNRExtremeEnabled.Location = new System.Drawing.Point(27, 70);
            this.chb_PMNRExtremeEnabled.Name = "chb_PMNRExtremeEnabled";
            this.chb_PMNRExtremeEnabled.Size = new System.Drawing.Size(83, 20);
            this.chb_PMNRExtremeEnabled.TabIndex = 154;
            this.chb_PMNRExtremeEnabled.Text = "分频系数增强";
            // 
            // label_GrayClockP
            // 
            this.label_GrayClockP.AutoSize = true;
            this.label_GrayClockP.Location = new System.Drawing.Point(7, 50);
            this.label_GrayClockP.Name = "label_GrayClockP";
            this.label_GrayClockP.Size = new System.Drawing.Size(17, 12);
            this.label_GrayClockP.TabIndex = 0;
            this.label_GrayClockP.Text = "p:";
            this.label_GrayClockP.Visible = false;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(306, 126);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 111);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // UC_Capability_DriverChipICND1065S
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_DriverChipICND1065S";
            this.Size = new System.Drawing.Size(665, 294);
            groupBox_PerformanceParameter.ResumeLayout(false);
            groupBox_PerformanceParameter.PerformLayout();
            panel_SettingRefreshRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingRefreshRate)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
