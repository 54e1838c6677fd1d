/*
 * Backs a WinForms panel that edits the clock, phase, duty, sub-field and line-blanking settings
 * of one scan board property, and shows the resulting refresh rate, gray depth and brightness
 * efficiency. Data comes in through the ScanBdProperty and SenderProperty setters. Each setter
 * calls UpdateParameters, which acts once both are present: it fills the list controls, copies the
 * stored values into them and ends in UpdateCapability. User edits flow back through the event
 * handlers into the Save methods, which write to the scan board property and its extended chip
 * property. Most handlers then call UpdateCapability, which recomputes the capability object and
 * raises CapValueChanged. The fill and save paths share the _bInitControl flag and the two static
 * divisor tables.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipCFD455C的性能参数界面
    /// </summary>
    public partial class UC_Capability_ChipsCFD455C : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Chip description whose ScanBdCap object is recomputed by UpdateCapability and exposed
        /// through ScanBdCapability; the constructor also hands its IsPWMChip flag to the decode
        /// sub-control.
        /// </summary>
        private ChipCFD455CInfo _chipInfo = null;

        /// <summary>
        /// Checked by SaveGclk, SaveGclkPhase, SaveGclkOccupy, SaveShiftClock, SaveDclkPhase and
        /// SaveDclkOccupy. The fill methods raise it while they assign SelectedIndex, Text or
        /// Value, because those assignments fire the same change events that user edits fire.
        /// </summary>
        private bool _bInitControl;                    //界面初始化时的设置标志，为true时不触发数据的保存
        private ScanBoardProperty _scanBdProperty;     //对外的过渡扫描板属性
        /// <summary>
        /// Read only in UpdateShiftClock, to display the real clock when the stored divisor has no
        /// entry in the list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;       //控制卡上传的数据时钟、相位信息
        private SenderProperty _senderProperty;
        /// <summary>
        /// These lists are static, so every instance of this control shares them. Each entry pairs
        /// a divisor (Value) with the rounded text shown in the combo box (UIValue). A list is
        /// rebuilt whenever its combo box is refilled, and the Save methods translate the selected
        /// text back to a divisor through it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        #region 外部接口
        /// <summary>
        /// Returns the capability object that UpdateCapability refreshes; its values are current
        /// only after a call made with both properties set.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 需要配置性能的扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Gives the property an empty extended chip property when it has none. The later casts
            // in InitialParam, SaveDateToReg and the check box handlers then have an object to
            // write to. The setter then shares the property with the decode sub-control and
            // reloads the panel.
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD455CRGBVExtendProperty();
                }
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
            get { return _scanBdProperty; }
        }

        /// <summary>
        /// 时钟和相位值，(主要在处理片选时使用)
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stored here; UpdateShiftClock reads its Clock to show the actual frequency of a
            // divisor that is missing from the list.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Reruns UpdateParameters, so whichever of ScanBdProperty and SenderProperty is set
            // second triggers the first full load.
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }
        #endregion

        #region  属性
        /// <summary>
        /// 参数值发生改变时
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Passes straight through to the base flag; InitDataClockControl reads it to raise the
        /// smallest offered divisor.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// True only when the base check passes and the decode sub-control also reports valid
        /// parameters; the flags it relies on come from the SetParametesValid calls throughout this
        /// class.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 性能参数无参构造函数
        /// </summary>
        public UC_Capability_ChipsCFD455C()
        {
            // Must run first, because every following line uses controls that it creates.
            InitializeComponent();
            base.ChipType = new ChipType(281);
            _chipInfo = new ChipCFD455CInfo();
            // The sub-control receives the same language tables that this control uses for its own
            // messages.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsDclkOrGclk = false;
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Edits inside the decode sub-control come back through OnDecodeValueChanged, which
            // only recomputes the capability.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;
        }

        /// <summary>
        /// 解码值改变了，需要更新解码能力
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region Public Function

        /// <summary>
        /// 保存参数值
        /// </summary>
        public void SaveParameter()
        {
            // SaveGclk runs before SaveGclkOccupy, so the duty is converted with the newly saved
            // rate. SaveShiftClock runs before SaveDclkOccupy and SaveDclkPhase, because it
            // rebuilds the phase list for the new divisor and clamps the selection; the later two
            // then use that divisor and that clamped index.
            SaveGclk();
            SaveGclkPhase();
            SaveGclkOccupy();
            SaveShiftClock();
            SaveDclkOccupy();
            SaveDclkPhase();
            SavePartNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新参数并计算性能
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Does nothing until both the scan board property and the sender property are set.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The list controls are filled first, so that the Update methods below can select
                // stored values in them; UpdateCapability runs last, so the displayed results
                // reflect every value just loaded.
                InitGclkClockControl();
                InitDataClockControl();
                InitDclkPhaseControl();
                IntiPartNumPerRef();

                //初始化行消隐起始时刻
                InitialParam();
                // Runs after InitialParam, which has already loaded the frequency check boxes and
                // published the driver type.
                InitLineBlankingBeginTime();
                UpdateGclk();
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupyControl();
                UpdateDivsion();
                UpdateDoubling();
                // Selecting the sub-field entry can raise
                // comboBox_partNumPerRef_SelectedIndexChanged. That handler has no _bInitControl
                // guard, so it can save the count and recompute the capability during the load.
                UpdatePatrNumPerRef();
                uC_CapabilityDecode1.UpdateParameters();

                UpdateCapability();
            }
        }
        /// <summary>
        /// 更新参数下导致的性能改变
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty!=null&&_senderProperty!=null)
            {
                // The capability depends on the sender's field rate as well as on the scan board
                // settings.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // 触发事件
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // The visual refresh rate is RefNumPerVs times the field rate, shown with no
                // decimals; for example, 4 × 60 = 240.
                numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");
                textBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
                // A negative efficiency is shown as zero; a value of 0.8532 displays as 85.32%.
                float brightnessEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0f;
                label_BrightEcyValue.Text = ((float)(brightnessEfficiency * 100f)).ToString("f2") + "%";
                //保存信息到芯片寄存器类型中
                SaveDateToReg();
                // The blanking start is valid only when the blank units per scan exceed 17 minus
                // the chosen start. This is the same test the numeric box handler uses; for
                // example, with a start of 5 the board needs more than 12 blank units.
                byte lineBlankingTime = (byte)this.numericUpDown_LineBlankingBeginTime.Value;
                if (_scanBdProperty.BlankUnitNumPerScan > 17 - lineBlankingTime)
                {
                    this.SetParametesValid(SBCapNameType.Chip_LineBlankingBeginTime, this.numericUpDown_LineBlankingBeginTime, true);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.Chip_LineBlankingBeginTime, this.numericUpDown_LineBlankingBeginTime, false);
                }
            }
        }

        /// <summary>
        /// 保存数据到寄存器类型
        /// </summary>
        private void SaveDateToReg()
        {
            (_scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
            (_scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).SubField = (byte)this._scanBdProperty.SubFields;
        }
        #endregion

        #region 基础事件

        /// <summary>
        /// Empty; all loading happens through UpdateParameters.
        /// </summary>
        private void UC_Capability_ChipsCFD455C_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A new GCLK divisor changes both the capability and the ranges the decode sub-control
        /// offers, so both are refreshed. While InitGclkClockControl runs, the save is skipped but
        /// the refresh still happens.
        /// </summary>
        private void comboBox_GCLK_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclk();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        /// <summary>
        /// The phase is only stored; no capability refresh follows.
        /// </summary>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkPhase();
        }
        /// <summary>
        /// Both a selection and typed text store the GCLK duty, which is converted from the
        /// percentage each time.
        /// </summary>
        private void label_GCLKOccupyPercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBox_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// A new DCLK divisor changes both the capability and the decode sub-control ranges, the
        /// same as for GCLK above.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveDclkPhase();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveDclkOccupy();
            UpdateCapability();
        }
        /// <summary>
        /// Typed text is handled like a selection, so each keystroke saves and recomputes, and
        /// SaveDclkOccupy has to cope with partial input.
        /// </summary>
        private void comboBox_DCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Runs when focus leaves the duty box. Setting Cancel keeps the focus there until the text
        /// is a whole number from 25 to 75, so 80 and 50.5 are both rejected. Each message comes
        /// from the language table, with a built-in fallback.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int result;
            if (!int.TryParse(comboBox_DCLKOccupy.Text, out result))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out str))
                {
                    str = "占空比必须为整数！";

                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            if ((result < 25) || (result > 75))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out str))
                {
                    str = "占空比必须在25-75之间！";

                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }

        /// <summary>
        /// Saves the sub-field count, then recomputes the capability.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        #endregion

        /// <summary>
        /// Fills the GCLK list with 125 divided by each divisor from 64 down to 4, rounded to one
        /// decimal, so the frequencies run in ascending order. A divisor whose text matches an
        /// earlier entry is skipped, so each text keeps the largest divisor that produced it:
        /// 125/64 and 125/63 both show 2.0, and only 64 is kept.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // This index is selected when GCLKRate matches no kept divisor, for example a
                // divisor that was skipped as a duplicate.
                byte ClockSelectIndex = 10; //页面显示的位置
                int temClock = 0;

                int MinClock = 4;
                int MaxClock = 64;

                #region  外部移位时钟=灰度时钟，时钟可配范围是4--64个相位单位时间。
                this.comboBox_GCLKFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = MaxClock; i >= MinClock; i--)
                {
                    float fValue = 125 / (float)i;
                    string txtValue = fValue.ToString("f1");
                    if (!this.comboBox_GCLKFreq.Items.Contains(txtValue))
                    {
                        this.comboBox_GCLKFreq.Items.Add(txtValue);

                        ShiftClockMapTable tmptem = new ShiftClockMapTable();
                        tmptem.Value = (byte)i;
                        tmptem.UIValue = float.Parse(txtValue);
                        stc_GCLKlockUnitCycle.Add(tmptem);
                        if (this._scanBdProperty.GCLKRate == i)
                        {
                            // temClock counts only the kept entries, so it equals the new item's
                            // index.
                            ClockSelectIndex = (byte)temClock;
                        }
                        temClock++;
                    }
                }
                if (this.comboBox_GCLKFreq.Items.Count > ClockSelectIndex)
                {
                    this.comboBox_GCLKFreq.SelectedIndex = ClockSelectIndex;
                }
                #endregion
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Builds the DCLK list the same way but selects nothing; UpdateShiftClock does that later.
        /// With IsUseDSignal the smallest divisor is 6, so the fastest entry is 125/6, shown as
        /// 20.8, instead of 125/4.
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                int MinClock = 4;
                int MaxClock = 64;
                if (IsUseDSignal)
                {
                    MinClock = 6;
                }
                #region  外部时钟可配置为4--64个相位单位时间。
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = MaxClock; i >= MinClock; i--)
                {
                    float fValue = 125 / (float)i;
                    string txtValue = fValue.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(txtValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(txtValue);

                        ShiftClockMapTable tmptem = new ShiftClockMapTable();
                        tmptem.Value = (byte)i;
                        tmptem.UIValue = float.Parse(txtValue);
                        stc_ShiftClockUnitCycle.Add(tmptem);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Offers one phase per unit of the current divisor, from 0 through DclkUnitCycle − 1, so
        /// an item's index equals its phase; a divisor of 8 gives phases 0 to 7. SaveShiftClock
        /// calls this again whenever the divisor changes.
        /// </summary>
        private void InitDclkPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                //根据选择的片选时钟不同更新相位控件选项
                this.comboBox_DCLKPhase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_DCLKPhase.Items.Add(i.ToString());
                }

            }
        }
        /// <summary>
        /// Shows the stored divisor as its list text. If the divisor has no kept entry, the box
        /// shows the control-card clock divided by the divisor and is flagged invalid; for example,
        /// a clock of 100 with divisor 63 shows 1.6.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool IsFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        IsFind = true;
                        break;
                    }
                }
                if (!IsFind)
                {
                    float ActualClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = ActualClock.ToString("f1");
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Clock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Clock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// A phase at or beyond the divisor falls outside the list and is flagged invalid; with
        /// divisor 8, phase 8 is invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_DCLKPhase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Phase, comboBox_DCLKPhase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Phase, comboBox_DCLKPhase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// A stored duty percentage outside 25 to 75 is still displayed as it is, but the box is
        /// flagged invalid.
        /// </summary>
        private void UpdateOccupyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int ratio = _scanBdProperty.DclkHighRatio;
                this.comboBox_DCLKOccupy.Text = ratio.ToString();
                if ((ratio > 75) || (ratio < 25))
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Occupy, comboBox_DCLKOccupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Occupy, comboBox_DCLKOccupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度时钟相关配置
        /// </summary>
        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // A phase outside 0 to 9, the range of the numeric box, is shown as 5.
                int gclkPhase = _scanBdProperty.GCLKPhase;
                if ((gclkPhase < 0) || gclkPhase > 9)
                {
                    gclkPhase = 5;
                }
                SetNumericUpDownControlValue(this.numericUpDown_GCLKPhase, gclkPhase);

                // The duty is stored in divisor units, so it is turned back into a percentage and
                // snapped by GetRealValue; for example, duty 16 with rate 32 gives 50.
                int ratio = (int)(_scanBdProperty.GCLKDuty / ((float)(_scanBdProperty.GCLKRate)) * 100.0f);
                this.comboBox_GCLKOccupy.Text = GetRealValue(ratio).ToString();
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Snaps a computed percentage to one of the three list values, allowing one either side:
        /// 74 to 76 gives 75, 49 to 51 gives 50 and 24 to 26 gives 25. Anything else, such as 60,
        /// gives 50.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            int iRealValue = 50;
            if (occupy > 76 || occupy < 24)
            {
                iRealValue = 50;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                iRealValue = 75;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                iRealValue = 50;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                iRealValue = 25;
            }
            return iRealValue;
        }

        private void SaveGclk()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With no selection there is nothing to save, and the validity flag is left as
                    // it was.
                    if (this.comboBox_GCLKFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The text is parsed and compared to UIValue, which was parsed from the
                        // same string, so the float equality matches exactly. A parse failure
                        // lands in the catch, which flags the box and shows the message.
                        float fflockPer = float.Parse(this.comboBox_GCLKFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fflockPer)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.Chip_GclkRate, comboBox_GCLKFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.Chip_GclkRate, comboBox_GCLKFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void SaveGclkPhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // The numeric box limits the value to 0 to 9, so the byte cast cannot overflow.
                _scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
            }
        }

        private void SaveGclkOccupy()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                // Text that does not parse leaves fValue at 0, which is below 25, so the box is
                // flagged and nothing is stored.
                float fValue;
                float.TryParse(this.comboBox_GCLKOccupy.Text, out fValue);
                if ((fValue > 75) || fValue < 25)
                {
                    SetParametesValid(SBCapNameType.GclkDuty, comboBox_GCLKOccupy, false);
                    return;
                }
                SetParametesValid(SBCapNameType.GclkDuty, comboBox_GCLKOccupy, true);
                // Converts the percentage to divisor units of the current GCLKRate, rounding ties
                // to even: 50% of 10 gives 5, and 25% of 10 gives 2.5, which rounds to 2.
                byte tempValue = Convert.ToByte(fValue * _scanBdProperty.GCLKRate / 100);
                _scanBdProperty.GCLKDuty = tempValue;
            }
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The text is matched back to its divisor the same way as in SaveGclk.
                        float fclockPer = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fclockPer)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        //不加这句会导致拖动界面的相位控件使DclkPhase值一直增加，导致参数长度超出芯片允许范围。
                        int saveIndex = this.comboBox_DCLKPhase.SelectedIndex;
                        InitDclkPhaseControl();
                        //防止Phase控件初始化后导致相位的值超出范围
                        if (saveIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_DCLKPhase.SelectedIndex = this.comboBox_DCLKPhase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_DCLKPhase.SelectedIndex = saveIndex;
                        }
                        //重新初始化相位控件时先去改编值，不会分析值得变化，可能导致DclkPhase保存的值与界面不对应，因此这句是必须的。
                        if (this.comboBox_DCLKPhase.SelectedIndex != -1)
                        {
                            // The selected index can be stored as the phase because
                            // InitDclkPhaseControl lists the phases from 0 upward.
                            _scanBdProperty.DclkPhase = (byte)this.comboBox_DCLKPhase.SelectedIndex;
                        }

                        SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Clock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Clock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void SaveDclkPhase()
        {
            if (!_bInitControl && _scanBdProperty != null && this.comboBox_DCLKPhase.SelectedIndex != -1)
            {
                _scanBdProperty.DclkPhase = (byte)this.comboBox_DCLKPhase.SelectedIndex;
            }
        }

        private void SaveDclkOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float dutyRatio;
                    if (float.TryParse(this.comboBox_DCLKOccupy.Text, out dutyRatio))
                    {
                        // An out-of-range duty is saved as 75 and the box is marked invalid, so
                        // the stored value never leaves 25..75. Text that does not parse is flagged
                        // invalid and nothing is stored.
                        if (dutyRatio > 75 || dutyRatio < 25)
                        {
                            dutyRatio = 75;
                            SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Occupy, comboBox_DCLKOccupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Occupy, comboBox_DCLKOccupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Chip_ClockAndPhase_Occupy, comboBox_DCLKOccupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The percentage is kept as well, so that UpdateOccupyControl can show it
                        // again.
                        _scanBdProperty.DclkHighRatio = (byte)dutyRatio;
                        // DclkHigh is the high part in divisor units. It is rounded with ties to
                        // even and capped at one below the divisor; with divisor 2 and 75%, 1.5
                        // rounds to 2 and the cap lowers it to 1.
                        byte tempValue = Convert.ToByte(dutyRatio * _scanBdProperty.DclkUnitCycle / 100);
                        tempValue = (byte)Math.Min(tempValue, _scanBdProperty.DclkUnitCycle - 1); //不能超出DCLK时钟相位单位数
                        _scanBdProperty.DclkHigh = tempValue;
                    }
                }
                catch (Exception ex)
                {
                    // Only reports the error; the validity flag stays as set earlier in this call.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void UpdateDivsion()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = false;
        }
        private void UpdateDoubling()
        {
            _bInitControl = true;

            if (this._scanBdProperty == null)
            {
                return;
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Offers 1, 2, 4 and 8 as boxed ints, which SavePartNumPerRef unboxes with an int cast.
        /// </summary>
        private void IntiPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                int power = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(power);
            }
        }
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            // IndexOf compares the stored count with the boxed ints by Equals, so a count other
            // than 1, 2, 4 or 8 falls back to the first entry, 1.
            int index = this.comboBox_partNumPerRef.Items.IndexOf(this._scanBdProperty.SubFields);
            if (index != -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = index;
                return;
            }
            this.comboBox_partNumPerRef.SelectedIndex = 0;
        }
        private void SavePartNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            // Uses one sub-field when nothing is selected, and writes the count to both the board
            // property and the extended chip property so the two agree.
            int x = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                x = (int)this.comboBox_partNumPerRef.SelectedItem;
            }
            this._scanBdProperty.SubFields = x;
            (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).SubField = (byte)x;
        }


        private void InitialParam()
        {
            // Loads both frequency modes from the extended property; a change of Checked here
            // raises the handlers below, which write the value back and recompute the capability.
            this.checkBox_GclkMutiplier.Checked = (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).DoubleFreq;
            this.checkBox_GclkAndDclk.Checked = (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).MixFreq;
            // Publishes the module's driver type to a static on the group manager, where it is
            // shared outside this control.
            ChipCFD455CGroupManager.CurrentChipIdPro = this._scanBdProperty.StandardLedModuleProp.DriverTypePro;
            // A mode that is on keeps its box enabled and disables the other box, so the user
            // cannot switch on the second mode while the first is on.
            if (this.checkBox_GclkMutiplier.Checked)
            {
                this.checkBox_GclkMutiplier.Enabled = true;
                this.checkBox_GclkAndDclk.Enabled = false;
            }
            if (this.checkBox_GclkAndDclk.Checked)
            {
                this.checkBox_GclkAndDclk.Enabled = true;
                this.checkBox_GclkMutiplier.Enabled = false;
            }

        }
        private void checkBox_MixFreq_CheckedChanged(object sender, EventArgs e)
        {
            // Turning mixing on disables the doubling box, and turning it off re-enables it. The
            // flag is written directly to the extended property with no _bInitControl check, then
            // the capability is recomputed.
            if (this.checkBox_GclkAndDclk.Checked)
            {
                this.checkBox_GclkMutiplier.Enabled = false;
                (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).MixFreq = true;
            }
            else
            {
                this.checkBox_GclkMutiplier.Enabled = true;
                (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).MixFreq = false;
            }
            UpdateCapability();
        }

        private void checkBox_DoubleFreq_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the mixing handler: turning doubling on disables the mixing box, and the
            // flag goes straight to the extended property.
            if (this.checkBox_GclkMutiplier.Checked)
            {
                this.checkBox_GclkAndDclk.Enabled = false;
                (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).DoubleFreq = true;
            }
            else
            {
                this.checkBox_GclkAndDclk.Enabled = true;
                (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).DoubleFreq = false;
            }
            UpdateCapability();
        }

        #region 性能参数控件：行消隐起始时刻

        /// <summary>
        /// 行消隐起始时刻配置更新
        /// </summary>
        private void InitLineBlankingBeginTime()
        {
            // Copies the stored start time into the numeric box, whose range is 1 to 17.
            this.SetNumericUpDownControlValue(this.numericUpDown_LineBlankingBeginTime, (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty).LineBlankingBeginTime);
        }

        /// <summary>
        /// 行消隐起始时刻值改变事件
        /// </summary>
        private void numericUpDown_LineBlankingBeginTime_ValueChanged(object sender, EventArgs e)
        {
            ChipCFD455CRGBVExtendProperty property = (this._scanBdProperty.ChipPropey as ChipCFD455CRGBVExtendProperty);

            // Stores the new start time immediately, then applies the blanking test; a start of 17
            // needs only more than 0 blank units.
            property.LineBlankingBeginTime = (byte)this.numericUpDown_LineBlankingBeginTime.Value;
            if (_scanBdProperty.BlankUnitNumPerScan > 17 - property.LineBlankingBeginTime)
            {
                this.SetParametesValid(SBCapNameType.Chip_LineBlankingBeginTime, this.numericUpDown_LineBlankingBeginTime, true);
            }
            else
            {
                this.SetParametesValid(SBCapNameType.Chip_LineBlankingBeginTime, this.numericUpDown_LineBlankingBeginTime, false);
            }
            // UpdateCapability runs the same blanking check again after it recomputes the
            // capability.
            UpdateCapability();
        }
        #endregion
    }
}
