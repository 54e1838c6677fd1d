/*
 * Edits and displays the timing and refresh capability of one scan-board driver chip: DCLK
 * frequency, phase and duty, GCLK divider R, subfield split or a manual refresh multiple,
 * insert-frame mode and low-gray high-refresh mode. Assigning ScanBdProperty stores the board
 * property, refills every control from it through UpdateParameters, and then runs
 * UpdateCapability. UpdateCapability feeds the property and the sender's FieldRate to the chip
 * capability object and shows the results with their validity marks. Each UI handler writes the
 * user's choice back into the board property or its extended chip property, then calls
 * UpdateCapability again. The _bInitControl flag stops the save paths from writing back while code
 * is filling the controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片ICND1065L冠能属性
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipICND1065L : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Casts the capability held by _chipInfo to the chip-specific type so UpdateCapability can
        /// read realRefNumPerVsTemp and BrightEfficiency; an explicit cast throws if the object is
        /// another type, while null passes through.
        /// </summary>
        private ChipICND1065LScannerCapability _scanBdCapability
        {
            get { return (ChipICND1065LScannerCapability)_chipInfo.ScanBdCap; }
        }

        #region "公共变量"
        /// <summary>
        /// 灰度时钟PMNR配置表
        /// </summary>
        public PMNRStruct[] PMNRStruct8TypeData { get; set; }

        /// <summary>
        /// 模组能力接口
        /// </summary>
        ///
        public IScanBoardNewCapability ScanBdCapability
        {
            // Returns the same object as _scanBdCapability, typed as the general interface.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 接收卡属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            // Order matters here: the GCLK values are copied first, then the decode child gets the
            // property, then the controls are rebuilt and the capability is recomputed from the
            // updated values.
            set
            {
                _scanBdProperty = value;
                // When the chip property is the extended type, its GclkFreqP and GclkFreqM replace
                // the board property's values; the PMN handler mirrors both back into the extended
                // property so they survive the next assignment.
                if (value.ChipPropey is ChipICND1065LRGBVExtendProperty)
                {
                    //扩展参数需独立获取
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND1065LRGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND1065LRGBVExtendProperty).GclkFreqM;
                }

                // The decode child must hold the property before UpdateParameters, because
                // UpdateParameters calls uC_CapabilityDecode1.UpdateParameters.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();

            }
        }

        /// <summary>
        /// 时钟参数
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            // UpdateCapability returns early until the board property, this sender property and
            // the capability are all present, so these setters may run in either order.
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// 模组能力改变事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 属性参数有效性
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when the base class reports all of this control's marked parameters
                // valid and the decode child also reports valid.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// Explicit interface member that only forwards to the base class property, which
        /// InitDataClockControl reads to choose the lowest unit cycle.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion

        #region "私有变量"

        /// <summary>
        /// True while code fills controls. The save methods and the checkbox and numeric handlers
        /// then return without writing back. It is a plain bool, not a count, so a nested method
        /// that clears it ends suppression for its caller too.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Static, so every instance of this control shares one table. Each entry pairs a DCLK unit
        /// cycle count (Value) with its 125/Value MHz shown to one decimal (UIValue).
        /// InitDataClockControl rebuilds the table, and UpdateShiftClock and SaveShiftClock read
        /// it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Created in the constructor and never replaced; its ScanBdCap is the object that computes
        /// refresh rate, bright efficiency and GCLK unit counts.
        /// </summary>
        private ChipICND1065LInfo _chipInfo;
        private ScanBoardProperty _scanBdProperty;
        private SenderProperty _senderProperty;

        #endregion

        #region "构造函数"

        public UC_Capability_DriverChipICND1065L()
        {
            // Runs first so the child controls exist before the decode child is configured below.
            InitializeComponent();

            ChipType = new ChipType(ConfigData.ChipType, false);

            _chipInfo = new ChipICND1065LInfo();

            // Passes the base class language tables to the decode child so its labels match this
            // control's language.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // When a decode field changes, the child calls back here and the capability is
            // recomputed.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            // This P/M/N/R table is shared with GetRFromPMN and the GCLK handler; its index must
            // line up with the 16 R values that InitGclkR lists.
            PMNRStruct8TypeData = ConfigData.PMNRStruct8Data;
        }
        #endregion

        #region 参数控件赋值初始化函数
        /// <summary>
        /// 解码字段值改变事件
        /// </summary>
        private void OnDecodeValueChanged()
        {
            // Called by the decode child; it only recomputes, because that child has already saved
            // its own field.
            UpdateCapability();
        }
        /// <summary>
        /// 模组属性参数改变时初始化控件
        /// </summary>
        public virtual void UpdateParameters()
        {
            // InitDataClockControl must run before UpdateShiftClock, which looks up the table it
            // builds. InitPhaseControl must run before UpdatePhaseControl, which selects among the
            // phase items it adds.
            InitDataClockControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            InitInsertFrameMode();
            UpdateShiftClock();
            InitGclkR();
            UpdatePhaseControl();
            UpdateDutyControl();

            // The child refreshes after this control's own fields so UpdateCapability then sees
            // both sides.
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

       

        /// <summary>
        /// 初始化插帧模式状态
        /// </summary>
        private void InitInsertFrameMode()
        {
            if (_scanBdProperty != null)
            {
                // Set before the checkboxes change so their CheckedChanged handlers do not write
                // the values straight back into the property.
                _bInitControl = true;
                //默认插帧模式为打开
                check_InterpolationFrameMode.Checked = (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).InsertFrameMode;

                checkBox_SettingMySelf.Checked = (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).ManualSettings;

                ChipICND1065LRGBVExtendProperty chipICND1065LRGBVExtendProperty = _scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty;
                if (chipICND1065LRGBVExtendProperty == null)
                {
                    _bInitControl = false;
                    return;
                }
                // A stored SubField outside the numeric control's 1..255 range is replaced with 32
                // in the property itself before the control is set. Assigning an out-of-range
                // Value would throw.
                if (chipICND1065LRGBVExtendProperty.SubField > numericUpDown_SettingRefreshRate.Maximum || chipICND1065LRGBVExtendProperty.SubField < numericUpDown_SettingRefreshRate.Minimum)
                {
                    chipICND1065LRGBVExtendProperty.SubField = 32;
                }

                SetNumericUpDownControlValue(numericUpDown_SettingRefreshRate, (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty)
                              .SubField);


                // The flag is cleared only after every control has been set, so none of them
                // writes back during this load.
                checkBox_LowGrayHighRefMode.Checked = (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).LowGrayHighRefMode;

                _bInitControl = false;
            }
        }
        #endregion

        #region 界面状态改变及更改属性值
        /// <summary>
        /// 更新模组能力
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing is computed until the board property, the sender property and the capability
            // are all available.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }


            // In manual mode the stored SubField is shown in the numeric control. In automatic
            // mode SavePartNumPerRef derives SubField from the subfield combo, which must happen
            // before the capability reads the property.
            if ((_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).ManualSettings)
            {
                numericUpDown_SettingRefreshRate.Value = (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).SubField;
            }
            else
            {
                SavePartNumPerRef();
            }

            //传输用户设置的属性参数
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);


            // Raised after the capability is recomputed, so listeners read the new values.
            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            try
            {
                // Called here for its side effect: it stores GclkPLL in the extended property. The
                // GCLK text below is 125 / DclkUnitCycle × P / M; for example 10 cycles with P=2,
                // M=1 gives 25.00 MHz.
                CheckPLLData();

                //Ksk2Fpga中计算了灰度时钟。发送到主界面中显示
                textBox_gclkFreq.Text = ((double) 125/_scanBdProperty.DclkUnitCycle*
                                         (_scanBdProperty.GclkFreqP*1.0f/_scanBdProperty.GclkFreqM)).ToString("f2");
                // GCLKRate stores the DCLK unit cycle count, not the MHz value shown just above.
                _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                // Visual refresh rate is subfield refreshes per frame times the sender field rate,
                // for example 32 × 60 = 1920 Hz, shown with no decimals.
                numTextBox_RefreshRate.Text = (_scanBdCapability.realRefNumPerVsTemp*_senderProperty.FieldRate).ToString("f0");

                // A negative efficiency is shown and checked as 0. Display is a percentage, so
                // 0.85 becomes "85.00%".
                float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0
                                             ? _scanBdCapability.BrightEfficiency
                                             : 0;
                label_BrightEcyValue.Text = (brightEfficiency*100).ToString("f2") + "%";

                // Keeps the manual panel and the subfield combo in step with the checkbox after
                // each recompute. Only one of the two is usable at a time.
                panel_SettingRefreshRate.Visible = checkBox_SettingMySelf.Checked;
                comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;

                // Both run on every recompute; UpdateInsertFrame may force insert-frame mode on,
                // depending on the RefNumPerVs just computed.
                Update18BitUI();

                UpdateInsertFrame();

                // More than 256 refreshes per frame marks the refresh rate invalid; exactly 256 is
                // still valid.
                if (_scanBdCapability.realRefNumPerVsTemp > 256)
                {
                    SetParametesValid(SBCapNameType.RefreshRate, numTextBox_RefreshRate, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.RefreshRate, numTextBox_RefreshRate, true);   
                }

                // Fewer than one GCLK unit per scan marks the whole decode child invalid.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }

                // An efficiency above 100% marks the label invalid; exactly 1 is still valid.
                if (brightEfficiency > 1)
                {
                    SetParametesValid(SBCapNameType.BrightEfficiency, label_BrightEcyValue, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.BrightEfficiency, label_BrightEcyValue, true);
                }
            }
            catch (Exception )
            {
                
            }
        }

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The 18-bit model shows two more bits than the stored depth, for example 16 becomes
            // 18.
            int gray18Inc = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + gray18Inc).ToString();
        }

        /// <summary>
        /// 初始化相位调节
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // One item per unit cycle, numbered 0..DclkUnitCycle−1, so a combo index equals
                // the phase value. For example, 8 cycles gives items "0" to "7".
                for (byte dclkPhaseIndex = 0; dclkPhaseIndex < _scanBdProperty.DclkUnitCycle; ++dclkPhaseIndex)
                {
                    comboBox_Phase.Items.Add(dclkPhaseIndex.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化数据时钟的频率索引
        /// </summary>
        private void InitDataClockControl()
        {
            // Set before the null check and cleared after it, so the flag is also reset when no
            // property is present.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //时钟频率支持范围，通常ICN16**驱动芯片最低为4数据时钟周期，最高为35数据时钟周期，
                //但为ICN16**更好的兼容性，限制到为31。在enableDSignalModel = true时最低为6数据时钟周期
                byte unitCycleStart = 4;
                // The loop runs from 31 cycles down to 4, or down to 6 when the D signal is used,
                // so the list runs from the lowest frequency to the highest.
                int unitCycleEnd = 31;
                if (IsUseDSignal)
                {
                    unitCycleStart = 6;
                }
                
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = unitCycleEnd; i >= unitCycleStart; --i)
                {
                    // Frequency is 125 divided by the cycle count and shown to one decimal, for
                    // example 8 cycles gives "15.6" and 5 gives "25.0". A cycle count whose
                    // rounded text already appears is skipped, so the larger count keeps that
                    // text.
                    float fUIValue = 125 / (float)i;
                    string strUIValue = fUIValue.ToString("f1");

                    if (!comboBox_ShiftClock.Items.Contains(strUIValue))
                    {
                        comboBox_ShiftClock.Items.Add(strUIValue);
                    
                        // The table stores the rounded value parsed back from the shown text, so
                        // SaveShiftClock can match the combo text against it.
                        ShiftClockMapTable shiftClockTable = new ShiftClockMapTable();
                        shiftClockTable.Value = (byte)i;
                        shiftClockTable.UIValue = float.Parse(strUIValue);
                        stc_ShiftClockUnitCycle.Add(shiftClockTable);
                    }
                }

                //选中数据时钟频率。
                //正常情况会在 _scanBdProperty属性更改时，通过父类触发执行UpdateCapability，带出该值。
                //bUseDSignalModel模式改变时，通过界面触发执行UpdateCapability，带出该值

            }
            _bInitControl = false;
        }


        /// <summary>
        /// 初始化子场分割数
        /// </summary>
        private void IntialPartNumPerRef()
        {
            // Setting SelectedIndex below raises SelectedIndexChanged. That handler still calls
            // UpdateCapability, and only its save step is skipped by this flag.
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
            comboBox_partNumPerRef.Items.Add(16);
            comboBox_partNumPerRef.Items.Add(32);

            if (_scanBdProperty != null)
            {
                try
                {
                    //属性框中驱动赋值
                    int iIndex = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (iIndex != -1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = iIndex;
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
                //协议包模式，默认4
                comboBox_partNumPerRef.SelectedIndex = 0;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 初始化灰度时钟分频值
        /// </summary>
        private void InitGclkR()
        {
            // Read before the list is cleared; GetRFromPMN uses only the board property and the
            // PMNR table, not the combo items.
            int iIndex = GetRFromPMN();
            _bInitControl = true;
            comboBox_GrayClockPMN.Items.Clear();

            float gclkRegVal = 0;
            // The list holds 16 R values: 0.5 to 6.0 in steps of 0.5 (12 items), then 7, 8, 9 and
            // 10 (4 items).
            for (int i = 0; i < 12; ++i)
            {
                gclkRegVal = 0.5f*(i + 1);
                comboBox_GrayClockPMN.Items.Add(gclkRegVal);
            }
            for (int i = 0; i < 4; ++i)
            {
                gclkRegVal = 7 + i;
                comboBox_GrayClockPMN.Items.Add(gclkRegVal);
            }
            // The index comes from the PMNR table, so the table's order must match these 16 items;
            // an index beyond them would throw.
            comboBox_GrayClockPMN.SelectedIndex = iIndex;
            _bInitControl = false;
        }

        /// <summary>
        /// 通过PMN得出R
        /// </summary>
        /// <returns>灰度模式下数据移位时钟PLL分频系数R的序号</returns>
        private int GetRFromPMN()
        {
            // The flag is cleared again before returning, so InitGclkR sets it again after calling
            // this.
            _bInitControl = true;
            int iIndex = 0;
            if (comboBox_GrayClockPMN.Items != null)
            {
                // With no break, the last table entry whose P and M both match wins; with no match
                // the result is 0, which selects R 0.5.
                for (int i = 0; i < PMNRStruct8TypeData.Length; ++i)
                {
                    if (_scanBdProperty!=null &&_scanBdProperty.GclkFreqP == PMNRStruct8TypeData[i].P &&
                        _scanBdProperty.GclkFreqM == PMNRStruct8TypeData[i].M )
                    {
                        iIndex = i;
                    }
                }
            }
            _bInitControl = false;
            return iIndex;
        }

        /// <summary>
        /// 更新移位时钟PLL分频系数
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isHaveNoStandardClockPeriod = false;
                // isHaveNoStandardClockPeriod becomes true when the stored unit cycle is one of
                // the listed entries, and that entry's text is then selected.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isHaveNoStandardClockPeriod = true;
                        break;
                    }
                }
                if (!isHaveNoStandardClockPeriod)
                {
                    // A unit cycle that is not listed, for example 3, is shown as
                    // ClkAndPhase.Clock divided by it and marked invalid.
                    float UIValue = ClkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = UIValue.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟相位调节
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase must be below the cycle count; for example phase 8 with 8 cycles is
                // invalid, because the items run 0..7.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int DclkHighRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = DclkHighRatio.ToString();

                // Only 25 to 75 percent inclusive is marked valid; the stored ratio is still shown
                // when it is out of range.
                if ((DclkHighRatio > 75) || (DclkHighRatio < 25))
                {
                    SetParametesValid(SBCapNameType.DCLKHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKHighRatio, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新插帧模式状态:
        /// 在子场刷新率大于128是插帧模式强制选中不允许选中
        /// 小于128时 可通过界面选中
        /// </summary>
        private void UpdateInsertFrame()
        {
            _bInitControl = true;
            //默认插帧模式为打开
            if (_scanBdProperty.RefNumPerVs > 128)
            {
                check_InterpolationFrameMode.Enabled = false;
                check_InterpolationFrameMode.Checked = true;
                (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).InsertFrameMode = true;
            }
            else
            {
                check_InterpolationFrameMode.Enabled = true;
                check_InterpolationFrameMode.Checked = (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).
                    InsertFrameMode;
            }
            _bInitControl = false;
        }
        #endregion

        #region 界面事件

        /// <summary>
        /// 保存参数设置
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because it rewrites DclkUnitCycle and the phase list.
            // SaveOccupy then uses the new cycle count to compute DclkHigh.
            SaveShiftClock();

            SaveOccupy();

            SavePhase();

            uC_CapabilityDecode1.SaveParameter();
        }
       
        /// <summary>
        /// 保存数据时钟频率大小设置
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped while controls are being filled, so loading a property does not rewrite its
            // clock.
            if (_bInitControl)
            {
                return;
            }
            try
            {

                if (comboBox_ShiftClock.SelectedIndex == -1 || _scanBdProperty == null)
                {
                    return;
                }
                // The text is matched to a table entry within 0.00001. If no entry matches,
                // DclkUnitCycle keeps its old value.
                var shiftClock = float.Parse(comboBox_ShiftClock.Text);


                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {

                    //判断是否是设置了系统指配的DCLK频率
                    if (Math.Abs(stc_ShiftClockUnitCycle[i].UIValue - shiftClock) < 0.00001f)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }


                }
                // Taken before InitPhaseControl clears the items, which discards the current
                // selection.
                int iDclkPhaseIndex = comboBox_Phase.SelectedIndex;
                //更改数据时钟频率后需重新生成相位
                InitPhaseControl();

                //当时钟发生较大改变时相位会超出原有设置，为防止超出，则默认设为最后一个
                if (iDclkPhaseIndex < 0 || iDclkPhaseIndex >= _scanBdProperty.DclkUnitCycle)
                {
                    comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    comboBox_Phase.SelectedIndex = iDclkPhaseIndex;
                }

                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                // The new DCLK period changes the GCLK frequency, so both the shift clock and the
                // GCLK divider are marked by the PLL range check.
                if (!CheckPLLData())
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    SetParametesValid(SBCapNameType.GclkPMN, comboBox_GrayClockPMN, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    SetParametesValid(SBCapNameType.GclkPMN, comboBox_GrayClockPMN, true);
                }
            }
            catch (Exception e)
            {
                // A parse or other failure marks the clock invalid and shows the exception text in
                // a message box.
                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
            }
        }

        /// <summary>
        /// 保存数据时钟占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                float DclkHighRatio;
                // Text that does not parse is marked invalid and nothing is saved. A parsed value
                // outside 25..75 is saved as 75 but still marked invalid.
                if (float.TryParse(comboBox_Occupy.Text, out DclkHighRatio))
                {
                    if (DclkHighRatio > 75 || DclkHighRatio < 25)  //范围检查
                    {
                        DclkHighRatio = 75;
                        SetParametesValid(SBCapNameType.DCLKHighRatio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKHighRatio, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKHighRatio, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)DclkHighRatio;
                    //计算占空比
                    byte DclkHigh = Convert.ToByte(DclkHighRatio * _scanBdProperty.DclkUnitCycle / 100.0f);
                    // The high part is capped at one cycle below the period, for example at 3 when
                    // there are 4 cycles.
                    DclkHigh = (byte)Math.Min(DclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = DclkHigh;
                }
            }
            catch (Exception e)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
            }
        }

        /// <summary>
        /// 保存相位调节
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Phase items are numbered from 0, so the selected index is stored directly as the
                // phase.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save runs first so DclkUnitCycle is current before the R list is rebuilt, the
            // capability is recomputed and the decode child's ranges are updated.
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

        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the list is being filled by InitGclkR, and when no property is loaded.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            //时钟频率
            if (comboBox_ShiftClock.Items != null)
            {
                if (comboBox_ShiftClock.SelectedIndex > -1)
                {
                    //灰度时钟分频系数SelectedIndex
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        // Every table row whose R equals the selected value within 0.00001 copies
                        // its P, M and N, so the last matching row wins. With no match, the
                        // previous values stay.
                        for (int i = 0; i < PMNRStruct8TypeData.Length; ++i)
                        {
                            if ((Math.Abs(float.Parse(comboBox_GrayClockPMN.Text) - PMNRStruct8TypeData[i].R)) < 0.00001f) //判断浮点数相等的另一种方法
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct8TypeData[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct8TypeData[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct8TypeData[i].N;
                            }
                        }

                        (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP;
                        (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM;
                        // The check uses the new P/M with the current DCLK period and marks both
                        // combos with the same result.
                        if (!CheckPLLData())
                        {
                            SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                            SetParametesValid(SBCapNameType.GclkPMN, comboBox_GrayClockPMN, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                            SetParametesValid(SBCapNameType.GclkPMN, comboBox_GrayClockPMN, true);
                        }

                        UpdateCapability();
                    }
                }

            }


        }
        /// <summary>
        /// 检查PMN是否配置正确
        /// </summary>
        /// <returns></returns>
        private bool CheckPLLData()
        {
            byte GclkPLL = 0;
            if (_scanBdProperty == null)
            {
                return false;
            }

            try
            {
                // For example, 5 cycles with P/M = 3/2 gives 25 × 1.5 = 37.5 MHz, so GclkPLL is 0.
                // 4 cycles with P/M = 2 gives 62.5 MHz, so GclkPLL is 1.
                float gclkFreq = 125f / _scanBdProperty.DclkUnitCycle * _scanBdProperty.GclkFreqP / _scanBdProperty.GclkFreqM;

                // Only 10 to 80 MHz passes: below 50 selects GclkPLL 0, and 50 or above selects 1.
                // Out of range returns false, and GclkPLL keeps its initial 0.
                if (gclkFreq < 10.0f || gclkFreq > 80f) //频率超出范围
                {
                    return false;
                }
                else if (gclkFreq >= 10.0f && gclkFreq < 50.0f)
                {
                    GclkPLL = 0;
                }
                else
                {
                    GclkPLL = 1;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

                (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).GclkPLL = GclkPLL;
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateCapability runs even when SavePartNumPerRef returns early during
            // initialization.
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            // With no selection, SubFields becomes 1.
            int iValue = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                iValue = (int)comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = iValue;

            ChipICND1065LRGBVExtendProperty chipExtendProperty = _scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty;
            //如果不是手动设置，则保存子场消隐点数界面显示可以直观显示
            if (chipExtendProperty != null && (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).ManualSettings == false)
            {
                // In automatic mode the subfield count sets SubField so that each listed pair
                // multiplies to 256: 4→64, 8→32, 16→16 and 32→8. Any other count gets 32.
                switch (iValue)
                {
                    case 4:
                        chipExtendProperty.SubField = 64;
                        break;
                    case 8:
                        chipExtendProperty.SubField = 32;
                        break;
                    case 16:
                        chipExtendProperty.SubField = 16;
                        break;
                    case 32:
                        chipExtendProperty.SubField = 8;
                        break;
                    default:
                        chipExtendProperty.SubField = 32;
                        break;
                }

                // Each colour's CouplingOptimizationFirst is capped at the new SubField, so a
                // smaller split cannot leave it above the count.
                if (chipExtendProperty.RedProperty.CouplingOptimizationFirst >= chipExtendProperty.SubField)
                {
                    chipExtendProperty.RedProperty.CouplingOptimizationFirst = chipExtendProperty.SubField;
                }
                if (chipExtendProperty.GreenProperty.CouplingOptimizationFirst >= chipExtendProperty.SubField)
                {
                    chipExtendProperty.GreenProperty.CouplingOptimizationFirst = chipExtendProperty.SubField;
                }
                if (chipExtendProperty.BlueProperty.CouplingOptimizationFirst >= chipExtendProperty.SubField)
                {
                    chipExtendProperty.BlueProperty.CouplingOptimizationFirst = chipExtendProperty.SubField;
                }

                
            }
            else  //设置手动设置时，保存下设备上扩展属性 SubField 界面显示
            {
                
                // In manual mode SubField is left as stored and only shown in the numeric control.
                SetNumericUpDownControlValue(numericUpDown_SettingRefreshRate, (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty)
                    .SubField);
            }
        }

        private void checkBox_SettingRefreshRate_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while controls are being loaded, so InitInsertFrameMode setting the box does
            // not write it back.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).ManualSettings = checkBox_SettingMySelf.Checked;
            panel_SettingRefreshRate.Visible = checkBox_SettingMySelf.Checked;
            comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;
            // Runs after ManualSettings changes, so SavePartNumPerRef takes the branch for the new
            // mode.
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void numericUpDown_SettingRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            // SubField is written only while the manual panel is shown. The designer range 1..255
            // keeps the byte cast within range.
            if (panel_SettingRefreshRate.Visible)
            {
                (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).SubField = (byte)numericUpDown_SettingRefreshRate.Value;
            }

            UpdateCapability();
        }

        private void checkBox_InsertFrameMode_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set by InitInsertFrameMode and UpdateInsertFrame, so only a user click
            // stores the mode.
            if (_scanBdProperty == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).InsertFrameMode = check_InterpolationFrameMode.Checked;
            UpdateCapability();
        }

        private void checkBox_LowGrayHighRefMode_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the mode in the extended property only; the capability object reads it
            // through UpdateCapability.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipICND1065LRGBVExtendProperty).LowGrayHighRefMode = checkBox_LowGrayHighRefMode.Checked;
            UpdateCapability();
        }

        #endregion
    }
}
