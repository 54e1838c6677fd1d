/*
 * Lets the user edit the data-clock, gray-clock and line GCLK settings of one driver chip and
 * shows the refresh rate, GCLK frequency, gray depth and brightness efficiency that follow from
 * them. Setting ScanBdProperty rebuilds the shift-clock and phase lists, copies the property's
 * values into the controls and recomputes. Each control event writes its value back into
 * _scanBdProperty or its chip extension, then calls UpdateCapability, which recomputes through the
 * chip's scanner capability object and raises CapValueChanged. _bInitControl is raised while
 * Update methods write combo text, so the shift-clock and duty-cycle saves do not echo those
 * values back. Figures are only computed once ScanBdProperty and SenderProperty are both set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_DriverChipGALVITRA2200 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Explicit interface member that only forwards to the base class flag, so both views share
        /// one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Raised by UpdateCapability after the capability has been recomputed and before the
        /// display fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #region 成员

        /// <summary>
        /// 判断是否处于初始化状态
        /// </summary>
        private bool _bInitControl = false;

        #endregion

        #region 变量

        /// <summary>
        /// 芯片信息
        /// </summary>
        private ChipGALVITRA2200Info _chipInfo = null;

        /// <summary>
        /// 点密度信息
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送提前量信息
        /// </summary>
        private SenderProperty _senderProperty = null;
                
        /// <summary>
        /// stc_ShiftClock的UnitCountLSB映射表
        /// </summary>
        private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_DriverChipGALVITRA2200()
        {
            // Designer controls must exist before the decode panel below is configured.
            InitializeComponent();

            this.ChipType = new ChipType(399, false);
            _chipInfo = new ChipGALVITRA2200Info();
            this.uC_CapabilityDecode1.IsDclkOrGclk = true;          
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.IsDclkOrGclk = true;
            // Plain assignment, so this replaces any handler already held by the decode panel; its
            // edits trigger a full recompute here.
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
        }

        #endregion

        /// <summary>
        /// 扫描板芯片能力
        /// </summary>
        private ChipGALVITRA2200ScannerCapability _scanBdCapability
        {
            // Null when the chip info's capability is of another type, in which case
            // UpdateCapability returns early.
            get { return _chipInfo.ScanBdCap as ChipGALVITRA2200ScannerCapability; }
        }

        #region 属性

        /// <summary>
        /// 扫描板芯片能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap ; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Setting this drives the whole refresh: the decode panel gets the same object,
            // controls are repopulated, then figures are recomputed.
            get { return _scanBdProperty; }
            set 
            {
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

       
        /// <summary>
        /// 时钟和相位值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set 
            {
                // Recomputation needs the field rate from this property, so nothing is shown until
                // it is set.
                _senderProperty = value;
                this.UpdateCapability();
            }
        }
               
        /// <summary>
        ///  是否在参数区域错误判断
        /// </summary>
        public bool IsParametersValidate
        {
            // Both this panel's own checks and the decode panel's must pass.
            get { return IsAllParasValid()&& this.uC_CapabilityDecode1.IsParametersValidate; }
        }

        #endregion
        /// <summary>
        /// 初始化相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            // Phase items are the strings 0 to DclkUnitCycle-1, so a selected index equals the
            // phase value; e.g. a cycle of 8 gives items 0 to 7.
            if (null != _scanBdProperty)
            {
                this.comboBox_Phase.Items.Clear();
                //"相位"取值范围[0,UnitCountLSB-1].
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 初始化"数据时钟"控件
        /// </summary>
        private void InitDataClockControl()
        {
            if (null != _scanBdProperty)
            {
                // The cycle count runs from 64 down to 4, or down to 6 when IsUseDSignal is set,
                // which removes the fastest entries (125/4 and 125/5).
                byte clkCycleMin = 4;
                byte clkCycleMax = 64;
                if (IsUseDSignal)
                {
                    clkCycleMin = 6;
                }
                // Combo items and the map table are rebuilt together so that each entry's text has
                // a matching table row.
                this.comboBox_ShiftClock.Items.Clear();
                // The table belongs to this panel instance. Each rebuild clears it, so it always
                // matches this panel's combo.
                stc_ShiftClockUnitCycle.Clear();
                // Counting down lists the slowest clock first; when two cycle counts round to the
                // same text, only the larger one is kept. E.g. 125/64 = 1.95 and 125/63 = 1.98
                // both show "2.0", so "2.0" maps to 64.
                for (int i = clkCycleMax; i >= clkCycleMin; i--)
                {
                    float fDataClk = 125f / i;
                    string strDataClk = fDataClk.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(strDataClk))
                    {
                        this.comboBox_ShiftClock.Items.Add(strDataClk);
                        ShiftClockMapTable smt = new ShiftClockMapTable();
                        smt.Value = (byte)(i);
                        // UIValue is parsed back from the same one-decimal text, so later exact
                        // float comparisons against parsed combo text can match.
                        smt.UIValue = float.Parse(strDataClk);
                        stc_ShiftClockUnitCycle.Add(smt);
                    }
                }
            }
        }
        /// <summary>
        /// 保存参数设备的对象属性
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because it can change DclkUnitCycle and the phase, and
            // SaveOccupy derives DclkHigh from DclkUnitCycle.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveLineGclkNum();
            SavePllLoopDiv();
            SavePllPostDiv();
            SavePllPreDiv();
            SaveTwoReg();
            this.uC_CapabilityDecode1.SaveParameter();
        }

        private void SaveLineGclkNum()
        {
            if (!_bInitControl && null == _scanBdProperty)
                return;

            // The control's range of 1 to 255 keeps the byte cast lossless.
            ushort qValue = (ushort)this.numericUpDown_GclkNumLines.Value;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).LineGCLKNum = (byte)qValue;
        }

        private void SaveTwoReg()
        {
            if (!_bInitControl && null == _scanBdProperty)
                return;

            // Writes the same line GCLK count into both register fields of the chip extension.
            ushort qValue = (ushort)this.numericUpDown_GclkNumLines.Value;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).RegThirdBitThirtyOneToTwentyFour = (byte)qValue;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).RegSecondBitTwentyThreeToSixteen = (byte)qValue;
        }

        private void SavePllLoopDiv()
        {
            if (!_bInitControl && null == _scanBdProperty)
                return;

            // The control limits this to 1..31.
            ushort qValue = (ushort)this.numericUpDown_PllLoopDiv.Value;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).PllLoopDiv = (byte)qValue;
        }
        private void SavePllPreDiv()
        {
            if (!_bInitControl && null == _scanBdProperty)
                return;

            // The control limits this to 1..31.
            ushort qValue = (ushort)this.numericUpDown_PllPreDiv.Value;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).PllPreDiv = (byte)qValue;
        }
        private void SavePllPostDiv()
        {
            if (!_bInitControl && null == _scanBdProperty)
                return;

            // The control limits this to 1..3.
            ushort qValue = (ushort)this.numericUpDown_PllPostDiv.Value;
            (_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty).PllPostDiv = (byte)qValue;
        }

        /// <summary>
        /// 保存 ShiftClock
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped while Update methods are writing combo text, so loaded values are not saved
            // back.
            if (!_bInitControl)
            {
                try
                {
                    if ( this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (null != _scanBdProperty)
                    {
                        SaveShiftClockUtil();
                    }
                }
                catch (Exception ex)
                {
                    // A failure marks the shift clock as invalid and shows the exception message
                    // to the user.
                    SetParametesValid(SBCapNameType.DCLKFreq_CapName, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存 ShiftClock 工具
        /// </summary>
        private void SaveShiftClockUtil()
        {
            // Looks up the cycle count whose one-decimal text equals the selected entry; if none
            // matches, DclkUnitCycle keeps its old value.
            float fValue = Convert.ToSingle(this.comboBox_ShiftClock.Text);
            //当偏移时钟变化时，ScanBdProperty.DclkUnitCycle的值 可能会被修改
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].UIValue == fValue)
                {
                    _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;     
                    break;
                }
            }

            // Changing the cycle count changes the phase range, so the phase list is rebuilt and
            // the old choice is kept only if still in range. E.g. old phase 10 with a new cycle of
            // 8 becomes phase 7, the last item.
            int oldIndex = this.comboBox_Phase.SelectedIndex;
            InitPhaseControl();
            if (oldIndex < 0 || oldIndex >= _scanBdProperty.DclkUnitCycle)
            {
                this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
            }
            else
            {
                this.comboBox_Phase.SelectedIndex = oldIndex;
            }

            // Written directly because the rebuilt phase selection may differ from what was saved
            // before.
            _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
            SetParametesValid(SBCapNameType.DCLKFreq_CapName, comboBox_ShiftClock, true);
        }

        /// <summary>
        /// 保存点密占空比数据
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fValue = 0.0f;
                    if (Single.TryParse(this.comboBox_Occupy.Text, out fValue))
                    {
                        SaveOccupyUtil(fValue);
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// Save Occupy util
        /// </summary>
        /// <param name="fValue"></param>
        private void SaveOccupyUtil(float fValue)
        {
            // Out-of-range duty cycles are flagged invalid and 75 is used in their place.
            if (fValue > 75.0 || fValue < 25.0)
            {
                fValue = 75.0f;
                SetParametesValid(SBCapNameType.DCLKHighRatio_CapName, comboBox_Occupy, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.DCLKHighRatio_CapName, comboBox_Occupy, true);
            }

            if (null != _scanBdProperty)
            {
                // The percentage is stored as is, and also converted into a count of high cycles.
                _scanBdProperty.DclkHighRatio = (byte)(fValue);

                // High cycles are the percentage of the cycle count, rounded by Convert.ToByte.
                // E.g. 50% of 8 gives 4; 25% of 6 gives 1.5, which rounds to 2.
                byte value = Convert.ToByte(fValue * _scanBdProperty.DclkUnitCycle / 100.0f);
                // Caps the high count at one below the cycle count; e.g. 75% of 4 gives 3, and the
                // cap of 3 leaves it unchanged.
                value = (byte)Math.Min(value, _scanBdProperty.DclkUnitCycle - 1);
                _scanBdProperty.DclkHigh = value;               
            }
        }
        /// <summary>
        /// 保存点密相位
        /// </summary>
        private void SavePhase()
        {
            // Unlike the other saves this has no _bInitControl check, so phase changes made while
            // loading are written too.
            if (null != _scanBdProperty )
                _scanBdProperty.DclkPhase = (byte)(this.comboBox_Phase.SelectedIndex);
        }

        #region 更新能力参数
        /// <summary>
        /// 更新参数控制信息
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Lists are rebuilt before values are loaded, because loading looks values up in the
            // shift-clock table and phase range.
            InitDataClockControl();
            InitPhaseControl();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateNumericUpDown();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        /// <summary>
        /// 更新能力界面参数
        /// </summary>
        public void UpdateCapability()
        {
            // Any missing input leaves the displayed figures as they were.
            if (null == _scanBdProperty || null == _senderProperty || null == _scanBdCapability)
                return;

            // Everything shown below is read back from the capability after this recomputation
            // with the sender's field rate.
            _scanBdCapability.UpdateParameters(_scanBdProperty, this._senderProperty.FieldRate);

            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }

            try
            {
                float fShiftClock = 0.0F;
                // The GCLK frequency is only refreshed when a shift-clock entry is selected and
                // its text parses as a number.
                if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 &&
                        Single.TryParse(this.comboBox_ShiftClock.Text, out fShiftClock))
                {
                    this.textBox_gclkFreq.Text = _scanBdCapability.GetGclkFreq(_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty, fShiftClock).ToString("f2");
                }

                // Refresh rate is refresh count per field times field rate, capped at 3840; e.g.
                // 64 × 60 gives 3840, and 70 × 60 also shows 3840.
                this.numTextBox_RefreshRate.Text = (_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate > 3840.0 ? 3840.0f : _scanBdCapability.RefNumPerVs * _senderProperty.FieldRate).ToString();
                // A negative efficiency is shown as 0; e.g. 0.8534 is shown as "85.34%".
                float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0f ? _scanBdCapability.BrightEfficiency : 0f;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                this.numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                // Replaces the plain gray depth just written with the text that carries the Bit
                // suffix.
                Update18BitUI();

                // Exceptions from any of these steps are only logged, so the display can be left
                // partly updated.
                UpdateParameterLimitHighlight();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Info("参数计算异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 更新NumericUpDown数据
        /// </summary>
        private void UpdateNumericUpDown()
        {
            // When the chip extension is not of this chip's type, the controls show the values of
            // a newly created extension instead.
            ChipGALVITRA2200RGBVExtendProperty extentProperty = new ChipGALVITRA2200RGBVExtendProperty();
            ChipGALVITRA2200RGBVExtendProperty ceProperty;
            if (null != (ceProperty = _scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty))
            {
                extentProperty = ceProperty;
            }

            SetNumericUpDownControlValue(this.numericUpDown_GclkNumLines, extentProperty.LineGCLKNum);
            SetNumericUpDownControlValue(this.numericUpDown_PllLoopDiv, extentProperty.PllLoopDiv);
            SetNumericUpDownControlValue(this.numericUpDown_PllPreDiv, extentProperty.PllPreDiv);
            SetNumericUpDownControlValue(this.numericUpDown_PllPostDiv, extentProperty.PllPostDiv);
        }
        /// <summary>
        /// 更新灰度级数上18Bit模式控制 
        /// gclk少于16个时，gclk输出来32bit的数据，前面16个gpclk是补位的0，后面16个gclk才
        /// 是有效的数据。而这些在平时的配置中是不需要设置的。
        /// </summary>
        public override void Update18BitUI()
        {
            // Adds 2 to the gray depth when 18-bit mode is on; e.g. a depth of 16 shows "18Bit".
            if (null == _scanBdProperty)
                return;

            //灰度级数
            this.numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + (_scanBdProperty.Enable18BitModel ? 2 : 0) + "Bit";
        }
        /// <summary>
        /// 更新ShiftClock
        /// </summary>
        private void UpdateShiftClock()
        {
            // Raised so that the SelectedIndexChanged fired by setting Text does not run
            // SaveShiftClock.
            _bInitControl = true;

            if (null != _scanBdProperty)
            {
                bool bFind = false;
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    // Finds the entry whose stored cycle count matches the property; when several
                    // counts share one text, only the one kept in the table can match.
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                //当精度很低时可能没有对应的项
                if (!bFind)
                {
                    // With no matching entry, the text is computed from ClkAndPhase, which must
                    // then be set, and the shift clock is marked invalid.
                    float fDataClk = ClkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = fDataClk.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLKFreq_CapName, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKFreq_CapName, comboBox_ShiftClock, true);
                }
            }

            // Cleared on every path so later user edits are saved again.
            _bInitControl = false;
        }
        /// <summary>
        /// 更新点密钟相位控制
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            
            if (null != _scanBdProperty)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase at or beyond the cycle count has no item in the list and is flagged
                // invalid.
                if (  _scanBdProperty.DclkPhase >=  _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase_CapName, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase_CapName, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新点密占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;

            if (null != _scanBdProperty)
            {
                // Values outside 25 to 75 are still shown as loaded, but flagged invalid.
                int occupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.DCLKHighRatio_CapName, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKHighRatio_CapName, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 界面参数超限高亮显示处理
        /// </summary>
        private void UpdateParameterLimitHighlight()
        {
            // The decode panel is marked invalid when the capability reports fewer than one GCLK
            // unit per scan.
            if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
            {
                this.uC_CapabilityDecode1.SetUCValid(false);
            }
            else
            {
                this.uC_CapabilityDecode1.SetUCValid(true);
            }

            float fShiftClock = 0.0F;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 &&
                    Single.TryParse(this.comboBox_ShiftClock.Text, out fShiftClock))
            {
                // Brightness and refresh checks are only run when a shift clock is selected and
                // parses as a number, the same condition used for the GCLK frequency.
                JudgeBrightness();
                JudgeRefNumPerScan();
            }
        }

        private void JudgeBrightness()
        {
            // Efficiency above 1.0 is flagged.
            bool enable = _scanBdCapability.BrightEfficiency <= 1.0;
            SetParametesValid(SBCapNameType.BrightnessEfficiency_CapName, label_BrightEcyValue, enable);
        }

        private void JudgeRefNumPerScan()
        {
            int refNumPerVS = _scanBdCapability.GetRefNumPerVs(_scanBdProperty.ChipPropey as ChipGALVITRA2200RGBVExtendProperty);
            // The refresh count per field is flagged above 127, independently of the 3840 cap on
            // the displayed rate.
            bool enable = refNumPerVS <= 127;
            SetParametesValid(SBCapNameType.RefreshRate_CapName, numTextBox_RefreshRate, enable);
        }
        #endregion

        #region 响应界面事件

        /// <summary>
        /// DecodeValue值改变事件
        /// </summary>
        private void OnDecodeValueChanged()
        {
            // Edits in the decode panel change the capability inputs, so every figure is
            // recomputed.
            UpdateCapability();
        }

        /// <summary>
        /// ComboBox_ShiftClock选项改变
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving the shift clock can change the cycle count and phase, so the decode panel's
            // parameter ranges are refreshed after recomputation.
            SaveShiftClock();
            this.UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// ComboBox_Phase选项改变
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Phase, duty cycle and the numeric fields each save one value, then recompute.
            SavePhase();
            this.UpdateCapability();
        }
        /// <summary>
        /// ComboBox_Occupy选项改变
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            this.UpdateCapability();
        }

        private void numericUpDown_GclkNumLines_ValueChanged(object sender, EventArgs e)
        {
            // The line GCLK count feeds three fields: LineGCLKNum and the two register fields.
            SaveLineGclkNum();
            SaveTwoReg();
            this.UpdateCapability();
        }

        private void numericUpDown_PllLoopDiv_ValueChanged(object sender, EventArgs e)
        {
            // Each PLL divider writes only its own field before the GCLK frequency is recomputed.
            SavePllLoopDiv();
            this.UpdateCapability();
        }

        private void numericUpDown_PllPreDiv_ValueChanged(object sender, EventArgs e)
        {
            SavePllPreDiv();
            this.UpdateCapability();
        }

        private void numericUpDown_PllPostDiv_ValueChanged(object sender, EventArgs e)
        {
            SavePllPostDiv();
            this.UpdateCapability();
        }

        #endregion
    }
}
