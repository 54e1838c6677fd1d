/*
 * Provides the ICND2112 settings panel, exported through MEF as a UC_Capability_Base, where the
 * user picks a DCLK frequency and phase and sees the resulting refresh rate, gray depth and
 * brightness efficiency. Assigning ScanBdProperty or SenderProperty rebuilds both drop-downs from
 * the stored values and then recomputes capability through the chip's scanner-capability object,
 * which happens only once both properties are set. User changes flow the other way: the selection
 * handlers write the chosen cycle and phase into the ScanBoardProperty, recompute, and mark
 * controls valid or invalid. _bInitControl is raised while the code itself sets the combo boxes,
 * so the save and check routines ignore those programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChip2112 : UC_Capability_Base, ICapabilityUserControl
    {
        private bool _bInitControl = false;
        string[] _strDisplayMode = new string[2] { "正常显示模式", "地址码模式" };
        private ChipICND2112Info _chipInfo = null;          // 芯片信息
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private ClockAndPhaseValue _clkAndPhase;
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Static, so one DCLK map is shared by every instance of this control; each
        /// InitDClockControl call clears and refills it, and the update and save routines look
        /// values up in it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_DClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Raised after each recomputation in UpdateCapability, before the display text is
        /// refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// UpdateDClockControl reads this value when the stored DCLK cycle is not in the list, so
        /// it should be assigned before a property with such a cycle.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        public UC_Capability_DriverChip2112()
        {
            InitializeComponent();

            // These base values match what ChipICND2112Info reports, and ScanBdCapability and the
            // validity check reach the chip through the instance created here.
            ChipType = ChipType.ICND2112;
            ChipLibVersion = 0;
            _chipInfo = new ChipICND2112Info();
        }

        /// <summary>
        /// The combo lists are rebuilt before the current values are selected, since selecting
        /// looks up items in the fresh lists.
        /// </summary>
        public virtual void UpdateParameters()
        {
            //初始化
            InitDClockControl();
            InitPhaseControl();

            UpdatePhaseControl();
            UpdateDClockControl();
        }

        public virtual void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                // This call also rewrites ICNumber, RefNumPerVs and ShiftUnitNum on
                // _scanBdProperty, which the display text below then reads.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                //更新最大载点数
                if ((_scanBdProperty.ChipPropey == null) == false && (_scanBdProperty.ChipPropey is ChipICND2112RGBVExtendPropey))
                {
                    (_scanBdProperty.ChipPropey as ChipICND2112RGBVExtendPropey).MaxUnitChipPerScan = (_chipInfo.ScanBdCap as ChipICND2112ScannerCapability).MaxUnitChipPerScan;
                }
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // Refresh rate is REFs per field times the field rate, truncated: 49 REFs at 60 Hz
                // shows 2940. Efficiency is shown as a percentage, so 0.98084 becomes 98.08%.
                textBox_RefreshRate.Text = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                textBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString() + " bit";
                label_BrightEcyValue.Text = (_chipInfo.ScanBdCap.BrightEfficiency * 100.0f).ToString("f2") + "%";
            }
        }

        #region Excute函数
        public void SaveParameter()
        {
            // Saving the clock first rebuilds the phase list for the new cycle count, so SavePhase
            // then reads a selection that fits that list.
            SaveDClock();   // 实际时钟
            SavePhase();    // 相位
            UpdateCapability();

        }
        #endregion

        #region 控件更新函数

        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                //初始化DClock
                byte minDclk = 4;
                byte maxDclk = 64;
                // With IsUseDSignal the smallest cycle allowed rises from 4 to 6, capping the list
                // at 125 / 6, about 20.8 MHz.
                if (IsUseDSignal)
                {
                    minDclk = 6;
                }
                Combo_DCLK.Items.Clear();
                stc_DClockUnitCycle.Clear();
                // Cycles run from 64 down, so frequencies are added in rising order. Cycle 4 gives
                // 31.25 and fails the under-26 test, leaving 25.0 from cycle 5 as the top; cycles
                // 64 and 63 both round to 2.0, and only the first, 64, enters the map.
                for (int i = maxDclk; i >= minDclk; i--)
                {
                    float value = (125f) / i;
                    string strValue = value.ToString("f1");
                    //小于26的才进行添加
                    if (value < 26)
                    {
                        if (!Combo_DCLK.Items.Contains(strValue))
                        {
                            Combo_DCLK.Items.Add(strValue);
                            ShiftClockMapTable table = new ShiftClockMapTable();
                            table.Value = (byte)i;
                            table.UIValue = float.Parse(strValue);
                            stc_DClockUnitCycle.Add(table);
                        }
                    }
                }
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                Combo_DClkPhase.Items.Clear();

                // Phases 0 to DclkUnitCycle - 1 are listed, so an item's index equals its phase
                // value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    Combo_DClkPhase.Items.Add(i.ToString());
                }
            }
        }
        private void UpdatePhaseControl()
        {
            // Setting Text below may fire SelectedIndexChanged; the flag makes SavePhase skip that
            // event.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                Combo_DClkPhase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or above the cycle count has no matching item, so the control
                // is flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)  // 非法参数
                {
                    this.SetParametesValid(SBCapNameType.DClkPhase, Combo_DClkPhase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DClkPhase, Combo_DClkPhase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {

                bool bFind = false;

                for (int i = 0; i < stc_DClockUnitCycle.Count; i++)
                {
                    if (stc_DClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        Combo_DCLK.Text = stc_DClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // A cycle missing from the map is still displayed, computed from the clock in
                    // _clkAndPhase, but flagged invalid.
                    float value = _clkAndPhase.Clock / ((float)_scanBdProperty.DclkUnitCycle);
                    Combo_DCLK.Text = value.ToString("f1");
                    //非法参数
                    this.SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, true);
                }
            }
            _bInitControl = false;
        }

        #endregion

        #region 数据保存函数
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (Combo_DClkPhase.SelectedIndex == -1)
                {
                    // The stored phase is selected only when it is within the listed range.
                    if (_scanBdProperty != null && _scanBdProperty.DclkPhase < Combo_DClkPhase.Items.Count)
                    {
                        Combo_DClkPhase.SelectedIndex = _scanBdProperty.DclkPhase;
                    }
                }
                else if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)Combo_DClkPhase.SelectedIndex;
                }
            }
        }

        private void SaveDClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection nothing is saved and the phase list is left as it is.
                    if (Combo_DCLK.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float value = float.Parse(Combo_DCLK.Text);
                        bool bFound = false;
                        for (int i = 0; i < stc_DClockUnitCycle.Count; i++)
                        {
                            // Exact float comparison works because both sides come from parsing
                            // the same one-decimal text.
                            if (stc_DClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_DClockUnitCycle[i].Value;
                                bFound = true;
                                break;
                            }
                        }
                        SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, bFound);

                        //更新相位
                        int nCur = Combo_DClkPhase.SelectedIndex;
                        // The phase list is rebuilt for the new cycle count; a previous index that
                        // no longer fits, or none at all, becomes the last phase. For example,
                        // moving from cycle 10 with phase 7 to cycle 5 leaves phases 0 to 4 and
                        // selects 4.
                        InitPhaseControl();
                        if (nCur >= _scanBdProperty.DclkUnitCycle || nCur < 0)
                        {
                            Combo_DClkPhase.SelectedIndex = Combo_DClkPhase.Items.Count - 1;
                        }
                        else
                        {
                            Combo_DClkPhase.SelectedIndex = nCur;
                        }
                        _scanBdProperty.DclkPhase = (byte)Combo_DClkPhase.SelectedIndex;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as text that does not parse, flags the clock invalid and
                    // shows the message to the user.
                    SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        #endregion

        #region 计算函数

        // 计算最大载点数
        private int CalculateMaxUnitChipPerScan()
        {
            if ((_senderProperty == null) || (_scanBdProperty == null))
            {
                return 0;
            }

            float fieldPeriod = 1000000.0f / (_senderProperty.FieldRate);
            float fNumerator = (float)(125 * (fieldPeriod - 0.1) * 1000.0 / _scanBdProperty.DclkUnitCycle - 8 * 272 - 60);
            float fDenominator = 848f;

            return (int)(fNumerator / fDenominator);
        }

        #endregion

        #region 控件响应函数

        /// <summary>
        /// Order matters: SaveDClock stores the cycle, UpdateCapability recomputes ICNumber from
        /// it, and only then does CheckParamValid compare against the maximum.
        /// </summary>
        private void Combo_DCLK_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveDClock();
            UpdateCapability();
            CheckParamValid();
        }

        /// <summary>
        /// A phase change is saved and recomputed; the unit-count check runs only on clock changes.
        /// </summary>
        private void Combo_DClkPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        #endregion

        #region 合法判断
        public bool IsParametersValidate
        {
            get { return this.IsAllParasValid(); }
        }

        // 判断是否可以入库
        private void CheckParamValid()
        {
            if (!_bInitControl)
            {
                if ((_senderProperty == null) || (_scanBdProperty == null))
                {
                    return;
                }

                // The cast relies on CommonCaculator being the ChipICND2112Caculator that
                // ChipICND2112Info creates. The limit comes from the field rate and DCLK cycle,
                // and an ICNumber above it marks the DCLK control invalid.
                ChipICND2112Caculator caculator = _chipInfo.CommonCaculator as ChipICND2112Caculator;
                int maxUnitNumPerScan = caculator.CalculateMaxUnitChipPerScan(_senderProperty.FieldRate, _scanBdProperty.DclkUnitCycle);
                // 校验点数
                if (_scanBdProperty.ICNumber > maxUnitNumPerScan)
                {
                    SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, Combo_DCLK, true);
                }
            }
        }

        #endregion
    }
}
