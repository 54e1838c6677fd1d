/*
 * Edits the scan board capability parameters for the FM6373C driver chip and shows the values
 * derived from them. Assigning ScanBdProperty rebuilds the DCLK, phase and part-count lists, loads
 * the current values into the controls, and then recomputes the capability. Each control event
 * writes its value back into the ScanBoardProperty or its ChipFM6373CRGBVExtendProperty, calls the
 * capability's UpdateParameters and refreshes the GCLK frequency, refresh rate, brightness
 * efficiency and gray depth boxes. UpdateCapability does nothing until both ScanBdProperty and
 * SenderProperty are set. The static DCLK map is shared by every instance of the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.ChipCommonUI;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// FM6373C驱动IC扫描板能力设置类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipFM6373C : UC_Capability_Base, ICapabilityUserControl
    {
        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数 
        /// 初始化界面在构造函数中的执行，确认以后界面显示的参数项
        /// </summary>
        public UC_Capability_DriverChipFM6373C()
        {
            // InitializeComponent creates uC_CapabilityDecode1, so it must run before the decode
            // child is configured below.
            InitializeComponent();

            ChipType = new ChipType(406, false);
            // _chipInfo supplies the capability and calculator objects that the cast properties
            // below read, so it must be set before any of them are used.
            _chipInfo = new ChipFM6373CInfo();
            this.uC_CapabilityDecode1.IsDclkOrGclk = true;
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;
            // Any change in the decode child recomputes this control's capability through
            // OnDecodeValueChanged.
            this.uC_CapabilityDecode1.DecodeValueChanged = this.OnDecodeValueChanged;
        }

        #endregion 构造函数和析构函数

        #region ICapabilityUserControl接口实现

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if _chipInfo.ScanBdCap holds a
        /// different capability type.
        /// </summary>
        ChipFM6373CScannerCapability _scanBdCapability { get { return (ChipFM6373CScannerCapability)_chipInfo.ScanBdCap; } }

        ChipFM6373CCaculator commonCaculator { get { return (ChipFM6373CCaculator)_chipInfo.CommonCaculator; } }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The property is stored and passed to the decode child before UpdateParameters reads
            // it. UpdateParameters already ends with UpdateCapability, so the capability is
            // computed twice per assignment.
            set
            {
                _scanBdProperty = value;
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
            get { return _scanBdProperty; }
        }

        /// <summary>
        /// 时钟和相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only UpdateShiftClock reads this, and only when the board's DCLK unit cycle is not
            // in the DCLK map, so it must be set before ScanBdProperty in that case.
            get;
            set;
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // The sender's FieldRate feeds both the capability update and the displayed refresh
            // rate.
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
            get { return _senderProperty; }
        }

        /// <summary>
        /// 参数验证
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this control's own parameters and the decode child's parameters
                // are all valid.
                return this.IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Forwards to the base value, which InitDataClockControl reads only when it rebuilds the
        /// DCLK list.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion

        #region 变量定义

        /// <summary>
        /// 能力值变化事件
        /// </summary>
        public event EventHandler CapValueChanged = null;
        /// <summary>
        /// True while the Update methods push values into the combo boxes. SaveShiftClock and
        /// SaveOccupy check it, so the SelectedIndexChanged events those assignments raise do not
        /// write values back.
        /// </summary>
        bool _bInitControl = false;
        /// <summary>
        /// Maps each displayed DCLK frequency to its unit-cycle count. It is static, so every
        /// instance shares the list that the last InitDataClockControl call built.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        ChipFM6373CInfo _chipInfo = null;               ///< FM6373C的信息类
        /// <summary>
        /// 扫描板属性
        /// </summary>
        ScanBoardProperty _scanBdProperty = null;
        SenderProperty _senderProperty = null;
        #endregion 变量定义

        #region 控件响应事件
        /// <summary>
        /// 解码参数变化时，更新能力值
        /// </summary>
        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }
        #endregion

        #region Update函数

        /// <summary>
        /// 参数初始化
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The Init methods build the lists before the Update methods select values in them;
            // UpdateShiftClock searches the map that InitDataClockControl fills. Selecting items
            // here can raise the change handlers, which save and recompute as they do for user
            // input.
            InitFrequencyEnhance();
            InitDataClockControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            InitSetSubfieldByMySelfToConfigfile();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateNumericUpDown();
            this.uC_CapabilityDecode1.UpdateParameters();
            this.UpdateCapability();
        }

        private void InitSetSubfieldByMySelfToConfigfile()
        {
            if (_scanBdProperty != null)
            {
                // The property must be a ChipFM6373CRGBVExtendProperty; otherwise the as-cast
                // yields null and this throws. Changing Checked raises CheckedChanged, which shows
                // or hides the manual panel.
                checkBox_SettingMySelf.Checked = (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SaveSetSubfieldByMySelfToConfigfile;
            }
        }

        private void InitFrequencyEnhance()
        {
            if (_scanBdProperty != null)
            {
                if ((_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SaveSetSubfieldByMySelfToConfigfile)
                {
                    // Keeps SubField within the 1..128 range of the numeric control. A stored 255,
                    // which SavePartNumPerRef writes for one part, is lowered to 128 in the
                    // property itself. A value below 1 is only shown as 1 and is not written back.
                    if ((_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField > 128)
                    {
                        (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField = 128;
                    }
                    numericUpDown_SettingRefreshRate.Value = ((_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField < 1) ? 1 : (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField;
                }

            }
        }

        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The unit cycle can range over 4..64, or over 6..64 when the D signal is used.
                byte nMinDclkCycle = 4;
                byte nMaxDclkCycle = 64;

                if (IsUseDSignal)
                {
                    nMinDclkCycle = 6;
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Counts down from 64, so the list rises in MHz: 125/64=1.95 shows as "2.0" and
                // 125/4=31.25 as "31.3". When two cycles round to the same text, only the first
                // one, the larger cycle, is kept. For example, 125/63=1.98 also gives "2.0", so 63
                // is skipped.
                for (int i = nMaxDclkCycle; i >= nMinDclkCycle; i -= 1)
                {
                    float value = 125f / i;
                    string displayValue = value.ToString("f1");
                    if (comboBox_ShiftClock.Items.Contains(displayValue) == false)
                    {
                        comboBox_ShiftClock.Items.Add(displayValue);

                        ShiftClockMapTable mapTable = new ShiftClockMapTable();
                        mapTable.Value = (byte)i;
                        // UIValue is parsed from the rounded text, so SaveShiftClock can match it
                        // exactly against the parsed combo text.
                        mapTable.UIValue = float.Parse(displayValue);
                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                #region 移位时钟相位控件的初始化
                comboBox_Phase.Items.Clear();
                // Adds phases 0 to DclkUnitCycle-1, for example "0".."7" for a cycle of 8. Each
                // item's index equals its phase value, which SaveShiftClock and SavePhase rely on.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
                #endregion
            }
        }

        private void IntialPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            // Adds the part counts 1, 2, 4, 8, 16 and 32 as boxed ints. SavePartNumPerRef casts
            // SelectedItem back to int.
            for (int i = 0; i < 6; i++)
            {
                int height = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(height);
            }
            if (_scanBdProperty != null)
            {
                try
                {
                    // When the stored SubFields value is not in the list, index 0 (one part) is
                    // selected. Either selection raises SelectedIndexChanged, which saves and
                    // recomputes.
                    int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);

                    if (index != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    // nothing to do
                }
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                #region 数据时钟的初始化
                bool findItemInMap = false;
                // Looks up the board's current unit cycle to find the frequency text to display.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        findItemInMap = true;
                        break;
                    }
                }

                if (!findItemInMap)//如果在堆栈中没有找到移位时钟值，那么根据频率和单元周期数值，算出一个时钟值
                {
                    // The fallback shows ClkAndPhase.Clock divided by the cycle and flags DCLK as
                    // invalid. For example, a clock of 125 with cycle 3 gives 41.7, which is not
                    // among the list's cycles.
                    float tmpClk = (ClkAndPhase.Clock / (float)(_scanBdProperty.DclkUnitCycle));
                    comboBox_ShiftClock.Text = tmpClk.ToString("f1");
                    SetParametesValid(SBCapNameType.SBNTYPE_DCLK, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DCLK, this.comboBox_ShiftClock, true);
                }
                #endregion
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新能力值
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Returns early until both properties are assigned and the capability object exists.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // The panel is visible only in manual mode, which the checkbox handler sets. In that
            // mode the stored SubField is shown in the numeric control. Otherwise SubField is
            // derived from the part-count combo.
            if (panel_SettingRefreshRate.Visible)//设置了高刷新则按照设置的高刷新包数为准
            {
                SetNumericUpDownControlValue(numericUpDown_SettingRefreshRate, (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField);
            }
            else//没有选中手动设置，则按照分包数量的方式
            {
                SavePartNumPerRef();
            }
            // The capability is recomputed from the property and field rate before the displays
            // below read it, and listeners are notified afterwards.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());

            try
            {
                #region 灰度时钟
                // GCLK = 125 / unit cycle × 2; for example, a cycle of 8 gives "31.25" MHz. The
                // same value is stored in GCLKRate2055.
                textBox_gclkFreq.Text = (125.0 / _scanBdProperty.DclkUnitCycle * 2).ToString("f2");
                _scanBdProperty.GCLKRate2055 = (float)(125.0 / _scanBdProperty.DclkUnitCycle * 2);
                #endregion

                #region 性能参数

                // Visual refresh rate = refreshes per frame × field rate, for example 16 × 60 =
                // 960 Hz.
                numTextBox_RefreshRate.Text = ((_scanBdProperty.RefNumPerVs) * _senderProperty.FieldRate).ToString();

                // A negative efficiency is shown as 0; 0.8734 is shown as "87.34%".
                float greenBrightUtilizationRate = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;

                label_BrightEcyValue.Text = (greenBrightUtilizationRate * 100).ToString("f2") + "%";

                // GrayDepth is recomputed from GCLK cycles per scan. The text set here is replaced
                // right away by Update18BitUI.
                _scanBdProperty.GrayDepth = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                Update18BitUI();

                #endregion

                // The decode child is marked invalid when fewer than one GCLK unit fits in a scan.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
            }
            catch (Exception ex)
            {
                // nothing to do
            }
        }
        /// <summary>
        /// 更新18Bit Model UI
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // 18-bit mode adds 2 to the displayed gray depth, capped at 16; for example, 15 + 2 =
            // 17 is shown as "16". GrayDepth itself is left unchanged.
            int value_18Bitmodel = _scanBdProperty.Enable18BitModel ? 2 : 0;
            numTextBox_GrayScale.Text = ((_scanBdProperty.GrayDepth + value_18Bitmodel) > 16) ? 16.ToString() : (_scanBdProperty.GrayDepth + value_18Bitmodel).ToString();
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                #region 移位时钟相位控件的初始化
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // The phase must be below the unit cycle; for example, with a cycle of 8, phases
                // 0..7 are valid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DPHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DPHASE, comboBox_Phase, true);
                }
                #endregion
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int nTdut = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = nTdut.ToString();
                // Duty cycles from 25 to 75 are valid. An out-of-range value is still shown, but
                // flagged.
                if (nTdut > 75 || nTdut < 25)
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DDUTY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DDUTY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateNumericUpDown()
        {
            // A default instance stands in when ChipPropey is another type, so the manual flag
            // reads false and nothing is pushed.
            ChipFM6373CRGBVExtendProperty chipFm6325ed = new ChipFM6373CRGBVExtendProperty();
            ChipFM6373CRGBVExtendProperty cfe = _scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty;
            if (cfe != null)
            {
                chipFm6325ed = cfe;
            }
            if (chipFm6325ed.SaveSetSubfieldByMySelfToConfigfile)
            {
                SetNumericUpDownControlValue(numericUpDown_SettingRefreshRate, chipFm6325ed.SubField);
            }
        }
        #endregion

        #region 保存函数
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because SaveShiftClock rebuilds the phase list and
            // clamps the phase that SavePhase then writes.
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.uC_CapabilityDecode1.SaveParameter();
        }

        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // Returns with no change when no DCLK item is selected.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty == null)
                {
                    return;
                }
                float result = float.Parse(comboBox_ShiftClock.Text);
                // Finds the unit cycle for the chosen frequency. If no entry matches,
                // DclkUnitCycle keeps its old value.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == result)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }

                // The phase index is read first because InitPhaseControl clears the items. A phase
                // outside the new cycle becomes the last valid one; for example, phase 10 with a
                // new cycle of 8 becomes 7. Setting SelectedIndex raises the phase handler, which
                // saves and recomputes.
                int phase = comboBox_Phase.SelectedIndex;

                InitPhaseControl();
                if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                {
                    comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    comboBox_Phase.SelectedIndex = phase;
                }
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                SetParametesValid(SBCapNameType.SBNTYPE_DCLK, this.comboBox_ShiftClock, true);
            }
            catch (Exception ex)
            {
                // A parse failure flags DCLK as invalid and shows the exception message.
                SetParametesValid(SBCapNameType.SBNTYPE_DCLK, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float occupy = 0;
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    // An out-of-range duty is flagged, but 75 is still stored.
                    if (occupy > 75 || occupy < 25)
                    {
                        occupy = 75;
                        SetParametesValid(SBCapNameType.SBNTYPE_DDUTY, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBNTYPE_DDUTY, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBNTYPE_DDUTY, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)occupy;
                    // DclkHigh = duty × cycle / 100, rounded by Convert.ToByte and capped at
                    // cycle-1. For example, 50% of 8 gives 4, and 75% of 5 gives 3.75, which
                    // rounds to 4 and stays under the cap of 4.
                    byte tempDclkHigh = Convert.ToByte((occupy * _scanBdProperty.DclkUnitCycle) / 100);
                    tempDclkHigh = (byte)Math.Min(tempDclkHigh, (_scanBdProperty.DclkUnitCycle - 1));
                    _scanBdProperty.DclkHigh = tempDclkHigh;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // The phase value equals the selected index because the items run 0..cycle-1.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        ///  保存每物理刷新的分包数设置
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            int value = 1;//默认硬件扫描代码中对于160~255的扫描行数支持最好，所以默认设置为1分包
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                value = (int)this.comboBox_partNumPerRef.SelectedItem;
            }
            // Writes only in automatic mode. The part count maps to SubField as 1→255, 2→128,
            // 4→64, 8→32 and 16→16, and 32 falls to the default of 8.
            if ((_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SaveSetSubfieldByMySelfToConfigfile == false)//如果是手动保存则refsubfield值保存生成的参数，否则保存界面对应值
            {
                _scanBdProperty.SubFields = value;
                ChipFM6373CRGBVExtendProperty chipFm6397ed = _scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty;
                if (chipFm6397ed != null)
                {
                    switch (value)
                    {
                        case 1:
                            chipFm6397ed.SubField = 255;
                            break;
                        case 2:
                            chipFm6397ed.SubField = 128;
                            break;
                        case 4:
                            chipFm6397ed.SubField = 64;
                            break;
                        case 8:
                            chipFm6397ed.SubField = 32;
                            break;
                        case 16:
                            chipFm6397ed.SubField = 16;
                            break;
                        default:
                            chipFm6397ed.SubField = 8;
                            break;
                    }
                }
            }
        }

        #endregion 保存函数

        #region 2K5参数器控件响应函数

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decode child's ranges are refreshed after the clock change has been saved and
            // the capability recomputed.
            SaveShiftClock();
            UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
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


        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
            // The coupling grades are clamped after SubField has been recomputed from the new part
            // count.
            UpdateCouplingOptimizationGradeBySubField();
        }

        /// <summary>
        /// 根据FM6325、FM6373的PWM或者PAM拓展模块的refsubfield的变化，来硬件耦合优化等级的最大值参数
        /// </summary>
        private void UpdateCouplingOptimizationGradeBySubField()
        {
            // Each colour's CouplingOptimizationGrade is lowered to SubField when it is larger.
            // For example, with SubField 16 a grade of 20 becomes 16, while a grade of 10 stays.
            ChipFM6373CRGBVExtendProperty cf = _scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty;
            if (cf.SubField <= cf.RedProperty.CouplingOptimizationGrade)
            {
                cf.RedProperty.CouplingOptimizationGrade = cf.SubField;
            }
            if (cf.SubField <= cf.GreenProperty.CouplingOptimizationGrade)
            {
                cf.GreenProperty.CouplingOptimizationGrade = cf.SubField;
            }
            if (cf.SubField <= cf.BlueProperty.CouplingOptimizationGrade)
            {
                cf.BlueProperty.CouplingOptimizationGrade = cf.SubField;
            }
        }

        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SaveSetSubfieldByMySelfToConfigfile = checkBox_SettingMySelf.Checked;
            // Manual mode shows the numeric control and disables the part-count combo.
            // SavePartNumPerRef writes SubField only when the manual flag is off.
            this.panel_SettingRefreshRate.Visible = checkBox_SettingMySelf.Checked;
            this.comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;
            this.SavePartNumPerRef();
            this.UpdateCapability();
        }
        /// <summary>
        /// The numeric control limits the value to 1..128, so the byte cast keeps it. The
        /// capability is then recomputed and the coupling grades are clamped to the new SubField.
        /// </summary>
        public void numericUpDown_SettingRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            (_scanBdProperty.ChipPropey as ChipFM6373CRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
            this.UpdateCapability();
            this.UpdateCouplingOptimizationGradeBySubField();
        }

        #endregion
    }
}
