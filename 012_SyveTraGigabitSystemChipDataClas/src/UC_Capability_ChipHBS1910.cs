/*
 * Presents and edits the HBS1910 scan-board settings: a shift-clock drop-down with two fixed
 * choices and a disabled grey-scale box. Assigning ScanBdProperty or SenderProperty runs
 * UpdateParameters. That rebuilds the drop-down table, selects the entry matching the board's
 * DclkUnitCycle, shows GrayDepth and recomputes the capability. Choosing a drop-down entry writes
 * its byte back to DclkUnitCycle, then recomputes the capability and raises CapValueChanged. The
 * class is exported through MEF as a UC_Capability_Base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
// (no part declares SyveTra.GigabitSystem.UI.Core and nothing here uses it)


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipHBS1910 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 公有方法

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Setting this refreshes the whole control, so the value stored through ClkAndPhase should
        /// already be in place, because UpdateDClock reads it when DclkUnitCycle has no table
        /// entry.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
            }
            get { return _scanBdProperty; }
        }

        /// <summary>
        /// Write-only; its FieldRate feeds the capability calculation, which is skipped until both
        /// this and ScanBdProperty are set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        public event EventHandler CapValueChanged = null;

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Stores the selected shift clock, then fixes GrayDepth at 16 whatever the grey-scale box
        /// shows.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();

            _scanBdProperty.GrayDepth = 16;
        }

        /// <summary>
        /// Order matters: the table must be rebuilt before UpdateDClock searches it, and the
        /// capability is recomputed last so it sees the refreshed values.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            UpdateDClock();

            if (_scanBdProperty != null)
                this.numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

            UpdateCapability();     // 输出属性需要根据设置参数计算一遍

        }

        public void UpdateCapability()
        {
            if (_scanBdProperty != null
                && _senderProperty != null)
            {
                // Recomputes the output capability from the board settings and the sender's field
                // rate; listeners are notified only when this branch runs.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 移位时钟下拉列表框选项索引改变，需要重新计算刷新率，并保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the chosen byte first so UpdateCapability works from the new DclkUnitCycle.
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// 初始化移位时钟控件
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Items and map table are cleared together so they stay in step and repeated calls
                // do not pile up entries.
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = 0; i < 2; i++)
                {
                    // Two fixed choices: the first shows 400 and stores byte 10, the second shows
                    // 800 and stores byte 128.
                    float tempValue = 400;
                    byte bValue = 10;
                    if (i > 0)
                    {
                        tempValue = 800;
                        bValue = 128;
                    }
                    string s_HalfPeriod = tempValue.ToString("f2");     // 1次数据传输时间，即数据线(R0/R1/G0/G1/B0/B1/A/B/C)各传输1bit数据所需的时间，假设所有数据线数据一起传

                    if (!comboBox_ShiftClock.Items.Contains(s_HalfPeriod))
                    {
                        this.comboBox_ShiftClock.Items.Add(s_HalfPeriod);

                        ShiftClockMapTable info = new ShiftClockMapTable();
                        info.Value = bValue;
                        // UIValue is parsed back from the formatted text, e.g. "400.00" gives 400,
                        // so SaveShiftClock's exact float comparison against the parsed combo text
                        // finds it.
                        info.UIValue = float.Parse(s_HalfPeriod);
                        stc_ShiftClockUnitCycle.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// 更新移位时钟
        /// </summary>
        /// <returns></returns>
        private void UpdateDClock()
        {
            // While this flag is set, SaveShiftClock ignores selection-change events raised by
            // assigning Text, so displaying a value does not write it back.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // No table entry: show Clock divided by the stored byte instead and mark the
                    // field invalid; e.g. a Clock of 100 with DclkUnitCycle 5 shows "20.00".
                    this.comboBox_ShiftClock.Text = (_clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle).ToString("f2");
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, true);
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存移位时钟
        /// </summary>
        /// <returns></returns>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing selected: DclkUnitCycle and the valid flag are left as they are.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // If the parsed value matches no entry, DclkUnitCycle stays unchanged but
                        // the field is still marked valid below.
                        float tempValue = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == tempValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure marks the field invalid and shows the exception text over
                    // the parent form.
                    SetParametesValid(SBCapNameType.SBCap_ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        #endregion

        #region 私有数据

        /// <summary>
        /// Static, so every instance of this control shares one table; each InitDClockControl call
        /// rebuilds it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        private ChipHBS1910Info _chipInfo = null;

        private bool _bInitControl = false;                             // 控件是否正在初始化

        private ScanBoardProperty _scanBdProperty = null;

        private SenderProperty _senderProperty = null;

        private ClockAndPhaseValue _clkAndPhase;            // 选择带载能力的记录的数据

        #endregion

        public UC_Capability_ChipHBS1910()
        {
            InitializeComponent();

            // Tags this control as the HBS1910 page; the chip info object supplies ScanBdCap,
            // which UpdateCapability recomputes.
            this.ChipType = ChipType.Chip_HBS1910;

            _chipInfo = new ChipHBS1910Info();

            // 控件重绘，拉动时不闪烁
            this.DoubleBuffered = true;
        }
    }
}
