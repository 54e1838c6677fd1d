/*
 * A WinForms editor for MBI5864 chip timing on a scan board: it shows the data clock, the grey
 * clock PLL factors (M, N, Div, P), refresh multiple, grey depth and blanking times, and writes
 * user edits back into the board's property objects. Setting ScanBdProperty or SenderProperty
 * calls UpdateParameters, which does nothing until both are set; it then fills each list, selects
 * the board's current values and calls UpdateCapability. UpdateCapability recomputes the derived
 * read-only displays, writes two derived timing fields, validates the PLL and frame timing and
 * raises CapValueChanged. Handlers store an edit into ChipPropey and then call UpdateCapability.
 * _bInitControl is raised while lists are filled by code so those handlers return early.
 */
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI.NewSystem;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI5864 : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        #region - 显示ComboBox使用类 -
        /// <summary>
        /// Static, so every instance of this control clears and refills the same list. Each entry
        /// pairs a data clock cycle count (Value) with the rounded MHz shown in comboBox_ShiftClock
        /// (UIValue); SaveShiftClock uses it to turn the chosen text back into a cycle count.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

        #region - 5864新能力数据等 -

        /// <summary>
        /// 5864芯片能力
        /// </summary>
        private ChipMBI5864Info _chipInfo = null;

        /// <summary>
        /// 时钟和相位参数
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 初始化控件
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 5864特有属性
        /// </summary>
        private ChipMBI5864RGBVExtendProperty _extendProp = new ChipMBI5864RGBVExtendProperty();

        /// <summary>
        /// 屏体类
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送卡类
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 参数改变事件
        /// </summary>
        public event EventHandler CapValueChanged = null;


        #region - 属性定义 -
        /// <summary>
        /// 仅初始化属性时使用
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // When ChipPropey is null a fresh chip property is attached to the board and
                // _extendProp keeps its current object; otherwise a clone is taken, and
                // UpdateCapability later replaces it with the board's own instance.
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5864RGBVExtendProperty();
                }
                else
                {
                    ChipMBI5864RGBVExtendProperty propertyTemp = value.ChipPropey as ChipMBI5864RGBVExtendProperty;
                    if (propertyTemp != null)
                    {
                        _extendProp = (ChipMBI5864RGBVExtendProperty)propertyTemp.Clone();
                    }
                }

                // Has no effect until SenderProperty has also been set.
                UpdateParameters();
            }
        }

        /// <summary>
        /// Stored only; no refresh happens here. UpdateShiftClock reads Clock when the board's
        /// cycle count is not in the list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                // The two setters can run in either order, because UpdateParameters returns early
                // until both are non-null.
                _senderProperty = value;
                UpdateParameters();
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // _chipInfo is created in the constructor, so this is never read from a null field.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Same object as ScanBdCapability, cast so MBI5864 members such as RefNumPerVs and
        /// ChipMBI5864Caculator can be reached.
        /// </summary>
        private ChipMBI5864ScannerCapability _scanBdCapability
        {
            get { return (ChipMBI5864ScannerCapability)_chipInfo.ScanBdCap; }
        }

        #endregion

        #endregion

        #region - 构造函数 -

        public UC_Capability_ChipMBI5864()
            : base()
        {
            // Designer controls must exist before any setter runs, because every update path
            // writes into them.
            InitializeComponent();
            this.ChipType = new ChipType(CommunicationProtocolType.CHIPMBI5864);
            _chipInfo = new ChipMBI5864Info();
            DoubleBuffered = true;
        }

        #endregion

        #region - 私有方法 -

        /// <summary>
        /// 检查芯片参数是否设置正常。
        /// </summary>
        /// <returns>
        /// 若芯片参数在有效的工作范围则返回ture，否则返回false。
        /// </returns>
        private bool CheckParamIsValid()
        {
            //初始化时不要检查
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
            {
                // Reported as invalid while the board is unset or the clock list is still empty or
                // blank, as during construction.
                return false;
            }

            // Card output data clock in MHz, parsed from the displayed two-decimal text.
            float dclk = float.Parse(comboBox_ShiftClock.Text);//卡输出的dclk频率
            // Grey clock in MHz, the same value UpdateCapability shows. Example: cycle 4, M 20, N
            // 2, Div 1, P 2 gives 125/8 = 15.625, then 15.625*20/(2*1*2) = 78.125.
            float dclkFreq = 125.0f / (_scanBdProperty.DclkUnitCycle * 2) * _extendProp.M / (_extendProp.N * _extendProp.Div *
                _extendProp.P); //单片芯片输出的dclk频率

            // Input clock over N must stay within 1 to 6 MHz; dclk 15.63 with N 2 gives 7.8 and
            // fails. These checks read the controls, not _extendProp.
            if (dclk / (float)numericUpDown_N.Value > 6 || dclk / (float)numericUpDown_N.Value < 1)
            {
                return false;
            }

            // dclk*M/N must stay within 48 to 250; with dclk 15.63, M 20, N 2 it is 156.3 and
            // passes.
            if ((dclk * (float)numericUpDown_M.Value / (float)numericUpDown_N.Value) < 48 || (dclk * (float)numericUpDown_M.Value / (float)numericUpDown_N.Value) > 250)
            {
                return false;
            }

            // With the example above, 2 * 78.125 = 156.25, under the 180 cap.
            if ((byte)numericUpDown_P.Value * dclkFreq > 180) //DVI芯片的DCLK输出范围为48M-180M
            {
                return false;
            }

            ChipMBI5864ScannerCapability cap = (ChipMBI5864ScannerCapability)_chipInfo.ScanBdCap;
            cap.ChipMBI5864Caculator.GetBreakUpNumber(_scanBdProperty);
            // dclkFreq is in MHz, so one period is in microseconds (78.125 MHz gives 0.0128 us);
            // every count below becomes microseconds by this factor.
            float clkcycle = 1 / dclkFreq;
            float tvsyncDead = _extendProp.VsyncDead * clkcycle;
            float CompsentionTime = _extendProp.CompsentionTime * clkcycle;
            float GradientTransitionOptimizationTime = _extendProp.GradientTransitionOptimizationTime * clkcycle;
            float ExtraGclkDummy = _extendProp.ExtraGclkDummy * clkcycle;
            float extragclk = (_extendProp.AllExtraGclk - _extendProp.ExtraGclkDummy) * clkcycle;
            // Lead-in time before the first row's grey clocks: vsync dead time plus blanking.
            float twihdlyness = tvsyncDead + CompsentionTime;
            // Per-scan time (blanking, gradient optimisation, dummy and extra grey clocks, plus
            // GclkNumPerScan clocks) multiplied by refreshes per vsync and by the scan count.
            float tfirstrowtotal = (CompsentionTime + GradientTransitionOptimizationTime + ExtraGclkDummy + extragclk +
                _scanBdProperty.GclkNumPerScan * clkcycle) * _scanBdProperty.RefNumPerVs * (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // Like the other terms, the extra gclk count is turned into time with clkcycle.
            float gclkTimerw = tvsyncDead + CompsentionTime + (_extendProp.AllExtraGclk - _extendProp.ExtraGclkDummy) * clkcycle;
            // The wait term is (wait+1)*16 ns turned to microseconds.
            float tothergclk = (CompsentionTime + GradientTransitionOptimizationTime + ExtraGclkDummy + ((_extendProp.CapabilityWaiteTime + 1) * 16) / 1000f + extragclk + _scanBdProperty.GclkNumPerScan * clkcycle) * _scanBdProperty.RefNumPerVs * (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // Line scan mode chooses which total is checked; only that total includes the wait
            // time.
            if ((_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).LineScanMode)
            {
                // The frame period is 1e6/FieldRate microseconds (16666.7 at 60 Hz), and the total
                // must be strictly shorter. A FieldRate of 0 gives float infinity, so the
                // comparison does not fail.
                if (gclkTimerw + tothergclk >= 1e6f / _senderProperty.FieldRate)
                {
                    return false;
                }
            }
            else
            {
                if (twihdlyness + tfirstrowtotal >= 1e6f / _senderProperty.FieldRate)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 设置参数是否有效。
        /// </summary>
        /// <param name="isValid">true--有效，false--无效。</param>
        private void SetParametesValid(bool isValid)
        {
            // CheckParamIsValid yields one flag and does not say which factor broke a limit, so
            // all five PLL and clock controls are marked together; phase and duty are marked by
            // their own update methods.
            if (isValid == true)
            {
                SetParametesValid(SBCapNameType.CAB_P, numericUpDown_P, true);
                SetParametesValid(SBCapNameType.CAB_M, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.CAB_N, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.CAB_DIV, comboBox_DVI, true);
                SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.CAB_P, numericUpDown_P, false);
                SetParametesValid(SBCapNameType.CAB_M, numericUpDown_M, false);
                SetParametesValid(SBCapNameType.CAB_N, numericUpDown_N, false);
                SetParametesValid(SBCapNameType.CAB_DIV, comboBox_DVI, false);
                SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, false);
            }
        }

        #region - 行频频率设定相关功能 -
        /// <summary>
        /// 初始化动态时钟控件。
        /// </summary>
        private void InitDClockControl()
        {
            // Raised so that clearing and refilling the list does not let the handler write a
            // half-built selection back to the board.
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                // Cycle counts 4 to 62 give clocks from 15.63 down to 1.01 MHz.
                byte tMinCycle = 4;
                byte tMaxCycle = 62;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float clk;
                string strClk;
                // Runs from the largest cycle down, so the list ascends in frequency: i=62 gives
                // 125/124 = "1.01", i=4 gives "15.63". If two cycles round to the same text, only
                // the first (larger) one is kept.
                for (int i = tMaxCycle; i >= tMinCycle; i--)
                {
                    clk = 125.0f / (i * 2);
                    strClk = clk.ToString("f2");
                    if (!comboBox_ShiftClock.Items.Contains(strClk))
                    {
                        comboBox_ShiftClock.Items.Add(strClk);
                        ShiftClockMapTable tempMap = default(ShiftClockMapTable);
                        tempMap.Value = (byte)i;
                        // UIValue is parsed back from the rounded string so SaveShiftClock's exact
                        // float comparison against float.Parse of the combo text can match.
                        tempMap.UIValue = float.Parse(strClk);
                        stc_ShiftClockUnitCycle.Add(tempMap);
                    }
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 更新[公共参数 | 输出参数 | 逐行扫描参数| 动态时钟 | 时间参数] | 动态时钟。
        /// </summary>
        private void UpdateShiftClock()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool IsFind = false;
                // Shows the list entry whose cycle equals the board's DclkUnitCycle.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        IsFind = true;
                        break;
                    }
                }

                if (!IsFind)
                {
                    // For a cycle outside 4 to 62 there is no list entry, so a value derived from
                    // _clkAndPhase.Clock is shown and the control is marked invalid.
                    float unitCycle = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = unitCycle.ToString("f2"); //显示动态时钟
                    SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }

        #endregion
        #region - 时钟相位确定 -
        /// <summary>
        /// 初始化数据时钟相位控件。
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // One entry per phase, 0 up to DclkUnitCycle-1, so an item's index equals its
                // phase value; a cycle of 0 leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新[公共参数 | 输出参数 | 逐行扫描参数 | 数据时钟 | 时钟相位]。
        /// </summary>
        private void UpdatePhaseControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase must be below the cycle count; with cycle 4 only 0 to 3 are valid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.CAB_PHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAB_PHASE, comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }
        #endregion
        #region - 占空比设定相关功能 -

        /// <summary>
        /// 更新数据时钟的占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyValue = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = dutyValue.ToString();

                // The same inclusive 25 to 75 range as the list items and the Validating handler.
                if ((dutyValue > 75) || (dutyValue < 25))
                {
                    SetParametesValid(SBCapNameType.CAB_OCCUPY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAB_OCCUPY, comboBox_Occupy, true);
                }
            }

            this._bInitControl = false;
        }
        #endregion
        #region - DVI相关设置 -

        /// <summary>
        /// 初始化分频选项。
        /// </summary>
        private void InitDiv()
        {
            this._bInitControl = true;
            // MBI5864芯片决定分频值不能选择3

            comboBox_DVI.Items.Clear();
            // Name is the divisor shown and Data is the item index. Div is matched against Name
            // and the handler stores Name, so Div holds the divisor (8, 4, 2 or 1), not the index.
            comboBox_DVI.Items.Add(new ComboBoxDataSet("8", 0));
            comboBox_DVI.Items.Add(new ComboBoxDataSet("4", 1));
            comboBox_DVI.Items.Add(new ComboBoxDataSet("2", 2));
            comboBox_DVI.Items.Add(new ComboBoxDataSet("1", 3));

            comboBox_DVI.ValueMember = "Data";
            comboBox_DVI.DisplayMember = "Name";

            if (_scanBdProperty != null)
            {
                int DiviSelectIndex = -1;

                for (int i = 0; i < comboBox_DVI.Items.Count; i++)
                {
                    ComboBoxDataSet item = comboBox_DVI.Items[i] as ComboBoxDataSet;

                    if (item != null && Convert.ToInt32(item.Name) == (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).Div)
                    {
                        DiviSelectIndex = i;
                        break;
                    }
                }

                // An unmatched Div (for example 3) shows divisor 8; with _bInitControl set, the
                // handler does not write 8 back, so the board keeps its old Div.
                if (DiviSelectIndex == -1) //如果未找到
                {
                    comboBox_DVI.SelectedIndex = 0;
                }
                else
                {
                    comboBox_DVI.SelectedIndex = DiviSelectIndex; // 更新MBI5864芯片单元的显示
                }
            }

            this._bInitControl = false;
        }

        #endregion
        #region - 性能参数设置 -

        /// <summary>
        /// 初始化性能参数
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Each control assignment below would otherwise raise a ValueChanged handler that
            // writes back to the board and calls UpdateCapability mid-setup.
            this._bInitControl = true;

            //消隐时间
            SetNumericUpDownControlValue(numericUpDown_CompsentionTime, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CompsentionTime);
            SetNumericUpDownControlValue(numericUpDown_GradientTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).GradientTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_M, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).M);
            SetNumericUpDownControlValue(numericUpDown_N, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).N);
            SetNumericUpDownControlValue(numericUpDown_P, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).P);
            // The CheckedChanged handler returns early here because of the flag, so the visibility
            // it would set is applied on the next statement instead.
            checkBox_GclkToggle.Checked = (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).LineScanMode;
            SetNumericUpDownControlValue(numericUpDown_GclkWaitTime, (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CapabilityWaiteTime);
            this.label_GclkWaitTime.Visible = this.numericUpDown_GclkWaitTime.Visible = this.label_CapabilityWaiteTime.Visible = checkBox_GclkToggle.Checked;
            this._bInitControl = false;
        }
        #endregion

        #region - 单元设置 dll 5864 -

        /// <summary>
        /// 初始化单元个数选择。
        /// </summary>
        private void InitPartNumPerRef()
        {
            this._bInitControl = true;

            comboBox_partNumPerRef.Items.Clear();
            // 本芯片只支持 1X，2X，4X倍刷新率。
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1X", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2X", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4X", 2));

            comboBox_partNumPerRef.ValueMember = "Data";
            comboBox_partNumPerRef.DisplayMember = "Name";

            if (_scanBdProperty != null)
            {
                int partIndex = -1;

                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet item = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;

                    // Unlike Div, SubField is matched against Data, so it holds the index:
                    // SubField 2 selects "4X"; an unknown value falls back to "1X".
                    if (item != null && Convert.ToInt32(item.Data) == (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).SubField)
                    {
                        partIndex = i;
                        break;
                    }
                }

                if (partIndex == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = partIndex;
                }
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// 更新刷新倍率。
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_partNumPerRef.Visible = true;
            int partIndex = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet item = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;

                if (item != null && item.Name == _scanBdProperty.SubFields.ToString())
                {
                    partIndex = i;
                    break;
                }
            }
            if (partIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = partIndex;
            }
        }


        #endregion
        #region - 灰度相关 -

        /// <summary>
        /// 初始化灰度选项。
        /// </summary>
        private void InitGrayDepth()
        {
            this._bInitControl = true;
            comboBox_GrayDepth.Items.Clear();
            // Items are boxed bytes, so IndexOf in UpdateGrayDepth finds them only when given a
            // byte value.
            comboBox_GrayDepth.Items.Add((byte)(13));
            comboBox_GrayDepth.Items.Add((byte)(14));
            comboBox_GrayDepth.Items.Add((byte)(15));
            comboBox_GrayDepth.Items.Add((byte)(16));
            this._bInitControl = false;
        }

        /// <summary>
        /// 更新灰度级数。
        /// </summary>
        private void UpdateGrayDepth()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    // GrayDepth 14 selects index 1; an unlisted depth such as 12 falls back to 13.
                    // If ChipPropey is not this chip's type, the cast yields null and the
                    // exception is swallowed, leaving the selection as it was.
                    byte grayDepthValue = (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).GrayDepth;
                    int index = comboBox_GrayDepth.Items.IndexOf(grayDepthValue);
                    if (index != -1)
                    {
                        comboBox_GrayDepth.SelectedIndex = index;
                    }
                    else
                    {
                        comboBox_GrayDepth.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            this._bInitControl = false;
        }
        #endregion
        #region - 信息保存 -
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // No item is selected when UpdateShiftClock showed a fallback value, so
                    // nothing is saved.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float clk = float.Parse(this.comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // Exact float equality holds because UIValue and clk are both parsed
                            // from the same two-decimal text.
                            if (stc_ShiftClockUnitCycle[i].UIValue == clk)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // A new cycle changes the valid phase range, so the phase list is rebuilt.
                        // The old index is kept if it still fits; otherwise the last phase is
                        // chosen (old phase 10 with new cycle 4 becomes 3).
                        int tPhaseLastSelectedIndex = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        if (tPhaseLastSelectedIndex < 0 || tPhaseLastSelectedIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = tPhaseLastSelectedIndex;
                        }
                        // Setting SelectedIndex above also fires the phase handler; this
                        // assignment stores the phase whether or not that handler ran.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as text that will not parse, marks the clock invalid and
                    // shows the message.
                    SetParametesValid(SBCapNameType.CAB_FCLKSEL, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float val;
                    // Non-numeric text is skipped here; comboBox_Occupy_Validating warns about it.
                    if (!float.TryParse(this.comboBox_Occupy.Text, out val))
                    {
                        return;
                    }

                    // An out-of-range duty is stored as 75 and the control is marked invalid.
                    if (val > 75 || val < 25)
                    {
                        val = 75;
                        SetParametesValid(SBCapNameType.CAB_OCCUPY, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CAB_OCCUPY, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)val;

                        //由于数据时钟占空比存在误差，重新计算占空比

                        byte dclkHigh = Convert.ToByte(val * _scanBdProperty.DclkUnitCycle / 100.0f);
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    // Item index and phase value coincide because InitPhaseControl lists phases
                    // from 0.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // With no selection partNum stays 1, which is the Data value of the "2X" item.
            int partNum = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet item = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;

                if (item != null)
                {
                    partNum = Convert.ToInt32(item.Data);
                }
            }

            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).SubField = (byte)partNum;
        }

        private void SaveGrayDepth()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null
                && comboBox_GrayDepth.Items != null && comboBox_GrayDepth.Items.Count != 0)
            {
                if (_bInitControl == false)
                {
                    byte depth = 16;
                    if (comboBox_GrayDepth.SelectedIndex != -1)
                    {
                        // The item is the boxed byte added in InitGrayDepth; the depth is written
                        // both to the board and to the chip property.
                        depth = (byte)comboBox_GrayDepth.SelectedItem;
                        _scanBdProperty.GrayDepth = depth;
                        (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).GrayDepth = depth;
                    }
                }
            }
        }
        #endregion
        #endregion
        #region - 公共方法 -

        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The Init methods fill the lists before the Update methods select in them;
                // UpdateShiftClock searches the static list that InitDClockControl rebuilds.
                InitDClockControl();
                InitPhaseControl();
                InitDiv();
                InitialParam();
                InitPartNumPerRef();
                InitGrayDepth();

                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateDutyControl();
                UpdateGrayDepth();

                UpdateCapability();
            }
        }

        /// <summary>
        /// 更新[输出参数 | 逐行扫描参数 | 屏体能力 | 亮度 | 帧率 | 灰度]。
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Recomputed first, because BrightEfficiency and RefNumPerVs below are read from
                // the refreshed capability.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (_scanBdProperty.ChipPropey != null)
                {
                    // From here _extendProp is the board's own object, so handler edits to
                    // ChipPropey are what CheckParamIsValid reads.
                    _extendProp = _scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty;
                }

                float dclkFreq = 125.0f / (_scanBdProperty.DclkUnitCycle * 2) * _extendProp.M / (_extendProp.N * _extendProp.Div * _extendProp.P);

                // Rounded to one decimal; the two derived timing fields below parse this rounded
                // text back rather than use dclkFreq.
                this.numTextBox_gclkFreq.Text = (dclkFreq).ToString("f1");

                // Negative efficiency is shown as 0; 0.8523 becomes "85.23%".
                float brightEcy = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;

                label_BrightEcyValue.Text = (brightEcy * 100).ToString("f2") + "%";

                // Visual refresh rate, truncated: 4 refreshes per vsync at 60 Hz gives "240".
                numTextBox_RefreshRate.Text = ((int)(_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate)).ToString();

                // Counts times 1000 over MHz give nanoseconds: 3 counts at 78.125 MHz give
                // "38.40ns".
                this.label_label_GradualTransitionOptimization_ns.Text = (Convert.ToSingle(numericUpDown_GradientTransitionOptimizationTime.Value) * 1000 / dclkFreq).ToString("f2") + "ns";
                this.label_ShadowEliminationTime_ns.Text = (Convert.ToSingle(numericUpDown_CompsentionTime.Value) * 1000 / dclkFreq).ToString("f2") + "ns";
                // The wait setting n stands for (n+1)*16 ns, so the default 2 shows "48ns".
                this.label_CapabilityWaiteTime.Text = (((int)numericUpDown_GclkWaitTime.Value + 1) * 16).ToString() + "ns";
                (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).Tvsync_dead = (int)(Convert.ToSingle((_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).VsyncDead) * 1000 / float.Parse(numTextBox_gclkFreq.Text) / 16);
                (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).Tgclktotal = (int)(((float)(_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).AllExtraGclk + (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).GradientTransitionOptimizationTime + (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CompsentionTime + _scanBdProperty.GclkNumPerScan) * 1000 / float.Parse(numTextBox_gclkFreq.Text) / 16 + (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CapabilityWaiteTime);
                // Validation runs after Tvsync_dead and Tgclktotal are written; those are in 16 ns
                // units, and Tgclktotal adds the raw wait setting to the clock-count total.
                bool isValid = CheckParamIsValid();
                SetParametesValid(isValid);

                // Raised after every recalculation, even when the parameters are invalid.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        public void SaveParameter()
        {
            // Shift clock is saved first because it rebuilds the phase list and sets
            // DclkUnitCycle, which SaveOccupy needs when it computes DclkHigh.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveGrayDepth();
        }
        #endregion
        #region - 事件处理 -

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            SaveShiftClock();

            // A new data clock changes the grey clock and every time derived from it, so the whole
            // capability is recomputed.
            UpdateCapability();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            // Phase enters none of the derived values, so no recalculation follows.
            SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            SaveOccupy();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // The combo is editable, so typed text is saved as it changes, not only when an item
            // is picked.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int val = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out val))
            {
                // Cancelling keeps focus on the combo until the text is an integer within 25 to
                // 75; messages come from _hsTable, with built-in Chinese text as fallback.
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                {
                    str = "占空比必须为整数！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,str , "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (val < 25 || val > 75)
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                {
                    str = "占空比必须在25-75之间！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || (_scanBdProperty.ChipPropey == null) || _bInitControl)
            {
                return;
            }
            SaveGrayDepth();
            UpdateCapability();
        }

        private void numericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).GradientTransitionOptimizationTime = (ushort)numericUpDown_GradientTransitionOptimizationTime.Value;
            UpdateCapability();
        }

        private void numericUpDown_CompsentionTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CompsentionTime = (ushort)numericUpDown_CompsentionTime.Value;
            UpdateCapability();
        }

        private void numericUpDown_P_ValueChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).P = (byte)numericUpDown_P.Value;
            UpdateCapability();
        }

        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).M = (byte)numericUpDown_M.Value;
            UpdateCapability();
        }

        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).N = (byte)numericUpDown_N.Value;
            UpdateCapability();
        }

        private void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            try
            {
                int dv = 1;
                if (comboBox_DVI.SelectedIndex != -1)
                {
                    ComboBoxDataSet item = comboBox_DVI.SelectedItem as ComboBoxDataSet;

                    if (item != null)
                    {
                        // The divisor text, not the index, is stored in Div; any exception in this
                        // path is swallowed.
                        dv = Convert.ToInt32(item.Name);
                    }
                }
                (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).Div = (byte)dv;
                UpdateCapability();
            }
            catch
            { }
        }

        private void checkBox_GclkToggle_CheckedChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).LineScanMode = checkBox_GclkToggle.Checked;
            // The wait-time controls are shown only in line scan mode, the only mode whose timing
            // check includes the wait term.
            this.label_GclkWaitTime.Visible = this.numericUpDown_GclkWaitTime.Visible = this.label_CapabilityWaiteTime.Visible = checkBox_GclkToggle.Checked;
            UpdateCapability();
        }

        private void numericUpDown_GclkWaitTime_ValueChanged(object sender, EventArgs e)
        {
            if ((_scanBdProperty == null) || (_scanBdProperty.ChipPropey == null) || _bInitControl) { return; }
            (_scanBdProperty.ChipPropey as ChipMBI5864RGBVExtendProperty).CapabilityWaiteTime = (byte)this.numericUpDown_GclkWaitTime.Value;
            UpdateCapability();
        }
        #endregion
    }
}
