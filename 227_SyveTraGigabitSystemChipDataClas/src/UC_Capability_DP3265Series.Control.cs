/*
 * Windows Forms page, exported through MEF as a UC_Capability_Base, that edits one
 * ScanBoardProperty for DP3265-series driver chips: data clock cycle, phase and duty, gray clock
 * divider, line blanking, row change and control end points, decoder-specific panels and high-gray
 * refresh modes. A caller assigns SenderProperty and ScanBdProperty. The ScanBdProperty setter
 * caches the clock values and runs UpdateParameters, which builds option lists before selecting
 * stored values and calls UpdateCapability. Most user edits go through a Save routine that writes
 * straight into the shared ScanBoardProperty, then UpdateCapability recomputes the capability
 * object and raises CapValueChanged. The _bInitControl flag lets some Save routines ignore events
 * raised while Update routines fill the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_DP3265Series :
        UI.NewChip.UC_Capability_Base, UI.NewChip.ICapabilityUserControl
    {
        #region 属性定义变量

        /// <summary>
        /// 保证UI初始化过程中不会被用户修改参数
        /// </summary>
        bool _bInitControl = false;

        /// <summary>
        /// A cast rather than as, so a capability of another type throws InvalidCastException here
        /// instead of yielding null.
        /// </summary>
        ChipDP3265SeriesScannerCapability _scanBdCapability
        {
            get { return (ChipDP3265SeriesScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板能力集
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Same object as _scanBdCapability but typed as the interface; it is read from
                // _chipInfo, which exists from construction on, so no scan board needs to be
                // assigned first.
                return _chipInfo.ScanBdCap;
            }
        }

        ChipDP3265SeriesInfo _chipInfo = null;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The assigned object is kept by reference and edited in place by the Save routines,
            // so the caller sees every change without copying back. value must be non-null,
            // because its ChipPropey is read before anything else.
            set
            {
                // 保证扫描板属性不为NULL
                _scanBdProperty = value;
                // A missing chip extension is replaced by a default one, so the casts to
                // ChipDP3265SeriesRGBVExtendProperty throughout the page find an object.
                if (null == value.ChipPropey)
                {
                    _scanBdProperty.ChipPropey = new ChipDP3265SeriesRGBVExtendProperty();
                }
                // Both caches hold the previous clock settings that UpdateCouplingCoefficient
                // divides out, so they must match the incoming board before UpdateParameters can
                // trigger a rescale; otherwise coupling coefficients would be scaled against
                // another board's clocks.
                this._dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                this._gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).GclkFrequencyCoefficient; 
                UpdateParameters();
                // UpdateParameters calls UpdateCapability before the decoder panels refresh; this
                // call recomputes once more after those panels have written their values back.
                UpdateCapability();
            }
        }

        /// <summary>
        /// Read only when the stored DCLK cycle has no entry in the frequency table; its Clock
        /// divided by that cycle gives the frequency shown.
        /// </summary>
        UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 发送参数
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // Stores only; nothing on the page is refreshed until the next UpdateShiftClock.
                _clkAndPhase = value;
            }
        }

        SenderProperty _senderProperty = null;
        /// <summary>
        /// 发送参数
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // If ScanBdProperty was assigned first, its UpdateCapability calls returned early
                // for want of a sender; this call then runs the recomputation with the sender's
                // FieldRate.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 该参数页面内的控件数值是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// 能力集数值变化
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Explicit interface member forwarding to the base flag. InitDataClockControl reads it, so
        /// it has to be set before ScanBdProperty for the higher lower limit to show in the
        /// frequency list.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        #endregion

        #region 保存变量

        /// <summary>
        /// 保存DCLK深度
        /// </summary>
        private byte _dclkUnitCycle = 10;
        /// <summary>
        /// 保存GCLK频点
        /// </summary>
        byte _gclkfFrequencyCoefficient = 0;
        /// <summary>
        /// 扫描板显示参数
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// DCLK频率与深度对应表
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// 消隐模式对应表
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        #endregion

        public UC_Capability_DP3265Series()
        {
            // Must run first: it creates the controls and wires the event handlers the rest of the
            // class depends on.
            InitializeComponent();
            base.ChipType = ChipType.DP3265Series;
            // The chip info supplies ScanBdCap for both capability properties; creating it here
            // lets them be read before any scan board is assigned.
            _chipInfo = new ChipDP3265SeriesInfo();
            this.DoubleBuffered = true;
        }

        #region 时钟相关参数执行


        #region 数据时钟 DCLK

        /// <summary>
        /// Labels for ComboBox_HighGrayIndependentRefresh in pairs: entries 0 and 1 fill it when
        /// the enable box is clear, entries 2 and 3 when it is checked, so the stored mode equals
        /// the selected index, plus 2 when checked. Entries 0 and 2 hold the same text.
        /// </summary>
        readonly string[] _strHighGrayIndependentRefresh = new string[] {
            "同步模式",
            "低灰高刷",
            "同步模式",
            "异步模式"
            };

        /// <summary>
        /// 配置数据时钟参数
        /// </summary>
        private void InitDataClockControl()
        {
            // Builds the list from the longest cycle down, so frequencies ascend. Each text is 125
            // divided by the cycle, rounded to one decimal, and a text already present is skipped,
            // keeping the longest cycle for it. Example: 64 gives 1.95, shown "2.0"; 63, 62 and 61
            // also round to "2.0" and get no entry; 60 gives "2.1". A stored cycle of 63 therefore
            // finds no match in UpdateShiftClock.
            if (_scanBdProperty != null)
            {
                byte dclkMin = 4;
                byte dclkMax = 64;
                //如果启用差分则最低频点为六
                if (IsUseDSignal)
                {
                    // Differential signalling raises the shortest allowed cycle from 4 to 6, so
                    // the fastest entry becomes "20.8".
                    dclkMin = 6;
                }

                //清空显示列表和存储数据
                comboBox_ShiftClock.Items.Clear();
                // The table is static, shared by every instance of this page, and filled in step
                // with the combo items, so combo index i and table entry i describe the same
                // cycle.
                stc_ShiftClockUnitCycle.Clear();
                for (int cycle = dclkMax; cycle >= dclkMin; cycle--)
                {
                    float clkf = (125 / (float)cycle);
                    string text = clkf.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(text))
                    {
                        comboBox_ShiftClock.Items.Add(text);

                        ShiftClockMapTable shiftMap = new ShiftClockMapTable();
                        shiftMap.Value = (byte)cycle;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock can find
                        // it by exact float equality with float.Parse of the combo text.
                        shiftMap.UIValue = float.Parse(text);
                        stc_ShiftClockUnitCycle.Add(shiftMap);
                    }
                }
            }
        }

        /// <summary>
        /// 更新数据时钟参数到界面
        /// </summary>
        private void UpdateShiftClock()
        {
            // Raised while the combo text is set below, so the SelectedIndexChanged this may fire
            // reaches SaveShiftClock with the flag on and stores nothing.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isValue = false;
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        isValue = true;
                        _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                        break;
                    }
                }

                if (!isValue)//帧率太高导致DCLK频率太低
                {
                    // Without a table match the frequency is derived from _clkAndPhase.Clock over
                    // the stored cycle, shown, and the field marked invalid; the stored cycle
                    // itself is left as it is.
                    float clk = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = clk.ToString("f1");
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
        /// 保存数据时钟参数
        /// </summary>
        private void SaveShiftClock()
        {
            //数据时钟
            if (!_bInitControl)
            {
                // Runs only for user changes. The selected text is matched to its table entry, the
                // cycle stored, and the coupling coefficients rescaled before _dclkUnitCycle is
                // updated, because UpdateCouplingCoefficient reads that cache as the previous
                // cycle.
                try
                {
                    //SBC#41551，保持UI界面的选择和UserCtrl中选中的数据一致，未选中数据的时候不处理
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        float uiShiftVal = float.Parse(comboBox_ShiftClock.Text);
                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            if (stc_ShiftClockUnitCycle[index].UIValue == uiShiftVal)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                                UpdateCouplingCoefficient(_scanBdProperty.DclkUnitCycle, this._gclkfFrequencyCoefficient);
                                this._dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                                break;
                            }
                        }

                        // The phase index is captured before InitPhaseControl clears the items,
                        // since clearing resets the selection; the list is then rebuilt as 0 to
                        // cycle minus 1 for the new cycle.
                        int comPhase = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        // A phase that no longer fits, or no earlier selection (-1), falls to the
                        // last item. Example: phase 12 after switching to cycle 10 becomes 9.
                        if (comPhase < 0 || comPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = comPhase;
                        }
                        // Written here so DclkPhase matches the final selection whether or not the
                        // SelectedIndex assignment changed the index and fired the phase handler.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure or other exception marks the field invalid and shows the
                    // message; whatever had been stored before the failure stays in the property.
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 数据时钟顶相下拉框响应函数
        /// </summary>
        /// <remarks>必须使用SelectedIndexChanged响应，</remarks>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// 配置DCLK相位可选参数
        /// </summary>
        private void InitPhaseControl()
        {
            // Each item's text equals its index, which SavePhase relies on when it stores
            // SelectedIndex as the phase.
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }

        /// <summary>
        /// 更新DCLK相位到界面
        /// </summary>
        private void UpdatePhaseControl()
        {
            // Setting Text selects the item with that text when one exists; a phase at or past the
            // cycle count has no item and is flagged. Example: phase 10 with cycle 10 is invalid,
            // as items run 0 to 9.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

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

        /// <summary>
        /// 保存DCLK相位
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Stores the index, not the text; with no selection the index is -1, which the
                // byte cast turns into 255.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 相位下拉框响应函数
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePhase has no _bInitControl guard, so a selection made while UpdatePhaseControl
            // sets the text is also written back and recomputed.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 更新DCLK占空比到界面
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The valid duty range is 25 to 75 inclusive, the same bounds SaveOccupy and the
                // Validating handler apply.
                int intDuty = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = intDuty.ToString();
                if (intDuty > 75 || intDuty < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存DCLK占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    // If the text does not parse, the field is flagged invalid and nothing is
                    // stored.
                    float floatDuty;
                    if (float.TryParse(comboBox_Occupy.Text, out floatDuty))
                    {
                        // Any out-of-range value, high or low, is replaced by 75 before storing.
                        // Example: 20 is stored as 75 and the field marked invalid.
                        if (floatDuty > 75 || floatDuty < 25)
                        {
                            floatDuty = 75f;
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The byte cast truncates the ratio while DclkHigh below is computed from
                        // the unrounded duty; decimal text such as 50.7 stores a ratio of 50.
                        _scanBdProperty.DclkHighRatio = (byte)floatDuty;

                        // High time in cycles is duty times cycle over 100, rounded by
                        // Convert.ToByte to the nearest integer with halves to even, then capped
                        // at cycle minus 1 so it never reaches the cycle count. Examples: 50% of
                        // 10 gives 5; 75% of 6 gives 4.5, rounded to 4; 75% of 4 gives 3, which
                        // the cap allows.
                        byte byteOccupyGen = Convert.ToByte((floatDuty * _scanBdProperty.DclkUnitCycle) / 100);

                        byteOccupyGen = (byte)Math.Min(byteOccupyGen, _scanBdProperty.DclkUnitCycle - 1);

                        _scanBdProperty.DclkHigh = byteOccupyGen;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// comboBox_Occupy_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// comboBox_Occupy_TextChanged
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Forwards every text change to the selection handler, so typed text is saved and the
            // capability recomputed on each keystroke; the null arguments are never read.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 保存DCLK占空比是否合法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">占空比是否合法</param>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the combo. A non-integer, or a value outside 25 to 75,
            // cancels the focus change and shows a message looked up in _hsTable, with the literal
            // text used when the lookup fails.
            int result = 0;

            if (!int.TryParse(comboBox_Occupy.Text, out result))
            {
                e.Cancel = true;
                string strOccupyText = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strOccupyText))
                {
                    strOccupyText = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strOccupyText, "",
                    System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
            }
            else if (result < 25 || result > 75)
            {
                e.Cancel = true;
                string strOccupyText = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strOccupyText))
                {
                    strOccupyText = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strOccupyText, "",
                    System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
            }
        }

        #endregion

        #region 灰度时钟 GCLK

        /// <summary>
        /// 更新灰度时钟分频系数（R）到界面
        /// </summary>
        private void InitGclkR()
        {
           
            // Offers dividers 1 to 8; item value minus 1 is the stored coefficient, so the
            // selected index equals the coefficient. _scanBdProperty is read without a null check,
            // so it must already be set.
            comboBox_GrayClockPMN.Items.Clear();
            for (int index = 1; index < 9; index++)
            {
                comboBox_GrayClockPMN.Items.Add(index);
            }

            bool isFind = false;
            // 显示参数有效性校验
            for (int i = 0; i < comboBox_GrayClockPMN.Items.Count; i++)
            {
                int value = Convert.ToInt32(comboBox_GrayClockPMN.Items[i]);
                if (value - 1 == (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).GclkFrequencyCoefficient)
                {
                    // After the list was cleared this assignment changes the index and fires the
                    // selection handler, which runs SaveGclkR; since the caches already match, the
                    // rescale changes coefficients only through the 0.5 floor in
                    // UpdateCouplingCoefficient.
                    comboBox_GrayClockPMN.SelectedIndex = i;
                    isFind = true;
                    _gclkfFrequencyCoefficient = (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).GclkFrequencyCoefficient;
                    break;
                }
            }
            if (!isFind)
            {
                // An unknown coefficient selects divider 1; the handler then stores coefficient 0
                // and rescales the coupling coefficients from the cached unknown coefficient to 0.
                comboBox_GrayClockPMN.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 保存灰度时钟参数（R）
        /// </summary>
        private void SaveGclkR()
        {
            // The rescale must see the old coefficient in _gclkfFrequencyCoefficient, so the cache
            // is updated only after it; the DCLK cycle passed is the unchanged cached one.
            if (null != _scanBdProperty && null != _scanBdProperty.ChipPropey)
            {
                (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).GclkFrequencyCoefficient =
                    (byte)comboBox_GrayClockPMN.SelectedIndex;
                UpdateCouplingCoefficient(this._dclkUnitCycle, comboBox_GrayClockPMN.SelectedIndex);
                this._gclkfFrequencyCoefficient = (byte)comboBox_GrayClockPMN.SelectedIndex;
            }
        }

        /// <summary>
        /// comboBox_GrayClockPMN_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkR();
            UpdateCapability();
        }

        #endregion

        #region 性能参数

        /// <summary>
        /// 更新屏幕行扫描gclk个数到界面
        /// </summary>
        private void UpdateGclkNum()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
            {
                // The control shows the stored depth plus one and SaveGclkNum subtracts one again,
                // so a stored 15 shows as 16.
                SetNumericUpDownControlValue(numericUpDown_GclkNumLines, (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).LineGraydepth + 1);
            }
            _bInitControl = false;
        }

        /// <summary>
        /// numTextBox_GclkNumLines_ValueChanged
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            // SaveGclkNum ignores _bInitControl, so this handler stores whatever value the control
            // holds whenever it changes.
            SaveGclkNum();
            UpdateCapability();
        }

        private void SaveGclkNum()
        {
            // The control's minimum of 1 keeps the stored depth at 0 or more; its maximum of 128
            // gives at most 127.
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).LineGraydepth = (byte)(this.numericUpDown_GclkNumLines.Value - 1);
            }
        }

        #endregion

        #region 空间划分

        /// <summary>
        /// 行消隐时间
        /// Gets or sets the numeric up down_line blank value.
        /// </summary>
        /// <value>
        /// The numeric up down_line blank value.
        /// </value>
        /// <remarks>
        /// 指灰度深度的个数，实际时间需要*10
        /// </remarks>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numUD_lineBlank.Value;
            }
            // Clamps into the control's current range instead of letting NumericUpDown throw, and
            // skips equal values so ValueChanged, and with it SaveLineBlank, fires only on a real
            // change.
            set
            {
                if (value == numUD_lineBlank.Value)
                {
                    return;
                }

                if (value > numUD_lineBlank.Maximum)
                {
                    numUD_lineBlank.Value = numUD_lineBlank.Maximum;
                }
                else if (value < numUD_lineBlank.Minimum)
                {
                    numUD_lineBlank.Value = numUD_lineBlank.Minimum;
                }
                else
                {
                    numUD_lineBlank.Value = value;
                }
            }
        }

        /// <summary>
        /// 初始化行消隐时间和控制结束时刻控件
        /// </summary>
        /// <remarks>切换模组/点选扫描板/初始化时使用</remarks>
        private void InitLinkBlankControl()
        {
            // Recomputes ranges and labels for the blank, control end and row change controls from
            // stored values. Each SetValidateControl assigns Value, so the matching ValueChanged
            // handler may run and save back into the property.
            if (_scanBdProperty == null)
            {
                return;
            }

            // Static scan fixes blank 5, control end 4 and row change 3, shows them, and disables
            // all three controls.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                // 静态扫描无需设置，设置为只读，数值统一设置为5
                bool isValid = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(_scanBdProperty, 5, ref isValid);
                SetValidateControl(numUD_ctrlEndPoint, 1, 4, 4, ref isValid);
                SetValidateControl(numUD_lineOccation, 0, 3, 3, ref isValid);
                numUD_lineBlank.Enabled = false;
                numUD_ctrlEndPoint.Enabled = false;
                numUD_lineOccation.Enabled = false;
            }
            else
            {
                numUD_lineBlank.Enabled = true;
                numUD_lineOccation.Enabled = true;
                numUD_ctrlEndPoint.Enabled = true;
                if (_scanBdProperty != null)
                {
                    // 行消隐
                    bool isValid = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
                    SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numUD_lineBlank, isValid);

                    // For MY9348 the control end maximum becomes the current value plus one, so 7
                    // allows up to 8, instead of blank minus one.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                    {
                        // MY9348做特殊处理
                        numUD_ctrlEndPoint.Maximum = numUD_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numUD_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    }
                    // Decoder types six and five cap the row change point at control end minus 2,
                    // others at minus 1; with control end 7 the label reads (0~5) or (0~6).
                    if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                        || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                    {
                        label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    }
                    else
                    {
                        label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    }
                    // 控制结束时刻
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            // SM5266 replaces these ranges with ones derived from GCLKRate and LineScanTime,
            // whatever the scan type.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 更新行消隐时间到界面
        /// </summary>
        /// <remarks>切换模组/点选扫描板/初始化时使用</remarks>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Static scan forces blank 5 again before the stored value is checked against
            // SetValidateBlinkTime's range and the result reported.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
            SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numUD_lineBlank, isValid);
        }

        /// <summary>
        /// 保存行消隐时间到参数
        /// </summary>
        /// <remarks>切换模组/点选扫描板/初始化时使用</remarks>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored first, because every range recomputed below reads BlankUnitNumPerScan.
            _scanBdProperty.BlankUnitNumPerScan = this.NumericUpDown_lineBlankValue;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode7210)
            {
                // Decode7210 leaves the control end and row change ranges untouched when the blank
                // changes.
                return;
            }
            else
            {
                bool isValid = false;
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint, isValid);
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                {
                    // Fine-tune limits are in GCLKDuty units. Example: blank 10, control end 7,
                    // GCLKDuty 2 allow 0 to 20 − 14 = 6 for the control end fine-tune; with
                    // TinyAfterglowMoment 1 and row change 5 the row change fine-tune allows 0 to
                    // 14 + 1 − 10 = 5.
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    bool isValid1 = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint1, isValid1);
                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation1, isValid1);
                }
                else
                {
                    SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint, isValid);
                }
            }
        }

        /// <summary>
        /// 当前选中的Line号发生变化
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numUD_lineOccation.Value;
            }
            // Same clamping as the blank setter, plus a Text refresh so the edit box shows the
            // clamped number.
            set
            {
                if (value == numUD_lineOccation.Value)
                {
                    return;
                }

                if (value > numUD_lineOccation.Maximum)
                {
                    numUD_lineOccation.Value = numUD_lineOccation.Maximum;
                }
                else if (value < numUD_lineOccation.Minimum)
                {
                    numUD_lineOccation.Value = numUD_lineOccation.Minimum;
                }
                else
                {
                    numUD_lineOccation.Value = value;
                }

                numUD_lineOccation.Text = numUD_lineOccation.Value.ToString();
            }
        }

        /// <summary>
        /// 范围定义
        /// </summary>
        private void InitialLineMomentRange()
        {
            // SM5266 row change range runs from 0 up to control end minus a span computed with
            // integer division as (1024 + (2·GCLKRate + LineScanTime + 2)·8) / 8 / GCLKRate.
            // Example: GCLKRate 5 and LineScanTime 1 give 1128 / 8 = 141, then 141 / 5 = 28;
            // control end 40 allows 0 to 12.
            int minLimit = 0;
            // GCLKRate is the value UpdateCapability last stored; inside UpdateParameters this
            // runs before UpdateCapability.
            int lineScanTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int defaultSafeCtrEnd = lineScanTime;
            int maxLimit = _scanBdProperty.CtrlEndPoint - defaultSafeCtrEnd;
            bool isvalidate = false;
            // When control end is below the span the maximum is negative, and SetControlValueRange
            // collapses the range to 0..0.
            SetControlValueRange(numUD_lineOccation, minLimit, maxLimit, _scanBdProperty.RowChangePoint, ref isvalidate);
            label_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
            // Re-applies the stored row change through the clamping setter so the control shows it
            // within the new range.
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// 更新换行时刻到界面
        /// </summary>
        /// <remarks>空间划分参数由行译码解码方式决定，切换模组/点选扫描板/初始化时使用</remarks>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                return;
            }

            bool isValid = true;
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
            {
                // Six and five allow 0 to control end minus 2, other types 0 to control end minus
                // 1.
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref isValid);
            }
            else
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
            }
            SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation, isValid);
        }

        /// <summary>
        /// 保存换行时刻
        /// </summary>
        /// <remarks>空间划分参数由行译码解码方式决定，切换模组/点选扫描板/初始化时使用</remarks>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored before any range work; a negative value is forced to 0 in both the control
            // and the property.
            _scanBdProperty.RowChangePoint = (int)numUD_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
            {
                // In SM5266 the control end minimum is this row change plus the span, so that
                // range is recomputed here.
                SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode7210)
            {
                return;
            }
            else
            {
                bool isValid = false;
                // Checks 0 to control end minus 1 first; six and five then repeat the check with
                // minus 2 and refresh the row change fine-tune range in GCLKDuty units.
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation, isValid);
                bool isValid1 = false;
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                {
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref isValid);
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation1, isValid1);
                }
            }
        }

        /// <summary>
        /// 当前选中的Line号发生变化
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        /// <summary>
        /// 余辉控制结束时刻
        /// </summary>
        /// <remarks>灰度时钟每两周期，line每递增1，余辉控制结束时刻减2</remarks>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numUD_ctrlEndPoint.Value;
            }
            // Clamped like the other value setters; Update5958DecodeUIShow uses it to push the
            // stored control end into the control.
            set
            {
                if (value == numUD_ctrlEndPoint.Value)
                {
                    return;
                }

                if (value > numUD_ctrlEndPoint.Maximum)
                {
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Maximum;
                }
                else if (value < numUD_ctrlEndPoint.Minimum)
                {
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Minimum;
                }
                else
                {
                    numUD_ctrlEndPoint.Value = value;
                }

                numUD_ctrlEndPoint.Text = numUD_ctrlEndPoint.Value.ToString();
            }
        }

        /// <summary>
        /// 更新余辉控制结束时刻到界面
        /// </summary>
        /// <remarks>空间划分参数由行译码解码方式决定，切换模组/点选扫描板/初始化时使用</remarks>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                return;
            }

            bool isValid = true;
            // Valid control end runs from 1 to blank minus 1; with blank 10 that is 1 to 9.
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint, isValid);
        }

        /// <summary>
        /// 保存余辉控制结束时刻
        /// </summary>
        /// <remarks>空间划分参数由行译码解码方式决定，切换模组/点选扫描板/初始化时使用</remarks>
        private void SaveCtrlEndPoint()
        {
            // For MY9348 the control value is never written back, so the stored control end stays
            // as loaded.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
            {
                return;
            }

            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode7210)
            {
                return;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
            {
                // The control end range is recomputed before the row change range because the
                // second reads the CtrlEndPoint the first stores.
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                // Other decoders revalidate control end against 1 to blank minus 1 and row change
                // against 0 to control end minus 1; six and five tighten the latter to minus 2 and
                // refresh both fine-tune ranges and labels.
                label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                bool isValid = false;
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint, isValid);
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation, isValid);
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                {
                    label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref isValid);
                    SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation, isValid);
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    bool isValid1 = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint1, isValid1);
                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                    SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation1, isValid1);
                }
            }  
        }

        /// <summary>
        /// 当前选中的不增加控制时隙的值发生变化
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">无关</param>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        #endregion

        #region 辅助

        /// <summary>
        /// 根据DCLK深度和GCLK频点配置耦合优化系数RGB
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="r"></param>
        private void UpdateCouplingCoefficient(int dclkUnitCycle, int r)
        {
            // Rescales each colour's coupling coefficient for a new DCLK cycle and divider. The
            // intermediate value divides out the old cycle and coefficient held in _dclkUnitCycle
            // and _gclkfFrequencyCoefficient, is floored at 0.5, then is multiplied back with
            // dclkUnitCycle and r, so coefficient plus 1 scales by (old cycle / new cycle)·((r +
            // 1) / (old coefficient + 1)). Example: coefficient 4 at cycle 10, divider 0 gives 5 /
            // 0.4 / 12.5 = 1.0; new cycle 5 gives 0.4·1.0·25 − 1 = 9.
            var chipPropey = this._scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
            decimal RedTempt =(chipPropey.RedProperty.CouplingOptimizationCoefficient +1M)/ 0.4M / (125.0M / this._dclkUnitCycle)/(_gclkfFrequencyCoefficient+1);
            decimal GreenTempt = (chipPropey.GreenProperty.CouplingOptimizationCoefficient + 1M) / 0.4M / (125.0M / this._dclkUnitCycle) / (_gclkfFrequencyCoefficient + 1);
            decimal BlueTempt =
                (chipPropey.BlueProperty.CouplingOptimizationCoefficient + 1M) / 0.4M / (125.0M / this._dclkUnitCycle) / (_gclkfFrequencyCoefficient + 1);
            // The floor is a lower bound: coefficient 1 at cycle 10 with divider 0 gives 0.4,
            // raised to 0.5, which yields 1.5 even with unchanged clock settings.
            RedTempt = Math.Max(RedTempt, 0.5M);
            GreenTempt = Math.Max(GreenTempt, 0.5M);
            BlueTempt = Math.Max(BlueTempt, 0.5M);
            chipPropey.RedProperty.CouplingOptimizationCoefficient =
                (4M / 10M) * RedTempt *(125.0M / dclkUnitCycle)*(r+1)- 1;
            chipPropey.GreenProperty.CouplingOptimizationCoefficient =
               (4M / 10M) * GreenTempt * (125.0M / dclkUnitCycle) * (r+1)- 1;
            chipPropey.BlueProperty.CouplingOptimizationCoefficient =
               (4M / 10M) * BlueTempt * (125.0M / dclkUnitCycle) * (r+1) - 1;
        }
            /// <summary>
            /// 设置行消隐时间控制范围，并提取当前值
            /// </summary>
            /// <param name="scanBdProp">屏参</param>
            /// <param name="blankTime">换行控制时机</param>
            /// <param name="isValid">参数是否合法</param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The lower bound is 5, except for serial decode types other than six and five, whose
            // minimum is CustomTransform's default blank time for the scan type and repeat count;
            // the upper bound is 300.
            int serialMinBlinkTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.six)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.five))
            {
                serialMinBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType,
                    scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numUD_lineBlank, serialMinBlinkTime, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// 设置控件的数值范围，不修改控件当前值
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">最小数值</param>
        /// <param name="maxValue">最大数值</param>
        /// <param name="realValue">实际值</param>
        /// <param name="isValidate">参数是否合法</param>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets only the bounds: isValidate always ends true and the colour is reset to black.
            // An inverted range collapses onto the maximum when it is non-negative, else onto the
            // minimum: 28..10 becomes 10..10, 0..-3 becomes 0..0. NumericUpDown moves Value into
            // new bounds by itself, raising ValueChanged.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numCtrl = (NumericUpDown)ctrl;

                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }

                numCtrl.Maximum = maxValue;
                numCtrl.Minimum = minValue;

                numCtrl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 设置控件的数值范围，常规驱动IC（SW/16055F），地址推出来是什么就是什么，控件数值范围合法
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">最小数值</param>
        /// <param name="maxValue">最大数值</param>
        /// <param name="realValue">实际值</param>
        /// <param name="isValidate">参数是否合法（地址是否溢出）</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Widens the range to include realValue rather than clamping it, then assigns it as
            // Value, so an out-of-range stored value is shown as is, in red, and reported invalid.
            // Example: 1..9 with 12 sets Maximum 12 and Value 12. MY9348 drivers get the widened
            // range without the red mark. Reads _scanBdProperty, which must be set.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isOverFlow = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;

                // 如果实际值大于界面显示上限，则界面显示上限=实际值
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    // 如果是MY9348的余辉控制结束时刻，则无须地址溢出报错
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        isOverFlow = true;
                    }
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    // 如果是MY9348的余辉控制结束时刻，则无须地址溢出报错
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MY9348)
                    {
                        isOverFlow = true;
                    }
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }

                if (isOverFlow)
                {
                    numCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = Color.Black;
                }
                // Assigning Value raises ValueChanged when it differs, so the matching Save
                // handler writes the value back into the property.
                numCtrl.Value = realValue;
                numCtrl.Text = numCtrl.Value.ToString();
            }
        }


         /// <summary>
        /// 行消隐电压 NumericUpDown_LineBlankVoltageValue
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numUD_LineBlankVoltage.Value;
            }
            // Clamps into the range set in InitializeComponent, 0 to 7, and skips equal values so
            // the handler writes back only on a change.
            set
            {
                if (value == numUD_LineBlankVoltage.Value)
                    return;

                if (value > numUD_LineBlankVoltage.Maximum)
                {
                    numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Maximum;
                }
                else if (value < numUD_LineBlankVoltage.Minimum)
                {
                    numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Minimum;
                }
                else
                {
                    numUD_LineBlankVoltage.Value = value;
                }

                numUD_LineBlankVoltage.Text = numUD_LineBlankVoltage.Value.ToString();
            }
        }


         /// <summary>
        /// 起始扫描1
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numUD_StartScan1.Value;
            }
            // Clamped into 0 to 31, the range set in InitializeComponent.
            set
            {
                if (value == numUD_StartScan1.Value)
                    return;

                if (value > numUD_StartScan1.Maximum)
                {
                    numUD_StartScan1.Value = numUD_StartScan1.Maximum;
                }
                else if (value < numUD_StartScan1.Minimum)
                {
                    numUD_StartScan1.Value = numUD_StartScan1.Minimum;
                }
                else
                {
                    numUD_StartScan1.Value = value;
                }

                numUD_StartScan1.Text = numUD_StartScan1.Value.ToString();
            }
        }


         /// <summary>
        /// 起始扫描2
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numUD_StartScan2.Value;
            }
            set
            {
                // Same clamp, 0 to 31, for the second start scan value.
                if (value == numUD_StartScan2.Value)
                    return;

                if (value > numUD_StartScan2.Maximum)
                {
                    numUD_StartScan2.Value = numUD_StartScan2.Maximum;
                }
                else if (value < numUD_StartScan2.Minimum)
                {
                    numUD_StartScan2.Value = numUD_StartScan2.Minimum;
                }
                else
                {
                    numUD_StartScan2.Value = value;
                }

                numUD_StartScan2.Text = numUD_StartScan2.Value.ToString();
            }
        }



         /// <summary>
        /// 余辉控制结束时刻微调
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)numUD_ctrlEndPoint1.Value;
            }
            // Unlike the blank and control end setters, this one does not rewrite Text after
            // assigning Value.
            set
            {
                if (value == numUD_ctrlEndPoint1.Value)
                    return;

                if (value > numUD_ctrlEndPoint1.Maximum)
                {
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Maximum;
                }
                else if (value < numUD_ctrlEndPoint1.Minimum)
                {
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Minimum;
                }
                else
                {
                    numUD_ctrlEndPoint1.Value = value;
                }
            }
        }


         /// <summary>
        /// 换行时刻微调
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)numUD_lineOccation1.Value;
            }
            set
            {
                // Clamped against a range that SetValidateControl may have widened to include the
                // stored value.
                if (value == numUD_lineOccation1.Value)
                    return;

                if (value > numUD_lineOccation1.Maximum)
                {
                    numUD_lineOccation1.Value = numUD_lineOccation1.Maximum;
                }
                else if (value < numUD_lineOccation1.Minimum)
                {
                    numUD_lineOccation1.Value = numUD_lineOccation1.Minimum;
                }
                else
                {
                    numUD_lineOccation1.Value = value;
                }
            }
        }


        /// <summary>
        /// 消影模式 NumericUpDown_EliminateModeValue
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)numUD_EliminateMode.Value;
            }
            // Range 0 to 3 from InitializeComponent; Updata2012DecodeUIShow feeds EliminateMode
            // through this clamp.
            set
            {
                if (value == numUD_EliminateMode.Value)
                {
                    return;
                }

                if (value > numUD_EliminateMode.Maximum)
                {
                    numUD_EliminateMode.Value = numUD_EliminateMode.Maximum;
                }
                else if (value < numUD_EliminateMode.Minimum)
                {
                    numUD_EliminateMode.Value = numUD_EliminateMode.Minimum;
                }
                else
                {
                    numUD_EliminateMode.Value = value;
                }

                numUD_EliminateMode.Text = numUD_EliminateMode.Value.ToString();
            }
        }

        /// <summary>
        /// 消影电位 NumericUpDown_EliminatePotentialValue
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)numUD_EliminatePotential.Value;
            }
            set
            {
                // Range 0 to 3 from InitializeComponent; Updata2012DecodeUIShow feeds
                // EliminatePotential through this clamp.
                if (value == numUD_EliminatePotential.Value)
                    return;

                if (value > numUD_EliminatePotential.Maximum)
                {
                    numUD_EliminatePotential.Value = numUD_EliminatePotential.Maximum;
                }
                else if (value < numUD_EliminatePotential.Minimum)
                {
                    numUD_EliminatePotential.Value = numUD_EliminatePotential.Minimum;
                }
                else
                {
                    numUD_EliminatePotential.Value = value;
                }

                numUD_EliminatePotential.Text = numUD_EliminatePotential.Value.ToString();
            }
        }

        /// <summary>
        /// 消影增强使能 CheckBox_ShadowEliminationEnhancedEnableValue
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get { return checkBox_ShadowEliminationEnhancedEnable.Checked; }
            // Assigning Checked raises CheckedChanged when the state changes, which stores it back
            // into the scan board.
            set { checkBox_ShadowEliminationEnhancedEnable.Checked = value; }
        }

        /// <summary>
        /// 消影电位等级
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numUD_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                // Range 0 to 7 from InitializeComponent.
                if (value == numUD_ShadowEliminationPotentialLevel.Value)
                    return;

                if (value > numUD_ShadowEliminationPotentialLevel.Maximum)
                {
                    numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < numUD_ShadowEliminationPotentialLevel.Minimum)
                {
                    numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Minimum;
                }
                else
                {
                    numUD_ShadowEliminationPotentialLevel.Value = value;
                }

                numUD_ShadowEliminationPotentialLevel.Text = numUD_ShadowEliminationPotentialLevel.Value.ToString();
            }
        }

        /// <summary>
        /// 换行时刻微调
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numUD_TDelayNum.Value;
            }
            set
            {
                // The maximum is set per board by UpdateSM5266DecodeUIShow before this setter is
                // used there, so the clamp applies that computed 1..64 limit.
                if (value == numUD_TDelayNum.Value)
                    return;

                if (value > numUD_TDelayNum.Maximum)
                {
                    numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
                }
                else if (value < numUD_TDelayNum.Minimum)
                {
                    numUD_TDelayNum.Value = numUD_TDelayNum.Minimum;
                }
                else
                {
                    numUD_TDelayNum.Value = value;
                }

                numUD_TDelayNum.Text = numUD_TDelayNum.Value.ToString();
            }
        }

        /// <summary>
        /// Saves every section from the current controls without recomputing the capability. The
        /// shift clock goes first because it sets the cycle that duty, phase and coupling steps
        /// read; each routine keeps its own guards, so SaveShiftClock does nothing while no
        /// frequency is selected.
        /// </summary>
        public void SaveParameter()
        {
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SaveGclkR();
            this.SaveGclkNum();
            this.SaveLineBlank();
            this.SaveRowChangePoint();
            this.SaveCtrlEndPoint();
        }
        /// <summary>
        /// Option lists (DCLK table, phase items, dividers) and ranges are built before the Update
        /// routines select stored values in them; the decoder panels refresh last, after
        /// UpdateCapability.
        /// </summary>
        public virtual void UpdateParameters()
        {
            this.InitDataClockControl();
            this.InitPhaseControl();
            this.InitGclkR();
            this.UpdateGclkNum();
            this.InitLinkBlankControl();
            this.InitHighGray();
            this.UpdateLineBlank();
            this.UpdateCtrlEndPoint();
            this.UpdateRowChangePoint();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            this.Update18BitUI();
            UpdateCapability();
            UpdateSM5266DecodeUIShow();
            Update5958DecodeUIShow();
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Updata2012DecodeUIShow();
            this.InitD7266EliminationMode();
        }


        /// <summary>
        /// 根据界面重新读取扫描板能力集
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Does nothing until scan board, sender and capability are all set. CapValueChanged is
            // raised right after the capability update, before the frequency, refresh rate, grey
            // depth and efficiency texts are refreshed; any exception in that display part is
            // swallowed, leaving earlier texts.
            if (_scanBdProperty != null && _senderProperty != null && _scanBdCapability != null)
            {
                //确保频率位RGB分别计算，不能因为扫描板里面的RGB频率结果相等就确认三色信号频率相等
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (null != CapValueChanged)
                    CapValueChanged(this, new EventArgs());

                try
                {
                    ChipDP3265SeriesRGBVExtendProperty chipPropey = new ChipDP3265SeriesRGBVExtendProperty();
                    if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
                    {
                        chipPropey = _scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
                    }

                    // GCLK = 125 / cycle · (coefficient + 1): cycle 10 with coefficient 1 shows
                    // 25.00; cycle 4 with coefficient 1 shows 62.50 and is flagged for exceeding
                    // 50.
                    double CalculatedGclk = 125d / this._scanBdProperty.DclkUnitCycle
                        * (chipPropey.GclkFrequencyCoefficient + 1);
                    textBox_gclkFreq.Text = CalculatedGclk.ToString("f2");
                    if (CalculatedGclk > 50)
                    {
                        SetParametesValid(SBCapNameType.FreqGrayClk, this.textBox_gclkFreq, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.FreqGrayClk, this.textBox_gclkFreq, true);
                    }
                    // GCLKRate is the cycle count divided by (coefficient+1), truncated to a byte. Example:
                    // cycle 10 with coefficient 1 gives 5, cycle 7 with coefficient 0 gives 7.
                    _scanBdProperty.GCLKRate =
                        (byte)(_scanBdProperty.DclkUnitCycle / (chipPropey.GclkFrequencyCoefficient + 1));

                    //单位消隐时间
                    this.label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate *
                        _scanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us)";

                    // 刷新率
                    if (chipPropey.HighGrayIndependentRefresh == 0)
                    {
                        // Mode 0 multiplies the field rate by DisplayRefreshRate; every other mode
                        // uses the capability's RefNumPerVs, so a field rate of 60 with 4 shows
                        // 240.
                        numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * chipPropey.DisplayRefreshRate).ToString("f0");
                    }
                    else
                    {
                        numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * _scanBdCapability.RefNumPerVs).ToString("f0");
                    }
                    // 灰度
                    this.Update18BitUI();
                    // 亮度有效率
                    float efficiency = (_scanBdCapability.BrightEfficiency >= 0.0f) ? _scanBdCapability.BrightEfficiency : 0;
                    // A negative efficiency shows as 0.00%; 0.85 shows as 85.00%.
                    label_BrightEcyValue.Text = (efficiency * 100.0f).ToString("f2") + "%";
                }
                catch (Exception)
                {}
            }
        }
        /// <summary>
        /// 更新界面上显示的灰度级数
        /// </summary>
        public override void Update18BitUI()
        {
            // Adds 2 bits when Enable18BitModel is on, so GrayDepth 16 shows "18Bit".
            if (_scanBdProperty == null)
            {
                return;
            }
            //SBC#37555针对16bit驱动器+18bit驱动DP5125优化：无论级联与否，有效等级根据平台信息读取
            numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0)).ToString() + "Bit";
        }
        #endregion
        #region SM5266解码模式界面
        void UpdateSM5266DecodeUIShow()
        {

            // No null check, so _scanBdProperty must already be set, as it is when
            // UpdateParameters calls this. For SM5266 the other decoder panels are hidden and the
            // delay control shown.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                numUD_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                // Delay maximum = blank·cycle − 63 − 16·(8 − scan type mod 8), clamped to 1..64; a
                // scan type whose number is a multiple of 8 drops the last term. Example: blank
                // 10, cycle 10 and a multiple of 8 give 37; scan type number 4 gives 100 − 63 − 64
                // = −27, clamped to 1.
                int TimingTScanningt = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63
                    - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    TimingTScanningt = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;//1/8 static
                }
                TimingTScanningt = TimingTScanningt < 1 ? 1 : TimingTScanningt;
                TimingTScanningt = TimingTScanningt > 64 ? 64 : TimingTScanningt;
                numUD_TDelayNum.Maximum = TimingTScanningt;
                label_TDelayNum.Text = "(1~" + numUD_TDelayNum.Maximum.ToString() + ")";
                // Uses the clamping setter, so a stored LineScanTime above the new maximum shows
                // at the maximum, and the ValueChanged this raises saves that clamped value back.
                this.NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                numUD_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }
        }

        void InitLineScanTime()
        {
            // Clamps LineScanTime into the control's range by hand; the resulting ValueChanged
            // stores it through SaveLineScanTime.
            if (_scanBdProperty.LineScanTime > numUD_TDelayNum.Maximum)
            {
                numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numUD_TDelayNum.Minimum)
            {
                numUD_TDelayNum.Value = (int)numUD_TDelayNum.Minimum;
            }
            else
            {
                numUD_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }

        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            // SaveLineScanTime honours _bInitControl, but the recomputation here runs regardless.
            UpdateCapability();
        }

        void SaveLineScanTime()
        {
            if (_scanBdProperty != null && !_bInitControl)
            {
                // Only SM5266 stores the delay; the three ranges follow in order because blank
                // feeds the control end maximum and control end feeds the row change maximum.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5266)
                {
                    _scanBdProperty.LineScanTime = this.NumericUpDown_TDelayNumValue;
                    SetLineBlankValueRange();
                    SetCtrEndPointRange();
                    SetLineMomentRange();
                }
            }
        }
        /// <summary>
        /// 范围定义
        /// </summary>
        private void SetCtrEndPointRange()
        {

            // SM5266 control end range: minimum is the span from InitialLineMomentRange's formula
            // plus the row change, maximum blank minus 1. Example: span 28, row change 3, blank 40
            // give 31 to 39. The value NumericUpDown settles on is read back into CtrlEndPoint.
            int lineScanTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int minLimit = lineScanTime;
            int maxLimit = _scanBdProperty.BlankUnitNumPerScan - 1;
            int defaultSafeRowChangePoint = minLimit + _scanBdProperty.RowChangePoint;
            bool isvalidate = false;
            SetControlValueRange(numUD_ctrlEndPoint, defaultSafeRowChangePoint, maxLimit, _scanBdProperty.CtrlEndPoint, ref isvalidate);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_lineBlank, isvalidate);
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numUD_ctrlEndPoint.Minimum.ToString() + "~" + numUD_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 范围定义
        /// </summary>
        private void SetLineMomentRange()
        {
            int minLimit = 0;
            int lineScanTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int defaultSafeCtrEnd = lineScanTime;
            // The settled control value is stored back, so a row change beyond the new maximum of
            // control end minus span is lowered to it.
            int maxLimit = _scanBdProperty.CtrlEndPoint - defaultSafeCtrEnd;

            bool isvalidate = false;
            SetControlValueRange(numUD_lineOccation, minLimit, maxLimit, _scanBdProperty.RowChangePoint, ref isvalidate);
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            label_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
        }

        private void SetLineBlankValueRange()
        {

            // The blank range runs from the span up to 300. The settled value is stored and the
            // label shows GCLKRate·blank·8 / 1000; rate 5 and blank 40 show 1.60.
            int minLimit = 300;
            int lineScanTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int defaultMinLimit = lineScanTime;
            bool isMaxVa = false;
            //SBC#64162 时间门显示驱动IC时间门非法提示红字,暂时不处理保证消隐时间时间关系不报错
            SetControlValueRange(numUD_lineBlank, defaultMinLimit, minLimit, _scanBdProperty.BlankUnitNumPerScan, ref isMaxVa);
            SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numUD_lineBlank, isMaxVa);
            _scanBdProperty.BlankUnitNumPerScan = (int)numUD_lineBlank.Value;
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numUD_lineBlank.Value * 8 / 1000.0f).ToString("f2") + "us)";
        }
        #endregion
        #region 9739解码模式界面

        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null
                && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode7210)
            {
                // Decode7210 shows the panel 5 pixels below the row decoding group and loads three
                // values through clamping setters whose ValueChanged handlers write them straight
                // back.
                panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new Point(this.groupBox_RowDecoding.Location.X,
                    this.groupBox_RowDecoding.Location.Y + this.groupBox_RowDecoding.Size.Height + 5);
                this.NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                this.NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                this.NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            // Writes directly without recomputing the capability, as do the other decoder-panel
            // handlers below.
            _scanBdProperty.StartScan1 = this.NumericUpDown_StartScan1Value;
        }

        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            _scanBdProperty.StartScan2 = this.NumericUpDown_StartScan2Value;
        }

        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;

            _scanBdProperty.LineBlankVoltage = this.NumericUpDown_LineBlankVoltageValue;
        }
        #endregion
        #region 2019解码模式界面

        private void Update2018DecodeUIShow()
        {
            // Decode2019 shows its panel below the row decoding group and loads the enhancement
            // flag and level; other types hide it. Does nothing while no scan board is set.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode2019)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new Point(this.groupBox_RowDecoding.Location.X,
                        this.groupBox_RowDecoding.Location.Y + this.groupBox_RowDecoding.Size.Height + 5);
                    this.label_ShadowEliminationEnhanced.Visible = true;
                    this.label_ShadowEliminationPotentialLevel.Visible = true;
                    this.checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    this.numUD_ShadowEliminationPotentialLevel.Visible = true;
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;
                    this.label_ShadowEliminationEnhanced.Visible = false;
                    this.label_ShadowEliminationPotentialLevel.Visible = false;
                    this.checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    this.numUD_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        private void cB_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numUD_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        void InitD7266EliminationMode()
        {
            if (this._scanBdProperty != null)
            {
                // The static map and the combo are cleared together, so combo entries and map
                // entries stay in the same order.
                this.comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode7266)
                {
                    label_EliminationMode.Visible = true;
                    this.comboBox_EliminationMode.Visible = true;
                    // Labels 1 to 4 map to stored values 1, 4, 5 and 6: label 1 keeps its own
                    // number, the others add 2. The duplicate check skips a label whose value is
                    // already mapped.
                    for (int index = 1; index <= 4; index++)
                    {
                        byte value = (byte)(index + 2);
                        string textValue = index.ToString();
                        // 针对7266A调整显示
                        if (index == 1)
                        {
                            value = (byte)index;
                        }

                        bool isValueExist = false;
                        foreach (EliminationModeMapTable item in stc_EliminationModeMap)
                        {
                            if (item.Value == value)
                            {
                                isValueExist = true;
                                break;
                            }
                        }

                        if (!isValueExist)
                        {
                            this.comboBox_EliminationMode.Items.Add(textValue);
                            EliminationModeMapTable eliminationMode = new EliminationModeMapTable();
                            eliminationMode.Value = value;
                            eliminationMode.UIValue = textValue;
                            stc_EliminationModeMap.Add(eliminationMode);
                        }
                    }

                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    this.comboBox_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 刷新7266消隐模式
        /// </summary>
        void UpdateD7266EliminationMode()
        {
            // When EliminateMode has no mapping the first entry is selected, but with the flag
            // raised the selection handler stores nothing, so the unmatched stored value stays.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isValue = false;
                for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                {
                    if (stc_EliminationModeMap[index].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[index].UIValue;
                        isValue = true;
                        break;
                    }
                }

                if (!isValue)
                {
                    this.comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    // Maps the selected label back to its stored value through the static map; no
                    // capability recomputation follows, and any exception is ignored.
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        string uiStr = comboBox_EliminationMode.Text;
                        for (int index = 0; index < stc_EliminationModeMap.Count; index++)
                        {
                            if (stc_EliminationModeMap[index].UIValue == uiStr)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[index].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
        }


        #endregion
        #region 5958解码模式界面
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
                return;

            // Decoder types six and five show the fine-tune panel; the explicit SaveCtrlEndPoint
            // call recalculates both fine-tune ranges and labels even when the control value was
            // unchanged and raised no event.
            if (((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six) || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                )
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new Point(this.groupBox_RowDecoding.Location.X,
                    this.groupBox_RowDecoding.Location.Y + this.groupBox_RowDecoding.Size.Height + 5);
                this.NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                this.SaveCtrlEndPoint();
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }
        #endregion

        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty != null)
            {
                // Stores the control end fine-tune, then for six and five rechecks it against 0 to
                // (blank − control end)·GCLKDuty and the row change fine-tune against its
                // dependent range; no capability recomputation follows.
                _scanBdProperty.TinyAfterglowMoment = (int)numUD_ctrlEndPoint1.Value;

                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    bool isValid = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty
                        - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyAfterglowMoment, ref isValid);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numUD_ctrlEndPoint1, isValid);
                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                        + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                        _scanBdProperty.TinyLineFeedMoment, ref isValid);
                    SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation1, isValid);
                }
            }  
        }

        private void numUD_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numUD_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored before validation and read back after SetValidateControl, so property and
            // control agree once the range has been adjusted.
            _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool isValid1 = false;
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.six)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.five))
            {
                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty
                    + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty,
                    _scanBdProperty.TinyLineFeedMoment, ref isValid1);
                 _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
                SetParametesValid(SBCapNameType.RowChangePoint, numUD_lineOccation1, isValid1);
            }
        }

        private void Updata2012DecodeUIShow()
        {
            // Decode2012 shows its panel and loads EliminateMode and EliminatePotential through
            // setters clamped to 0..3; _scanBdProperty must already be set.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Decode2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new Point(this.groupBox_RowDecoding.Location.X,
                    this.groupBox_RowDecoding.Location.Y + this.groupBox_RowDecoding.Size.Height + 5);
                this.NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                this.NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }
        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // No null check: assumes ScanBdProperty has been assigned before the value changes.
            _scanBdProperty.EliminateMode = (int)numUD_EliminateMode.Value;
        }

        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numUD_EliminatePotential.Value;
        }

        #region 高灰数据独立刷新
        private void InitHighGray()
        {
            // When the extension is missing or of another type a fresh default object is used, so
            // changes made below stay in that local object.
            ChipDP3265SeriesRGBVExtendProperty chipPropey = new ChipDP3265SeriesRGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
            {
                chipPropey = _scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
            }


            // Modes 0 and 1 list the first label pair and leave the box clear; modes 2 and 3 list
            // the second pair and check it.
            ComboBox_HighGrayIndependentRefresh.Items.Clear();
            // 低灰数据高频刷新
            if (chipPropey.HighGrayIndependentRefresh < 2)
            {
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[0]);
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[1]);
            }
            else// 高灰数据独立刷新
            {
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[2]);
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[3]);
            }
            CheckBox_HighGrayIndependentRefreshEnable.Checked = chipPropey.HighGrayIndependentRefresh > 1;
            SetHighGrayIndependentRefreshVisible();
        }

        private void CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the two-entry list for the new checkbox state, reapplies the mode selection
            // and recomputes the capability.
            ComboBox_HighGrayIndependentRefresh.Items.Clear();
            // 低灰数据高频刷新
            if (!CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                // 同步模式
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[0]);
                // 低灰高刷
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[1]);
            }
            else// 高灰数据独立刷新
            {
                // 同步模式
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[2]);
                // 异步刷新
                ComboBox_HighGrayIndependentRefresh.Items.Add(_strHighGrayIndependentRefresh[3]);
            }
            SetHighGrayIndependentRefreshVisible();
            UpdateCapability();
        }

        void SetHighGrayIndependentRefreshVisible()
        {
            ChipDP3265SeriesRGBVExtendProperty chipPropey = new ChipDP3265SeriesRGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
            {
                chipPropey = _scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
            }

            // Normalises the stored mode to the checkbox: checked keeps 3 and sets anything else
            // to 2, clear keeps 1 and sets anything else to 0. Example: mode 1 with the box
            // checked becomes 2. The refresh value of the mode family not in use is reset to 64.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                if (chipPropey.HighGrayIndependentRefresh == 3)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 1;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, chipPropey.AsynchronousRefresh);
                }
                else
                {
                    chipPropey.HighGrayIndependentRefresh = 2;
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                chipPropey.LowGrayHighRefresh = 64;
            }
            else
            {
                if (chipPropey.HighGrayIndependentRefresh == 1)
                {
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 1;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                    label_HighGrayIndependentRefreshRange.Visible = true;
                    SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, chipPropey.LowGrayHighRefresh);
                }
                else
                {
                    chipPropey.HighGrayIndependentRefresh = 0;
                    ComboBox_HighGrayIndependentRefresh.SelectedIndex = 0;
                    NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                    label_HighGrayIndependentRefreshRange.Visible = false;
                }
                chipPropey.AsynchronousRefresh = 64;
            }
        }

        private void ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipDP3265SeriesRGBVExtendProperty chipPropey = new ChipDP3265SeriesRGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
            {
                chipPropey = _scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
            }

            // The combo index becomes the mode: plus 2 when the box is checked, giving 2 or 3,
            // else 0 or 1.
            if (CheckBox_HighGrayIndependentRefreshEnable.Checked)
            {
                // 同步模式设置为2，异步刷新设置为3
                chipPropey.HighGrayIndependentRefresh = (byte)(ComboBox_HighGrayIndependentRefresh.SelectedIndex + 2);
            }
            else
            {
                // 同步模式设置为0，低灰高刷设置为1
                chipPropey.HighGrayIndependentRefresh = (byte)ComboBox_HighGrayIndependentRefresh.SelectedIndex;
            }

            // Modes 3 and 1 show the rate box, capped by AsynchronousMaxRefresh or
            // LowGrayHighRefreshMax; mode 3 shows the smaller of its stored rate and the cap, so
            // 200 with a cap of 128 shows 128. Synchronous modes hide the box and reset both rates
            // to 64.
            if (chipPropey.HighGrayIndependentRefresh == 3)
            {
                NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                label_HighGrayIndependentRefreshRange.Visible = true;
                NumericUpDown_HighGrayIndependentRefresh.Maximum = chipPropey.AsynchronousMaxRefresh;
                //当切换到异步刷新时额，只影响核心锁频率的大小就行，不需要影响扫描板属性
                SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, Math.Min(chipPropey.AsynchronousRefresh, chipPropey.AsynchronousMaxRefresh));
                NumericUpDown_HighGrayIndependentRefresh.Refresh();
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})", chipPropey.AsynchronousMaxRefresh);
            }
            else if (chipPropey.HighGrayIndependentRefresh == 1)
            {
                NumericUpDown_HighGrayIndependentRefresh.Visible = true;
                label_HighGrayIndependentRefreshRange.Visible = true;
                NumericUpDown_HighGrayIndependentRefresh.Maximum = chipPropey.LowGrayHighRefreshMax;
                SetNumericUpDownControlValue(NumericUpDown_HighGrayIndependentRefresh, chipPropey.LowGrayHighRefresh);
                NumericUpDown_HighGrayIndependentRefresh.Refresh();
                label_HighGrayIndependentRefreshRange.Text = string.Format("(<={0})", chipPropey.LowGrayHighRefreshMax);
            }
            else
            {
                NumericUpDown_HighGrayIndependentRefresh.Visible = false;
                label_HighGrayIndependentRefreshRange.Visible = false;
                chipPropey.AsynchronousRefresh = 64;
                chipPropey.LowGrayHighRefresh = 64;
            }

            UpdateCapability();
        }

        private void NumericUpDown_HighGrayIndependentRefresh_ValueChanged(object sender, EventArgs e)
        {

            ChipDP3265SeriesRGBVExtendProperty chipPropey = new ChipDP3265SeriesRGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipDP3265SeriesRGBVExtendProperty)
            {
                chipPropey = _scanBdProperty.ChipPropey as ChipDP3265SeriesRGBVExtendProperty;
            }

            // DisplayRefreshRate, which UpdateCapability multiplies by the field rate in mode 0,
            // is updated in every mode; the per-mode rate is stored only for modes 3 and 1.
            chipPropey.DisplayRefreshRate = (byte)NumericUpDown_HighGrayIndependentRefresh.Value;
            if (chipPropey.HighGrayIndependentRefresh == 3)
            {
                chipPropey.AsynchronousRefresh = (byte)NumericUpDown_HighGrayIndependentRefresh.Value;
            }
            else if (chipPropey.HighGrayIndependentRefresh == 1)
            {
                chipPropey.LowGrayHighRefresh = (byte)NumericUpDown_HighGrayIndependentRefresh.Value;
            }
            UpdateCapability();
        }


        #endregion
        #endregion
    }
}
