/*
 * Edits the data-clock, gray-clock, sub-field and refresh-count settings held in a scan-board
 * property object and shows the capability figures derived from them. UpdateParameters first
 * rebuilds the option lists (Init* methods) and then copies stored values into the controls
 * (Update* methods). Most Update* methods set _bInitControl so that the change handlers they
 * trigger skip the matching Save* writes. Each user change runs a Save* method that writes back
 * into _scanBdProperty, and then usually UpdateCapability, which recomputes the chip capability,
 * raises CapValueChanged and refreshes the read-only fields and red validity marks.
 * UpdateCapability does nothing until both the scan-board and sender properties are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipICND2152 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Static, so shared by every instance of this control. Each entry maps a shown DCLK
        /// frequency (125 divided by a count, to one decimal) to that count. InitDClockControl
        /// clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Same mapping for the GCLK dropdown, covering counts 4..32. InitGclkClockControl clears
        /// and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// 驱动芯片信息
        /// </summary>
        private ChipICND2152Info _chipInfo;
        
        /// <summary>
        /// 是否初始化UI值的标志，主要用来禁用UI的valueChange
        /// </summary>
        private bool _bInitControl;
        /// <summary>
        /// 扫描板配置参数
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// 发送卡配置参数
        /// </summary>
        private SenderProperty _senderProperty;
        /// <summary>
        /// 时钟和相位配置参数
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// GCLK频率是否有效
        /// </summary>
        private bool _bGclkValid = true;

        /// <summary>
        /// Capability object that UpdateCapability recomputes from the scan-board and sender
        /// properties.
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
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
                // The decode sub-control gets the new property before UpdateParameters runs, so
                // the decode refresh inside that method already sees it.
                _scanBdProperty = value;
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 发送卡配置参数
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // The sender's FieldRate feeds both the capability update and the refresh-rate
                // readout.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 时钟和相位配置参数
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Only stored here. UpdateDClock reads its Clock only when the stored DCLK unit
                // cycle has no matching dropdown entry.
                _clkAndPhase = value;
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this control's own marks and the decode sub-control both report
                // valid.
                return (this.IsAllParasValid() &&
                    this.uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Explicit interface member that forwards to the base class flag in both
                // directions.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }
        #endregion

        #region 事件委托
        /// <summary>
        /// 能力数值发送变化
        /// </summary>
        public event EventHandler CapValueChanged;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipICND2152()
        {
            InitializeComponent();
            // The base class supplies _hsTable and _hsProtocalTable, which localize the decode
            // sub-control.
            ChipType = new ChipType(289);
            _chipInfo = new ChipICND2152Info();

            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // A decode change recomputes capability through OnDecodeValueChanged, just like a
            // change made on this control.
            this.uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;
            // 双缓存
            DoubleBuffered = true;
        }

        private void OnDecodeValueChanged()
        {
            // Callback wired in the constructor. Any decode-side value change refreshes the
            // capability display.
            this.UpdateCapability();
        }

        #region 公共方法

        /// <summary>
        /// 保存参数,并修改能力图
        /// </summary>
        public void SaveParameter()
        {
            // Order matters. SaveShiftClock rebuilds the phase list and clamps DclkPhase before
            // SavePhase reads the phase index. SaveOccupy uses the DclkUnitCycle that
            // SaveShiftClock just stored.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();

            // SaveGclkClock runs before SaveGclkOccupy because GCLKDuty is computed from GCLKRate.
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();

            SaveSubField();

            SaveRefNumPerVs();
            this.uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public void UpdateParameters()
        {
            // The Init methods must run before the Update methods. For example, the phase list is
            // built from DclkUnitCycle, and UpdatePhase then selects an entry in that list.
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();
            InitSubField();
            InitRefNumPerVs();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateGclk();

            UpdatePatrNumPerRef();
            UpdateRefNumPerVs();

            // UpdateCapability runs once more after the decode refresh, so the final readout
            // reflects every reloaded value.
            this.uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        /// <summary>
        /// 更新能力图
        /// </summary>
        public void UpdateCapability()
        {
            // Without both properties there is no field rate or board data, so the readouts and
            // marks keep their previous state.
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                //发送变化事件
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Assumes the capability is the chip-specific type. The shown refresh rate is the
                // refreshes per frame times the field rate, truncated. For example, 64 refreshes
                // at 60 Hz gives 3840.
                string strRefreshRate = ((int)(((ChipICND2152ScannerCapability)_chipInfo.ScanBdCap).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                textBox_RefreshRate.Text = strRefreshRate;
                textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();
                // A negative efficiency is shown as zero. An efficiency of 0.8532 is shown as
                // "85.32%".
                float efficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                lb_BrightEcyValue.Text = (efficiency * 100).ToString("f2") + "%";

                // With fewer than one GCLK unit per scan, the decode sub-control is marked
                // invalid.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }

                //每场GCLK个数超过每场GCLK单位总数时，红色提示，不给通过
                if (_scanBdProperty.GclkNumPerScan > _scanBdProperty.TotalGclkUnitNumPerScan)
                {
                    SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, false);
                    //当GCLK频率不满足条件时，刷新率跟着去报错误
                    SetParametesValid(SBCapNameType.RefreshRate, textBox_RefreshRate, false);
                }
                else
                {
                    // A failed DCLK/GCLK ratio check in CheckIsValid leaves _bGclkValid false, so
                    // this branch does not clear those red marks.
                    if (_bGclkValid)
                    {
                        SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, true);
                        //GCLK频率没问题，scanboard能力图没问题；刷新率不报错
                        SetParametesValid(SBCapNameType.RefreshRate, textBox_RefreshRate, true);
                    }
                }
            }
        }
        #endregion

        #region 数据时钟
        #region 事件
        /// <summary>
        /// 数据时钟移位频率改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decode sub-control's ranges depend on the new DCLK setting, so it refreshes them
            // after capability is recomputed.
            SaveShiftClock();
            UpdateCapability();

            this.uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// 相位改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 数据时钟占空比改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // This combo accepts typed text, so each keystroke goes through the same save and
            // refresh as a list selection.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 对数据时钟占空比验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Setting Cancel keeps focus in the combo until the text is a whole number from 25 to
            // 75. The localized message falls back to the built-in text when the key is missing.
            int value;
            if (!int.TryParse(this.comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string strTip = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strTip))
                {
                    strTip = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            else
            {
                if (value < 25 || value > 75)
                {
                    e.Cancel = true;
                    string strTip = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strTip))
                    {
                        strTip = "占空比必须在25-75之间！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    return;
                }
            }
        }
        #endregion

        #region 函数
        /// <summary>
        /// 初始化数据时钟控件
        /// </summary>
        private void InitDClockControl()
        {
            // Without a scan-board property the DCLK list keeps its old items and the static table
            // keeps its old entries.
            if (_scanBdProperty != null)
            {
                //表示从4-64的计数值
                byte minValue = 4;
                int maxValue = 64;

                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Counts run from 64 down to 4, so frequencies rise through the list. Counts whose
                // rounded text repeats are skipped, keeping the largest count. For example, 64
                // gives 1.953 → "2.0", and 63 also gives "2.0", so it is skipped. Count 4 gives
                // "31.3".
                for (int i = maxValue; i >= minValue; i--)
                {
                    float value = 125 / (float)i;
                    string value1 = value.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(value1))
                    {
                        comboBox_ShiftClock.Items.Add(value1);

                        ShiftClockMapTable shiftClockData = new ShiftClockMapTable();
                        shiftClockData.Value = (byte)i;
                        // UIValue is parsed from the same one-decimal text later read from the
                        // combo, so the exact float comparisons in the save and update paths
                        // match.
                        shiftClockData.UIValue = float.Parse(value1);
                        stc_ShiftClockUnitCycle.Add(shiftClockData);
                    }
                }
            }
        }

        /// <summary>
        /// 更新数据时钟值
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //更改scanboard的dclk速率
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        // With a DropDownList, setting Text selects the item with that text.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    // The stored count has no table entry, so the frequency is derived from the
                    // clock value instead and the field is marked invalid.
                    float dClk = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = dClk.ToString("f1");
                    SetParametesValid(SBCapNameType.DClockRate,
                        this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockRate,
                        this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();

                // One phase option per DCLK count. A unit cycle of 6 gives the options "0" to "5".
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新相位值
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or above the unit cycle has no matching option, so it is
                // flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DClockPhase,
                            this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockPhase,
                            this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }                                             

        /// <summary>
        /// 更新占空比值
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyRatio = _scanBdProperty.DclkHighRatio;

                comboBox_Occupy.Text = dutyRatio.ToString();
                // The stored duty ratio is shown as is but flagged red outside 25..75.
                if (dutyRatio > 75 || dutyRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DClockOccupy,
                        this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockOccupy,
                        this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        #endregion
        #endregion

        #region GCLK时钟
        /// <summary>
        /// GCLK频率改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// GCLK相位改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            // A GCLK phase change is saved without recomputing capability.
            SaveGCLKPhase();
        }

        /// <summary>
        /// GCLK占空比改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text and list selection both save the GCLK duty.
            SaveGclkOccupy();
        }

        /// <summary>
        /// 初始化Gclk控件
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                //表示从4-32的计数值
                byte minValue = 4;
                int maxValue = 32;

                float dClk;
                string value1;

                //默认放到10个单位位置上
                int gclkRate = 10;
                int index = 0;

                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                // Counts run from 32 down to 4. In this range no two counts round to the same
                // text, so index stays equal to the item's position. For example, a GCLKRate of 25
                // selects index 7, shown as "5.0".
                for (int i = maxValue; i >= minValue; i--)
                {
                    dClk = 125 / (float)i;
                    value1 = dClk.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(value1))
                    {
                        comboBox_gclkFreq.Items.Add(value1);

                        ShiftClockMapTable shiftClockData = new ShiftClockMapTable();
                        shiftClockData.Value = (byte)i;
                        shiftClockData.UIValue = float.Parse(value1);
                        stc_GCLKlockUnitCycle.Add(shiftClockData);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            gclkRate = index;
                        }
                    }
                    index++;
                }

                //选中当前GCLK频率对应的项
                if (comboBox_gclkFreq.Items.Count > gclkRate)
                {
                    // Runs outside the _bInitControl flag, so the selection fires the change
                    // handler, and SaveGclkClock writes the selected count back. When GCLKRate is
                    // outside 4..32, index 10 (count 22, shown "5.7") is selected and 22 is
                    // stored.
                    comboBox_gclkFreq.SelectedIndex = gclkRate;
                }
            }
        }

        /// <summary>
        /// 更新Gclk占空比值
        /// </summary>
        private void UpdateGclk()
        {
            _bInitControl = true;

            if (this._scanBdProperty != null)
            {
                //灰度时钟相位
                int phaseDefaultValue = _scanBdProperty.GCLKPhase;
                // Phase values outside the 0..9 range of the numeric box are replaced by 5.
                if (phaseDefaultValue < 0 || phaseDefaultValue > 9)
                {
                    phaseDefaultValue = 5;
                }
                this.SetNumericUpDownControlValue(this.numericUpDown_GCLKPhase, phaseDefaultValue);
                // 灰度占空比
                int gclkDuty = (int)((_scanBdProperty.GCLKDuty / (float)this._scanBdProperty.GCLKRate) * 100);
                //取实际值
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(gclkDuty).ToString();
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 取实际值
        /// </summary>
        /// <param name="occupy">新状的occupy</param>
        /// <returns>显示值</returns>
        private int GetRealValue(int occupy)
        {
            // Snaps a percentage to 25, 50 or 75, whichever is nearest, with ties going to 50.
            // Values far outside the range still go through the distance tests: 90 gives 75 and 10
            // gives 25. The value 37 gives 25 (12 < 13), while 38 gives 50.
            int rtnValue = 50;

            if (occupy > 76 || occupy < 24)
            {
                rtnValue = 50;
            }
            if (Math.Abs(occupy - 75) < Math.Abs(occupy - 50))
            {
                rtnValue = 75;
            }
            else if (occupy <= 51 && occupy >= 49)
            {
                rtnValue = 50;
            }
            else if (Math.Abs(occupy - 25) < Math.Abs(occupy - 50))
            {
                rtnValue = 25;
            }
            return rtnValue;
        }
        #endregion
        #region //子场分割方式

        /// <summary>
        /// 子场分割方式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sub-field save ignores _bInitControl, so programmatic selections in
            // UpdatePatrNumPerRef are also written back.
            SaveSubField();
            UpdateCapability();
        }

        /// <summary>
        /// 初始化子场分割方式下拉列表
        /// </summary>
        private void InitSubField()
        {
            this.comboBox_SubField.Items.Clear();
            // Items are boxed ints, not strings. IndexOf with an int value and the (int) cast in
            // SaveSubField both rely on this.
            this.comboBox_SubField.Items.Add(1);
            this.comboBox_SubField.Items.Add(4);
            this.comboBox_SubField.Items.Add(8);
        }


        /// <summary>
        /// 初始化每场刷新数下拉列表
        /// </summary>
        private void InitRefNumPerVs()
        {
            this.comboBox_RefNumPerVs.Items.Clear();
            // Also int items. SaveRefNumPerVs unboxes SelectedItem directly.
            this.comboBox_RefNumPerVs.Items.Add(64);
            this.comboBox_RefNumPerVs.Items.Add(128);
        }


        /// <summary>
        /// 更新子场分割方式的下拉列表
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null) return;
            // Assumes the chip extension property is the chip-specific type. A sub-field value not
            // in {1, 4, 8} selects the first item, 1.
            int value = ((ChipICND2152RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField;
            int index = this.comboBox_SubField.Items.IndexOf(value);
            this.comboBox_SubField.SelectedIndex = (index != -1) ? index : 0;
        }

        /// <summary>
        /// 更新每场刷新数下拉列表
        /// </summary>
        private void UpdateRefNumPerVs()
        {
            if (_scanBdProperty == null) return;

            // A stored count other than 64 or 128 selects 64.
            int value = ((ChipICND2152RGBVExtendProperty)_scanBdProperty.ChipPropey).RefNumPerVs;
            int index = this.comboBox_RefNumPerVs.Items.IndexOf(value);
            this.comboBox_RefNumPerVs.SelectedIndex = (index != -1) ? index : 0;
        }
        #endregion 子场分割方式

        #region //数据保存操作

        /// <summary>
        /// 保存数据时钟移位频率数据
        /// </summary>
        private void SaveShiftClock()
        {
            //由于{ this.comboBox_Phase.Items.Clear(); }相位改变时会激活该控件
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // No selection means nothing to map to a count, so the stored values are left
                // unchanged.
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    // The first table entry whose UIValue equals the parsed text supplies the new
                    // DclkUnitCycle.
                    float value = float.Parse(this.comboBox_ShiftClock.Text);
                    //此处仅保存数据到扫描板中。
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == value)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The phase list is rebuilt for the new count. The old phase is kept if it
                    // still fits, otherwise the last phase is used. For example, going from 10
                    // counts to 6 with phase 8 selects phase 5.
                    int selIndex = this.comboBox_Phase.SelectedIndex;
                    InitPhaseControl();

                    if (selIndex < 0 || selIndex >= _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        this.comboBox_Phase.SelectedIndex = selIndex;
                    }
                    // The stored phase is taken from the combo after clamping, so it always lies
                    // below the new unit cycle.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                    // Only frequencies below 20.8 MHz pass. The "20.8" item from count 6 parses to
                    // 20.8f, which is not less than 20.8f, so counts 6, 5 and 4 are all flagged.
                    // Only passing values go on to the DCLK/GCLK ratio check.
                    if (Convert.ToSingle(this.comboBox_ShiftClock.SelectedItem.ToString()) < 20.8f)
                    {
                        SetParametesValid(SBCapNameType.DClockRate, comboBox_ShiftClock, true);
                        CheckIsValid();
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DClockRate, comboBox_ShiftClock, false);
                    }
                }
            }
            catch (Exception err)
            {
                // Any parse or conversion failure marks the DCLK rate invalid and shows the
                // exception text.
                SetParametesValid(SBCapNameType.DClockRate, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }

        /// <summary>
        /// 保存相位值
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (this._scanBdProperty != null)
            {
                // Phase options are the digits 0..N-1 in order, so the selected index equals the
                // phase value.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float dutyRatio = 0;
                // An out-of-range duty is still stored, but as 75, with the field marked red. For
                // example, typing 80 stores 75. Text that does not parse stores nothing.
                if (float.TryParse(comboBox_Occupy.Text, out dutyRatio))
                {
                    if (dutyRatio > 75 || dutyRatio < 25)
                    {
                        dutyRatio = 75;
                        SetParametesValid(SBCapNameType.DClockOccupy, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DClockOccupy, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockOccupy, this.comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)dutyRatio;
                    // The high count is the duty share of the unit cycle. Convert.ToByte rounds
                    // halves to even: 50% of 5 gives 2.5, stored as 2. The count is capped at one
                    // below the cycle.
                    byte value = Convert.ToByte(dutyRatio * this._scanBdProperty.DclkUnitCycle / 100);
                    value = (byte)Math.Min(value, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = value;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }


        /// <summary>
        /// 保存Gclk时钟移位频率数据
        /// </summary>
        private void SaveGclkClock()
        {
            //由于{ this.comboBox_Phase.Items.Clear(); }相位改变时会激活该控件
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (this.comboBox_gclkFreq.SelectedIndex == -1)
                {
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    // Uses the same exact-match lookup as SaveShiftClock, but against the GCLK
                    // table.
                    float value = float.Parse(this.comboBox_gclkFreq.Text);
                    //此处仅保存数据到扫描板中。
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == value)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }
                }
                // The GCLK rate is marked valid first. CheckIsValid may then re-flag it when the
                // DCLK/GCLK ratio fails.
                SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, true);
                CheckIsValid();

            }
            catch (Exception err)
            {
                SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, err.Message);
            }
        }
        /// <summary>
        /// 保存灰度时钟相位
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (this._scanBdProperty != null)
            {
                // The numeric box limits the value to 0..9, so the byte cast cannot overflow.
                _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
            }
        }

        /// <summary>
        /// 保存Gclk占空比
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                float gclkh = 0;
                // Unparsable text leaves 0, which falls into the invalid branch without storing
                // anything.
                float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out gclkh);
                if (gclkh > 75 || gclkh < 25)
                {
                    SetParametesValid(SBCapNameType.GclkOccupy, comboBoxWithTooltip_GCLKOccupy, false);
                    return;
                }
                else
                {
                    SetParametesValid(SBCapNameType.GclkOccupy, comboBoxWithTooltip_GCLKOccupy, true);
                    // The high count is the duty share of the GCLK count, rounded half to even.
                    // For example, 50% of 25 gives 12.5, stored as 12. UpdateGclk reads this back
                    // as 48% and shows 50.
                    byte value = Convert.ToByte(gclkh * this._scanBdProperty.GCLKRate / 100);
                    _scanBdProperty.GCLKDuty = value;
                }
            }
        }

        /// <summary>
        /// 如果数据时钟 <= 0.4倍灰度时钟 显示红色提示
        /// </summary>
        private void CheckIsValid()
        {
            if (comboBox_ShiftClock.SelectedItem != null && comboBox_gclkFreq.SelectedItem != null)
            {
                // Both frequencies come from the selected item text. For example, with GCLK at 5.0
                // the DCLK must exceed 2.0, so "2.0" fails.
                float dclk = Convert.ToSingle(comboBox_ShiftClock.SelectedItem.ToString());
                float gclk = Convert.ToSingle(comboBox_gclkFreq.SelectedItem.ToString());
                if (dclk > 0.4 * gclk)
                {
                    _bGclkValid = true;
                    // Even when the ratio passes, the DCLK keeps the rule that only frequencies
                    // below 20.8 are valid.
                    SetParametesValid(SBCapNameType.DClockRate, comboBox_ShiftClock, dclk < 20.8f);
                    SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, true);
                }
                else
                {
                    // _bGclkValid stays false until a later check passes. UpdateCapability reads
                    // it before clearing the GCLK and refresh-rate marks.
                    _bGclkValid = false;
                    SetParametesValid(SBCapNameType.DClockRate, comboBox_ShiftClock, false);
                    SetParametesValid(SBCapNameType.GclkRate, comboBox_gclkFreq, false);
                }
            }
        }

        /// <summary>
        /// 保存子场分割方式的参数
        /// </summary>
        private void SaveSubField()
        {
            if (_scanBdProperty == null) return;

            // When nothing is selected, the sub-field falls back to 1.
            int value = 1;
            if (this.comboBox_SubField.SelectedIndex != -1)
            {
                value = (int)this.comboBox_SubField.SelectedItem;
            }

            ((ChipICND2152RGBVExtendProperty)_scanBdProperty.ChipPropey).SubField = (byte)value;
        }

        /// <summary>
        /// 每场刷新数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_RefNumPerVs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefNumPerVs();
            UpdateCapability();
        }

        /// <summary>
        /// 保存每场刷新数参数
        /// </summary>
        private void SaveRefNumPerVs()
        {
            if (_scanBdProperty == null) return;

            // When nothing is selected, the count falls back to 64.
            int value = 64;
            if (this.comboBox_RefNumPerVs.SelectedIndex != -1)
            {
                value = (int)this.comboBox_RefNumPerVs.SelectedItem;
            }

            // The count is written both to the scan board and to the chip extension property,
            // which UpdateRefNumPerVs reads back.
            _scanBdProperty.RefNumPerVs = value;
            ((ChipICND2152RGBVExtendProperty)_scanBdProperty.ChipPropey).RefNumPerVs = value;
        }

        #endregion //数据保存操作

    }
}
