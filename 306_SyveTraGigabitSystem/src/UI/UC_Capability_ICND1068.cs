/*
 * Edits and checks the ICND1068 scan-board timing settings in a WinForms user control. It covers
 * data-clock frequency, phase and duty; the gray-clock divider R, stored as P/M/N; subfields or a
 * manual per-line GCLK count; and the low-gray high-refresh and double-frequency switches. Setting
 * ScanBdProperty fills the option lists and then selects values from the property, with
 * _bInitControl raised so the resulting control events do not write back. User edits go through
 * the Save* methods into _scanBdProperty and its ICND1068 chip property, which mirror P/M/N.
 * UpdateCapability then recomputes the derived figures, raises CapValueChanged and marks each
 * control valid or invalid. It does nothing until both ScanBdProperty and SenderProperty are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 能力参数UI类
    /// </summary>
    public class UC_Capability_ICND1068 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 发送卡芯片信息
        /// </summary>
        private ChipICND1068Info _chipInfo;

        /// <summary>
        /// 控制是自动更新控制表的值还是保存用户的设置值的标识
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// 常显需要使用的单元数的基本单位
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// Supplies the base clock that UpdateShiftClock divides by the unit cycle when the cycle
        /// has no entry in the shift-clock list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 发送卡参数
        /// </summary>
        private SenderProperty _senderProperty;

        /// <summary>
        /// 设置数据源
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // The order of steps matters: give the property a chip extension first, hand it to
                // the decode control, fill the lists, then recompute.
                _scanBdProperty = value;

                // When no chip extension exists, a fresh ICND1068 one is attached and its P/M/N
                // are copied onto the scan-board property, so both start with the same divider
                // values.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipICND1068RGBVExtendProperty();

                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND1068RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND1068RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND1068RGBVExtendProperty).GclkFreqN;
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // UpdateParameters already ends with UpdateCapability, so the capability is
                // computed twice here.
                UpdateParameters();

                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored; nothing is recomputed until the next UpdateParameters call.
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 设置发送卡参数
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // The field rate from this property is needed by the capability calculation and
                // the refresh-rate display.
                UpdateCapability();
            }
        }

        #region 事件
        /// <summary>
        /// 通知扫描板参数发生改变
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        /// <summary>
        /// 当前输入的能力参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            //判断两个能力UI是否都有效
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// 扫描板芯片能力
        /// </summary>
        private ChipICND1068ScannerCapability _scanBdCapability
        {
            // Throws InvalidCastException if ScanBdCap is some other capability type; it yields
            // null only when ScanBdCap itself is null.
            get { return (ChipICND1068ScannerCapability)_chipInfo.ScanBdCap; }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Same object as _scanBdCapability, exposed through the interface type.
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// 是否使用D信号
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Explicit interface implementation that passes through to the base class flag;
                // InitDataClockControl reads that flag to pick the lowest unit cycle.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// 添加处理事件
        /// </summary>
        private void AddEventHandlers()
        {
            // These two checkboxes are wired here rather than in InitializeComponent, which wires
            // the other controls' events.
            this.checkBox_LowGrayHighRefMode.CheckedChanged += new System.EventHandler(this.CheckBox_LowGrayHighRefMode_CheckedChanged);
            this.checkBox_DoubleFreq.CheckedChanged += new System.EventHandler(this.CheckBox_DoubleFreq_CheckedChanged);
        }

        /// <summary>
        /// 译码UC发生变化
        /// </summary>
        private void OnDecodeValueChanged()
        {
            // Callback from the decode control, so a change there also recomputes this control's
            // capability figures.
            UpdateCapability();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ICND1068()
        {
            // Controls must exist before the decode control is configured below.
            InitializeComponent();

            ChipType = ChipType.ICND1068;

            //创建扫描板芯片信息
            _chipInfo = new ChipICND1068Info();

            //必须初始化UC_CapabilityDecode1
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            // The decode control gets the language tables from the base class and this chip's PWM
            // flag before any scan-board property is assigned.
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Delegate assignment, not an event subscription, so it replaces any earlier callback
            // on the decode control.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;

            // Attached after InitializeComponent, so designer-time property settings do not
            // trigger the handlers.
            AddEventHandlers();
        }

        /// <summary>
        /// 多语言替换
        /// </summary>
        /// <param name="lanFileName">多语言文件的名称（含路径）</param>
        /// <param name="proxyLangFileName">hsProxy多语言文件名</param>
        /// <returns>替换结果</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Adds nothing to the base implementation.
            return base.UpdateLanguage(lanFileName, proxyLangFileName);
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The Init* calls fill the option lists first, so the Update* calls below can select
            // values that exist in them.
            InitDataClockControl();
            InitGrayControl();
            InitPhaseControl();
            IntialPartNumPerRef();

            // Sets the manual-GCLK, divider-enhance and low-gray checkboxes. These can raise their
            // change handlers, which is why it runs after the lists are built.
            InitParameters();

            // UpdatePMN must run after InitDataClockControl and before UpdateShiftClock; selecting
            // an R entry raises the divider handler, which reads the shift-clock text.
            UpdatePMN();  //初始化PMN R选项
            UpDatapartNumPerRefUI();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayHighRefMode();
            UpdateDoubleFreq();
            UpdateGclkNumEnabled();
            // The decode control refreshes its own values last, after this control has written the
            // chip property.
            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// 保存扫描板相关参数
        /// </summary>
        public void SaveParameter()
        {
            // Must run first: it may change DclkUnitCycle and reset DclkPhase, and SaveOccupy then
            // computes DclkHigh from the new cycle.
            SaveShiftClock();  //必须先update shift clock
            SaveOccupy();
            SavePhase();
            SaveLowGrayHighRefMode();
            SaveDoubleFreq();
            SavePartNumPerRef();
            SaveGclkNumEnabled();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新UI并计算能力参数
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Every edit handler ends here, so this guard makes all of them skip recomputation
            // until both properties and the capability object exist.
            if (null == _scanBdProperty || null == _senderProperty || _scanBdCapability == null)
            {
                return;
            }

            // The capability object recomputes from the property and the sender card's field rate;
            // its results feed the displays below.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                // Raised before the displays update and before the try block, so listeners are
                // notified even if the display code later throws.
                CapValueChanged(this, new EventArgs());
            }

            // Any exception while refreshing the displays is swallowed, which leaves the remaining
            // displays and marks at their previous values.
            try
            {
                if (comboBox_ShiftClock.SelectedItem != null)
                {
                    // Example: a shift clock of 25.00 with P=4, M=1, N=1 gives 100.00; with
                    // double-frequency on it becomes 200.00, which is over 170 and marks the field
                    // invalid.
                    float gclk = GetGclkFreq();
                    textBox_gclkFreq.Text = gclk.ToString("f2");
                    if (gclk > 170)
                    {
                        SetParametesValid(SBCapNameType.FIX7470GclkFreqValue, textBox_gclkFreq, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.FIX7470GclkFreqValue, textBox_gclkFreq, true);
                    }

                    // GCLKRate is given the data-clock unit cycle, not the computed frequency.
                    _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                }

                //Update brightness efficiency
                float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                SetParametesValid(SBCapNameType.PGControlBrightnessEfficiency, label_BrightEcyValue, brightEfficiency < 1);  //根据亮度有效能力

                // Label text is reset on each recompute; manual mode only changes its visibility.
                label_LineGclkTo4.Text = "*4";


                Update18BitUI();

                ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (chip != null)
                {
                    // With low-gray high-refresh on, the chip stores one refresh fewer than the
                    // scan board, e.g. 16 becomes 15. The 128 limit is checked against the
                    // scan-board count.
                    chip.RefNumPerVs = (ushort)(chip.LowGrayRefHighModeEn == 1 ? (_scanBdProperty.RefNumPerVs - 1) : _scanBdProperty.RefNumPerVs);
                    SetParametesValid(SBCapNameType.OutputVisualRefreshRate, this.numTextBox_RefreshRate, _scanBdProperty.RefNumPerVs <= 128);
                }
                // Visual refresh rate = refreshes per frame × field rate, e.g. 16 × 60 = 960.
                numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();

                //时间基本单位判断
                if (_scanBdProperty.TotalUnitNum < (_scanBdProperty.ShiftUnitNum + 8))
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, true);
                }


                //灰度译码
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 创建自定义12到18bit灰度
        /// </summary>
        public override void Update18BitUI()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // In 18-bit mode the displayed gray depth is two bits higher, capped at 16; e.g. 14
            // shows 16 and 15 also shows 16.
            int offset = _scanBdProperty.Enable18BitModel ? 2 : 0;
            int grayDepth = _scanBdProperty.GrayDepth + offset;

            numTextBox_GrayScale.Text = grayDepth > 16 ? "16" : grayDepth.ToString();
        }

        #region private method

        #region 初始化控件

        /// <summary>
        /// 灰度级数控件初始化
        /// </summary>
        private void InitGrayControl()
        {
            // Replaces the designer's placeholder items with the bit depths 10 through 16 that
            // Update18BitUI can display.
            numTextBox_GrayScale.Items.Clear();
            for (byte i = 10; i < 17; i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 数据时钟相位控件初始化
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();
                // Phase choices are 0 through DclkUnitCycle − 1, so a cycle of 5 yields "0" to "4"
                // and the list index equals the phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 数据时钟控件初始化
        /// </summary>
        private void InitDataClockControl()
        {
            if (null != _scanBdProperty)
            {
                byte minValue;
                int maxValue;

                // The shortest allowed unit cycle is 6 when the D signal is used and 4 otherwise;
                // the longest is always 32.
                if (IsUseDSignal)
                {
                    minValue = 6;
                }
                else
                {
                    minValue = 4;
                }

                maxValue = 32;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Iterates from the longest cycle to the shortest, so frequencies appear in
                // ascending order: 125/32 shows "3.91" first and 125/4 shows "31.25" last.
                for (int valueTemp = maxValue; valueTemp >= minValue; valueTemp--)
                {
                    float floatItem = (125.0f) / valueTemp;
                    // With DrivedDclkMode equal to 1 each entry is halved, e.g. 125/5 = 25 shows
                    // "12.50".
                    string strItem = ((_scanBdProperty.DrivedDclkMode == 1) ? floatItem / 2 : floatItem).ToString("f2");

                    // Two cycles that round to the same two-decimal text get only one entry; the
                    // first one added, the longer cycle, is kept in the map.
                    if (!comboBox_ShiftClock.Items.Contains(strItem))
                    {
                        comboBox_ShiftClock.Items.Add(strItem);
                        ShiftClockMapTable stcTemp = new ShiftClockMapTable();
                        stcTemp.Value = (byte)valueTemp;
                        // UIValue is parsed from the same rounded text that is shown, so the exact
                        // float comparison in SaveShiftClock matches what the user picked.
                        stcTemp.UIValue = float.Parse(strItem);
                        stc_ShiftClockUnitCycle.Add(stcTemp);
                    }
                }
            }
        }

        /// <summary>
        /// 每刷新帧脉冲数
        /// </summary>
        private void IntialPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();

            // Offers the subfield counts 2, 4, 8, 16 and 32 as boxed ints. SavePartNumPerRef casts
            // the selected item back to int, so the items must stay ints.
            for (int n = 1; n < 6; n++)
            {
                int num = (int)Math.Pow(2, n);
                comboBox_partNumPerRef.Items.Add(num);
            }

            if (_scanBdProperty != null)
            {
                try
                {
                    // Subfields are derived from the red channel's GCLK count through GetSubfield.
                    // Any exception, such as a missing chip extension, is swallowed and leaves the
                    // selection unchanged.
                    int index = comboBox_partNumPerRef.Items.IndexOf(GetSubfield((_scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty).RedProperty.GclkNumber));
                    if (index != -1)
                    {
                        // Changing the selection raises the combo's handler, which saves subfields
                        // and recomputes unless _bInitControl is set.
                        comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                { }
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Inverse of the table in SavePartNumPerRef: subfields × GCLK count = 256 for each listed
        /// value. Any other count, such as a manual 100, maps to 4.
        /// </summary>
        private int GetSubfield(int gclk)
        {
            switch (gclk)
            {
                case 128: return 2;
                case 64: return 4;
                case 32: return 8;
                case 16: return 16;
                case 8: return 32;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// 初始化各个控件
        /// </summary>
        private void InitParameters()
        {
            ChipICND1068RGBVExtendProperty chip = _scanBdProperty?.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // Setting these checkboxes can raise their change handlers. The manual-GCLK
                // handler saves the flag back, and the enhance handler re-derives P/M/N once a
                // shift clock is selected.
                checkBox_SettingMySelf.Checked = chip.GclkNumberEn;
                SetNumericUpDownControlValue(this.numericUpDown_SettingMyself, chip.RedProperty.GclkNumber);
                this.chb_PMNRExtremeEnabled.Checked = chip.IsPWMModeEnhanceEn;
                // The mode is also set on ChipCoreICND1068 directly, so GetGclkFreqList calls made
                // during UpdatePMN run after it is set.
                ChipCoreICND1068.IsPMNRPlusMode = chip.IsPWMModeEnhanceEn;
                this.checkBox_LowGrayHighRefMode.Checked = chip.LowGrayRefHighModeEn == 1 ? true : false;
            }

        }

        /// <summary>
        /// 初始化GclkR的值
        /// </summary>
        private void InitGclkR()
        {
            // Runs only once a shift clock is selected, because the R list is derived from the
            // chosen clock's text.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                float[] gclkList = ChipCoreICND1068.GetGclkFreqList(float.Parse(comboBox_ShiftClock.Text));
                comboBox_GrayClockPMN.Items?.Clear();
                foreach (var item in gclkList)
                {
                    comboBox_GrayClockPMN.Items.Add(item);
                }
                int index = GetRIndexFromPMN();
                // Selecting an entry raises the R combo's handler, which recomputes P/M/N from the
                // selected R and the shift clock.
                comboBox_GrayClockPMN.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 初始化PMN
        /// </summary>
        private void UpdatePMN()
        {
            // A cycle of zero or less would make the division below invalid, so the R list is left
            // as it is.
            if (_scanBdProperty == null || _scanBdProperty.DclkUnitCycle <= 0)
            {
                return;
            }
            // The clock here is 125 divided by the unit cycle, without the DrivedDclkMode halving
            // used in the shift-clock list.
            float[] gclkList = ChipCoreICND1068.GetGclkFreqList(125 / (float)_scanBdProperty.DclkUnitCycle);
            comboBox_GrayClockPMN.Items?.Clear();
            foreach (var item in gclkList)
            {
                comboBox_GrayClockPMN.Items.Add(item);
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // The scan-board P/M/N are taken as the source and copied onto the chip extension
                // before matching.
                chip.GclkFreqP = _scanBdProperty.GclkFreqP;
                chip.GclkFreqM = _scanBdProperty.GclkFreqM;
                chip.GclkFreqN = _scanBdProperty.GclkFreqN;
                for (int i = 0; i < gclkList.Length; i++)
                {
                    // Selects the R entry whose value equals P/(M·N); the ×1000 is on both sides
                    // and the float comparison is exact, so only an identical float matches and
                    // otherwise no entry is selected.
                    if (((chip.GclkFreqP / (float)(chip.GclkFreqM * chip.GclkFreqN)) * 1000) == gclkList[i] * 1000)
                    {
                        comboBox_GrayClockPMN.SelectedIndex = i;
                    }
                }
            }
        }

        private int GetRIndexFromPMN()
        {
            int index = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                // Matching is by text: the R computed from the current clock and P/M/N is
                // formatted with ToString and compared with each item's text.
                List<string> items = ChipCoreICND1068.GetComboBoxStrings(comboBox_GrayClockPMN);
                float dclk = float.Parse(this.comboBox_ShiftClock.Text);
                float rValue = ChipCoreICND1068.GetRValueByPMNShiftClock(dclk, _scanBdProperty.GclkFreqP, _scanBdProperty.GclkFreqM, _scanBdProperty.GclkFreqN);

                index = items.FindIndex(x => x == rValue.ToString());
                // No match (−1) falls back to the first entry.
                index = (index >= items.Count || index < 0) ? 0 : index;
            }
            return index;
        }

        #endregion 初始化控件

        #region 更新控件

        /// <summary>
        /// 更新时钟源和时钟比
        /// </summary>
        private void UpdateShiftClock()
        {
            // Guards the Text assignment below, whose selection change would otherwise run
            // SaveShiftClock and rewrite the phase.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool isSame = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isSame = true;
                        break;
                    }
                }

                if (!isSame)
                {
                    // A unit cycle with no list entry is still shown, as ClkAndPhase.Clock divided
                    // by the cycle, and flagged invalid.
                    float dlcktemp = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = dlcktemp.ToString("f2");
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟的相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // The stored phase is shown as text; because list index equals phase value, a
                // phase at or beyond the cycle has no entry and is flagged.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();  //Clk&Phase对话框确认完后会更新到GclkPhase上

                //输入参数合法性判断
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataPorP, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataPorP, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // The duty ratio is read from the property; 25 to 75 percent inclusive is valid.
                int dclkHighRatio = _scanBdProperty.DclkHighRatio;                     //由计算得出
                comboBox_Occupy.Text = dclkHighRatio.ToString();

                //参数合法性判断
                if (dclkHighRatio > 75 || dclkHighRatio < 25)
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataOccupyRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.PGControlChipDataOccupyRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDoubleFreq()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Raised only after the null check, so the early return cannot leave the flag set.
            _bInitControl = true;

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                checkBox_DoubleFreq.Checked = chip.FractionalFrequencyProEn;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 判断是否自定义每行GCLK的值
        /// </summary>
        private void UpdateGclkNumEnabled()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Only copies the manual-GCLK flag into the checkbox; visibility is handled by
            // UpDatapartNumPerRefUI.
            _bInitControl = true;

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;

            if (chip != null)
            {
                checkBox_SettingMySelf.Checked = chip.GclkNumberEn;
            }

            _bInitControl = false;
        }

        #endregion 更新控件

        #region 控件处理函数

        #region 数据时钟

        /// <summary>
        /// 常显时钟源
        /// </summary>
        /// <param name="sender">ComboBox_ShiftClock</param>
        /// <param name="e">不使用的参数</param>
        private void ComboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order: save the new cycle and phase, rebuild the R list for the new clock,
            // recompute, then let the decode control adjust its ranges.
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();

        }

        /// <summary>
        /// 时钟相位
        /// </summary>
        private void ComboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Phase has no _bInitControl guard, so selections pushed during UpdateParameters are
            // also written back.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Occupy is an editable combo; SaveOccupy parses its text, so typed values also go
            // through the range check.
            SaveOccupy();
            UpdateCapability();

        }

        #endregion 数据时钟

        #region 灰度时钟

        private void ComboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                // Both texts must parse as floats; a parse failure propagates out of this handler.
                float dclk = float.Parse(this.comboBox_ShiftClock.Text.ToString());
                float rValue = float.Parse(this.comboBox_GrayClockPMN.Text.ToString());
                byte p, m, n;
                // P, M and N are derived from the clock and chosen R, then written to both the
                // scan-board property and the chip extension to keep them equal.
                ChipCoreICND1068.GetMNRValues(dclk, rValue, out p, out m, out n);
                _scanBdProperty.GclkFreqP = p;
                _scanBdProperty.GclkFreqM = m;
                _scanBdProperty.GclkFreqN = n;

                ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (chip != null)
                {
                    chip.GclkFreqP = _scanBdProperty.GclkFreqP;
                    chip.GclkFreqM = _scanBdProperty.GclkFreqM;
                    chip.GclkFreqN = _scanBdProperty.GclkFreqN;
                }

                UpdateCapability();
            }
        }

        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so the capability recompute sees the new subfield count and GCLK
            // numbers.
            SavePartNumPerRef();
            UpdateCapability();
        }

        #endregion 灰度时钟

        #endregion 控件处理函数

        #region 参数保存

        private void SavePartNumPerRef()
        {
            if ((_scanBdProperty == null)
                || (_bInitControl == true))
            {
                return;
            }

            // With no selection, subfields default to 1, which the switch below treats as the
            // default branch.
            int subFields = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                subFields = (int)this.comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = subFields;

            int gclknum = 0;
            ChipICND1068RGBVExtendProperty chip = _scanBdProperty?.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // In manual mode the red channel's current count is kept, and subfields do not
                // affect the GCLK count.
                if (chip.GclkNumberEn)
                {
                    gclknum = chip.RedProperty.GclkNumber;
                }
                else
                {
                    // Example: 8 subfields give 32 GCLKs per line; the product is always 256.
                    switch (subFields)
                    {
                        case 2:
                            gclknum = 128; break;
                        case 4:
                            gclknum = 64; break;
                        case 8:
                            gclknum = 32; break;
                        case 16:
                            gclknum = 16; break;
                        case 32:
                            gclknum = 8; break;

                        default:
                            // An unlisted subfield count switches to manual mode. Setting the
                            // checkbox raises its handler, which can re-enter this method through
                            // the partNumPerRef handler.
                            chip.GclkNumberEn = true;
                            checkBox_SettingMySelf.Checked = true;
                            numericUpDown_SettingMyself.Value = chip.RedProperty.GclkNumber;
                            gclknum = (int)numericUpDown_SettingMyself.Value;
                            break;
                    }
                }

                // All three colour channels share the red count, and each channel's
                // CouplingOptimizationOne is capped at it, e.g. 40 becomes 32 when the count is
                // 32.
                chip.RedProperty.GclkNumber = gclknum;
                chip.GreenProperty.GclkNumber = chip.RedProperty.GclkNumber;
                chip.BlueProperty.GclkNumber = chip.RedProperty.GclkNumber;
                if (chip.RedProperty.CouplingOptimizationOne > gclknum)
                    chip.RedProperty.CouplingOptimizationOne = (byte)gclknum;
                if (chip.GreenProperty.CouplingOptimizationOne > gclknum)
                    chip.GreenProperty.CouplingOptimizationOne = (byte)gclknum;
                if (chip.BlueProperty.CouplingOptimizationOne > gclknum)
                    chip.BlueProperty.CouplingOptimizationOne = (byte)gclknum;
            }
        }

        /// <summary>
        /// 重新计算时钟源和时钟比
        /// 并重新设置时钟相位
        /// </summary>
        private void SaveShiftClock()
        {
            // The whole method is skipped while controls are being filled, so only user changes
            // alter the cycle.
            if (!_bInitControl)  //自动设置值不保存
            {
                try
                {
                    if ((-1 == comboBox_ShiftClock.SelectedIndex) || (null == _scanBdProperty))
                    {
                        return;
                    }

                    float uiValue = float.Parse(comboBox_ShiftClock.Text);

                    // The map is searched by the parsed float; if nothing matches, DclkUnitCycle
                    // keeps its old value.
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The index is kept because InitPhaseControl clears the list, which resets the
                    // selection.
                    int phaseSelected = comboBox_Phase.SelectedIndex;  //记录当前的值
                    InitPhaseControl();  //重初始化列表，所有相位值为[ 0 ... 当前时钟比-1]

                    // An out-of-range phase moves to the last one allowed. Example: phase 6 with a
                    // new cycle of 5 gives items 0–4, so phase 4 is selected.
                    if (phaseSelected < 0 || phaseSelected >= _scanBdProperty.DclkUnitCycle)  //原来已经选择了DCLK相位，新的DCLK比必须小于已选择值，从而保证PG升级不会因为此项值的不合法而阻止升级
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = phaseSelected;
                    }
                    // Setting SelectedIndex above can raise the phase handler, which has already
                    // saved the same value; this assignment makes sure it is stored.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, true);
                }
                catch (Exception ex)
                {
                    // On any error the shift clock is flagged and the exception message is shown
                    // in a message box owned by the parent form.
                    SetParametesValid(SBCapNameType.PGControlChipDataTimeBase, comboBox_ShiftClock, false);

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 获取ComboBox_Occupy的值
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)  //自动设置值不保存
            {
                try
                {
                    float occupy;
                    // If the text does not parse, occupy stays 0, fails the range check and
                    // becomes 75.
                    float.TryParse(comboBox_Occupy.Text, out occupy);

                    if (occupy > 75 || occupy < 25)   //判断是否在逻辑能力约束参数内
                    {
                        // Out-of-range input is replaced by 75 and flagged.
                        occupy = 75;
                        SetParametesValid(SBCapNameType.PGControlChipDataOccupyRatio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.PGControlChipDataOccupyRatio, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;  //保存工作时钟占空比

                        // High-level clocks = ratio × cycle / 100, rounded by Convert.ToByte and
                        // capped at cycle − 1. Example: 50% of 5 is 2.5, rounded to 2; 75% of 4 is
                        // 3, which the cap keeps at 3.
                        byte dclkHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;  //保存工作时钟高电平时钟数
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 获取comboBox_Phase的值
        /// </summary>
        private void SavePhase()
        {
            if (null != _scanBdProperty)
            {
                _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
            }
        }

        /// <summary>
        /// 启用分频系数扩展
        /// </summary>
        /// <param name="flag"></param>
        private void SetPMNREnabled(bool flag)
        {
            // Needs a selected shift clock, because the P/M/N recomputation below parses its text.
            if (comboBox_ShiftClock.Items == null || comboBox_ShiftClock.SelectedIndex == -1 || comboBox_GrayClockPMN.Items == null)
            {
                return;
            }

            // Assumes the chip extension exists; a null here throws on the next line.
            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            chip.IsPWMModeEnhanceEn = flag;

            // The mode is stored on the chip extension and on ChipCoreICND1068 before InitGclkR
            // rebuilds the R list.
            ChipCoreICND1068.IsPMNRPlusMode = flag;
            InitGclkR();

            // Parses the selected R text after the rebuild and derives new P/M/N. Only the
            // scan-board property is updated here; the chip extension's P/M/N are not.
            float dclk = float.Parse(this.comboBox_ShiftClock.Text.ToString());
            float rValue = float.Parse(this.comboBox_GrayClockPMN.Text.ToString());
            byte p, m, n;
            ChipCoreICND1068.GetMNRValues(dclk, rValue, out p, out m, out n);
            _scanBdProperty.GclkFreqP = p;
            _scanBdProperty.GclkFreqM = m;
            _scanBdProperty.GclkFreqN = n;
        }

        /// <summary>
        /// 每行Gclk个数保存
        /// </summary>
        private void SaveGclkNumEnabled()
        {
            // Skipped during filling, so UpdateGclkNumEnabled and InitParameters do not save their
            // own updates back.
            if (_bInitControl)
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty?.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                chip.GclkNumberEn = this.checkBox_SettingMySelf.Checked;
            }
        }

        private void SaveDoubleFreq()
        {
            if (_bInitControl)
            {
                return;
            }
            // Both guards run before the chip extension is read; the value is taken straight from
            // the checkbox.
            if (_scanBdProperty == null)
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                chip.FractionalFrequencyProEn = checkBox_DoubleFreq.Checked;
            }
        }
        #endregion 参数保存


        #endregion private method

        private void CheckBox_DoubleFreq_CheckedChanged(object sender, EventArgs e)
        {
            // Double-frequency changes the GCLK frequency, so the flag is saved and the R list
            // rebuilt before recomputing.
            SaveDoubleFreq();
            InitGclkR();
            UpdateCapability();
        }

        private void CheckBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // The flag is saved before UpDatapartNumPerRefUI reads it to switch between the
                // numeric box and the combo.
                SaveGclkNumEnabled();
                UpDatapartNumPerRefUI();
                if (checkBox_SettingMySelf.Checked)
                {
                    // Entering manual mode loads the red channel's current count into the numeric
                    // box. Leaving it re-runs the combo handler so the count comes from the
                    // subfield table again.
                    numericUpDown_SettingMyself.Value = chip.RedProperty.GclkNumber;
                }
                else
                {
                    ComboBox_partNumPerRef_SelectedIndexChanged(null, null);
                }
                UpdateCapability();
            }
        }

        private void NumericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            // Only while visible, which is manual mode, does the numeric value overwrite all three
            // channels' GCLK counts.
            if ((chip != null) && (numericUpDown_SettingMyself).Visible)
            {
                ChipICND1068ExtendProperty red = chip.RedProperty;
                chip.BlueProperty.GclkNumber = chip.GreenProperty.GclkNumber = red.GclkNumber = (int)numericUpDown_SettingMyself.Value;
                UpdateCapability();
            }
        }
        private void UpDatapartNumPerRefUI()
        {
            //check null定义位置一定要在control更新之前，更新化后面可能还继续使用此值
            if ((_scanBdProperty == null) || (comboBox_partNumPerRef.SelectedIndex == -1))
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                if (chip.GclkNumberEn)
                {
                    // Manual mode shows the per-line count box and its labels and locks the
                    // subfield combo; automatic mode does the reverse.
                    label_GclkNumLines.Visible = label_LineGclkTo4.Visible = numericUpDown_SettingMyself.Visible = true;
                    comboBox_partNumPerRef.Enabled = false;
                }
                else
                {
                    label_GclkNumLines.Visible = label_LineGclkTo4.Visible = numericUpDown_SettingMyself.Visible = false;
                    comboBox_partNumPerRef.Enabled = true;
                }
            }
        }
        private void Chb_PMNRExtremeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox; only this checkbox's handler is wired to it.
            SetPMNREnabled((sender as CheckBox).Checked);
        }

        private void CheckBox_LowGrayHighRefMode_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the mode before recomputing, because UpdateCapability derives the chip's
            // refresh count from it.
            SaveLowGrayHighRefMode();
            UpdateCapability();
        }

        private void UpdateLowGrayHighRefMode()
        {
            // Guards the Checked assignment, whose handler would otherwise save the value back and
            // recompute.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (chip != null)
                {
                    checkBox_LowGrayHighRefMode.Checked = chip.LowGrayRefHighModeEn == 1 ? true : false;
                }
            }
            _bInitControl = false;
        }

        private void SaveLowGrayHighRefMode()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // The checkbox state is stored as 1 or 0 in the chip extension.
                chip.LowGrayRefHighModeEn = (byte)(checkBox_LowGrayHighRefMode.Checked == true ? 1 : 0);
            }
        }

        private float GetGclkFreq()
        {
            // GCLK frequency = selected shift clock × P / (M × N); the product M × N is computed
            // as an int before the float division.
            float gclk = float.Parse(comboBox_ShiftClock.SelectedItem.ToString()) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));
            ChipICND1068RGBVExtendProperty chip = _scanBdProperty.ChipPropey as ChipICND1068RGBVExtendProperty;
            if (chip != null)
            {
                // Double-frequency mode doubles the result.
                gclk *= chip.FractionalFrequencyProEn ? 2 : 1;
            }
            return gclk;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard container disposal; base.Dispose still runs when components is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 1068 Ui
        private Label label_BrightEfficiency;
        private GroupBox groupBox_PerformanceParameter;
        private Label label_lineMultiple50;
        /// <summary>
        /// A combo box despite its name, disabled and used only for display; InitGrayControl
        /// replaces its designer items and Update18BitUI sets its text.
        /// </summary>
        private ComboBox numTextBox_GrayScale;
        /// <summary>
        /// Disabled display of refreshes per frame × field rate, written by UpdateCapability.
        /// </summary>
        private TextBox numTextBox_RefreshRate;
        /// <summary>
        /// Holds boxed ints from IntialPartNumPerRef; it is disabled in manual GCLK mode.
        /// </summary>
        private ComboBoxWithTooltip comboBox_partNumPerRef;
        private Label label_HZ;
        private Label label_LEDRefreshRate;
        private Label label_GrayScale;
        private Label label_BrightEcyValue;
        private GroupBox groupBox_DataClock;
        private Label label_OccupyPercent;
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private Label label_MHZ;
        /// <summary>
        /// Entries are two-decimal frequency strings that match stc_ShiftClockUnitCycle; other
        /// methods parse its text as a float.
        /// </summary>
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock;
        private Label label_Occupy;
        private Label label_Phase;
        /// <summary>
        /// Holds the R values as floats; other methods read them back through the combo's text.
        /// </summary>
        private ComboBoxWithTooltip comboBox_GrayClockPMN;
        private Label label_GrayClockR;
        private TextBox textBox_gclkFreq;
        private Label label4;
        private Label label_gclkFreq;
        private GroupBox groupBox_GrayClock;
        /// <summary>
        /// Nested decode control; the constructor gives it language tables, the PWM flag and a
        /// change callback before use.
        /// </summary>
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private CheckBox checkBox_SettingMySelf;
        /// <summary>
        /// Designer range is 1 to 128; the value is applied to the three colour channels only while
        /// the control is visible.
        /// </summary>
        private NumericUpDown numericUpDown_SettingMyself;
        private Label label_GclkNumLines;
        private Label label_LineGclkTo4;
        private CheckBox chb_PMNRExtremeEnabled;
        private CheckBox checkBox_LowGrayHighRefMode;
        private CheckBox checkBox_DoubleFreq;
        /// <summary>
        /// 处理设计器生成代码
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            label_BrightEfficiency = new Label();
            groupBox_PerformanceParameter = new GroupBox();
            label_LineGclkTo4 = new Label();
            label_GclkNumLines = new Label();
            checkBox_SettingMySelf = new CheckBox();
            numericUpDown_SettingMyself = new NumericUpDown();
            label_lineMultiple50 = new Label();
            numTextBox_GrayScale = new ComboBox();
            numTextBox_RefreshRate = new TextBox();
            comboBox_partNumPerRef = new ComboBoxWithTooltip();
            label_HZ = new Label();
            label_LEDRefreshRate = new Label();
            label_GrayScale = new Label();
            label_BrightEcyValue = new Label();
            groupBox_DataClock = new GroupBox();
            label_OccupyPercent = new Label();
            comboBox_Occupy = new ComboBoxWithTooltip();
            comboBox_Phase = new ComboBoxWithTooltip();
            label_MHZ = new Label();
            comboBox_ShiftClock = new ComboBoxWithTooltip();
            label_ShiftClock = new Label();
            label_Occupy = new Label();
            label_Phase = new Label();
            comboBox_GrayClockPMN = new ComboBoxWithTooltip();
            label_GrayClockR = new Label();
            textBox_gclkFreq = new TextBox();
            label4 = new Label();
            label_gclkFreq = new Label();
            groupBox_GrayClock = new GroupBox();
            checkBox_DoubleFreq = new CheckBox();
            chb_PMNRExtremeEnabled = new CheckBox();
            uC_CapabilityDecode1 = new UC_CapabilityDecode();
            checkBox_LowGrayHighRefMode = new CheckBox();
            groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SettingMyself).BeginInit();
            groupBox_DataClock.SuspendLayout();
            groupBox_GrayClock.SuspendLayout();
            SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            label_BrightEfficiency.Location = new System.Drawing.Point(10, 63);
            label_BrightEfficiency.Name = "label_BrightEfficiency";
            label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            label_BrightEfficiency.TabIndex = 110;
            label_BrightEfficiency.Text = "亮度有效率:";
            label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            groupBox_PerformanceParameter.Controls.Add(checkBox_LowGrayHighRefMode);
            groupBox_PerformanceParameter.Controls.Add(label_LineGclkTo4);
            groupBox_PerformanceParameter.Controls.Add(label_GclkNumLines);
            groupBox_PerformanceParameter.Controls.Add(checkBox_SettingMySelf);
            groupBox_PerformanceParameter.Controls.Add(numericUpDown_SettingMyself);
            groupBox_PerformanceParameter.Controls.Add(label_lineMultiple50);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_RefreshRate);
            groupBox_PerformanceParameter.Controls.Add(comboBox_partNumPerRef);
            groupBox_PerformanceParameter.Controls.Add(label_HZ);
            groupBox_PerformanceParameter.Controls.Add(label_LEDRefreshRate);
            groupBox_PerformanceParameter.Controls.Add(label_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEcyValue);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEfficiency);
            groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 179);
            groupBox_PerformanceParameter.TabIndex = 150;
            groupBox_PerformanceParameter.TabStop = false;
            groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_LineGclkTo4
            // 
            label_LineGclkTo4.AutoEllipsis = true;
            label_LineGclkTo4.Location = new System.Drawing.Point(200, 143);
            label_LineGclkTo4.Name = "label_LineGclkTo4";
            label_LineGclkTo4.Size = new System.Drawing.Size(40, 20);
            label_LineGclkTo4.TabIndex = 271;
            label_LineGclkTo4.Text = "*4";
            label_LineGclkTo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkNumLines
            // 
            label_GclkNumLines.AutoEllipsis = true;
            label_GclkNumLines.Location = new System.Drawing.Point(9, 144);
            label_GclkNumLines.Name = "label_GclkNumLines";
            label_GclkNumLines.Size = new System.Drawing.Size(89, 20);
            label_GclkNumLines.TabIndex = 270;
            label_GclkNumLines.Text = "行GCLK个数:";
            label_GclkNumLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SettingMySelf
            // 
            checkBox_SettingMySelf.AutoSize = true;
            checkBox_SettingMySelf.Location = new System.Drawing.Point(202, 121);
            checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            checkBox_SettingMySelf.Size = new System.Drawing.Size(72, 16);
            checkBox_SettingMySelf.TabIndex = 161;
            checkBox_SettingMySelf.Text = "手动设置";
            checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            checkBox_SettingMySelf.CheckedChanged += CheckBox_SettingMySelf_CheckedChanged;
            // 
            // numericUpDown_SettingMyself
            // 
            numericUpDown_SettingMyself.Location = new System.Drawing.Point(116, 143);
            numericUpDown_SettingMyself.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            numericUpDown_SettingMyself.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_SettingMyself.Name = "numericUpDown_SettingMyself";
            numericUpDown_SettingMyself.Size = new System.Drawing.Size(81, 21);
            numericUpDown_SettingMyself.TabIndex = 269;
            numericUpDown_SettingMyself.Value = new decimal(new int[] { 4, 0, 0, 0 });
            numericUpDown_SettingMyself.ValueChanged += NumericUpDown_SettingMyself_ValueChanged;
            // 
            // label_lineMultiple50
            // 
            label_lineMultiple50.AutoEllipsis = true;
            label_lineMultiple50.Location = new System.Drawing.Point(9, 118);
            label_lineMultiple50.Name = "label_lineMultiple50";
            label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            label_lineMultiple50.TabIndex = 154;
            label_lineMultiple50.Text = "刷新倍率:";
            label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            numTextBox_GrayScale.DropDownStyle = ComboBoxStyle.DropDownList;
            numTextBox_GrayScale.Enabled = false;
            numTextBox_GrayScale.FormattingEnabled = true;
            numTextBox_GrayScale.Items.AddRange(new object[] { "预设A", "预设B", "预设C", "预设D", "预设E", "自定义" });
            numTextBox_GrayScale.Location = new System.Drawing.Point(115, 41);
            numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate
            // 
            numTextBox_RefreshRate.Enabled = false;
            numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            comboBox_partNumPerRef.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_partNumPerRef.FormattingEnabled = true;
            comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 117);
            comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            comboBox_partNumPerRef.TabIndex = 153;
            comboBox_partNumPerRef.SelectedIndexChanged += ComboBox_partNumPerRef_SelectedIndexChanged;
            // 
            // label_HZ
            // 
            label_HZ.AutoEllipsis = true;
            label_HZ.Location = new System.Drawing.Point(207, 15);
            label_HZ.Name = "label_HZ";
            label_HZ.Size = new System.Drawing.Size(51, 20);
            label_HZ.TabIndex = 149;
            label_HZ.Text = "Hz";
            label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            label_LEDRefreshRate.AutoEllipsis = true;
            label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            label_LEDRefreshRate.TabIndex = 148;
            label_LEDRefreshRate.Text = "视觉刷新频率:";
            label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            label_GrayScale.AutoEllipsis = true;
            label_GrayScale.Location = new System.Drawing.Point(9, 40);
            label_GrayScale.Name = "label_GrayScale";
            label_GrayScale.Size = new System.Drawing.Size(77, 20);
            label_GrayScale.TabIndex = 145;
            label_GrayScale.Text = "灰度级数:";
            label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            label_BrightEcyValue.AutoSize = true;
            label_BrightEcyValue.Location = new System.Drawing.Point(113, 67);
            label_BrightEcyValue.Name = "label_BrightEcyValue";
            label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            label_BrightEcyValue.TabIndex = 111;
            label_BrightEcyValue.Text = "5";
            label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            groupBox_DataClock.Controls.Add(label_OccupyPercent);
            groupBox_DataClock.Controls.Add(comboBox_Occupy);
            groupBox_DataClock.Controls.Add(comboBox_Phase);
            groupBox_DataClock.Controls.Add(label_MHZ);
            groupBox_DataClock.Controls.Add(comboBox_ShiftClock);
            groupBox_DataClock.Controls.Add(label_ShiftClock);
            groupBox_DataClock.Controls.Add(label_Occupy);
            groupBox_DataClock.Controls.Add(label_Phase);
            groupBox_DataClock.Location = new System.Drawing.Point(17, 9);
            groupBox_DataClock.Name = "groupBox_DataClock";
            groupBox_DataClock.Size = new System.Drawing.Size(287, 100);
            groupBox_DataClock.TabIndex = 149;
            groupBox_DataClock.TabStop = false;
            groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            label_OccupyPercent.AutoEllipsis = true;
            label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            label_OccupyPercent.Name = "label_OccupyPercent";
            label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            label_OccupyPercent.TabIndex = 98;
            label_OccupyPercent.Text = "(25~75) %";
            label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            comboBox_Occupy.TabIndex = 97;
            comboBox_Occupy.SelectedIndexChanged += ComboBox_Occupy_SelectedIndexChanged;
            // 
            // comboBox_Phase
            // 
            comboBox_Phase.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            comboBox_Phase.TabIndex = 96;
            comboBox_Phase.SelectedIndexChanged += ComboBox_Phase_SelectedIndexChanged;
            // 
            // label_MHZ
            // 
            label_MHZ.AutoEllipsis = true;
            label_MHZ.Location = new System.Drawing.Point(207, 20);
            label_MHZ.Name = "label_MHZ";
            label_MHZ.Size = new System.Drawing.Size(56, 20);
            label_MHZ.TabIndex = 95;
            label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            comboBox_ShiftClock.TabIndex = 94;
            comboBox_ShiftClock.SelectedIndexChanged += ComboBox_ShiftClock_SelectedIndexChanged;
            // 
            // label_ShiftClock
            // 
            label_ShiftClock.AutoEllipsis = true;
            label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            label_ShiftClock.Name = "label_ShiftClock";
            label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            label_ShiftClock.TabIndex = 90;
            label_ShiftClock.Text = "DCLK频率:";
            label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            label_Occupy.AutoEllipsis = true;
            label_Occupy.Location = new System.Drawing.Point(6, 72);
            label_Occupy.Name = "label_Occupy";
            label_Occupy.Size = new System.Drawing.Size(81, 20);
            label_Occupy.TabIndex = 91;
            label_Occupy.Text = "DCLK占空比:";
            label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            label_Phase.AutoEllipsis = true;
            label_Phase.Location = new System.Drawing.Point(6, 46);
            label_Phase.Name = "label_Phase";
            label_Phase.Size = new System.Drawing.Size(84, 20);
            label_Phase.TabIndex = 92;
            label_Phase.Text = "DCLK相位:";
            label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayClockPMN
            // 
            comboBox_GrayClockPMN.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_GrayClockPMN.FormattingEnabled = true;
            comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 69);
            comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            comboBox_GrayClockPMN.TabIndex = 153;
            comboBox_GrayClockPMN.SelectedIndexChanged += ComboBox_GrayClockPMN_SelectedIndexChanged;
            // 
            // label_GrayClockR
            // 
            label_GrayClockR.AutoEllipsis = true;
            label_GrayClockR.Location = new System.Drawing.Point(7, 70);
            label_GrayClockR.Name = "label_GrayClockR";
            label_GrayClockR.Size = new System.Drawing.Size(83, 20);
            label_GrayClockR.TabIndex = 148;
            label_GrayClockR.Text = "分频系数R:";
            // 
            // textBox_gclkFreq
            // 
            textBox_gclkFreq.Enabled = false;
            textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            textBox_gclkFreq.Name = "textBox_gclkFreq";
            textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            label4.AutoEllipsis = true;
            label4.Location = new System.Drawing.Point(251, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(70, 18);
            label4.TabIndex = 134;
            label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            label_gclkFreq.AutoEllipsis = true;
            label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            label_gclkFreq.Name = "label_gclkFreq";
            label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            label_gclkFreq.TabIndex = 133;
            label_gclkFreq.Text = "GCLK频率:";
            label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            groupBox_GrayClock.Controls.Add(checkBox_DoubleFreq);
            groupBox_GrayClock.Controls.Add(chb_PMNRExtremeEnabled);
            groupBox_GrayClock.Controls.Add(label_GrayClockR);
            groupBox_GrayClock.Controls.Add(textBox_gclkFreq);
            groupBox_GrayClock.Controls.Add(comboBox_GrayClockPMN);
            groupBox_GrayClock.Controls.Add(label4);
            groupBox_GrayClock.Controls.Add(label_gclkFreq);
            groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            groupBox_GrayClock.Name = "groupBox_GrayClock";
            groupBox_GrayClock.Size = new System.Drawing.Size(339, 96);
            groupBox_GrayClock.TabIndex = 158;
            groupBox_GrayClock.TabStop = false;
            groupBox_GrayClock.Text = "灰度时钟";
            // 
            // checkBox_DoubleFreq
            // 
            checkBox_DoubleFreq.AutoSize = true;
            checkBox_DoubleFreq.Location = new System.Drawing.Point(12, 44);
            checkBox_DoubleFreq.Name = "checkBox_DoubleFreq";
            checkBox_DoubleFreq.Size = new System.Drawing.Size(72, 16);
            checkBox_DoubleFreq.TabIndex = 162;
            checkBox_DoubleFreq.Text = "倍频模式";
            checkBox_DoubleFreq.UseVisualStyleBackColor = true;
            // 
            // chb_PMNRExtremeEnabled
            // 
            chb_PMNRExtremeEnabled.AutoSize = true;
            chb_PMNRExtremeEnabled.Location = new System.Drawing.Point(240, 72);
            chb_PMNRExtremeEnabled.Name = "chb_PMNRExtremeEnabled";
            chb_PMNRExtremeEnabled.Size = new System.Drawing.Size(96, 16);
            chb_PMNRExtremeEnabled.TabIndex = 161;
            chb_PMNRExtremeEnabled.Text = "分频系数增强";
            chb_PMNRExtremeEnabled.UseVisualStyleBackColor = true;
            chb_PMNRExtremeEnabled.CheckedChanged += Chb_PMNRExtremeEnabled_CheckedChanged;
            // 
            // uC_CapabilityDecode1
            // 
            uC_CapabilityDecode1.AutoSize = true;
            uC_CapabilityDecode1.DecodeChipType = null;
            uC_CapabilityDecode1.IsDclkOrGclk = false;
            uC_CapabilityDecode1.IsPWMChip = false;
            uC_CapabilityDecode1.Location = new System.Drawing.Point(311, 115);
            uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            uC_CapabilityDecode1.ScanBdProperty = null;
            uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 122);
            uC_CapabilityDecode1.TabIndex = 159;
            // 
            // checkBox_LowGrayHighRefMode
            // 
            checkBox_LowGrayHighRefMode.AutoSize = true;
            checkBox_LowGrayHighRefMode.Location = new System.Drawing.Point(10, 93);
            checkBox_LowGrayHighRefMode.Name = "checkBox_LowGrayHighRefMode";
            checkBox_LowGrayHighRefMode.Size = new System.Drawing.Size(96, 16);
            checkBox_LowGrayHighRefMode.TabIndex = 162;
            checkBox_LowGrayHighRefMode.Text = "低灰高刷模式";
            checkBox_LowGrayHighRefMode.UseVisualStyleBackColor = true;
            // 
            // UC_Capability_ICND1068
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            Controls.Add(uC_CapabilityDecode1);
            Controls.Add(groupBox_GrayClock);
            Controls.Add(groupBox_PerformanceParameter);
            Controls.Add(groupBox_DataClock);
            Name = nameof(UC_Capability_ICND1068);
            Size = new System.Drawing.Size(665, 310);
            groupBox_PerformanceParameter.ResumeLayout(false);
            groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SettingMyself).EndInit();
            groupBox_DataClock.ResumeLayout(false);
            groupBox_GrayClock.ResumeLayout(false);
            groupBox_GrayClock.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion 1068 Ui

    }
}
