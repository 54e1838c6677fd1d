/*
 * Windows Forms panel that edits a scan board's MY9758 timing settings (DCLK frequency, phase and
 * duty ratio, GCLK frequency, refresh multiple and blanking count) and shows the resulting refresh
 * rate, gray depth and brightness efficiency. Once both ScanBdProperty and SenderProperty are
 * assigned, setting either one runs UpdateParameters. UpdateParameters rebuilds the drop-down
 * lists from the property values, then calls UpdateCapability. UpdateCapability recomputes the
 * scanner capability, raises CapValueChanged and refreshes the read-only displays. The change
 * handlers write their control's value back into the shared ScanBoardProperty through a Save
 * method and then recalculate. The _bInitControl flag is raised while Update methods set controls
 * from the property, so most Save methods skip writing back during that time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using ChipMY9758.MY9758;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace ChipMY9758.MY9758UI
{
    /// <summary>
    /// MEF export under the base control type, so a composition container importing
    /// UC_Capability_Base can find this panel.
    /// </summary>
    [System.ComponentModel.Composition.Export(
        typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipMY9758 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Refresh multiple chosen in comboBox_partNumPerRef (1, 2, 4 or 8); SavePatrNumPerRef
        /// overwrites it, and UpdateParameters passes it to InitRefreshRateControl.
        /// </summary>
        private int REFRESH_MULTIPLY = 2;//刷新倍率参数
        /// <summary>
        /// Set only through ClkAndPhase; UpdateShiftClock reads its Clock field to show a frequency
        /// when the board's DCLK unit cycle has no entry in the list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;//UI使用的时钟和占空比结构体
        private ChipMY9758Info _chipInfo = null;//芯片信息
        /// <summary>
        /// Pairs each distinct label in comboBox_ShiftClock with the unit cycle that produced it,
        /// in the same order as the items; SaveShiftClock and UpdateShiftClock translate between
        /// the two through it.
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();//时钟对应列表
        /// <summary>
        /// Same mapping for comboBox_gclkFreq and the GCLKRate divider, filled by
        /// InitGclkClockControl and read by SaveGclkClock.
        /// </summary>
        private List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();//时钟对应列表

        /// <summary>
        /// While true, SaveShiftClock, SavePhase, SaveOccupy, SaveGclkClock and SaveRefreshRate
        /// return without writing, so setting a control from the property does not echo back into
        /// it.
        /// </summary>
        private bool _bInitControl = false;//正在初始化控件，避免循环方法
        /// <summary>
        /// Shared board settings this panel reads and writes; UpdateParameters and UpdateCapability
        /// do nothing until both this and _senderProperty are set.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;

        private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lineMultiple36;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkStopTime;
        private System.Windows.Forms.Label label_GclkStopTimeInfo;
        private System.Windows.Forms.Label label_GclkStopTime;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 能力数据初始化或者更改后触发
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Creates the controls first, then the chip info whose ScanBdCap backs ScanBdCapability
        /// and the capability recalculation.
        /// </summary>
        public UC_Capability_ChipMY9758()
        {
            InitializeComponent();
            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.ChipMY9758;
            _chipInfo = new ChipMY9758Info();
        }

        /// <summary>
        /// 是否启用D信号
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        /// <summary>
        /// 获取扫描板回读能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Returns the object that UpdateCapability recomputes, so its values reflect the last
            // update.
            get { return this._chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // Nothing is rebuilt until SenderProperty has also been set, because both update
                // methods check both references.
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                this.UpdateParameters();//发送卡属性变化，需要刷新参数
                this.UpdateCapability();
            }
        }

        /// <summary>
        /// 00 时钟/占空比/亮度有效率
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stored; the value is used the next time UpdateShiftClock runs, so it must be
            // set before the property assignments that trigger that update.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 12 参数是否全部有效
        /// </summary>
        public bool IsParametersValidate
        {
            get { return this.IsAllParasValid(); }
        }

        #region 保存控件参数
        /// <summary>
        /// 保存控件参数
        /// </summary>
        public void SaveParameter()
        {
            // DCLK clock is saved before the phase because SaveShiftClock rebuilds the phase list
            // for the new unit cycle, and SavePhase then stores the index chosen from that list.
            SaveRefreshRate();
            SaveShiftClock();
            SaveOccupy();
            SavePhase();//存储dclk相位
            SavePatrNumPerRef();
            SaveGclkClock();//存储gclk频率
            SaveGclkOccupy();
            SaveGCLKPhase();//存储gclk相位
        }
        #endregion

        #region  update
        /// <summary>
        /// 数据和能力，界面相关联的参数刷新
        /// </summary>
        public void UpdateCapability()
        {
            // Re-syncs the text of the NumericUpDown children before recalculating.
            UpdateNumberUpDownText();
            // Nothing is recalculated until both properties are present; the MY9758 capability is
            // recomputed from the board settings, the sender's field rate and the blanking time in
            // ns from GetStopTime.
            if ((null != this._scanBdProperty) && (null != this._senderProperty))
            {
                //MY9758芯片扫描板能力
                if (this._chipInfo.ScanBdCap is ChipMY9758ScannerCapability)
                {
                    (_chipInfo.ScanBdCap as ChipMY9758ScannerCapability).MY9758UpdateParameters(_scanBdProperty, this._senderProperty.FieldRate,
                                GetStopTime());
                }

                // Listeners are notified after the capability has been recomputed, so they read
                // the updated values.
                if (null != this.CapValueChanged)
                    this.CapValueChanged(this, new EventArgs());

                this.Update18BitUI();

                //更新亮度
                float brightEcy = this._chipInfo.ScanBdCap.BrightEfficiency >= 0 ? this._chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency shows as 0; for example, 0.8734 is shown as 87.34%.
                // Setting the refresh-rate text next fires numTextBox_RefreshRate_TextChanged,
                // which calls this method again.
                this.label_BrightEcyValue.Text =  (brightEcy * 100).ToString("f2") + "%";

                //刷新率  
                this.numTextBox_RefreshRate.Text = GetRefreshRate().ToString();
            }
        }

        /// <summary>
        /// Rebuilds every list from the property and then selects the stored values. The Init calls
        /// must come first because UpdateShiftClock searches stc_ShiftClockUnitCycle, which
        /// InitClockControl fills, and UpdatePhaseControl shows DclkPhase among items that
        /// InitPhaseControl built from DclkUnitCycle.
        /// </summary>
        public void UpdateParameters()
        {
            if ((null != this._scanBdProperty) && (null != this._senderProperty))
            {
                InitRefreshRateControl(this.REFRESH_MULTIPLY);
                InitClockControl();//必须放到前面
                InitGclkClockControl();
                InitPhaseControl();//必须放到间隔扫描的方法前面
                InitPartNumPerRef();
                UpdatePatrNumPerRef();

                UpdateRefreshRate();
                UpdateShiftClock();

                UpdatePhaseControl();//必须放在UpdateShiftClock()方法后面
                UpdateDutyControl();

                UpdateGclkStopTime();//必须放到最后
                Update18BitUI();
                this.UpdateCapability();
            }
        }

        #endregion  

        #region 刷新率处理
        /// <summary>
        /// Refresh rate in Hz computed by the chip property from board, sender and current blanking
        /// time; ChipPropey must be a ChipMY9758RGBVExtendProperty and both properties must be set,
        /// otherwise a null reference is dereferenced.
        /// </summary>
        private int GetRefreshRate()
        {
            ChipMY9758RGBVExtendProperty _chipProperty = _scanBdProperty.ChipPropey as ChipMY9758RGBVExtendProperty;
            return _chipProperty.GetRefreshRate(_scanBdProperty, _senderProperty, GetStopTime());
        }
        /// <summary>
        /// UI控件的初始化。
        /// </summary>
        /// <param name="partNum"></param>
        private void InitRefreshRateControl(int partNum)
        {
            //刷新率
            this.numTextBox_RefreshRate.Visible = true;    
            // Setting Text raises TextChanged, which runs UpdateCapability.
            this.numTextBox_RefreshRate.Text = GetRefreshRate().ToString();
        }

        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }
        #endregion

        #region 移位时钟
        /// <summary>
        /// 初始化时钟下拉框
        /// </summary>
        private void InitClockControl()
        {
            if (null != this._scanBdProperty)
            {
                // Unit cycles 64 down to 4 give DCLK labels of 125/(2 x cycle) MHz with one
                // decimal.
                byte minUC = Convert.ToByte(4);
                byte maxUC = Convert.ToByte(64);

                this.comboBox_ShiftClock.Items.Clear();
                this.stc_ShiftClockUnitCycle.Clear();
                for (int i = maxUC; i >= minUC; i--)
                {
                    // Example: cycle 64 gives 125/128 = 0.98, shown as 1.0. Cycle 63 gives 0.99,
                    // also 1.0, so it is skipped and the larger cycle keeps that label. Cycle 4
                    // gives 15.6.
                    string uiValue = (125f / (i * 2f)).ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(uiValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(uiValue);

                        ShiftClockMapTable clockTable = new ShiftClockMapTable();
                        clockTable.Value = (byte)i;
                        // UIValue is parsed from the same string that is shown, so a later
                        // float.Parse of the combo text compares exactly equal to it.
                        clockTable.UIValue = float.Parse(uiValue);

                        this.stc_ShiftClockUnitCycle.Add(clockTable);
                    }
                }
            }
        }

        /// <summary>
        /// 更新时钟下拉框
        /// </summary>
        private void UpdateShiftClock()
        {
            byte unitCycle = _scanBdProperty.DclkUnitCycle;
            int m_ClockValue = _clkAndPhase.Clock;
            // Raised so the change event caused by setting Text below does not save back into the
            // property.
            _bInitControl = true;
            if (null != this._scanBdProperty)
            {
                bool findTable = false;
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (this.stc_ShiftClockUnitCycle[index].Value == unitCycle)
                    {
                        this.comboBox_ShiftClock.Text =
                            this.stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        findTable = true;
                        break;
                    }
                }

                // A stored cycle with no table entry (for example 63, whose label was dropped as a
                // duplicate of 64's, or any value outside 4..64) gets a label derived from
                // _clkAndPhase.Clock divided by the cycle, and the control is flagged invalid.
                if (!findTable)
                {
                    float uiClock = m_ClockValue / (float)unitCycle;

                    this.comboBox_ShiftClock.Text = uiClock.ToString("f1");
                    this.SetParametesValid(SBCapNameType.DCLKClock,
                        comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKClock,
                        comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// After the new cycle is saved, the blanking-time label is refreshed because GetStopTime
        /// scales with DclkUnitCycle.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();

            // Example: a blanking count of 1 at cycle 8 gives 2816 ns, shown as (2.82us).
            string showStopTime = (GetStopTime() / 1000f).ToString("f2");
            this.label_GclkStopTime.Text = "(" + showStopTime + "us)";
        }
        #endregion

        #region 相位
        /// <summary>
        /// 初始化相位下拉框
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != this._scanBdProperty)
            {
                this.comboBox_Phase.Items.Clear();
                // One entry per DCLK tick, from 0 to DclkUnitCycle-1, so an item's index equals
                // the phase value that SavePhase stores.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新相位下拉框
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (null != this._scanBdProperty)
            {
                this.comboBox_Phase.Text = this._scanBdProperty.DclkPhase.ToString();
                // A phase at or beyond the unit cycle has no item in the list and is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        #endregion

        #region 占空比
        /// <summary>
        /// 更新占空比下拉框
        /// </summary>
        private void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (null != this._scanBdProperty)
            {
                int dutyValue = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = dutyValue.ToString();
                // The valid duty range is 25..75 inclusive, the same bounds that SaveOccupy and
                // the Validating handler use.
                if ((dutyValue > 75) || (dutyValue < 25))
                {
                    SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKOccupy, comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }
        #endregion

        #region 行倍
        /// <summary>
        /// 初始化行倍下拉框
        /// </summary>
        private void InitPartNumPerRef()
        {
            // Display names are the multiples 1, 2, 4 and 8; the save path parses Name, so the
            // Data values 0..3 are not what gets stored.
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new
            ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new
                ComboBoxDataSet("2", 1));
            this.comboBox_partNumPerRef.Items.Add(new
                ComboBoxDataSet("4", 2));
            this.comboBox_partNumPerRef.Items.Add(new
                ComboBoxDataSet("8", 3));
            this.comboBox_partNumPerRef.DisplayMember = "Name";
            this.comboBox_partNumPerRef.ValueMember = "Data";
            if (null != this._scanBdProperty)
            {
                int index = -1;
                for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.Items[i]
                        as ComboBoxDataSet;
                    // Matched by comparing the name with SubFields as text, so a SubFields value
                    // of 3 finds nothing and the first item (1) is selected.
                    if ((null != dataSet) && (dataSet.Name == this._scanBdProperty.SubFields.ToString()))
                    {
                        index = i;
                        break;
                    }
                }
                // SavePatrNumPerRef does not check _bInitControl, so if this changes
                // SelectedIndex, the handler writes SubFields back and recalculates.
                if (index == -1)
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                else
                    this.comboBox_partNumPerRef.SelectedIndex = index;
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender,
            EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 更新行倍下拉框
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            // Repeats the selection step of InitPartNumPerRef without rebuilding the items.
            if (null == this._scanBdProperty)
                return;
            int index = -1;
            for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.Items[i]
                    as ComboBoxDataSet;
                if ((null != dataSet) &&
                    (dataSet.Name == this._scanBdProperty.SubFields.ToString()))
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            else
                this.comboBox_partNumPerRef.SelectedIndex = index;
        }
        #endregion

        #region 间隔消隐
        private void UpdateGclkStopTime()
        {
            this._bInitControl = true;
            if (null != this._scanBdProperty)
            {
                int uiValue = _scanBdProperty.RefNumPerVs;
                // The accepted range 1..255 matches the NumericUpDown limits, so other values (0
                // or above 255) fall back to 1 instead of making the Value setter throw. The
                // handler is then called directly because assigning an unchanged Value raises no
                // ValueChanged.
                if (uiValue > 0 && uiValue < 256)
                {
                    this.numericUpDown_GclkStopTime.Value = uiValue;
                }
                else
                {
                    this.numericUpDown_GclkStopTime.Value = 1;
                }

                //更新触发重新计算显示
                this.numericUpDown_GclkStopTime_ValueChanged(null, null);
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Updates the microsecond label, stores the count into RefNumPerVs and recalculates. The
        /// store also runs during UpdateGclkStopTime, since GetRefNumPerVs does not check
        /// _bInitControl.
        /// </summary>
        private void numericUpDown_GclkStopTime_ValueChanged(object sender, EventArgs e)
        {
            string showStopTime = (GetStopTime() / 1000f).ToString("f2");
            this.label_GclkStopTime.Text = "(" + showStopTime + "us)";

            //保存消隐个数
            GetRefNumPerVs();

            //重新计算刷新率
            this.UpdateCapability();       
        }

        /// <summary>
        /// 获取GCLK消隐时间，返回ns
        /// </summary>
        /// <returns></returns>
        private int GetStopTime()
        {
            // The blanking time is (count x 20 + 24) DCLK periods, each period lasting 1000 x
            // cycle / 125 ns.
            int stopCount = (int)numericUpDown_GclkStopTime.Value;
            //dclk周期(ns) 1000/(125/scanBdProperty.DclkUnitCycle)
            stopCount = (stopCount * 20 + 24);

            // Example: count 1 at cycle 8 gives 44 periods of 64 ns, so 2816 ns. Multiplying
            // before dividing keeps integer precision; the largest case, 255 at cycle 64, reaches
            // 327,936,000 before division and still fits in an int.
            return stopCount * 1000 * _scanBdProperty.DclkUnitCycle / 125;
        }

        /// <summary>
        /// 黑场虚拟刷新间隔，保存成RefNumPerVs属性
        /// </summary>
        private void GetRefNumPerVs()
        {
            // The control limits Value to 1..255, so the cast to UInt16 cannot overflow.
            UInt16 stopCount = (UInt16)numericUpDown_GclkStopTime.Value;
            this._scanBdProperty.RefNumPerVs = stopCount;
        }
        #endregion

        #region GCLK时钟
        /// <summary>
        /// 初始化GCLK时钟下拉框
        /// </summary>
        private void InitGclkClockControl()
        {
            if (null != this._scanBdProperty)
            {
                // GCLK dividers 32 down to 4 give labels of 125/divider MHz. Neighbouring values
                // differ by more than 0.1, so no label repeats and curIndex stays equal to the
                // item index. If GCLKRate is outside that range, index 10 (divider 22, shown as
                // 5.7) is selected.
                byte minUC = 4;
                byte maxUC = 32;
                int curUCIndex = 10, curIndex = 0;
                this.comboBox_gclkFreq.Items.Clear();
                this.stc_GCLKlockUnitCycle.Clear();
                for (int i = maxUC; i >= minUC; i--)
                {
                    string uiValue = (125f / i).ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(uiValue))
                    {
                        this.comboBox_gclkFreq.Items.Add(uiValue);
                        ShiftClockMapTable clockTable = new ShiftClockMapTable();
                        clockTable.Value = (byte)i;
                        clockTable.UIValue = float.Parse(uiValue);
                        this.stc_GCLKlockUnitCycle.Add(clockTable);
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            curUCIndex = curIndex;
                        }
                    }
                    curIndex++;
                }
                // There are 29 items. This runs with _bInitControl false, so the resulting change
                // event saves the selected divider into GCLKRate; a GCLKRate outside 4..32
                // therefore becomes 22.
                if (this.comboBox_gclkFreq.Items.Count > curUCIndex)
                {
                    this.comboBox_gclkFreq.SelectedIndex = curUCIndex;
                }
            }
        }

        /// <summary>
        /// 更新GCLK时钟下拉框
        /// </summary>
        private void UpdateGclk()
        {

        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            this.Refresh();
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存GCLK时钟下拉框
        /// </summary>
        private void SaveGclkClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                        return;
                    if (null != this._scanBdProperty)
                    {
                        // Non-numeric text throws here, and the catch flags the control invalid
                        // and shows the message. If no table entry matches, GCLKRate stays
                        // unchanged but the control is still flagged valid.
                        float ucValue = float.Parse(this.comboBox_gclkFreq.Text);
                        for (int index = 0; index < stc_GCLKlockUnitCycle.Count; index++)
                        {
                            if (this.stc_GCLKlockUnitCycle[index].UIValue == ucValue)
                            {
                                _scanBdProperty.GCLKRate = this.stc_GCLKlockUnitCycle[index].Value;
                                break;
                            }
                        }
                    }
                    this.SetParametesValid(SBCapNameType.GClockRate,
                        comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.GClockRate,
                        comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 存储移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (null != this._scanBdProperty)
                    {
                        // Parsed text is compared with UIValue values made from the same strings,
                        // so a listed item always finds its cycle.
                        float ucValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            if (this.stc_ShiftClockUnitCycle[index].UIValue == ucValue)
                            {
                                _scanBdProperty.DclkUnitCycle = this.stc_ShiftClockUnitCycle[index].Value;
                                break;
                            }
                        }

                        // The phase list depends on the new cycle, so it is rebuilt. The old phase
                        // index is kept if it still fits; otherwise the last phase is chosen, so
                        // phase 10 with a new cycle of 8 becomes 7.
                        int tmpPhase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (tmpPhase < 0 || tmpPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = tmpPhase;
                        }
                        // The chosen phase is also stored directly, so DclkPhase matches the
                        // rebuilt list whether or not a change event ran.
                        SavePhase();

                        this.SetParametesValid(SBCapNameType.DCLKClock,
                            comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.DCLKClock,
                        comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 通过占空比获取占空比的跳格值（心跳会闪烁）
        /// </summary>
        /// <param name="occupy"></param>
        /// <returns></returns>
        private int GetRealValue(int occupy)
        {
            int result = 50;

            if (occupy > 76 || occupy < 24)
            {
                result = 50;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                result = 75;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                result = 50;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                result = 25;
            }

            return result;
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
                    float sucOccupy;
                    // This combo accepts typed text, so it may not be a number; in that case the
                    // control is flagged invalid and nothing is stored.
                    if (!float.TryParse(this.comboBox_Occupy.Text, out sucOccupy))
                    {
                        this.SetParametesValid(SBCapNameType.DCLKOccupy, this.comboBox_Occupy, false);
                        return;
                    }
                    else if ((sucOccupy > 75.0) || (sucOccupy < 25.0))
                    {
                        sucOccupy = (float)75.0;
                        this.SetParametesValid(SBCapNameType.DCLKOccupy, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        this.SetParametesValid(SBCapNameType.DCLKOccupy, this.comboBox_Occupy, true);
                    }

                    if (null != this._scanBdProperty)
                    {
                        // DclkHigh is the number of high ticks: the duty percent of the unit
                        // cycle, rounded by Convert.ToByte and capped at cycle-1 so at least one
                        // tick stays low. For example, 50% at cycle 8 gives 4, and 75% at cycle 4
                        // gives 3, which the cap leaves as is.
                        _scanBdProperty.DclkHighRatio = (byte)sucOccupy;
                        byte dclkHigh = Convert.ToByte(sucOccupy *
                            _scanBdProperty.DclkUnitCycle / 100f);
                        dclkHigh = (byte)Math.Min(dclkHigh, (_scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the editable combo; setting Cancel keeps the focus there until
        /// the text is an integer in 25..75. Each message is looked up by key in _hsTable, with the
        /// built-in Chinese text as fallback.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int sucOccupy = 0;
            if (!int.TryParse(this.comboBox_Occupy.Text, out sucOccupy))
            {
                e.Cancel = true;
                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt",
                    _hsTable, out message))
                    message = "占空比必须为整数！";

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                    message, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if ((sucOccupy < 25) || (sucOccupy > 75))
            {
                e.Cancel = true;
                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75",
                    _hsTable, out message))
                    message = "占空比必须在25-75之间！";

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();

            UpdateCapability();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// 存储相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                // SelectedIndex is the phase itself, because InitPhaseControl lists 0..cycle-1 in
                // order.
                if ((null != this._scanBdProperty) && (comboBox_Phase.SelectedIndex != -1))
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// 存储线数
        /// </summary>
        private void SavePatrNumPerRef()
        {
            // Parses the shown name (1, 2, 4 or 8) as the multiple, defaulting to 2 when nothing
            // is selected. It stores the multiple as REFRESH_MULTIPLY and SubFields, and the chip
            // property's MutiRate is derived from it.
            if (null == this._scanBdProperty) return;
            int newValue = 2;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet dataSet = this.comboBox_partNumPerRef.SelectedItem
                    as ComboBoxDataSet;
                if (null != dataSet)
                {
                    newValue = Convert.ToInt32(dataSet.Name);
                }
            }
            this.REFRESH_MULTIPLY = newValue;

            InitRefreshRateControl(newValue);
            this._scanBdProperty.SubFields = (byte)newValue;
            if (null != this._scanBdProperty.ChipPropey && this._scanBdProperty.ChipPropey is ChipMY9758RGBVExtendProperty)
            {
                (this._scanBdProperty.ChipPropey as ChipMY9758RGBVExtendProperty).MutiRate= (this._scanBdProperty.ChipPropey as ChipMY9758RGBVExtendProperty).GetMutiRate(newValue);
            }
        }

        /// <summary>
        /// 保存刷新率
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                int newValue = 0;
                try
                {
                    if ((null != this._senderProperty) && (null != this._scanBdProperty))
                    {
                        if (this._scanBdProperty.StandardLedModuleProp.ScanType ==
                            ScanType.ST_GENERAL)
                            this._scanBdProperty.RefNumPerVs =
                                Convert.ToByte(newValue / _senderProperty.FieldRate);
                        else
                            this._scanBdProperty.RefNumPerVs =
                                Convert.ToByte(newValue / _senderProperty.FieldRate);

                        //最小刷新1次
                        this._scanBdProperty.RefNumPerVs = Math.Max(1, this._scanBdProperty.RefNumPerVs);

                        // GetRefNumPerVs finally overwrites RefNumPerVs with the blanking count
                        // from the NumericUpDown.
                        GetRefNumPerVs();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only traced; no message box is shown.
                    System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                    return;
                }
            }
        }
        #endregion

        #region 灰度、校正
        /// <summary>
        /// 更新遥控校正/灰度控件
        /// </summary>
        public override void Update18BitUI()
        {
            if (null != this._scanBdProperty)
            {
                // In 18-bit mode the shown depth is two bits more than GrayDepth; for example, 14
                // shows as 16Bit.
                if (_scanBdProperty.Enable18BitModel)
                    this.numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2) + "Bit";
                else
                    this.numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth) + "Bit";
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// 更新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            this._bInitControl = true;
            if ((null != this._scanBdProperty) && (null != this._senderProperty))
            {
                bool icCanVisible = true;
                if (icCanVisible)
                    icCanVisible = (this._scanBdProperty.StandardLedModuleProp.ScanType !=
                        ScanType.ST_GENERAL);
            }
            this._bInitControl = false;
        }

        private void UpdateNumberUpDownText()
        {
            // Only direct children are scanned, and each NumericUpDown's displayed text is reset
            // to the string of its current Value.
            for (int index = 0; index < this.Controls.Count; index++)
            {
                NumericUpDown numericControl = this.Controls[index] as NumericUpDown;
                if (null != numericControl)
                    numericControl.Text = numericControl.Value.ToString();
            }
        }

        private void SaveGCLKPhase()
        {
        }

        private void SaveGclkOccupy()
        {
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets the
        /// base control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the change handlers. The blanking NumericUpDown is
        /// limited to 1..255, the same range UpdateGclkStopTime accepts. comboBox_Occupy is the
        /// only editable combo, which is why it alone has a Validating handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.numericUpDown_GclkStopTime = new System.Windows.Forms.NumericUpDown();
            this.label_GclkStopTimeInfo = new System.Windows.Forms.Label();
            this.label_GclkStopTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkStopTime)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(399, 97);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 274;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(282, 96);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 275;
            this.label_lineMultiple36.Text = "刷新倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(400, 36);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 273;
            this.numTextBox_GrayScale.Text = "16";
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(108, 35);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(93, 21);
            this.numTextBox_RefreshRate.TabIndex = 236;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(209, 126);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_GCLKMHZ50.TabIndex = 258;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(108, 126);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(93, 20);
            this.comboBox_gclkFreq.TabIndex = 243;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(16, 125);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(73, 20);
            this.label_gclkFreq50.TabIndex = 257;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(109, 214);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 254;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(18, 214);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 253;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(209, 69);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(64, 20);
            this.label_MHZ50.TabIndex = 251;
            this.label_MHZ50.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(399, 68);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 241;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(108, 96);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Phase.TabIndex = 238;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(18, 96);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 250;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(497, 66);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 20);
            this.label_OccupyPercent50.TabIndex = 249;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(282, 67);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy50.TabIndex = 248;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(108, 66);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShiftClock.TabIndex = 237;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(18, 66);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 247;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(282, 36);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 246;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(209, 40);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(64, 19);
            this.label_HZ50.TabIndex = 245;
            this.label_HZ50.Text = "Hz";
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(18, 36);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 244;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GclkStopTime
            // 
            this.numericUpDown_GclkStopTime.Location = new System.Drawing.Point(399, 124);
            this.numericUpDown_GclkStopTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.Name = "numericUpDown_GclkStopTime";
            this.numericUpDown_GclkStopTime.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GclkStopTime.TabIndex = 332;
            this.numericUpDown_GclkStopTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.ValueChanged += new System.EventHandler(this.numericUpDown_GclkStopTime_ValueChanged);
            // 
            // label_GclkStopTimeInfo
            // 
            this.label_GclkStopTimeInfo.AutoEllipsis = true;
            this.label_GclkStopTimeInfo.Location = new System.Drawing.Point(282, 125);
            this.label_GclkStopTimeInfo.Name = "label_GclkStopTimeInfo";
            this.label_GclkStopTimeInfo.Size = new System.Drawing.Size(110, 20);
            this.label_GclkStopTimeInfo.TabIndex = 333;
            this.label_GclkStopTimeInfo.Text = "黑场调节:";
            this.label_GclkStopTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkStopTime
            // 
            this.label_GclkStopTime.AutoEllipsis = true;
            this.label_GclkStopTime.Location = new System.Drawing.Point(497, 126);
            this.label_GclkStopTime.Name = "label_GclkStopTime";
            this.label_GclkStopTime.Size = new System.Drawing.Size(92, 20);
            this.label_GclkStopTime.TabIndex = 334;
            this.label_GclkStopTime.Text = "20000";
            this.label_GclkStopTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipMY9758
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_GclkStopTime);
            this.Controls.Add(this.label_GclkStopTimeInfo);
            this.Controls.Add(this.numericUpDown_GclkStopTime);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_OccupyPercent50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Name = "UC_Capability_ChipMY9758";
            this.Size = new System.Drawing.Size(619, 307);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkStopTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
