/*
 * Shows and edits the receiving-card timing settings for one chip type: DCLK frequency, phase,
 * duty cycle and a per-refresh part count. It also displays the refresh rate and gray depth
 * derived from them. Callers push scan-board, sender and clock data through write-only setters,
 * and each push rebuilds the combo lists from the scan-board values, flags out-of-range values as
 * invalid and recomputes capability, raising CapValueChanged. User edits in the combo boxes are
 * written back into the shared ScanBoardProperty and its chip extend property by the Save methods.
 * The _bInitControl flag suppresses those writes while the code itself is filling the controls.
 * Capability is only recomputed once a scan board and a sender have both been set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported to MEF as UC_Capability_Base, so a composition container can discover this control
    /// alongside the other chip capability controls.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipXM10480G : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Set to true around code that fills or selects combo items, so the SelectedIndexChanged
        /// handlers do not write those values back into _scanBdProperty. Each method sets and
        /// clears it on its own, so it is not a nesting counter.
        /// </summary>
        private bool _bInitControl;
        /// <summary>
        /// 与UC关联类的实例
        /// </summary>
        private ChipXM10480GInfo _chipInfo;

        /// <summary>
        /// 当前选中的接收卡数据
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// 根据用户选中的模式显示相关配置信息,不与SB模块关联
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 选中的发送卡信息
        /// </summary>
        private SenderProperty _senderProperty;

        private System.ComponentModel.IContainer components;

        #endregion 成员变量

        #region 属性

        /// <summary>
        /// Casts the chip info's calculator to this chip's concrete type; an InvalidCastException
        /// follows if ChipXM10480GInfo ever returns another type.
        /// </summary>
        private ChipXM10480GCaculator commonCaculator
        {
            get { return (ChipXM10480GCaculator)_chipInfo.CommonCaculator; }
        }

        /// <summary>
        /// Same cast pattern as commonCaculator, giving access to the chip-specific
        /// UpdateParameters and GclkNumPerRef members.
        /// </summary>
        private ChipXM10480GScannerCapability _scanBdCapability
        {
            get { return (ChipXM10480GScannerCapability)_chipInfo.ScanBdCap; }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Assigning runs UpdateParameters, which already ends with UpdateCapability, and then
        /// UpdateCapability again, so listeners get CapValueChanged twice per assignment.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stored, with no refresh. UpdateShiftClock reads its Clock when the scan board
        /// divider is not in the frequency table, so this should be assigned before ScanBdProperty
        /// in that case.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Triggers the same full refresh as ScanBdProperty, because the refresh rate depends on
        /// the sender's FieldRate.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;

                UpdateParameters();
                UpdateCapability();
            }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// The chip info created here supplies ScanBdCap and CommonCaculator, so it must exist
        /// before any setter triggers a refresh.
        /// </summary>
        public UC_Capability_ChipXM10480G()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_XM10480G;
            _chipInfo = new ChipXM10480GInfo();
        }

        #endregion 构造函数

        #region 事件

        public event EventHandler CapValueChanged;

        #endregion 事件

        #region 方法

        #region UpdateCapability更新能力值

        public virtual void UpdateCapability()
        {
            // Nothing is computed until scan board and sender are both known, so setting only one
            // of them leaves the displayed values unchanged.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // The capability object is refreshed before the event is raised, so handlers reading
            // ScanBdCapability see the new values.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            //解析刷新率
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipXM10480GRGBVExtendProperty)
            {
                // Refresh rate = (bits 39..32 of register 21 + 1) × (bits 39..32 of register 27 +
                // 1) × sender field rate. For example, fields holding 1 and 3 at 60 Hz give 2 × 4
                // × 60 = 480.
                ulong Hdiv = UlongOperation.GetBitsValue((_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).RegisterArray[21], 39, 32) + 1;
                ulong Vdiv = UlongOperation.GetBitsValue((_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).RegisterArray[27], 39, 32) + 1;
                numTextBox_RefreshRateValue = Hdiv * Vdiv * _senderProperty.FieldRate;
            }


            //两种数据展现情况,实际情况与界面数据额联系
            Update18BitUI();
        }

        #endregion UpdateCapability更新能力信息

        #region UpdateParameters根据点选的SB信息更新界面下的配置信息

        /// <summary>
        /// The order matters. InitClockControl fills the frequency table that UpdateShiftClock
        /// searches, and InitPhaseControl fills the phase items before UpdatePhaseControl sets
        /// their text. Capability is recomputed last, from the settled values.
        /// </summary>
        public virtual void UpdateParameters()
        {
            // 初始化时钟控制
            InitClockControl();
            // 初始化相位控制
            InitPhaseControl();

            InitPartNumPerRef();
            //更新扫描板刷新率
            UpdateRefreshRate();
            //更新时钟策略
            UpdateShiftClock();
            //更新相位策略
            UpdatePhaseControl();
            //更新占空比策略
            UpdateDutyControl();
            //更新灰度策略
            UpdateGrayConrol();

            UpdateCapability();
        }

        #endregion UpdateParameters根据点选的SB信息更新界面下的配置信息

        #region SaveParameter保存时钟/相位/占空比状态

        /// <summary>
        /// Writes the current frequency, phase and duty selections back to the scan board. Each
        /// part does nothing while _bInitControl is set, and the frequency part also stops when
        /// nothing is selected.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
        }

        #endregion SaveParameter保存时钟/相位/占空比状态

        #region 按照不同的芯片刷新，展现不同的位宽数值

        /// <summary>
        /// The 22-bit flag is checked first, so it wins if both flags are set. With GrayDepth 16
        /// the box shows 22 in 22-bit mode, 18 in 18-bit mode, and 16 otherwise.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            //按照用户设置，来常见实际数值能力
            if (_scanBdProperty.Enable22BitModel)
            {                //22bit mode, 需要将每一种颜色的bit值加6
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 6).ToString();
            }
            else if (_scanBdProperty.Enable18BitModel)
            {
                //18bit mode, 需要将每一种颜色的bit值加2
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2).ToString();
            }
            else
            {
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
            }
        }

        #endregion 按照不同的芯片刷新，展现不同的位宽数值

        #region 初始化时钟控制

        /// <summary>
        /// /初始化时钟控制
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The dividers run from 4 to 64, so the list holds at most 61 frequencies.
                byte iMinValve = 4;//0x04
                int iMaxValve = 0x40;

                comboBox_ShiftClock.Items.Clear();
                _stc_ShiftClockUnitCycle.Clear();

                // Runs from the largest divider down, so the list goes from slowest to fastest
                // clock. For example, i = 64 gives 125 / 128 = 0.98 MHz, i = 10 gives 6.25 and i =
                // 5 gives 12.50.
                for (int i = iMaxValve; i >= iMinValve; i--)
                {
                    // Each divider value is half a 125 MHz reference period count, so frequency =
                    // 125 / (2 × divider).
                    float f = 125f / (i * 2);
                    string value = f.ToString("f2");
                    // If two dividers round to the same two-decimal string, only the first
                    // (larger) divider is kept.
                    if (!comboBox_ShiftClock.Items.Contains(value))
                    {
                        comboBox_ShiftClock.Items.Add(value);
                        ShiftClockMapTable shiftClock = new ShiftClockMapTable();
                        shiftClock.Value = (byte)i;
                        // UIValue is parsed back from the rounded string, so it compares equal to
                        // a later float.Parse of the same combo text in SaveShiftClock.
                        shiftClock.UIValue = float.Parse(value);
                        _stc_ShiftClockUnitCycle.Add(shiftClock);
                    }
                }
            }
        }
        /// <summary>
        /// Maps each displayed frequency to its divider byte. It is rebuilt by every
        /// InitClockControl call and searched by UpdateShiftClock and SaveShiftClock.
        /// </summary>
        private List<ShiftClockMapTable> _stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #endregion 根据点选的接收卡信息初始化时钟控制

        #region 初始化相位控制

        /// <summary>
        /// 初始化相位控制
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                {
                    // One item per phase step, from 0 to DclkUnitCycle − 1, so a unit cycle of 8
                    // gives phases 0 to 7; a unit cycle of 0 leaves the list empty.
                    for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                    {
                        comboBox_Phase.Items.Add(i.ToString());
                    }
                }
            }
        }

        #endregion 初始化相位控制

        #region 初始化PartNumPerRef

        private void InitPartNumPerRef()
        {
            // Guards the whole rebuild, so selections made here do not reach SavePatrNumPerRef.
            // UpdateCapability still runs from the change handler.
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            // Items show "1" to "64" with Data 0 to 63, so the displayed name is the stored count
            // itself.
            for (int i = 0; i < 64; i++)
            {
                comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet((i + 1).ToString(), i));
            }
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                //解析SB卡的SubField数据
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipXM10480GRGBVExtendProperty)
                {
                    // Copies the chip register's SubField into the scan board's SubFields before
                    // matching, so the combo reflects the register value.
                    _scanBdProperty.SubFields = (_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).SubField;
                }

                int index = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet cmbDataSet = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (cmbDataSet != null)
                    {
                        // Matched by display name against SubFields. A value of 0 or above 64
                        // finds no item and falls back to index 0, which shows "1".
                        if (cmbDataSet.Name == _scanBdProperty.SubFields.ToString())
                        {
                            index = i;
                            break;
                        }
                    }
                }

                if (index == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = index;
                }
            }
            _bInitControl = false;
        }
        #endregion
        #region 根据点选的接收卡信息更新刷新率

        /// <summary>
        /// 根据点选的接收卡信息更新刷新率
        /// ChipXM10480G发送卡的"分场刷新率",对应于LCT上的"箱体显示的实际刷新率"
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                if (_senderProperty != null)
                {
                    // Uses the same register-based formula as UpdateCapability, here with
                    // _bInitControl raised around it.
                    if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipXM10480GRGBVExtendProperty)
                    {
                        //解析刷新率
                        ulong Hdiv = UlongOperation.GetBitsValue((_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).RegisterArray[21], 39, 32) + 1;
                        ulong Vdiv = UlongOperation.GetBitsValue((_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).RegisterArray[27], 39, 32) + 1;
                        numTextBox_RefreshRateValue = Hdiv * Vdiv * _senderProperty.FieldRate;
                    }
                }
            }
            _bInitControl = false;
        }

        #endregion 根据点选的接收卡信息更新刷新率

        #region 根据点选的接收卡信息更新移位频率

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bIndexFinded = false;
                for (int i = 0; i < _stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks for the exact divider in the table built by InitClockControl. A
                    // divider of 4 is found and shows "15.63"-style text from the table entry.
                    if (_stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = _stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bIndexFinded = true;
                        break;
                    }
                }
                // A divider outside 4 to 64 still gets a displayed frequency, computed from the
                // supplied clock, but the control is flagged invalid.
                if (!bIndexFinded)
                {
                    // Throws if ClkAndPhase was never set, since _clkAndPhase is read without a
                    // null check.
                    float f = _clkAndPhase.Clock /
                                 (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = f.ToString("f2");

                    SetParametesValid(SBCapNameType.CapName_DCLKFequency, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapName_DCLKFequency, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        #endregion 根据点选的接收卡信息更新移位频率

        #region 更新相位

        /// <summary>
        /// 更新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase must be below the unit cycle. With a cycle of 8, phase 7 is valid and
                // phase 8 is flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.CapName_DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapName_DCLKPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        #endregion 更新相位

        #region 更新占空比

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyValue.ToString();
                // The valid duty range is 25 to 75 inclusive, matching the Validating handler and
                // SaveOccupy.
                if (dutyValue > 75 || dutyValue < 25)
                {
                    SetParametesValid(SBCapNameType.CapName_DCLKRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CapName_DCLKRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        #endregion 更新占空比

        #region 更新灰度 -》此芯片灰度级为实桉能数值

        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            _bInitControl = false;
        }

        #endregion 更新灰度

        #region 灰度类型转换为字符串

        /// <summary>
        /// Builds text such as "14" followed by the localized bits suffix, with the gray depth
        /// computed by the chip calculator from the capability's GclkNumPerRef. The built-in suffix
        /// is used when no translation is found.
        /// </summary>
        private string GrayScaleToString()
        {
            //有多语言模式，只需要灰度数据即可
            string strBit = string.Empty;
            //如果多语言数据没有，则采用默认值
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out strBit))
            {
                strBit = "位灰度";
            }
            string strRlt = string.Empty;
            var lineUnitCycle = _scanBdCapability.GclkNumPerRef;
            var grayScale = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, lineUnitCycle);
            strRlt = grayScale.ToString() + strBit;
            return strRlt;
        }

        #endregion 灰度类型转换为字符串

        #region 控件事件

        // 移位频率发生更改
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// 保存时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // The combo box is a drop-down list, so -1 only occurs while the list is empty
                    // or being rebuilt.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float fValue = float.Parse(comboBox_ShiftClock.Text);
                        // Float equality works here because the text and UIValue come from the
                        // same formatted strings. If no entry matches, DclkUnitCycle is left
                        // unchanged.
                        for (int i = 0; i < _stc_ShiftClockUnitCycle.Count;i++)
                        {
                            if(_stc_ShiftClockUnitCycle[i].UIValue == fValue)
                            {
                                _scanBdProperty.DclkUnitCycle = _stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // 原始门槛
                        int directRefreshThreshold = comboBox_Phase.SelectedIndex;
                        // 重新初始化相位控制
                        InitPhaseControl();
                        // 比较原始门槛和重新初始化的相位控制中相位的门槛，如果大于新门槛将选择索引设置到最后一个
                        if (directRefreshThreshold >= _scanBdProperty.DclkUnitCycle)
                        {
                            // A changed divider changes the phase count. If the old phase index no
                            // longer fits, for example phase 10 with a new cycle of 8, the last
                            // phase (7) is chosen instead.
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            // 否则选择以前的门槛
                            comboBox_Phase.SelectedIndex = directRefreshThreshold;
                        }

                        // Setting SelectedIndex above already fired SavePhase, so this write
                        // repeats the same value explicitly.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.CapName_DCLKFequency, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse or assignment failure marks the frequency invalid and shows the
                    // exception message rather than propagating.
                    SetParametesValid(SBCapNameType.CapName_DCLKFequency, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        // Part Num Per Ref发生更改
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        private void SavePatrNumPerRef()
        {
            // Skipped during InitPartNumPerRef, so only user selections reach the register.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }

            // Defaults to 1 when nothing is selected, the same as the first item.
            int partNum = 1;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet cmbDataSet = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (cmbDataSet != null)
                {
                    // The register receives the displayed count ("1" to "64"), not the zero-based
                    // Data value.
                    partNum = Convert.ToInt32(cmbDataSet.Name);
                    int index = (int)cmbDataSet.Data;                    
                }
            }
            // Only the chip register's SubField is written here; the scan board's SubFields is
            // refreshed from it on the next InitPartNumPerRef.
            if (_scanBdProperty.ChipPropey is ChipXM10480GRGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipXM10480GRGBVExtendProperty).SubField = (byte)partNum;
            }
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }


        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            // The phase index is stored directly as the phase byte, because the items are 0, 1, 2
            // and so on in order.
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        // 占空比发生更改
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fValue = 0;

                    if (float.TryParse(comboBox_Occupy.Text, out fValue))
                    {
                        // A typed duty value outside 25 to 75 is stored as 75 and the control is
                        // marked invalid. Text that does not parse is flagged invalid and nothing is
                        // stored.
                        if (fValue > 75 || fValue < 25)
                        {
                            fValue = 75;
                            SetParametesValid(SBCapNameType.CapName_DCLKRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.CapName_DCLKRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CapName_DCLKRatio, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)fValue;

                        // DclkHigh = duty % of the unit cycle, rounded by Convert.ToByte to the
                        // nearest integer with ties to even. For example, 50% of 8 gives 4, and
                        // 50% of 5 gives 2.5, stored as 2.
                        byte dclkHigh = Convert.ToByte((fValue * _scanBdProperty.DclkUnitCycle) / 100f);
                        // The high time is capped at one step below the cycle. For example, 75% of
                        // a cycle of 1 rounds to 1 and is capped to 0.
                        dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        // 占空比验证事件
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
              int intValue;
              // 判断能否输入数字将输入的值转换为数字以便判断,如果输入不合法,另写提示语句
              //---------------------------------------------
              if (!int.TryParse(comboBox_Occupy.Text, out intValue))
              {
                  // Cancelling keeps focus in the editable duty box until the text is a whole
                  // number. SaveOccupy itself accepts decimals, but this check runs when focus
                  // leaves.
                  e.Cancel = true;
                  string strMessage = "";
                  if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMessage))
                  {
                      strMessage = "占空比必须为整数！";
                  }
                  CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                  return;
              }
              //判断输入值的范围，防止使显示的数值超出设定的范围---------------------------------------------
              if (intValue < 25 || intValue > 75)
              {
                  // The same 25 to 75 bounds as SaveOccupy. Values outside them keep the focus and
                  // show the localized warning.
                  e.Cancel = true;
                  string strMessage = "";
                  if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMessage))
                  {
                      strMessage = "占空比必须在25-75之间！";
                  }
                  CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                  return;
              }
         }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The duty box is the only editable combo box, offering 25, 50 and
        /// 75 but accepting typed values, hence its Validating handler. The placeholder texts "4"
        /// and "16" are replaced on the first refresh.
        /// </summary>
        private void InitializeComponent()
        {
            comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            label_lineMultiple50 = new System.Windows.Forms.Label();
            label_MHZ50 = new System.Windows.Forms.Label();
            comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            label_Phase50 = new System.Windows.Forms.Label();
            label_Occupy50 = new System.Windows.Forms.Label();
            comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            label_ShiftClock50 = new System.Windows.Forms.Label();
            label_GrayScale50 = new System.Windows.Forms.Label();
            label_HZ50 = new System.Windows.Forms.Label();
            label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            SuspendLayout();
            // 
            // comboBox_partNumPerRef
            // 
            comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_partNumPerRef.FormattingEnabled = true;
            comboBox_partNumPerRef.Location = new System.Drawing.Point(467, 72);
            comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            comboBox_partNumPerRef.Size = new System.Drawing.Size(93, 20);
            comboBox_partNumPerRef.TabIndex = 344;
            comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            numTextBox_RefreshRate.Enabled = false;
            numTextBox_RefreshRate.Location = new System.Drawing.Point(113, 3);
            numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            numTextBox_RefreshRate.TabIndex = 340;
            numTextBox_RefreshRate.Text = "4";
            // 
            // label_lineMultiple50
            // 
            label_lineMultiple50.AutoEllipsis = true;
            label_lineMultiple50.Location = new System.Drawing.Point(313, 72);
            label_lineMultiple50.Name = "label_lineMultiple50";
            label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            label_lineMultiple50.TabIndex = 352;
            label_lineMultiple50.Text = "换行倍率:";
            label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            label_MHZ50.AutoEllipsis = true;
            label_MHZ50.Location = new System.Drawing.Point(218, 37);
            label_MHZ50.Name = "label_MHZ50";
            label_MHZ50.Size = new System.Drawing.Size(56, 20);
            label_MHZ50.TabIndex = 351;
            label_MHZ50.Text = "MHz";
            label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            comboBox_Occupy.Location = new System.Drawing.Point(467, 38);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            comboBox_Occupy.TabIndex = 343;
            comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(comboBox_Occupy_SelectedIndexChanged);
            comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new System.Drawing.Point(111, 72);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            comboBox_Phase.TabIndex = 342;
            comboBox_Phase.SelectedIndexChanged += new System.EventHandler(comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            label_Phase50.AutoEllipsis = true;
            label_Phase50.Location = new System.Drawing.Point(9, 72);
            label_Phase50.Name = "label_Phase50";
            label_Phase50.Size = new System.Drawing.Size(84, 20);
            label_Phase50.TabIndex = 350;
            label_Phase50.Text = "DCLK相位:";
            label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            label_Occupy50.AutoEllipsis = true;
            label_Occupy50.Location = new System.Drawing.Point(313, 38);
            label_Occupy50.Name = "label_Occupy50";
            label_Occupy50.Size = new System.Drawing.Size(110, 20);
            label_Occupy50.TabIndex = 349;
            label_Occupy50.Text = "DCLK占空比:";
            label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new System.Drawing.Point(111, 37);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            comboBox_ShiftClock.TabIndex = 341;
            comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            label_ShiftClock50.AutoEllipsis = true;
            label_ShiftClock50.Location = new System.Drawing.Point(9, 37);
            label_ShiftClock50.Name = "label_ShiftClock50";
            label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            label_ShiftClock50.TabIndex = 348;
            label_ShiftClock50.Text = "DCLK频率:";
            label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            label_GrayScale50.AutoEllipsis = true;
            label_GrayScale50.Location = new System.Drawing.Point(312, 3);
            label_GrayScale50.Name = "label_GrayScale50";
            label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            label_GrayScale50.TabIndex = 347;
            label_GrayScale50.Text = "灰度级数:";
            label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            label_HZ50.AutoEllipsis = true;
            label_HZ50.Location = new System.Drawing.Point(219, 5);
            label_HZ50.Name = "label_HZ50";
            label_HZ50.Size = new System.Drawing.Size(70, 20);
            label_HZ50.TabIndex = 346;
            label_HZ50.Text = "Hz";
            label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            label_LEDRefreshRate50.AutoEllipsis = true;
            label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 5);
            label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            label_LEDRefreshRate50.TabIndex = 345;
            label_LEDRefreshRate50.Text = "视觉刷新频率:";
            label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            numTextBox_GrayScale.Enabled = false;
            numTextBox_GrayScale.Location = new System.Drawing.Point(467, 3);
            numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            numTextBox_GrayScale.TabIndex = 353;
            numTextBox_GrayScale.Text = "16";
            // 
            // UC_Capability_ChipXM10480G
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(numTextBox_GrayScale);
            Controls.Add(comboBox_partNumPerRef);
            Controls.Add(numTextBox_RefreshRate);
            Controls.Add(label_lineMultiple50);
            Controls.Add(label_MHZ50);
            Controls.Add(comboBox_Occupy);
            Controls.Add(comboBox_Phase);
            Controls.Add(label_Phase50);
            Controls.Add(label_Occupy50);
            Controls.Add(comboBox_ShiftClock);
            Controls.Add(label_ShiftClock50);
            Controls.Add(label_GrayScale50);
            Controls.Add(label_HZ50);
            Controls.Add(label_LEDRefreshRate50);
            Name = "UC_Capability_ChipXM10480G";
            Size = new System.Drawing.Size(611, 121);
            ResumeLayout(false);
            PerformLayout();

        }

        #region 箱体显示的实际刷新率
        /// <summary>
        /// 箱体显示的实际刷新率
        /// </summary>
        private float numTextBox_RefreshRateValue
        {
            // Uses default float formatting, with no fixed decimals or unit suffix.
            set
            {
                numTextBox_RefreshRate.Text = value.ToString();
            }
        }

        #endregion

        #region 移位频率
        /// <summary>
        /// 移位频率
        /// </summary>
        private float comboBox_ShiftClockValue
        {
            get
            {
                // Returns 1 rather than 0 when the text does not parse, so a caller dividing by it
                // does not divide by zero.
                float temp;
                if (float.TryParse(comboBox_ShiftClock.Text, out temp))
                {
                    return temp;
                }
                else
                {
                    return 1;
                }
            }
        }

        #endregion

        #region 灰度级数

        /// <summary>
        /// 灰度级数
        /// </summary>
        private byte numTextBox_GrayScaleValue
        {
            set
            {
                // Values outside 11 to 16 are ignored and the previous text stays. For example, 14
                // shows "14Bit".
                if (value > 16 || value < 11)
                {
                    return;
                }
                numTextBox_GrayScale.Text = string.Format("{0}Bit", value);
            }
        }

        #endregion

        #region 相位
        /// <summary>
        /// 相位
        /// </summary>
        private byte comboBox_PhaseValue
        {
            get
            {
                int value = comboBox_Phase.SelectedIndex;
                // With no phase selected this reports 1, not 0.
                if (value < 0)
                {
                    return 1;
                }
                return (byte)value;
            }
        }

        #endregion

        #region 占空比

        /// <summary>
        /// 占空比
        /// </summary>
        private float comboBox_OccupyValue
        {
            get
            {
                float occupy = 0;
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    return occupy;
                }
                // An unparsable duty text reads as 1, a value outside the 25 to 75 range the other
                // checks enforce.
                return 1;
            }
        }

        #endregion

        #endregion 方法
        #endregion 方法

        /// <summary>
        /// Evaluated on every read, so it reflects the validity flags as set by the most recent
        /// refresh or edit.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        #region Controls

        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;

        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;

        #endregion Controls

        /// <summary>
        /// The explicit interface implementation forwards to the inherited IsUseDSignal, so both
        /// access paths share one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return IsUseDSignal;
            }
            set
            {
                IsUseDSignal = value;
            }
        }
    }
}
