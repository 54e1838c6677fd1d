/*
 * Provides a WinForms panel that edits one scan board's clock settings for a single chip type and
 * shows performance figures derived from them. Setting ScanBdProperty or SenderProperty refills
 * the drop-downs from the stored values through UpdateParameters, then recomputes refresh rate,
 * GCLK frequency, gray depth and brightness efficiency in UpdateCapability. User edits flow the
 * other way: each control's handler writes its value into the ScanBoardProperty or its chip extend
 * property, then recomputes. The _bInitControl flag is raised while code fills controls, so the
 * change events that filling fires don't write back. A nested decode control shares the same
 * ScanBoardProperty and calls back here when its own values change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16169SH芯片能力集界面
    /// </summary>
    public class UC_Capability_ChipSM16169SH : UC_Capability_Base, ICapabilityUserControl
    {
        // 重复时钟表
        private readonly List<byte> _refNumList = new List<byte>() { 32, 64 }; 
        // 灰度时钟分频系数 表
        private readonly List<ushort> _rowScanGrayScaleList = new List<ushort>()
        {
            128, 256, 512, 1024
        }; 

        // GCLK分频系数表
        private readonly List<byte> _FrequencyDivisionFactorList = new List<byte>() { 1,2}; 
        // ScanBoardProperty
        private ScanBoardProperty _scanBdProperty = null;
        // 芯片信息
        private ChipSM16169SHInfo _chipInfo = null;
        // Gets current control's value from config and display it,
        // Set it value be False.
        private bool _bInitControl = false; 
        // 每场最小刷新次数是否大于Gclk频率(必须为true)
        private bool _flag = false; 
        // 发送卡属性
        private SenderProperty _senderProperty = null;
        // 时钟和相位值
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Maps each listed DCLK text to the unit-cycle divider that produced it. It is static, so
        /// all instances of this panel share one table, which InitDClockControl clears and refills.
        /// UpdateDClock looks up by divider and SaveShiftClock looks up by text.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        public UC_Capability_ChipSM16169SH()
        {
            // Controls must exist before the decode sub-control is given its language tables, PWM
            // flag and change callback.
            InitializeComponent();
            this.ChipType = new ChipType(323);
            _chipInfo = new ChipSM16169SHInfo();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// SM系列芯片能力集
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // UpdateCapability refreshes this object before raising CapValueChanged.
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 获取或设置扫描板属性(重绘界面时的数据来源)
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // The decode sub-control gets the same object before repainting, so both panels
                // read and write one ScanBoardProperty.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }
        /// <summary>
        /// 获取或设置发送属性(重绘界面时数据来源)
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Field rate feeds the capability update and the refresh-rate and minimum-DCLK
            // formulas; nothing is recomputed until the scan board property is also set.
            set { _senderProperty = value; this.UpdateParameters(); this.UpdateCapability();}
        }
        public ClockAndPhaseValue ClkAndPhase
        {
            // Read only in UpdateDClock, where its Clock divided by the stored divider gives the
            // text shown when the divider is not in the table.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 控件的值是不是都符合范围要求
        /// </summary>
        public bool IsParametersValidate
        {
            // True only when the base class check IsAllParasValid and the decode sub-control both
            // report valid.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// Explicit interface member that forwards to the base class flag in both directions.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Raised from UpdateCapability after the chip capability is refreshed, and only when both
        /// properties are set.
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Callback from the decode sub-control, so decode edits also refresh the figures shown
        /// here.
        /// </summary>
        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 保存参数值到ScanBoardProperty中
        /// </summary>
        public void SaveParameter()
        {
            // Each save step returns early while _bInitControl is set. The shift clock goes first
            // because it also rebuilds the phase list and rewrites the stored phase.
            this.SaveShiftClock();
            this.SavePhase();
            this.SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// 根据ScanBoardProperty的对象显示控件的参数值
        /// </summary>
        public void UpdateParameters()
        {
            // 数据时钟部分
            InitDClockControl();
            // Order matters. The clock table and phase list must be built from the stored divider
            // before UpdateDClock and UpdatePhase look values up in them. InitComboBox must fill
            // the three lists before UpdateUI selects entries by IndexOf.
            InitPhaseControl();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            InitComboBox();
            UpdateUI();
            // 抠图、译码参数
            uC_CapabilityDecode1.UpdateParameters();
            // Ends with a recompute so the figures match the refreshed controls.
            this.UpdateCapability(); 
        }
        public void UpdateCapability()
        {
            // Does nothing until both properties are set, since every formula below reads both.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                #region 能力和性能参数部分
                //芯片能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Falls back to a new default extend property when the board holds some other chip
                // type, so the reads below never see null.
                ChipSM16169SHRGBVExtendProperty sm16169Prop = new ChipSM16169SHRGBVExtendProperty();
                ChipSM16169SHRGBVExtendProperty standProp =
                        _scanBdProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty;
                if (standProp != null)
                {
                    sm16169Prop = standProp;
                }

                if (sm16169Prop.TakePhotosOptimization)
                { 
                    // Photo mode divides 125 MHz by the DCLK divider (in Hz) by GCLK units per
                    // scan times scan type, then floors to a multiple of 60. For example, divider
                    // 5 gives 25,000,000; with 1024 units and scan type 16 that is about 1525.9
                    // Hz, floored to 1500.
                    float refreshRate = 125.0F/_scanBdProperty.DclkUnitCycle*1000000/(_scanBdProperty.TotalGclkUnitNumPerScan *sm16169Prop.ScanType); //视觉刷新频率需要向下取整到60的倍数
                    refreshRate = (int)(refreshRate / 60) * 60;
                    textBox_RefreshRate.Text = (Math.Ceiling(refreshRate)).ToString();

                }
                else
                {
                    // Otherwise the rate is refreshes per frame times field rate, truncated: 32
                    // times 60 gives 1920.
                    int refreshRate = (int)(_scanBdProperty.RefNumPerVs*_senderProperty.FieldRate);
                    textBox_RefreshRate.Text = refreshRate.ToString();
                }
               

                // GCLK 时钟频率
                if (comboBox_ShiftClock.SelectedItem != null && comboBox_FrequencyDivisionFactor.SelectedItem != null)
                {
                    // GCLK frequency is the selected DCLK text times the division factor, so 25.0
                    // MHz times 2 shows 50.0. This is skipped while either list has no selection.
                    float tShiftClockVaue = Convert.ToSingle(comboBox_ShiftClock.SelectedItem) * Convert.ToSingle(comboBox_FrequencyDivisionFactor.SelectedItem);
                    textBox_GclkFreq.Text = tShiftClockVaue.ToString("f1");
                }
                //灰度级
                int grayDepth = _scanBdProperty.GrayDepth;
                textBox_GrayDepth.Text = grayDepth.ToString();
                //亮度有效率
                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                this.SetParametesValid(SBCapNameType.brightEfficient, lb_BrightEcyValue, brightEfficiency < 1);
                #endregion

                // Re-checks the DCLK minimum on every recompute.
                JudgeIsValid();
            }
        }
        /// <summary>
        /// 是否满足条件
        /// </summary>
        private void JudgeIsValid()
        {
            ChipSM16169SHRGBVExtendProperty sm16169Prop = new ChipSM16169SHRGBVExtendProperty();

            ChipSM16169SHRGBVExtendProperty standProp =
                   _scanBdProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty;
            if (standProp != null)
            {
                sm16169Prop =  standProp;
            }
            // Minimum DCLK in MHz is GCLK count per scan times scan type times refreshes per frame
            // times field rate, over one million. Example: 1024 x 16 x 32 x 60 / 1,000,000 =
            // 31.46, shown as "> 31.5 MHz". Scan type here comes from the standard module
            // property, not from the chip extend property used for the photo-mode refresh rate.
            float tValue = _scanBdProperty.GclkNumPerScan*(int) _scanBdProperty.StandardLedModuleProp.ScanType*
                           _scanBdProperty.RefNumPerVs*_senderProperty.FieldRate/1000000;
            label_minDclk.Text = "> " + tValue.ToString("f1") + " MHz";
            //GCLK数量，扫描类型，每扫描场允许的刷新次数，面场频相乘除以100万(最小）
            bool value = true;
            // Parses the visible text; an empty text from an unmatched or cleared box counts as
            // not valid.
            float shiftClock;
            // The check is strictly greater, so a clock equal to the minimum fails.
            bool shiftClockAboveMin = float.TryParse(comboBox_ShiftClock.Text, out shiftClock) && shiftClock > tValue;
            if (sm16169Prop.TakePhotosOptimization)
            {
                value = shiftClockAboveMin;
            }
            else
            {
                value = ((_scanBdProperty.TotalGclkUnitNumPerScan > _scanBdProperty.GclkNumPerScan)&&
                         shiftClockAboveMin);
                //参与计算的GCLK数量大于每刷新一次的GCLK数量且数据时钟大于最小值
            }
         
            // This mark on the DCLK box overwrites the one set by UpdateDClock or SaveShiftClock.
            SetParametesValid(SBCapNameType.ICLK, comboBox_ShiftClock, value);
        }
        #region 数据时钟
        // 数据时钟事件处理
        /// <summary>
        /// 初始化DClock控件
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
               byte iMinClock = 4; //数据时钟最小为4

                int iClock = 0;
                iClock = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Dividers run from 64 down to 4, so the list goes from slowest to fastest clock.
                // Texts are rounded to one decimal and a repeated text is skipped, so the largest
                // divider wins. For example, 125/64, 125/63 and 125/62 all show "2.0", which maps
                // to 64, while 125/60 gives "2.1".
                for (int i = iClock; i >= iMinClock; i--)
                {
                    float clock = 125.0F / i;
                    string tclock = clock.ToString("f1");

                    if (!(comboBox_ShiftClock.Items.Contains(tclock))) 
                    {
                        comboBox_ShiftClock.Items.Add(tclock); 
                        ShiftClockMapTable v = new ShiftClockMapTable(); 
                        v.Value = (byte)i;
                        // UIValue is parsed from the same text that SaveShiftClock later parses,
                        // so its exact float comparison finds a match.
                        v.UIValue = float.Parse(tclock); 
                        stc_ShiftClockUnitCycle.Add(v); 
                    }
                } 
            }
        }
        /// <summary>
        /// 以ScanBoardProperty值更新DClock控件的显示
        /// </summary>
        private void UpdateDClock()
        {
            // Raised so the selection change caused by setting Text is not saved back.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFindValue = false;
                for (int j = 0; j < stc_ShiftClockUnitCycle.Count; j++)
                {
                    if (stc_ShiftClockUnitCycle[j].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[j].UIValue.ToString("f1");
                        bFindValue = true;
                        break;
                    }
                }
                if (!bFindValue)
                {
                    // A divider missing from the table is still shown, as the source clock over
                    // the divider, but the box is marked invalid.
                    float clock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = clock.ToString("f1");
                    SetParametesValid(SBCapNameType.ICLK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ICLK, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 保存数据时钟修改至ScanBoardProperty
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so the recompute and the decode control's range update read the new
            // divider.
            this.SaveShiftClock(); 
            this.UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // No selection means there is nothing to save, and the stored divider is left
                    // as it was.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    
                    if (_scanBdProperty != null)
                    {
                        // 保存数据
                        float value = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // 更新相位,Phase = 当前相位 if Phase小于_scanBdProperty.DclkUnitCycle or
                        // Phase = _scanBdProperty.DclkUnitCycle - 1
                        int iPhase = comboBox_Phase.SelectedIndex;
                        // The phase list is rebuilt for the new divider, so the old index is kept
                        // only if it still fits. For example, phase 10 with a new divider of 8
                        // selects 7, the last entry. Setting SelectedIndex can also fire the phase
                        // handler, which saves and recomputes; the explicit write below stores the
                        // same index.
                        InitPhaseControl();
                        if (iPhase < 0 || iPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iPhase;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ICLK, comboBox_ShiftClock, true);
                        JudgeIsValid();
                    }
                }
                catch (Exception ex)
                {
                    // A parse or other failure marks the DCLK box invalid and reports the message
                    // instead of throwing.
                    SetParametesValid(SBCapNameType.ICLK, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(
                        this.ParentForm, ex.Message);
                }
            }
        }
        #endregion
        #region 相位
        // 相位事件处理
        /// <summary>
        /// 初始化Phase控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Offers phases 0 to divider minus 1; a divider of 0 leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 以ScanBoardProperty值更新Phase控件的显示
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or above the divider is shown but marked invalid.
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
        /// <summary>
        /// 保存相位修改至ScanBoardProperty
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            this.UpdateCapability(); 
        }

        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // The selected index equals the listed phase number, since the list counts up from
                // 0.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
        #endregion
        #region 占空比
        // 占空比事件处理
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iHighRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iHighRatio.ToString();
                // The accepted duty range is 25 to 75 inclusive, the same bounds SaveOccupy and
                // the Validating handler use.
                if (iHighRatio > 75 || iHighRatio < 25)
                {
                    this.SetParametesValid(SBCapNameType.Duty, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Duty, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text is saved on every change, not only when an item is picked.
            cb_Occupy_SelectedIndexChanged(null, null);
        }
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            this.UpdateCapability();
        }
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;

                    #region 占空比控制
                    // If parsing fails, the box is marked invalid and nothing is written.
                    if (float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        // An out-of-range value is still saved, but as 75, and the box is marked
                        // invalid.
                        if (occupy > 75 || occupy < 25) //大于75小于25的都为非法数值
                        {
                            occupy = 75;
                            this.SetParametesValid(SBCapNameType.Duty, comboBox_Occupy, false);
                        }
                        else
                        {
                            this.SetParametesValid(SBCapNameType.Duty, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.Duty, comboBox_Occupy, false);
                        return;
                    }
                    #endregion

                    if (_scanBdProperty != null)
                    {
                        // The cast to byte truncates any fraction, so 50.7 is stored as 50.
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        // High time in divider cycles is duty times divider over 100, which
                        // Convert.ToByte rounds to the nearest whole number with ties to even,
                        // then capped at divider minus 1. Examples: 50% of 8 gives 4; 50% of 5
                        // gives 2.5, rounded to 2; 75% of 4 gives 3, which the cap leaves at 3.
                        byte highValue = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);
                        highValue = (byte)Math.Min(highValue, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = highValue; //存进去的是占空比的高电平
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(
                        this.ParentForm, ex.Message);
                }
            }
        }

        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            int value;
            // Runs when focus leaves the box. Unlike SaveOccupy it requires a whole number, and
            // cancelling keeps focus in the box until the text is fixed.
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string str;
                // A localized message is used when the table has the key, otherwise the built-in
                // text.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            if ((value < 25) || (value > 75))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                {
                    str = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
        }
        #endregion


        /// <summary>
        /// 初始化各控件的Items
        /// </summary>
        private void InitComboBox()
        {
            //重复时钟个数
            ComboBox_RefNumPerVs.Items.Clear();
            // The lists hold boxed numbers rather than text, so UpdateUI matches stored numbers
            // directly and UpdatePropWithControlChange converts them back.
            foreach (byte refnum in _refNumList)
            {
                ComboBox_RefNumPerVs.Items.Add(refnum);
            }
            //灰度级 
            ComboBox_RowScanGrayScale.Items.Clear();
            foreach (ushort rows in _rowScanGrayScaleList)
            {
                ComboBox_RowScanGrayScale.Items.Add(rows);
            }
            //gclk分频系数
            comboBox_FrequencyDivisionFactor.Items.Clear();
            foreach (byte factor in _FrequencyDivisionFactorList)
            {
                comboBox_FrequencyDivisionFactor.Items.Add(factor);
            }
        }

        /// <summary>
        /// 加载界面参数
        /// 芯片组参数加载
        /// （发送卡加载属性值的用途）
        /// </summary>
        void UpdateUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Raised while entries are selected, so Control_Update does not write them back.
            _bInitControl = true;

            ChipSM16169SHRGBVExtendProperty sm16169Prop = new ChipSM16169SHRGBVExtendProperty();

            ChipSM16169SHRGBVExtendProperty standProp =
                   _scanBdProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty;
            if (standProp != null)
            {
                sm16169Prop = standProp;
            } 

            //重复时钟、灰度级
            ComboBox_RefNumPerVs.SelectedIndex = ComboBox_RefNumPerVs.Items.IndexOf(sm16169Prop.RefNumPerVs);
            // IndexOf returns -1 for a stored value not in its list, which leaves that box with no
            // selection.
            ComboBox_RowScanGrayScale.SelectedIndex = ComboBox_RowScanGrayScale.Items.IndexOf(sm16169Prop.RowScanGrayScale);
            //分频系数
            comboBox_FrequencyDivisionFactor.SelectedIndex = comboBox_FrequencyDivisionFactor.Items.IndexOf(sm16169Prop.FrequencyDivisionFactor);

            _bInitControl = false;
        }

        /// <summary>
        /// 当界面的参数变化了就设置一下属性的值
        /// </summary>
        void UpdatePropWithControlChange()
        {
            // Skipped while the panel is filling itself or has no board.
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            // When the board holds another chip type, the values go to this local default object
            // and are not kept on the board.
            ChipSM16169SHRGBVExtendProperty sm16169Prop = new ChipSM16169SHRGBVExtendProperty();

            ChipSM16169SHRGBVExtendProperty standProp =
                   _scanBdProperty.ChipPropey as ChipSM16169SHRGBVExtendProperty; 
            if (standProp != null)
            {
                sm16169Prop = standProp;
            } 

            // Convert.ToByte and Convert.ToUInt16 turn a missing selection (null) into 0.
            sm16169Prop.RefNumPerVs = Convert.ToByte(ComboBox_RefNumPerVs.SelectedItem);
            sm16169Prop.RowScanGrayScale = Convert.ToUInt16(ComboBox_RowScanGrayScale.SelectedItem);

            sm16169Prop.FrequencyDivisionFactor = Convert.ToByte(comboBox_FrequencyDivisionFactor.SelectedItem);
        }

        private void Control_Update(object sender, EventArgs e)
        {
            // Shared handler for the refresh-count, gray-scale and division-factor lists. It
            // stores first, then recomputes so the figures read the new values.
            UpdatePropWithControlChange();
            this.UpdateCapability();
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Holds the tooltip component; Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private ToolTip toolTip1;
        private GroupBox groupBox_PerformanceParameter;
        private TextBox textBox_RefreshRate;
        private Label lb_HZ;
        private Label label_LEDRefreshRate50;
        private Label label_GrayScale50;
        private Label lb_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private Label label_gclkFreq50;
        private GroupBox groupBox_GrayClock;
        private Label lb_GCLKMHZ;
        private Label lb_OccupyPercent;
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private Label lb_MHZ;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock50;
        private Label label_Occupy50;
        private Label label_Phase50;
        private GroupBox groupBox_DataClock;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private TextBox textBox_GclkFreq;
        private TextBox textBox_GrayDepth;
        private ComboBoxWithTooltip comboBox_FrequencyDivisionFactor;
        private Label label_ICLKDIVNum;
        private Label label_RefreshGroupNum;
        private ComboBoxWithTooltip ComboBox_RefNumPerVs;
        private Label label_lineGrayLeve;
        private ComboBoxWithTooltip ComboBox_RowScanGrayScale;
        private Label label_minDclk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes, places the decode sub-control, then wires change handlers.
        /// All lists use DropDownList style except the duty box, which accepts typed text and also
        /// handles TextChanged and Validating.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.ComboBox_RowScanGrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.label_RefreshGroupNum = new System.Windows.Forms.Label();
            this.label_lineGrayLeve = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.ComboBox_RefNumPerVs = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_FrequencyDivisionFactor = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_minDclk = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_RowScanGrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshGroupNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineGrayLeve);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_RefNumPerVs);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(382, 158);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // ComboBox_RowScanGrayScale
            // 
            this.ComboBox_RowScanGrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RowScanGrayScale.FormattingEnabled = true;
            this.ComboBox_RowScanGrayScale.Location = new System.Drawing.Point(180, 98);
            this.ComboBox_RowScanGrayScale.Name = "ComboBox_RowScanGrayScale";
            this.ComboBox_RowScanGrayScale.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_RowScanGrayScale.TabIndex = 282;
            this.ComboBox_RowScanGrayScale.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
            // 
            // label_RefreshGroupNum
            // 
            this.label_RefreshGroupNum.AutoEllipsis = true;
            this.label_RefreshGroupNum.Location = new System.Drawing.Point(10, 69);
            this.label_RefreshGroupNum.Name = "label_RefreshGroupNum";
            this.label_RefreshGroupNum.Size = new System.Drawing.Size(89, 20);
            this.label_RefreshGroupNum.TabIndex = 156;
            this.label_RefreshGroupNum.Text = "刷新分组数:";
            this.label_RefreshGroupNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineGrayLeve
            // 
            this.label_lineGrayLeve.AutoEllipsis = true;
            this.label_lineGrayLeve.Location = new System.Drawing.Point(10, 99);
            this.label_lineGrayLeve.Name = "label_lineGrayLeve";
            this.label_lineGrayLeve.Size = new System.Drawing.Size(139, 20);
            this.label_lineGrayLeve.TabIndex = 281;
            this.label_lineGrayLeve.Text = "行扫灰阶：";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(180, 45);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 146;
            // 
            // ComboBox_RefNumPerVs
            // 
            this.ComboBox_RefNumPerVs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RefNumPerVs.FormattingEnabled = true;
            this.ComboBox_RefNumPerVs.Location = new System.Drawing.Point(180, 72);
            this.ComboBox_RefNumPerVs.Name = "ComboBox_RefNumPerVs";
            this.ComboBox_RefNumPerVs.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_RefNumPerVs.TabIndex = 155;
            this.ComboBox_RefNumPerVs.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(180, 18);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(178, 131);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(271, 18);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(127, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 125);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(103, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_FrequencyDivisionFactor);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(399, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(324, 116);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_FrequencyDivisionFactor
            // 
            this.comboBox_FrequencyDivisionFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrequencyDivisionFactor.FormattingEnabled = true;
            this.comboBox_FrequencyDivisionFactor.Location = new System.Drawing.Point(157, 44);
            this.comboBox_FrequencyDivisionFactor.Name = "comboBox_FrequencyDivisionFactor";
            this.comboBox_FrequencyDivisionFactor.Size = new System.Drawing.Size(82, 20);
            this.comboBox_FrequencyDivisionFactor.TabIndex = 149;
            this.comboBox_FrequencyDivisionFactor.SelectedIndexChanged += new System.EventHandler(this.Control_Update);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 45);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(103, 20);
            this.label_ICLKDIVNum.TabIndex = 148;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(157, 17);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(252, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(270, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(180, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(180, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(272, 22);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(27, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(180, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_minDclk);
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(382, 100);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_minDclk
            // 
            this.label_minDclk.AutoEllipsis = true;
            this.label_minDclk.Location = new System.Drawing.Point(305, 22);
            this.label_minDclk.Name = "label_minDclk";
            this.label_minDclk.Size = new System.Drawing.Size(71, 20);
            this.label_minDclk.TabIndex = 99;
            this.label_minDclk.Text = "MHz";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(399, 130);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(339, 111);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipSM16169SH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16169SH";
            this.Size = new System.Drawing.Size(754, 277);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
