using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The members of the SUM2030-family capability page that its other files and its designer
    /// use (the page's main file is not in the tree): the ICapabilityUserControl members, the page
    /// state, the refresh and save steps and the designer's event handlers, as its twin pages do
    /// (UC_Capability_DriverChip5759, UC_Capability_DriverChipICN2065, UC_Capability_ChipSM16369).
    /// </summary>
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private ClockAndPhaseValue _clkAndPhase;
        private ScannerCapabilitySUM2030 _scanBdCapability = null;

        /// <summary>
        /// Set while the controls are filled from the property, so their change events save nothing.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// The refresh rate at a 60 Hz field rate, which the ICN2053 extend page reads.
        /// </summary>
        public int RefreshRate2053;

        public event EventHandler CapValueChanged = null;

        public UC_Capability_Sum2030()
        {
            InitializeComponent();
        }

        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Only stored: UpdateShiftClock reads it when DclkUnitCycle has no entry in the clock list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public IScanBoardCapability ScanBdCapability
        {
            get { return _scanBdCapability; }
        }

        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Fills every control from the scan board property: the lists first (clock, GCLK, phase,
        /// blanking ranges), then the values, then the capability.
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            InitClockControl();
            InitGclkClockControl();
            InitPhaseControl();
            InitLinkBlankControl();
            InitTinyAfterglowMomentAndTinyLineFeedMoment();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateGclk();
            Initia9868ChipExtend();
            Initia5353ChipExtend();
            Initia9348ChipExtend();
            if (_scanBdProperty.ChipPropey is Chip5051BRGBVExtendPropey)
            {
                InitMultiFreqMBI5051BValue();
            }
            Update9739DecodeUIShow();
            UpdateLowAshCompensation();
            SetNumericUpDownControlValue(numericUpDown_DHT, _scanBdProperty.MBI515xDhT);
            SetNumericUpDownControlValue(numericUpDown_ctrlEndPoint1, _scanBdProperty.TinyAfterglowMoment);
            SetNumericUpDownControlValue(numericUpDown_lineOccation1, _scanBdProperty.TinyLineFeedMoment);
            _bInitControl = false;
            UpdateCapability();
            InitRefreshRateControl(_scanBdProperty.SubFields);
        }

        /// <summary>
        /// Writes the values of the list controls back into the scan board property.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
        }

        private string GrayScaleToString()
        {
            string unitStr;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out unitStr))
            {
                unitStr = "位灰度";
            }
            return CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdCapability.GclkNumPerRef) + unitStr;
        }

        #region 刷新控件
        private void UpdateShiftClock()
        {
            // The clock list and its combo items are filled in the same order.
            int index = stc_ShiftClockUnitCycle.FindIndex(map => map.Value == _scanBdProperty.DclkUnitCycle);
            bool isDefined = index >= 0 && index < comboBox_ShiftClock.Items.Count;
            if (isDefined)
            {
                comboBox_ShiftClock.SelectedIndex = index;
            }
            if (!isDefined && _scanBdProperty.DclkUnitCycle > 0)
            {
                comboBox_ShiftClock.Text = ((float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle).ToString("f1");
            }
            SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, isDefined);
        }

        private void UpdatePhaseControl()
        {
            if (_scanBdProperty.DclkPhase < comboBox_Phase.Items.Count)
            {
                comboBox_Phase.SelectedIndex = _scanBdProperty.DclkPhase;
            }
            else
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }
            SetParametesValid(SBCapNameType.NameType_PhaseDelay, comboBox_Phase, _scanBdProperty.DclkPhase < _scanBdProperty.DclkUnitCycle);
        }

        private void UpdateDutyControl()
        {
            int duty = _scanBdProperty.DclkHighRatio;
            comboBox_Occupy.Text = duty.ToString();
            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, duty >= 25 && duty <= 75);
        }

        /// <summary>
        /// GCLK phase (a phase outside 0..9 shows as 5) and GCLK duty as a percentage of the GCLK
        /// cycle, held within 25..75.
        /// </summary>
        private void UpdateGclk()
        {
            int phase = _scanBdProperty.GCLKPhase;
            SetNumericUpDownControlValue(numericUpDown_GCLKPhase, (phase < 0 || phase > 9) ? 5 : phase);
            int duty = _scanBdProperty.GCLKRate == 0 ? 50 : (int)((float)_scanBdProperty.GCLKDuty / _scanBdProperty.GCLKRate * 100);
            comboBoxWithTooltip_GCLKOccupy.Text = Math.Max(25, Math.Min(75, duty)).ToString();
        }

        /// <summary>
        /// The 9739 decoding panel (line blank voltage and the four start scans) shows only for
        /// that decoding type.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            panel_9739Decode.Visible = _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.MBI9739_2;
            if (!panel_9739Decode.Visible)
            {
                return;
            }
            SetNumericUpDownControlValue(numericUpDown_LineBlankVoltage, _scanBdProperty.LineBlankVoltage);
            SetNumericUpDownControlValue(numericUpDown_StartScan1, _scanBdProperty.StartScan1);
            SetNumericUpDownControlValue(numericUpDown_StartScan2, _scanBdProperty.StartScan2);
            SetNumericUpDownControlValue(numericUpDown_StartScan3, _scanBdProperty.StartScan3);
            SetNumericUpDownControlValue(numericUpDown_StartScan4, _scanBdProperty.StartScan4);
        }

        private void UpdateLowAshCompensation()
        {
            checkBox_IsOpenLowAshCompensation.Checked = _scanBdProperty.IsOpenLowAshCompensation;
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne, _scanBdProperty.LowAshCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo, _scanBdProperty.LowAshCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne5253, _scanBdProperty.LowAshCompensationOne5253);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo5253, _scanBdProperty.LowAshCompensationTwo5253);
            numericUpDown_LowAshCompensationOne.Enabled = checkBox_IsOpenLowAshCompensation.Checked;
            numericUpDown_LowAshCompensationTwo.Enabled = checkBox_IsOpenLowAshCompensation.Checked;
        }
        #endregion

        #region 范围与有效性
        /// <summary>
        /// The line blank lies in [min, 300]: min is 5, or for serial decoding the default blank of
        /// its scan type and repeat count.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int min = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                min = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            SetValidateControl(numericUpDown_lineBlank, min, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// Sets the range and shows realValue: an out-of-range value widens the range to hold it
        /// and is shown red and reported invalid.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            NumericUpDown ud = ctrl as NumericUpDown;
            if (ud == null)
            {
                return;
            }
            if (realValue > maxValue)
            {
                ud.Maximum = realValue;
                isValidate = false;
            }
            else if (realValue < minValue)
            {
                ud.Minimum = realValue;
                isValidate = false;
            }
            else
            {
                ud.Maximum = maxValue;
                ud.Minimum = minValue;
            }
            ud.ForeColor = isValidate ? Color.Black : Color.Red;
            ud.Value = realValue;
        }

        /// <summary>
        /// Narrows the range (inverted bounds collapse to the non-negative one) and leaves the
        /// control to clamp its value; always valid.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            NumericUpDown ud = ctrl as NumericUpDown;
            if (ud == null)
            {
                return;
            }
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
            ud.Maximum = maxValue;
            ud.Minimum = minValue;
            ud.ForeColor = Color.Black;
            ud.Value = Math.Max(minValue, Math.Min(maxValue, realValue));
        }

        /// <summary>
        /// Line blank from the minimum blanking (1024 + (2 × GCLKRate + LineScanTime + 2) × 8) / 8
        /// / GCLKRate up to 300.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            bool isValid = false;
            SetControlValueRange(numericUpDown_lineBlank, MinBlankingTime(), 300, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
            SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numericUpDown_lineBlank, isValid);
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us)";
        }

        /// <summary>
        /// The afterglow end lies between the minimum blanking plus the row change point and the
        /// line blank less one.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            bool isValid = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, MinBlankingTime() + _scanBdProperty.RowChangePoint,
                _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum + "~" + numericUpDown_ctrlEndPoint.Maximum + ")";
        }

        private int MinBlankingTime()
        {
            return (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
        }
        #endregion

        #region 保存
        private void SaveShiftClock()
        {
            if (_bInitControl || _scanBdProperty == null || comboBox_ShiftClock.SelectedIndex < 0)
            {
                return;
            }
            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[comboBox_ShiftClock.SelectedIndex].Value;
            // The phase list follows the DCLK cycle; a phase past its end takes the last one.
            int phaseIndex = comboBox_Phase.SelectedIndex;
            InitPhaseControl();
            comboBox_Phase.SelectedIndex = Math.Min(phaseIndex, comboBox_Phase.Items.Count - 1);
            _scanBdProperty.DclkPhase = (byte)Math.Max(0, comboBox_Phase.SelectedIndex);
            SetParametesValid(SBCapNameType.NameType_DCLKFrequency, comboBox_ShiftClock, true);
        }

        private void SaveGclkClock()
        {
            if (_bInitControl || _scanBdProperty == null || comboBox_gclkFreq.SelectedIndex < 0)
            {
                return;
            }
            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[comboBox_gclkFreq.SelectedIndex].Value;
            SetParametesValid(SBCapNameType.NameType_GCLK, comboBox_gclkFreq, true);
        }

        /// <summary>
        /// DCLK duty in percent (25..75, else shown invalid and taken as 75); the high time is that
        /// share of the DCLK cycle, at most the cycle less one.
        /// </summary>
        private void SaveOccupy()
        {
            float duty;
            if (_bInitControl || _scanBdProperty == null || !float.TryParse(comboBox_Occupy.Text, out duty))
            {
                return;
            }
            bool isValid = duty >= 25 && duty <= 75;
            SetParametesValid(SBCapNameType.NameType_DCLKDuty, comboBox_Occupy, isValid);
            if (!isValid)
            {
                duty = 75;
            }
            _scanBdProperty.DclkHighRatio = (byte)duty;
            _scanBdProperty.DclkHigh = (byte)Math.Min(Convert.ToByte(duty * _scanBdProperty.DclkUnitCycle / 100), _scanBdProperty.DclkUnitCycle - 1);
        }

        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null && comboBox_Phase.SelectedIndex >= 0)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SaveGclkOccupy()
        {
            float duty;
            if (_bInitControl || _scanBdProperty == null || !float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out duty))
            {
                return;
            }
            bool isValid = duty >= 25 && duty <= 75;
            SetParametesValid(SBCapNameType.NameType_GCLK, comboBoxWithTooltip_GCLKOccupy, isValid);
            if (isValid)
            {
                _scanBdProperty.GCLKDuty = Convert.ToByte(duty * _scanBdProperty.GCLKRate / 100);
            }
        }

        private void SaveGCLKPhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
            }
        }

        private void SaveLineBlank()
        {
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            bool isValid = false;
            label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.NameType_CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid);
        }

        private void SaveRowChangePoint()
        {
            _scanBdProperty.RowChangePoint = Math.Max(0, (int)numericUpDown_lineOccation.Value);
            bool isValid = false;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
            SetParametesValid(SBCapNameType.NameType_ChangeEndPoint, numericUpDown_lineOccation, isValid);
        }

        private void SaveCtrlEndPoint()
        {
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
            bool isValid = false;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
            SetParametesValid(SBCapNameType.NameType_ChangeEndPoint, numericUpDown_lineOccation, isValid);
        }
        #endregion

        #region 事件
        /// <summary>
        /// True when a change event should be saved: a property is set and the controls are not
        /// being filled from it.
        /// </summary>
        private bool CanSave
        {
            get { return _scanBdProperty != null && !_bInitControl; }
        }

        private void UC_Capability_Sum2030_Load(object sender, EventArgs e)
        {
        }

        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
        }

        private void numTextBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(sender, e);
        }

        private void comboBox_Occupy_KeyUp(object sender, KeyEventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(sender, e);
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
            UpdateCapability();
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(sender, e);
        }

        private void comboBoxWithTooltip_GCLKOccupy_KeyUp(object sender, KeyEventArgs e)
        {
            comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(sender, e);
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        /// <summary>
        /// The subfield list is 1-based (UpdateControlState selects SubFields - 1); the GCLK list
        /// depends on the subfields.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CanSave || comboBox_partNumPerRef.SelectedIndex < 0)
            {
                return;
            }
            _scanBdProperty.SubFields = comboBox_partNumPerRef.SelectedIndex + 1;
            InitGclkClockControl();
            UpdateCapability();
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                SaveLineBlank();
                UpdateCapability();
            }
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                SaveRowChangePoint();
                UpdateCapability();
            }
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                SaveCtrlEndPoint();
                UpdateCapability();
            }
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                UpdateCapability();
            }
        }

        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
                UpdateCapability();
            }
        }

        private void numericUpDown_blankChange_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_blankChange.Value;
                UpdateCapability();
            }
        }

        /// <summary>
        /// The line scan time bounds the blanking, afterglow end and row change ranges.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            if (!CanSave)
            {
                return;
            }
            _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Value;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            InitialLineMomentRange();
            UpdateCapability();
        }

        private void numericUpDown_DHT_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.MBI515xDhT = (byte)numericUpDown_DHT.Value;
            }
        }

        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown_LowAshCompensationOne.Enabled = checkBox_IsOpenLowAshCompensation.Checked;
            numericUpDown_LowAshCompensationTwo.Enabled = checkBox_IsOpenLowAshCompensation.Checked;
            if (CanSave)
            {
                _scanBdProperty.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
                UpdateCapability();
            }
        }

        private void numericUpDown_LowAshCompensationOne_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
            }
        }

        private void numericUpDown_LowAshCompensationTwo_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
            }
        }

        private void numericUpDown_LowAshCompensationOne5253_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.LowAshCompensationOne5253 = (byte)numericUpDown_LowAshCompensationOne5253.Value;
            }
        }

        private void numericUpDown_LowAshCompensationTwo5253_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.LowAshCompensationTwo5253 = (byte)numericUpDown_LowAshCompensationTwo5253.Value;
            }
        }

        private void checkBox_OpenExchange_CheckedChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.IsOpen5958Exchange = checkBox_OpenExchange.Checked;
            }
        }

        /// <summary>
        /// The GCLK multiplier of the chip extension (as Initia5353ChipExtend reads it); it changes
        /// the GCLK count, so every list is filled again.
        /// </summary>
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            if (!CanSave)
            {
                return;
            }
            bool on = checkBox_GclkMutiplier.Checked;
            ChipBaseExtendPropey chip = _scanBdProperty.ChipPropey;
            if (chip is Chip5353RGBVExtendPropey) ((Chip5353RGBVExtendPropey)chip).EnableGCLKMutiplier = on;
            else if (chip is Chip5354RGBVExtendPropey) ((Chip5354RGBVExtendPropey)chip).EnableGCLKMutiplier = on;
            else if (chip is Chip5253RGBExtendPropety) ((Chip5253RGBExtendPropety)chip).EnGCLKMutiRate = on;
            else if (chip is Chip5253BRGBExtendPropety) ((Chip5253BRGBExtendPropety)chip).EnGCLKMutiRate = on;
            else if (chip is Chip9348RGBVExtendPropey) ((Chip9348RGBVExtendPropey)chip).DummyGclkEn = on;
            else if (chip is Chip9748RGBVExtendPropey) ((Chip9748RGBVExtendPropey)chip).DummyGclkEn = on;
            UpdateParameters();
        }

        private void checkBox_EnDoubleRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (CanSave && _scanBdProperty.ChipPropey is Chip5253RGBExtendPropety)
            {
                ((Chip5253RGBExtendPropety)_scanBdProperty.ChipPropey).EnDoubleRefresh = checkBox_EnDoubleRefresh.Checked;
                UpdateParameters();
            }
        }

        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
        }

        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
            }
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
            }
        }

        /// <summary>
        /// The ghost-elimination mode list shows stc_EliminationModeMap's names.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CanSave)
            {
                return;
            }
            foreach (EliminationModeMapTable map in stc_EliminationModeMap)
            {
                if (map.UIValue == comboBox_ShadowMode.Text)
                {
                    _scanBdProperty.EliminateMode = map.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// As on the twin pages, the mode choice writes nothing here.
        /// </summary>
        private void comboBoxWithTooltip_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
            }
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
            }
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
            }
        }

        private void numericUpDown_StartScan3_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.StartScan3 = (byte)numericUpDown_StartScan3.Value;
            }
        }

        private void numericUpDown_StartScan4_ValueChanged(object sender, EventArgs e)
        {
            if (CanSave)
            {
                _scanBdProperty.StartScan4 = (byte)numericUpDown_StartScan4.Value;
            }
        }
        #endregion
    }
}
