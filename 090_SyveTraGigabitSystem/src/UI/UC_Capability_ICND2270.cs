/*
 * A WinForms control, exported through MEF as a UC_Capability_Base, that edits the data-clock,
 * gray-clock and refresh settings of a scan board property and shows the resulting refresh rate
 * and brightness efficiency. The host sets ScanBdProperty, which rebuilds every list and loads the
 * stored values into the controls, and SenderProperty, which triggers a recalculation. User edits
 * flow through the event handlers back into _scanBdProperty and its
 * ChipICND2270RGBVExtendProperty, then through UpDateGCLK or UpdateCapability, which recompute the
 * capability, mark out-of-range controls invalid and raise CapValueChanged. The _bInitControl flag
 * keeps handlers from writing values back while the code itself is filling controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND2270接收卡性能UI
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ICND2270 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Owns the capability object (ScanBdCap) that UpdateCapability asks to recompute and reads
        /// BrightEfficiency from.
        /// </summary>
        private ChipICND2270Info _chipInfo;
        /// <summary>
        /// True while controls are being filled from the property; SaveShiftClock, SaveOccupy and
        /// the custom-count handler skip writing while it is set, so a programmatic selection
        /// change is not mistaken for a user edit.
        /// </summary>
        private bool _bInitControl;
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Read only by UpdateShiftClock, when the stored divisor has no entry in the shift clock
        /// table.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 显示码率性能参数计算
        /// </summary>
        private SenderProperty _senderProperty;

        /// <summary>
        /// 性能参数更新后触发
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 单板属性值
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // The property object is kept by reference, so the handlers below write straight
                // into the caller's instance.
                _scanBdProperty = value;
                //更新扩展属性
                if (value.ChipPropey == null)
                {
                    // A board with no extension property gets a fresh one, and its default P, M
                    // and N are copied to the GclkFreq fields so both places start out agreeing.
                    _scanBdProperty.ChipPropey = new ChipICND2270RGBVExtendProperty();

                    _scanBdProperty.GclkFreqP = ((ChipICND2270RGBVExtendProperty)value.ChipPropey).P;
                    _scanBdProperty.GclkFreqM = ((ChipICND2270RGBVExtendProperty)value.ChipPropey).M;
                    _scanBdProperty.GclkFreqN = ((ChipICND2270RGBVExtendProperty)value.ChipPropey).N;
                }
                // UpdateParameters and its helpers read _scanBdProperty.ChipPropey without
                // checking for null, so they rely on this setter having run first.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 用于存储像素时钟和相位中间变量值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 显示码率
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Returns at once unless ScanBdProperty has already been set as well.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 所有参数是否有错误
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Delegates to the base class, which collects the flags set through
                // SetParametesValid.
                return IsAllParasValid();
            }
        }
        private ChipICND2270ScannerCapability _scanBdCapability
        {
            // Cast view of the same object that ScanBdCapability returns, giving access to the
            // chip-specific UpdateParameters and BrightEfficiency.
            get { return (ChipICND2270ScannerCapability)_chipInfo.ScanBdCap; }
        }
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Forwards to the base flag; InitDataClockControl reads it to raise the smallest data
        /// clock divisor from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ICND2270()
        {
            InitializeComponent();
            // The chip type is fixed by the constructor; the numeric code is passed on unchanged.
            ChipType = new ChipType(337, false);
            _chipInfo = new ChipICND2270Info();
        }

        /// <summary>
        /// 更新控件ICND2270UI
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Lists are rebuilt before any value is selected in them, because selecting an index
            // or setting Text only matches existing items. Setting selections here can already
            // fire SelectedIndexChanged handlers, which run SavePartNumPerRef, UpDateGCLK and
            // UpdateCapability along the way.
            InitDataClockControl();
            InitGrayControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            // InitParameters sets the manual checkbox before UpDatapartNumPerRefUI reads
            // GclkNumberEn to decide visibility.
            InitParameters();
            InitGclkN();

            UpDatapartNumPerRefUI();

            //刷新控件显示
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();

        }

        //亮度有效率超过100%时，标记相关参数无效
        private void CheckData(float brightEff)
        {
            // Above 1.0 (100 %) the gray clock factors P, M and N are all flagged; which subfield
            // control is flagged depends on the mode: in manual mode the custom count, otherwise
            // the subfield selector.
            if (brightEff > 1.0f)
            {
                SetParametesValid(SBCapNameType.N, comboBox_GrayClockP, false);
                SetParametesValid(SBCapNameType.M, comboBox_GrayClockM, false);
                SetParametesValid(SBCapNameType.GclkFreqN, comboBox_GrayClockN, false);
                //不允许开启自定义
                if (checkBox_SettingMySelf.Checked)
                {
                    SetParametesValid(SBCapNameType.BrightEfficiency, numericUpDown_SettingMyself, false);
                    SetParametesValid(SBCapNameType.DutyCycle, comboBox_partNumPerRef, true);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DutyCycle, comboBox_partNumPerRef, false);
                    SetParametesValid(SBCapNameType.BrightEfficiency, numericUpDown_SettingMyself, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.N, comboBox_GrayClockP, true);
                SetParametesValid(SBCapNameType.M, comboBox_GrayClockM, true);
                SetParametesValid(SBCapNameType.GclkFreqN, comboBox_GrayClockN, true);

                SetParametesValid(SBCapNameType.BrightEfficiency, numericUpDown_SettingMyself, true);
                SetParametesValid(SBCapNameType.DutyCycle, comboBox_partNumPerRef, true);
            }

            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                //根据模式参数设置，重新计算最小子行长
                ushort emColor1 = Math.Max(Math.Max(ext.ScanPropertyRegister.RegisterArray[19].GetBitsValue(12, 8),
                     ext.ScanPropertyRegister.RegisterArray[35].GetBitsValue(12, 8))
                     , ext.ScanPropertyRegister.RegisterArray[51].GetBitsValue(12, 8));//R\C\S显色等级中最大等级
                ushort emColor2 = Math.Max(Math.Max(ext.ScanPropertyRegister.RegisterArray[19].GetBitsValue(4, 0),
                      ext.ScanPropertyRegister.RegisterArray[35].GetBitsValue(4, 0))
                      , ext.ScanPropertyRegister.RegisterArray[51].GetBitsValue(4, 0));//R\C\S补偿等级中最大等级
                byte firstLineDarkTime = Math.Max(Math.Max(ext.ScanPropertyRegister.FirstLineDarkCompensationTimeR, ext.ScanPropertyRegister.FirstLineDarkCompensationTimeG), ext.ScanPropertyRegister.FirstLineDarkCompensationTimeB);

                byte couplingTime = Math.Max(Math.Max(ext.ScanPropertyRegister.CouplingOptimizationTimeR, ext.ScanPropertyRegister.CouplingOptimizationTimeG), ext.ScanPropertyRegister.CouplingOptimizationTimeB);

                // Per-colour exposure values are divided by 8 before the largest is taken, so 40,
                // 24 and 16 give 5.
                int leastExtDispOption = Math.Max(Math.Max(ext.Exp_timeR / 8, ext.Exp_timeG / 8), ext.Exp_timeB / 8);
                byte subFieldss = ext.SubFieldss;
                //预留大于显示选项的时间
                int minXLinePixel = (emColor1 + emColor2 + firstLineDarkTime + couplingTime) * 2 + leastExtDispOption + subFieldss;

                // True when the line length is shorter than that minimum, e.g. Line_len 20 against
                // 25, which flags the subfield selector as invalid for the refresh rate.
                bool isValidse = ext.ScanPropertyRegister.Line_len < minXLinePixel;

                SetParametesValid(SBCapNameType.RefreshRate, comboBox_partNumPerRef, !isValidse);
            }

        }
        public virtual void UpdateCapability()
        {
            // Nothing is computed until the board property, the sender property and the capability
            // object are all present.
            if (_scanBdProperty == null || _senderProperty == null || _scanBdCapability == null)
            {
                return;
            }

            // The capability object recomputes its figures from the board settings and the
            // sender's field rate before any of them are read below.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                // The displayed refresh rate is the field rate times a multiplier: AgentHigh + 1
                // in high-refresh mode, otherwise Agent.
                if (ext.OpenHighRef == 1)
                {
                    numTextBox_RefreshRate.Text = ((ext.ScanPropertyRegister.AgentHigh + 1) * _senderProperty.FieldRate).ToString();
                    // Example: field rate 60 and AgentHigh 15 give 16 * 60 = 960 Hz, valid; a
                    // multiplier below 16 flags the refresh rate.
                    SetParametesValid(SBCapNameType.RefreshRate, numTextBox_RefreshRate, ext.ScanPropertyRegister.AgentHigh + 1 >= 16);
                }
                else
                {
                    numTextBox_RefreshRate.Text = ((ext.ScanPropertyRegister.Agent) * _senderProperty.FieldRate).ToString();
                    SetParametesValid(SBCapNameType.RefreshRate, numTextBox_RefreshRate, ext.ScanPropertyRegister.Agent >= 16);
                }

                // A negative efficiency is shown as 0.
                float brightEff = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;

                // Validity flags are updated before CapValueChanged fires, so listeners see the
                // new state.
                CheckData(brightEff);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Shown as a percentage with two decimals, e.g. 0.8765 becomes "87.65%". Without
                // an extension property neither the label nor the event is updated.
                label_BrightEcyValue.Text = (brightEff * 100).ToString("f2") + "%";
            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Order matters: SaveShiftClock rebuilds the phase list for the new divisor and may
            // move the selected phase, and SavePhase then stores that adjusted index.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
        }

        #region init-capability_control

        //移位时钟周期映射表
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        //初始化gray色深UI
        private void InitGrayControl()
        {
            this.numTextBox_GrayScale.Items.Clear();

            // Fills the gray-depth list with the values 11 to 16, replacing the designer's preset
            // names.
            for (int i = 11; i < 17; i++)
            {
                this.numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }

        //初始化移位时钟相位UI
        private void InitPhaseControl()
        {
            //Reset items 
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // Phase options are 0 to DclkUnitCycle - 1, so an item's index equals its phase
                // value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        //初始化DataClock值并保存枚举值
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte dclkLeast = 4;
                int maxValue = 64;
                if (IsUseDSignal)
                {
                    dclkLeast = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                //设中间变量value,UIValue
                for (int i = maxValue; i >= dclkLeast; i--)
                {
                    float numTemp = 125 / (float)i;

                    string numTempString = numTemp.ToString("f1");
                    // Divisors whose rounded text is already listed are skipped, so the largest
                    // divisor keeps the label: 64 and 63 both give "2.0" and only 64 is stored.
                    if (!this.comboBox_ShiftClock.Items.Contains(numTempString))
                    {
                        this.comboBox_ShiftClock.Items.Add(numTempString);
                        ShiftClockMapTable smt = new ShiftClockMapTable();
                        smt.Value = (byte)i;
                        // UIValue is parsed from the same one-decimal text that SaveShiftClock
                        // later parses, which lets it look entries up by exact float equality.
                        smt.UIValue = float.Parse(numTempString);
                        stc_ShiftClockUnitCycle.Add(smt);
                    }
                }
            }
        }

        //初始化子场数
        private void IntialPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(1);
            this.comboBox_partNumPerRef.Items.Add(2);
            this.comboBox_partNumPerRef.Items.Add(4);
            this.comboBox_partNumPerRef.Items.Add(8);
            if (_scanBdProperty != null)
            {
                try
                {
                    // The stored subfield count is looked up among the items 1, 2, 4 and 8; any
                    // other value falls back to the first item. Selecting an index fires the
                    // SelectedIndexChanged handler, which saves and recalculates.
                    var index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (index != -1)
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {


                }
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }

        }


        private void InitParameters()
        {

            // Set so the custom-count ValueChanged handler does not write the loaded value back;
            // the checkbox handler has no such check and still runs.
            _bInitControl = true;
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                checkBox_SettingMySelf.Checked = ext.GclkNumberEn;
                SetNumericUpDownControlValue(numericUpDown_SettingMyself, ext.SubFields);
            }


            _bInitControl = false;
        }

        private void InitGclkN()
        {
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            this.comboBox_GrayClockN.Items.Clear();
            this.comboBox_GrayClockN.Items.Add(1);
            this.comboBox_GrayClockN.Items.Add(2);
            this.comboBox_GrayClockN.Items.Add(4);
            this.comboBox_GrayClockN.Items.Add(8);
            // ext.N holds an index into the items 1, 2, 4 and 8, not the factor itself; N = 2
            // selects a factor of 4.
            this.comboBox_GrayClockN.SelectedIndex = ext.N;
            // Zero P or M is raised to 1, the Minimum both up-down controls have.
            if (ext.P == 0)
                ext.P = 1;
            if (ext.M == 0)
                ext.M = 1;
            SetNumericUpDownControlValue(comboBox_GrayClockP, ext.P);
            SetNumericUpDownControlValue(comboBox_GrayClockM, ext.M);

        }
        #endregion

        #region update-capability_control

        //刷新移位时钟值
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool hRv = false;
                // Finds the table entry whose divisor equals the stored one and shows its label.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        hRv = true;
                        break;
                    }
                }


                // A divisor with no entry, such as 63 which was skipped as a rounding duplicate,
                // is shown as _clkAndPhase.Clock / divisor and flagged invalid, so ClkAndPhase
                // must be set for that case.
                if (!hRv)
                {
                    float tempShiftClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = tempShiftClock.ToString("f1");
                    SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 刷新GCLK，参数改变的时候调用
        /// </summary>
        private void UpDateGCLK()
        {
            // GCLK = DCLK MHz * N factor * P / M; e.g. 25.0 * 2 * 4 / 4 gives "50.00".
            if (this.comboBox_ShiftClock.SelectedItem != null && comboBox_GrayClockN.SelectedItem != null)
            {
                this.textBox_GclkFreq.Text = (Convert.ToDouble(this.comboBox_ShiftClock.SelectedItem) *
                    Convert.ToDouble(this.comboBox_GrayClockN.SelectedItem) * (double)comboBox_GrayClockP.Value / (double)comboBox_GrayClockM.Value).ToString("0.00");
                // The duty value is 125 divided by the GCLK figure, truncated to a byte: 125 /
                // 50.00 gives 2.
                _scanBdProperty.GCLKDuty = (byte)(125 / (Convert.ToDouble(this.textBox_GclkFreq.Text)));
            }
            // Runs even when no clock or N is selected, so the capability is still refreshed.
            UpdateCapability();

        }

        //刷新移位时钟相位
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase is only valid while it is smaller than the divisor, matching the 0 to
                // DclkUnitCycle - 1 list.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        //刷新移位时钟脉冲闲时间比率
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int tempPluseRatio = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = tempPluseRatio.ToString();
                // Ratios from 25 to 75 % are accepted, matching the range shown beside the combo
                // box.
                if (tempPluseRatio > 75 || tempPluseRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHigh, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHigh, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region save-capablity_control

        //保存像素时钟
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // Nothing is saved when no listed clock is selected.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float tempClock = float.Parse(this.comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // Both sides come from float.Parse of the same one-decimal text, so
                            // exact equality finds the entry.
                            if (stc_ShiftClockUnitCycle[i].UIValue == tempClock)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The old phase index is read before InitPhaseControl clears the list for
                        // the new divisor.
                        int tempDclkPhase = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        // A phase that no longer fits is moved to the last valid one: phase 10
                        // with a new divisor of 8 selects 7.
                        if (tempDclkPhase < 0 || tempDclkPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = tempDclkPhase;
                        }

                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        //保存移位时钟脉冲闲时间比率

        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float numValue;
                    if (!float.TryParse(this.comboBox_Occupy.Text, out numValue))
                    {
                        Console.WriteLine("error");
                        SetParametesValid(SBCapNameType.DclkHigh, comboBox_Occupy, false);
                        return;
                    }
                    else
                    {
                        // Out-of-range input is stored as 75 and the control is flagged invalid.
                        if (numValue > 75 || numValue < 25)
                        {
                            numValue = 75;
                            SetParametesValid(SBCapNameType.DclkHigh, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkHigh, comboBox_Occupy, true);
                        }
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)numValue;
                        // The high count is ratio * divisor / 100, rounded by Convert.ToByte; 50 %
                        // of 10 gives 5. The Math.Min keeps it below the divisor.
                        byte tempDclkHigh = Convert.ToByte(numValue * _scanBdProperty.DclkUnitCycle / 100);
                        tempDclkHigh = (byte)Math.Min(tempDclkHigh, (_scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = tempDclkHigh;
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
            if (_scanBdProperty != null)
            {
                // Unlike the other save methods this one does not check _bInitControl.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }

        }

        #endregion

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new divisor is saved first so the GCLK calculation uses the updated clock.
            SaveShiftClock();
            UpDateGCLK();
        }

        private void comboBox_GrayClockN_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                // Stores the selected index, as InitGclkN expects when it restores the selection.
                ext.N = Convert.ToByte(this.comboBox_GrayClockN.SelectedIndex.ToString());
                UpDateGCLK();
            }

        }

        private void comboBox_GrayClockM_ValueChanged(object sender, EventArgs e)
        {
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                ext.M = (byte)comboBox_GrayClockM.Value;
                UpDateGCLK();
            }
        }

        private void comboBox_GrayClockP_ValueChanged(object sender, EventArgs e)
        {
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                ext.P = (byte)comboBox_GrayClockP.Value;
                UpDateGCLK();
            }
        }

        private void checkBox_SettingMySelf_CheckedChanged(object sender, EventArgs e)
        {
            // The custom count is shown only in manual mode, and the subfield selector is enabled
            // only outside it.
            label_SettingMySelf.Visible = numericUpDown_SettingMyself.Visible = checkBox_SettingMySelf.Checked;
            comboBox_partNumPerRef.Enabled = !checkBox_SettingMySelf.Checked;
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                ext.GclkNumberEn = checkBox_SettingMySelf.Checked;
            }
            // With the mode changed, SavePartNumPerRef either derives ext.SubFields from the
            // selector or shows the custom value, before recalculation.
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void numericUpDown_SettingMyself_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                // Values set while controls are being loaded are not written back.
                if (!_bInitControl)
                {
                    ext.SubFields = (byte)numericUpDown_SettingMyself.Value;
                    UpdateCapability();
                }
            }
        }
        /// <summary>
        /// 用于打开了功能，转为手动刷新UI。
        /// </summary>
        private void UpDatapartNumPerRefUI()
        {
            // Applies the same visibility rule as the checkbox handler when a property is loaded,
            // since setting Checked to an unchanged value raises no event.
            if (_scanBdProperty == null || comboBox_partNumPerRef.SelectedIndex == -1)
            {
                return;
            }
            _bInitControl = true;

            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;
            if (ext != null)
            {
                if (ext.GclkNumberEn)
                {
                    label_SettingMySelf.Visible = numericUpDown_SettingMyself.Visible = true;
                    comboBox_partNumPerRef.Enabled = false;
                }
                else
                {
                    label_SettingMySelf.Visible = numericUpDown_SettingMyself.Visible = false;
                    comboBox_partNumPerRef.Enabled = true;
                }
            }


            _bInitControl = false;
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {

            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 保存选择的子场数
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
                return;
            // With nothing selected, the count defaults to 1.
            int currentValue = 1;

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                currentValue = (Int32)comboBox_partNumPerRef.SelectedItem;
            }

            _scanBdProperty.SubFields = currentValue;

            ChipICND2270RGBVExtendProperty ext = _scanBdProperty.ChipPropey as ChipICND2270RGBVExtendProperty;

            // In automatic mode ext.SubFields is 8 / count * 16: 1 gives 128, 2 gives 64, 4 gives
            // 32, 8 gives 16, and any other value 16.
            if (ext != null && !ext.GclkNumberEn)
            {

                switch (currentValue)
                {
                    case 1:
                        ext.SubFields = 8 * 16;
                        return;
                    case 2:
                        ext.SubFields = 4 * 16;
                        return;
                    case 4:
                        ext.SubFields = 2 * 16;
                        return;
                    case 8:
                        ext.SubFields = 1 * 16;
                        return;
                    default:
                        ext.SubFields = 1 * 16;
                        return;
                }
            }
            else
            {
                // In manual mode the stored custom value is shown; setting Value raises
                // ValueChanged, which writes it back and recalculates unless _bInitControl is set.
                numericUpDown_SettingMyself.Value = ((ChipICND2270RGBVExtendProperty)(_scanBdProperty.ChipPropey)).SubFields;
            }

            // Reached only in manual mode or without an extension property, since every switch
            // case returns.
            _bInitControl = false;
        }
    }
}
