/*
 * Edits one scan board's data-clock, grey-clock and duty/phase settings for a chip in a WinForms
 * panel, and shows the refresh rate, grey depth and brightness efficiency computed from them.
 * Setting ScanBdProperty (and SenderProperty) drives the flow: the Init* methods fill the combo
 * boxes from divisor tables, the Update* methods copy stored values into them, and
 * UpdateCapability recomputes the capability and raises CapValueChanged. User edits go the other
 * way: each combo's handler calls a Save* method that writes the choice back into the scan board
 * property, then recomputes. The _bInitControl flag is shared by both directions and keeps
 * programmatic combo changes from being saved back. An embedded decode control gets the same
 * property and is updated, saved and validated alongside.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_ChipLD1074 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Holds the chip's capability and calculator objects; created once in the constructor and
        /// never replaced, so ScanBdCapability and the casts below are always against this
        /// instance.
        /// </summary>
        private ChipLD1074Info _chipInfo = null;
        /// <summary>
        /// Only read by UpdateShiftClock, to show a fallback frequency when the stored divisor is
        /// not in the table, so it should be set before ScanBdProperty.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// True while an Update* method writes stored values into a combo; the Save* methods check
        /// it so the SelectedIndexChanged this causes does not write the value back to the
        /// property.
        /// </summary>
        private bool _bInitControl = false;
        public bool IsLoadingFromFile { get; set; }

        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Stores the property, gives it a default chip-specific extension if it has none,
                // shares it with the decode control, then refills and recomputes the panel.
                _scanBdProperty = value;
                if(null == value.ChipPropey)
                {
                    _scanBdProperty.ChipPropey = new ChipLD1074RGBVExtendProperty();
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
                // Only stored; nothing is refreshed here.
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                // Only recomputes; the combo boxes are not refilled until UpdateParameters runs
                // with both properties set.
                _senderProperty = value;
                UpdateCapability();
            }
        }


        /// <summary>
        /// Raised by UpdateCapability after the capability has been recomputed and before the text
        /// boxes are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        //保存下拉框的值与实际值的映射关系,控件中只显示下拉框中的频率值，我们实际要的是下拉框中的倒数值
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Static, so these tables are shared by every instance of this control; each Init* call on
        /// any instance clears and refills them.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();//gclk
        //行消隐控制下拉框所用
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        #region IsParametersValidate

        //是否有效，如果无效则显示红色边框   
        public bool IsParametersValidate
        {
            get
            {
                // Valid only if both this panel's fields and the embedded decode control's fields
                // pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Created and laid out by InitializeComponent; declared here rather than with the other
        /// designer fields.
        /// </summary>
        UC_CapabilityDecode uC_CapabilityDecode1;

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }


        private ChipLD1074ScannerCapability _scanBdCapability
        {
            get { return (ChipLD1074ScannerCapability)_chipInfo.ScanBdCap; }
        }

        private ChipLD1074Caculator commonCaculator
        {
            get { return (ChipLD1074Caculator)_chipInfo.CommonCaculator; }
        }

        #endregion
        #region 构造函数

        public UC_Capability_ChipLD1074()
        {

            InitializeComponent();
            // Assigns this control's chip type before the decode control is set up.
            this.ChipType = new ChipType(282);

            _chipInfo = new ChipLD1074Info();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            // The decode control is configured from a fresh chip info object, so it knows whether
            // the chip is PWM before any property arrives.
            this.uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;
            // Any change made in the decode control recomputes this panel's capability.
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region 更新参数与能力

        /// <summary>
        /// 将发送卡和接收卡的相关参数更新到接口(OnFormLoaded、SenderProperty、ScanBdProperty)
        /// </summary>
        public void UpdateParameters()
        {
            // Does nothing until both properties have been set, whichever arrives first.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitClockControl();
                InitPhaseControl();
                InitGclkClockControl();

                UpdateShiftClock();//应使“初始化下拉框值”(将下拉框中的值从频率折算为周期)函数先执行
                UpdatePhaseControl();
                UpdateDutyControl();

                uC_CapabilityDecode1.UpdateParameters();
                // The capability is recomputed last, after every combo and the decode control hold
                // the stored values.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 将参数转换为能力、更新到选件1接口（SenderProperty、ScanBdProperty更新后调用）
        /// </summary>
        //根据视觉刷新和扫描板参数刷新能力
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Rebuilds the capability from the scan board property and the sender's field
                // rate; every displayed value below reads from it or from the property.
                this._chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // Visual refresh rate is refreshes per vertical sync times the field rate, e.g. 16
                // × 60 Hz shows "960".
                this.textBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");
                this.textBox_GrayLevel.Text = _scanBdProperty.GrayDepth.ToString();

                // A negative efficiency is shown as 0; e.g. 0.8532 is shown as "85.32%".
                float brEff = (_scanBdCapability.BrightEfficiency >= 0) ? _scanBdCapability.BrightEfficiency : 0;
                this.label_BrightEcyValue.Text = (brEff * 100f).ToString("f2") + "%";
                bool isValid = GetisValid();
                SetParametesValid(isValid);

                // Marks the decode control invalid when the computed capability has no grey-clock
                // units per scan.
                if (this._chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    this.uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    this.uC_CapabilityDecode1.SetUCValid(true);
                }
            }
        }

        private bool GetisValid()
        {
            // Reads the count from the scan board property, not from the capability checked in
            // UpdateCapability; fewer than 1024 marks the GCLK combo invalid.
            int validGclkNum = _scanBdProperty.TotalGclkUnitNumPerScan;
            if (validGclkNum < 1024)
            {
                return false;
            }
            return true;
        }

        private void SetParametesValid(bool isValid)
        {
            SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, isValid);
        }
        #endregion

        #region 在LoggingOut时将当前界面中的各参数保存到ScanBoardProperty及SenderProperty

        /// <summary>
        /// 将当前界面的参数保存到ProtocolScanBoardProperty及ProtocolSenderProperty中，供保存参数及读取计算时钟栏使用(UI-->Chip)
        /// </summary>
        public void SaveParameter()
        {
            /* 灰度与数据时钟相关控件控件*/
            SaveShiftClock();
            // Runs after SaveShiftClock because it derives DclkHigh from DclkUnitCycle, which
            // SaveShiftClock may just have changed.
            SaveOccupy();
            SavePhase();
            SaveGclkClock();

            // The decode control's parameters are saved last, after this panel's clock values are
            // in the property.
            uC_CapabilityDecode1.SaveParameter();
        }        

        #endregion

        #region 初始化"数据时钟"相关下拉框

        /// <summary>
        /// 初始化发送频率下拉框的内容
        /// </summary>
        private void InitClockControl()
        {
            if(null != _scanBdProperty)
            {
                // Divisors run from 4 up to max, and the shown frequency is 125 divided by the
                // divisor.
                byte min = 4;                               //最大频率31.25Mhz
                // 125 / 1.95 + 0.5 truncated to byte gives 64, so divisors 64 down to 4 are
                // offered.
                byte max = (byte)(125 / 1.95f + 0.5f);       //最小频率1.95Mhz
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Looping from the largest divisor down lists frequencies in rising order; when
                // two divisors round to the same one-decimal text (64 and 63 both give "2.0") only
                // the first, larger divisor is kept.
                for (int i = max; i >= min; i--)
                {
                    float mhz = 125f / i;
                    string name = mhz.ToString("f1");       //保留一位小数
                    if (!comboBox_ShiftClock.Items.Contains(name))
                    {
                        comboBox_ShiftClock.Items.Add(name);             //下拉框中显示的值
                        ShiftClockMapTable sct = new ShiftClockMapTable();
                        sct.Value = (byte)i;
                        // UIValue is parsed from the same text shown in the combo, so
                        // SaveShiftClock can match it with exact float equality.
                        sct.UIValue = float.Parse(name);
                        stc_ShiftClockUnitCycle.Add(sct);                //将分频值映射到下拉框中的频率值
                    }
                }
            }
        }

        /// <summary>
        /// 更新发送频率下拉框的值
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool isFound = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Finds the table entry whose divisor equals the stored DclkUnitCycle; setting
                    // Text on a drop-down list selects the matching item.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFound = true;
                        break;
                    }
                }


                if (!isFound)
                {
                    //取默认值
                    float mhz = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = mhz.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region 初始化“发送相位”相关下拉框

        /// <summary>
        /// 初始化相位下拉框的内容
        /// </summary>
        private void InitPhaseControl()
        {
            if(null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();
                // One phase step per divisor count: a cycle of 5 offers phases 0 to 4, so this
                // must be refilled whenever DclkUnitCycle changes.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新相位下拉框的值
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if(null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase at or past the cycle length has no item in the combo and is shown as
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPHASE, comboBox_Phase, true);
                }
            }
            _bInitControl = false;

        }
        #endregion

        #region 初始化“发送占空比”下拉框

        /// <summary>
        /// 初始化占空比下拉框的值
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if(null != _scanBdProperty)
            {
                //更新占空比
                int per = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = per.ToString();

                // Only duty ratios from 25 to 75 percent are accepted, matching the range shown
                // beside the combo.
                if (per > 75 || per < 25)
                {
                    SetParametesValid(SBCapNameType.DCLKDUTY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKDUTY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region 保存"数据时钟"相关控件值并更新相关参数

        /// <summary>
        /// 保存发送频率下拉框的值(UI->参数)
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // With no item selected nothing is saved and the validity mark is left as it
                    // was.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;

                    if (null != _scanBdProperty)
                    {
                        float mhz = float.Parse(comboBox_ShiftClock.Text);                        //获取下拉框中的值
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // Exact float comparison works because both sides come from parsing
                            // the same one-decimal text.
                            if (stc_ShiftClockUnitCycle[i].UIValue == mhz)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;          //设置ShiftClock            
                                break;
                            }
                        }

                        //因为ShiftClock改变会影响相位的范围，所以要刷新相位下拉框
                        int phaseIndex = comboBox_Phase.SelectedIndex;                                //获取当前Phase值
                        InitPhaseControl();                                                    //相位范围因为ShiftClock的改变而改变，因此要重新初始化
                        // Keeps the old phase index if it still fits the new cycle, otherwise
                        // picks the last phase; e.g. phase 6 with a new cycle of 5 becomes 4.
                        if (phaseIndex < 0 || phaseIndex >= _scanBdProperty.DclkUnitCycle)
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        else
                            comboBox_Phase.SelectedIndex = phaseIndex;
                        // Setting SelectedIndex above also fires the phase handler, which saves
                        // the phase and recomputes; this line stores it again directly.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.DCLK, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while parsing or updating marks the clock invalid and shows
                    // the message instead of propagating.
                    SetParametesValid(SBCapNameType.DCLK, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, ex.Message);
                }
            }
        }


        /// <summary>
        /// 保存发送占空比下拉框的值(UI->参数) 
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float per;
                    // Text that does not parse as a number marks the field invalid and returns
                    // without touching the property.
                    if (float.TryParse(comboBox_Occupy.Text, out per))
                    {
                        // An out-of-range duty cycle is stored as the nearest bound and the field is marked
                        // invalid.
                        if (per > 75 || per < 25)
                        {
                            per = per > 75 ? 75 : 25;
                            SetParametesValid(SBCapNameType.DCLKDUTY, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DCLKDUTY, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKDUTY, comboBox_Occupy, false);
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)per;      //更新扫描板属性的发送卡占空比参数
                        // High time in clock units is the duty percentage of the cycle;
                        // Convert.ToByte rounds to nearest with ties to even, so 50% of 5 gives 2,
                        // and 75% of 8 gives 6.
                        byte tempHigh = Convert.ToByte(per * _scanBdProperty.DclkUnitCycle / 100);
                        // Capped at one below the cycle length so the high time is always shorter
                        // than a full cycle.
                        tempHigh = (byte)System.Math.Min(tempHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = tempHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, ex.Message);

                }
            }
        }

        /// <summary>
        /// 保存发送卡相位下拉框的值(UI->参数)
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (null != _scanBdProperty)
                {
                    // The selected index is the phase itself, since items are added as 0, 1, 2 and
                    // so on.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;//更新扫描板属性的相位参数
                }
            }
        }

        #endregion
   
        #region 响应事件
        /// <summary>
        /// 频率下拉框值改变的响应函数
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so the recomputed capability and the decode control's ranges see the new
            // divisor.
            this.SaveShiftClock();

            UpdateCapability();

            // Only a data-clock change asks the decode control to refresh its parameter ranges.
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// 相位下拉框下拉框值改变的响应函数    
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 占空比下拉框下拉框值改变的响应函数
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// 初始化灰度时钟频率下拉框的内容
        /// </summary>
        private void InitGclkClockControl()
        {
            if (null != _scanBdProperty)
            {
                byte min = 4;                               //最大频率31.25Mhz
                // Divisors 32 down to 4 give 3.9 to about 31 MHz; at this range every step differs
                // by more than 0.1, so no text is skipped as a duplicate.
                byte max = 32;       //最小频率3.9Mhz
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                // If GCLKRate is not one of the divisors, item 10 (divisor 22, shown "5.7") is
                // selected by default.
                int index = 10;
                int count = 0;

                for (int i = max; i >= min; i--)
                {
                    float mhz = 125f / i;
                    string name = mhz.ToString("f1");       //保留一位小数
                    if (!comboBox_gclkFreq.Items.Contains(name))
                    {
                        comboBox_gclkFreq.Items.Add(name);             //下拉框中显示的值
                        ShiftClockMapTable sct = new ShiftClockMapTable();
                        sct.Value = (byte)i;
                        sct.UIValue = float.Parse(name);
                        stc_GCLKlockUnitCycle.Add(sct);                //将分频值映射到下拉框中的频率值
                        // Remembers the position of the stored divisor; count counts every loop
                        // pass, including passes whose text was already present.
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            index = count;
                        }
                    }
                    count++;
                }

                if (comboBox_gclkFreq.Items.Count > index)
                {
                    // Runs with _bInitControl false, so this selection fires the handler, which
                    // saves the chosen divisor back to GCLKRate; in the default case GCLKRate
                    // becomes 22.
                    comboBox_gclkFreq.SelectedIndex = index;
                }
            }
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// 保存灰度频率下拉框的值(UI->参数)
        /// </summary>
        private void SaveGclkClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    if (null != _scanBdProperty)
                    {
                        // Empty or non-numeric text makes float.Parse throw, which the catch turns
                        // into an invalid mark and a message.
                        float mhz = float.Parse(comboBox_gclkFreq.Text);                        //获取下拉框中的值
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == mhz)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;          //设置GCLKRate            
                                break;
                            }
                        }
                    }
                    // Marked valid whenever parsing succeeded, even if no table entry matched and
                    // GCLKRate was left unchanged.
                    SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(base.ParentForm, ex.Message);
                }
            }
        }
    }
}
