/*
 * A settings panel for one LED driver chip type (ChipType is set to ICN8081) that edits the DCLK
 * frequency, phase and duty cycle of a scan board and recomputes the chip's capability from them.
 * Setting ScanBdProperty or SenderProperty rebuilds the lists, shows the stored values with
 * validity flags, then recomputes the capability and raises CapValueChanged. User edits run the
 * Save methods, which write straight back into the same ScanBdProperty object and recompute again.
 * The _bInitControl flag stops the Save methods from writing while the panel itself is setting
 * combo text. The clock list must be built before the phase list, because the phase list depends
 * on the clock divisor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipSCL8081 : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        #region 成员变量
        /// <summary>
        /// Owned by this panel: each InitClockControl call clears and rebuilds it from this
        /// panel's own module settings.
        /// </summary>
        private List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>();
        /// <summary>
        /// Read only in UpdateShiftClock, to show a frequency when DclkUnitCycle has no entry in
        /// the clock list, so it should be set before ScanBdProperty.
        /// </summary>
        private NewChip.ClockAndPhaseValue _clkAndPhase;
        private ChipSCL8081Info _chipInfo = null;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// The chip info object is created once here, and every later capability recompute updates
        /// its ScanBdCap in place.
        /// </summary>
        public UC_Capability_ChipSCL8081()
        {
            InitializeComponent();
            ChipType = ChipType.ICN8081;
            _chipInfo = new ChipSCL8081Info();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised only after a capability recompute returns without throwing.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region 属性
        /// <summary>
        /// The same object that UpdateCapability refreshes, so readers see the latest recompute.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// The panel keeps this reference and the Save methods change its Dclk fields in place, so
        /// the caller's object receives the edits.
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

        public NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        
        /// <summary>
        /// Its FieldRate is passed into the capability recompute, and no recompute runs until both
        /// this and ScanBdProperty are set.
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

        /// <summary>
        /// Takes its result from the base class check over the flags that this panel reports
        /// through SetParametesValid.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }
        #endregion

        #region 方法
        #region 控件显示
        /// <summary>
        /// The order matters: UpdateShiftClock looks up DclkUnitCycle in the list that
        /// InitClockControl builds, and UpdatePhaseControl shows a value in the list that
        /// InitPhaseControl fills.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitClockControl();
            InitPhaseControl();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();
        }

        /// <summary>
        /// Any exception from the recompute is swallowed, so a failed recompute leaves the previous
        /// capability in place and raises no event.
        /// </summary>
        public virtual void UpdateCapability()
        {
            UpdateNumberUpDownText();

            if (null != _scanBdProperty && null != _senderProperty)
            {
                try
                {
                    _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                    if (CapValueChanged != null)
                    {
                        CapValueChanged(this, new EventArgs());
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only direct child controls are scanned, so a NumericUpDown nested in a container is not
        /// refreshed.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int r = 0; r < this.Controls.Count; r++)
            {
                NumericUpDown nud = this.Controls[r] as NumericUpDown;
                if (nud != null)
                {
                    nud.Text = nud.Value.ToString();
                }
            }
        }

        private int REFRESH_MULTIPLY = 1;
        /// <summary>
        /// The clock list runs from divisor 64 down to a minimum, and each divisor i is shown as
        /// 125 / i to one decimal place. The minimum is 10 when the module's driver chip is
        /// ICN8181, otherwise 6 when IsUseDSignal is set, and otherwise 4.
        /// </summary>
        private void InitClockControl()
        {
            if (null != _scanBdProperty)
            {
                byte min = 4;
                byte max = 64;

                if (ChipType.ICN8181 == _scanBdProperty.StandardLedModuleProp.DriverChipType)
                {
                    min = 10;
                }
                else
                {
                    if (IsUseDSignal)
                    {
                        min = 6;
                    }
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = max; i >= min; i--)
                {
                    float data = (125.0f / i);
                    string sdata = data.ToString("f1");
                    // Divisors that round to the same text keep only the first one, which is the
                    // larger divisor. For example, 64 and 63 both give "2.0", so 63 gets no entry
                    // and cannot be chosen.
                    if (!comboBox_ShiftClock.Items.Contains(sdata))
                    {
                        comboBox_ShiftClock.Items.Add(sdata);
                        NewChip.ShiftClockMapTable value = new NewChip.ShiftClockMapTable();
                        value.Value = (byte)i;
                        // UIValue is parsed back from the same text that is shown, so
                        // SaveShiftClock can compare it for exact equality with the parsed combo
                        // text.
                        value.UIValue = float.Parse(sdata);
                        stc_ShiftClockUnitCycle.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Items are the phases 0 through DclkUnitCycle - 1, so an item's index equals its phase
        /// value, which SavePhase relies on. A cycle of 0 leaves the list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// True while the Update methods set combo text. Changing the text can fire the selection
        /// handlers, and the Save methods check this flag so that a displayed value is not written
        /// back.
        /// </summary>
        bool _bInitControl = false;
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool setText = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Matches on the divisor, not on the text, so the value shown is always the
                    // list's own formatted entry.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        setText = true;
                        break;
                    }
                }

                try
                {
                    // No list entry matched, for example because the divisor was dropped as a
                    // rounding duplicate or lies outside the range. The panel then shows a
                    // computed frequency and marks the field invalid.
                    if (!setText)
                    {                       
                        // Used when DclkUnitCycle is 0, which avoids dividing by zero.
                        float value = 12.5f;
                        if (_scanBdProperty.DclkUnitCycle > 0)
                        {
                            value = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                        }
                        comboBox_ShiftClock.Text = value.ToString("f1");
                        SetParametesValid(SBCapNameType.SBCAPNAME_DCLK, comboBox_ShiftClock, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCAPNAME_DCLK, comboBox_ShiftClock, true);
                    }
                }
                catch
                {
                    Debug.WriteLine("参数计算异常");
                }
            }
            _bInitControl = false;
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase is valid only below the divisor, because the list holds only the phases
                // 0 through DclkUnitCycle - 1.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SBCAPNAME_PHASE, comboBox_Phase, false);

                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAPNAME_PHASE, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                int value = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = value.ToString();
                // The range 25 to 75 is inclusive and matches the range printed in the label next
                // to the combo.
                if (value > 75 || value < 25)
                {
                    SetParametesValid(SBCapNameType.SBCAPNAME_DUTY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAPNAME_DUTY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        #endregion

        #region 事件
        #region 控件事件
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Setting Cancel keeps the focus on the combo until the text is accepted. Only whole
        /// numbers pass here, while SaveOccupy itself accepts decimal text.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int value;
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                e.Cancel = true;
                string mainText = "";
                // Uses the localized message when the key is found in _hsTable, and otherwise the
                // built-in Chinese text.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out mainText))
                {
                    mainText = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, mainText, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else if (value < 25 || value > 75)
            {
                e.Cancel = true;
                string mainText = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out mainText))
                {
                    mainText = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, mainText, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// The duty combo is editable, so every keystroke goes through the same save and recompute
        /// as a list pick, even before Validating runs.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// The order matters: SaveShiftClock sets the new divisor and resets the phase, and
        /// SaveOccupy then computes DclkHigh from that new divisor.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
        }

        /// <summary>
        /// Forwards the interface property to the base class flag that InitClockControl reads.
        /// </summary>
        bool NewChip.ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing is selected, for example while the list is being rebuilt, so no
                    // value is written.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (null != _scanBdProperty)
                    {                        
                        float value = float.Parse(comboBox_ShiftClock.Text);
                        // If no entry matches the parsed text, DclkUnitCycle keeps its old value.
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase list is rebuilt for the new divisor. The old phase is kept if
                        // it is still in range, and otherwise the last phase is selected. For
                        // example, phase 7 with a new divisor of 5 becomes phase 4.
                        int phaseValue = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (phaseValue < 0 || phaseValue >= _scanBdProperty.DclkUnitCycle)
                        {
                            // Changing SelectedIndex fires the phase handler, which saves and
                            // recomputes as well. The assignment below then stores the phase
                            // directly.
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = Math.Max(phaseValue, 0);
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.SBCAPNAME_DCLK, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception em)
                {
                    SetParametesValid(SBCapNameType.SBCAPNAME_DCLK, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, em.Message);
                }
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float value;
                    if (float.TryParse(comboBox_Occupy.Text, out value))
                    {
                        // A duty value outside 25 to 75 is flagged invalid but is still stored, as
                        // 75. Text that does not parse is flagged invalid and nothing is stored.
                        if (value > 75 || value < 25)
                        {
                            value = 75;
                            SetParametesValid(SBCapNameType.SBCAPNAME_DUTY, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.SBCAPNAME_DUTY, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCAPNAME_DUTY, comboBox_Occupy, false);
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        // DclkHighRatio stores the value cut down to a whole number, while
                        // DclkHigh is computed from the unrounded value.
                        _scanBdProperty.DclkHighRatio = (byte)value;
                        byte high_time;
                        // DclkHigh is the count of high cycles, rounded to nearest with ties to
                        // even and capped at DclkUnitCycle - 1. For example, 50 with a divisor of
                        // 10 gives 5. And 75 with a divisor of 2 gives 1.5, which rounds to 2 and
                        // is then capped at 1.
                        high_time = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100);
                        high_time = (byte)Math.Min(high_time, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = high_time;
                    }
                }
                catch (Exception em)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, em.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (null != _scanBdProperty)
                {
                    // The index is the phase itself, because InitPhaseControl adds the phases in
                    // order from 0.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Sets a single subfield: SubFields becomes 1, the first SubFieldPart entry becomes 16 and
        /// every other entry becomes 0.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            int value = 1;
            REFRESH_MULTIPLY = value;
            _scanBdProperty.SubFields = (byte)value;
            for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
            {
                if (0 == i)
                {
                    _scanBdProperty.SubFieldPart[i] = 16;
                }
                else
                {
                    _scanBdProperty.SubFieldPart[i] = 0;
                }
            }
        }

        /// <summary>
        /// 设置输入控件的值
        /// </summary>
        /// <param name="ctrl">显示用控件</param>
        /// <param name="minValue">显示用控件的最小值</param>
        /// <param name="maxValue">显示用控件的最大值</param>
        /// <param name="realValue">实际设置值</param>
        /// <param name="isValidate">是否通过验证</param>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isHasError = false;
                NumericUpDown uctrl = (NumericUpDown)ctrl;

                // A value outside the range widens the matching bound to that value instead of
                // rejecting it. It is then shown in red and reported as invalid. For example, 80
                // with a range of 25 to 75 sets Maximum to 80.
                if (realValue > maxValue)
                {
                    uctrl.Maximum = realValue;
                    isHasError = true;
                }
                else if (realValue < minValue)
                {
                    uctrl.Minimum = realValue;
                    isHasError = true;
                }
                else
                {
                    uctrl.Maximum = maxValue;
                    uctrl.Minimum = minValue;
                }

                if (isHasError)
                {
                    uctrl.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    uctrl.ForeColor = System.Drawing.Color.Black;
                }
                // This must come after the bounds are adjusted, because NumericUpDown throws when
                // Value is set outside Minimum through Maximum.
                uctrl.Value = realValue;
            }
        }
        #endregion
        #endregion    
    }
}
