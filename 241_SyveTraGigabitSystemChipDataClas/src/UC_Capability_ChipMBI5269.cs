/*
 * Edits the MBI5269 chip's scan-board settings and shows the performance figures that follow from
 * them. The settings are the data-clock cycle, phase and duty, the sub-fields per refresh, the
 * gray depth, the coupling levels, two timing counts and the M/N/Div/P dividers. Values are
 * written into the shared ScanBoardProperty and its ChipMBI5269RGBVExtendProperty. Nothing is
 * loaded until both ScanBdProperty and SenderProperty have been set; then UpdateParameters fills
 * the option lists and selects the stored values. While it does so, _bInitControl is held true so
 * that handlers testing it do not write back. Each user edit saves its value, then
 * UpdateCapability recomputes the display and the validity and raises CapValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI5269 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量
        /// <summary>
        /// Read only by UpdateDClock, to show an actual DCLK frequency when the stored unit cycle
        /// has no entry in the table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Its ScanBdCap supplies the brightness efficiency and the GCLK unit counts used in
        /// display and validation.
        /// </summary>
        private ChipMBI5269Info _chipInfo = null;
        /// <summary>
        /// True while code fills or selects controls; Save methods and handlers that test it return
        /// early so programmatic selections are not written back.
        /// </summary>
        private bool _bInitControl = false;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Maps each unit cycle to its rounded MHz value; static, so all instances share one list
        /// and each InitDClockControl call rebuilds it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #endregion

        #region 事件

        /// <summary>
        /// Raised at the end of every UpdateCapability that runs with both properties set, even
        /// when the display step failed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #endregion

        #region [构造函数]
        /// <summary>
        /// The decode sub-control gets the language tables and the PWM flag before any property is
        /// assigned, and its change callback is routed back here.
        /// </summary>
        public UC_Capability_ChipMBI5269()
        {
            InitializeComponent();

            this.ChipType = ChipType.Chip_MBI5269;
            _chipInfo = new ChipMBI5269Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = new DecodeValueChangedHandler(OnDecodeValueChanged);

            //双缓冲控件，防止显示闪烁
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Any change in the decode sub-control recomputes this control's figures too.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region Properties
        public bool IsLoadingFromFile { get; set; }

        
        /// <summary>
        /// A missing chip extension is replaced with a default one, so later casts to
        /// ChipMBI5269RGBVExtendProperty have an object. The decode control receives the property
        /// before UpdateParameters, which calls into it.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5269RGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        /// <summary>
        /// Stores only and triggers no refresh; set it before ScanBdProperty and SenderProperty so
        /// that UpdateDClock's fallback has a value to read.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// FieldRate from this property feeds both the capability update and the refresh-rate
        /// display.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// True only when the base class's checks and the decode sub-control both report valid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters: SaveShiftClock sets DclkUnitCycle and rebuilds the phase list, and
        /// SaveOccupy uses that cycle to compute DclkHigh. The M/N/P/Div and timing counts are not
        /// saved here; their handlers write them on each change.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveGrayDepth();
            SaveHighAshouplingLevel();
            SaveHighAshouplingFront();

            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// The Init steps build the option lists (the phase list from the current DclkUnitCycle),
        /// and the Update steps then select stored values. InitDiv runs before UpdateCapability
        /// because CheckParamIsValid unboxes comboBox_DVI.SelectedItem.
        /// </summary>
        public void UpdateParameters()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                InitDClockControl();
                InitPhaseControl();
                InitPartNumPerRef();
                InitGrayDepth();
                InitialParam();
                InitDiv();

                //初始化数据设定值
                UpdateDClock();
                UpdatePhase();
                UpdateOccupy();
                UpdateGrayDepth();
                UpdatePatrNumPerRef();
                uC_CapabilityDecode1.UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// The capability object is refreshed first, so the efficiency and GCLK counts read below
        /// match the current settings.
        /// </summary>
        public void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                #region 显示性能参数
                try
                {
                    // If ChipPropey holds another type, the `as` yields null, the formula throws,
                    // and the empty catch leaves the displayed values as they were.
                    ChipMBI5269RGBVExtendProperty rgbvProperty = new ChipMBI5269RGBVExtendProperty();
                    if (_scanBdProperty.ChipPropey != null)
                    {
                        rgbvProperty = _scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty;
                    }

                    // DCLK MHz is 125/(2·cycle), scaled by M/(N·Div·P). For cycle 4, M 16, N 2,
                    // Div 1 and P 2: 15.625·16/4 = 62.5, shown as "62.5".
                    float gclkHz = (125.0f / (_scanBdProperty.DclkUnitCycle * 2.0f)) * rgbvProperty.M / (rgbvProperty.N * rgbvProperty.Div * rgbvProperty.P);//gclk频率mHz
                    numTextBox_gclkFreq.Text = gclkHz.ToString("f1");

                    // A negative efficiency shows as 0; 0.5 shows as "50.00%".
                    float brightEcy = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                    label_BrightEcyValue.Text = ((brightEcy * 100)).ToString("f2") + "%";

                    // For example, 4 refreshes per frame at a field rate of 60 show "240".
                    numTextBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                    // One GCLK period in ns is 1000/MHz; at 62.5 MHz that is 16 ns, so a count of
                    // 3 shows "(48.00ns)".
                    label_ShadowEliminationTimeUnit.Text = "(" + ((1 / gclkHz) * 1000 * rgbvProperty.CompsentionTime).ToString("f2") + "ns)";
                    label_GradualTransitionOptimizationUnit.Text = "(" + ((1 / gclkHz) * 1000 * rgbvProperty.GradientTransitionOptimizationTime).ToString("f2") + "ns)";
                    bool isValid = CheckParamIsValid();
                    SetParametesValid5269(isValid);

                    Update18BitUI();
                }
                catch //null reference
                {
                }
                #endregion

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 更新MBI5269芯片18位硬件版本界面
        /// </summary>
        public override void Update18BitUI()
        {
            // In 18-bit mode a read-only text box replaces the depth combo and shows depth+2
            // capped at 16: 13 gives "15Bit" and 15 gives "16Bit".
            if (_scanBdProperty == null)
                return;

            textBox_grayScale.Visible = _scanBdProperty.Enable18BitModel;
            comboBox_GrayDepth.Visible = !_scanBdProperty.Enable18BitModel;
            int addBitNum = _scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_grayScale.Text = (_scanBdProperty.GrayDepth + addBitNum > 16 ? 16 : _scanBdProperty.GrayDepth + addBitNum) + "Bit";
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// The decode sub-control's ranges are refreshed only when the divider check passes, so
        /// they are never built from a rejected clock.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
            //数据时钟分频值有效
            if (isValid)
            {
                uC_CapabilityDecode1.UpdateParamsRange();
            }
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// Typed text is saved at once through the same path; SaveOccupy clamps values outside
        /// 25–75 and marks the control invalid.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the text is an integer from 25 to 75. The
        /// localized message is used when found, otherwise the built-in text.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int occupy = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                    str = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                    str = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

            }
        }

        /// <summary>
        /// The sub-field count changes the capability figures, so they are recomputed and the
        /// dividers re-checked.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        private void numericUpDown_HighAshoupling_ValueChanged(object sender, EventArgs e)
        {
            SaveHighAshouplingLevel();
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        /// <summary>
        /// This value is only stored; nothing shown depends on it, so no recompute follows.
        /// </summary>
        private void numericUpDown_HighAshouplingFront_ValueChanged(object sender, EventArgs e)
        {
            SaveHighAshouplingFront();
        }

        /// <summary>
        /// The decimal value is cast to ushort; the designer range 3–257 fits.
        /// </summary>
        private void numericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).GradientTransitionOptimizationTime = (ushort)numericUpDown_GradientTransitionOptimizationTime.Value;
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        private void numericUpDown_CompsentionTime_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).CompsentionTime = (ushort)numericUpDown_CompsentionTime.Value;
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        /// <summary>
        /// P, M and N share this pattern: write to the extension property, recompute, re-check the
        /// dividers.
        /// </summary>
        private void numericUpDown_P_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).P = (byte)numericUpDown_P.Value;
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).M = (byte)numericUpDown_M.Value;
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
                return;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).N = (byte)numericUpDown_N.Value;
            UpdateCapability();

            bool isValid = CheckParamIsValid();
            SetParametesValid5269(isValid);
        }

        /// <summary>
        /// Div items are boxed bytes, so SelectedItem unboxes directly; the catch absorbs the throw
        /// when nothing is selected.
        /// </summary>
        private void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
                return;
            try
            {
                (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).Div = (byte)comboBox_DVI.SelectedItem;
                UpdateCapability();

                bool isValid = CheckParamIsValid();
                SetParametesValid5269(isValid);
            }
            catch
            { }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the UI values rather than the stored ones. It requires DCLK/N within 0.7–1.7,
        /// DCLK·M/N strictly between 60 and 200 when Div is 1, and a GCLK of at most 180. Example:
        /// DCLK 3.125, N 2, M 64, Div 1 and P 2 gives 1.5625, 100 and 50, which passes.
        /// </summary>
        private bool CheckParamIsValid()
        {
            if (_scanBdProperty == null || comboBox_ShiftClock.Items.Count == 0 || comboBox_ShiftClock.Text == "")
            {
                return false;
            }
            float shiftClockFreq = float.Parse(comboBox_ShiftClock.Text);

            byte div = (byte)comboBox_DVI.SelectedItem;

            float gclkFreq = (float)(shiftClockFreq * (float)numericUpDown_M.Value
                        / ((float)numericUpDown_N.Value * (byte)comboBox_DVI.SelectedItem
                        * (byte)numericUpDown_P.Value));//gclk频率mHz
            //数据时钟分频值有效
            if ((shiftClockFreq / (float)numericUpDown_N.Value) > 1.7 || (shiftClockFreq / (float)numericUpDown_N.Value) < 0.7)
            {
                return false;
            }

            float gclkInDiv = shiftClockFreq * (float)numericUpDown_M.Value / (float)numericUpDown_N.Value;
            if ((div == 1) && ((gclkInDiv <= 60.0) || (gclkInDiv >= 200.0)))
            {
                return false;
            }

            if (gclkFreq > 180)
            {
                return false;
            }

            #region 判断最小消隐
            // The decode control's validity is set as a side effect: it is marked invalid when
            // fewer than one GCLK unit fits per scan.
            ChipMBI5269ScannerCapability chipCap = (ChipMBI5269ScannerCapability)_chipInfo.ScanBdCap;
            if (chipCap.TotalGclkUnitNumPerScan < 1)
            {
                uC_CapabilityDecode1.SetUCValid(false);
            }
            else
            {
                uC_CapabilityDecode1.SetUCValid(true);
            }

            // For example, with 100 GCLK units, 20 blank units and cycle 20: 120·20/125 = 19.2,
            // which must exceed RealTotalGclkUnitNumPerScan.
            float blankTime = (chipCap.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan)
                * _scanBdProperty.DclkUnitCycle / 125f;
            if (blankTime <= chipCap.RealTotalGclkUnitNumPerScan)
            {
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// The check cannot tell which value failed, so all five divider-related controls are
        /// flagged together.
        /// </summary>
        private void SetParametesValid5269(bool isValid)
        {
            if (isValid)
            {
                SetParametesValid(SBCapNameType.p, numericUpDown_P, true);
                SetParametesValid(SBCapNameType.m, numericUpDown_M, true);
                SetParametesValid(SBCapNameType.n, numericUpDown_N, true);
                SetParametesValid(SBCapNameType.div, comboBox_DVI, true);
                SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, true);
            }
            else
            {
                SetParametesValid(SBCapNameType.p, numericUpDown_P, false);
                SetParametesValid(SBCapNameType.m, numericUpDown_M, false);
                SetParametesValid(SBCapNameType.n, numericUpDown_N, false);
                SetParametesValid(SBCapNameType.div, comboBox_DVI, false);
                SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, false);
            }
        }

        /// <summary>
        /// Cycles run from 64 down to 4, so frequencies are listed ascending, from 0.98 up to 15.63
        /// MHz. The stored UIValue is parsed from the rounded string, so SaveShiftClock's exact
        /// float compare matches the combo text.
        /// </summary>
        private void InitDClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                const byte minDClockUnitCycle = 4;
                const byte maxDClockUnitCycle = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxDClockUnitCycle; i >= minDClockUnitCycle; i--)
                {
                    float UIValue = 125.0f / (i * 2);
                    string UIValueStr = UIValue.ToString("f2");
                    if (!comboBox_ShiftClock.Items.Contains(UIValueStr))
                    {
                        comboBox_ShiftClock.Items.Add(UIValueStr);
                        ShiftClockMapTable mapTable = new ShiftClockMapTable();
                        mapTable.Value = (byte)i;
                        mapTable.UIValue = float.Parse(UIValueStr);
                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// A cycle with no table entry, such as one outside 4–64, is shown as
        /// _clkAndPhase.Clock/cycle and marked invalid.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isPorpShiftClk = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isPorpShiftClk = true;
                        break;
                    }
                }

                //如果配置DCLK时钟不在当前芯片范围内，显示实际的DCLK时钟值
                if (!isPorpShiftClk)
                {
                    float nShiftClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = nShiftClock.ToString("f2");
                    SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Items are 0 to cycle−1, so each item's index equals the phase value that SavePhase and
        /// SaveShiftClock store.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase equal to or beyond the unit cycle is kept as text but flagged invalid.
                if (!(_scanBdProperty.DclkPhase < _scanBdProperty.DclkUnitCycle))
                {
                    SetParametesValid(SBCapNameType.DClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = occupy.ToString();

                //如果规划占空比不在控制卡有效范围内
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.DClockHigh, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DClockHigh, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Items are 1, 2, 4 and 8 (2^(3−i) for i from 3 down to 0). This method does not set
        /// _bInitControl, so the selection fires the Div handler, which writes the selected value
        /// back; an unmatched Div becomes 1.
        /// </summary>
        private void InitDiv()
        {
            comboBox_DVI.Items.Clear();

            for (int i = 3; i >= 0; i--)
            {
                comboBox_DVI.Items.Add((byte)(Math.Pow(2, 3 - i)));
            }

            bool findvalue = false;
            for (int i = 0; i < comboBox_DVI.Items.Count; i++)
            {
                int value = Convert.ToInt32(comboBox_DVI.Items[i]);
                if (value == (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).Div)
                {
                    comboBox_DVI.SelectedIndex = i;
                    findvalue = true;
                    return;
                }
            }
            if (!findvalue)
            {
                comboBox_DVI.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The flag keeps the seven ValueChanged handlers from writing back or recomputing while
        /// the stored values load.
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty == null)
                return;
            _bInitControl = true;
            SetNumericUpDownControlValue(numericUpDown_HighAshouplingLevel, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).HighAshouplingLevel);
            SetNumericUpDownControlValue(numericUpDown_HighAshouplingFront, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).HighAshouplingFront);
            SetNumericUpDownControlValue(numericUpDown_CompsentionTime, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).CompsentionTime);
            SetNumericUpDownControlValue(numericUpDown_GradientTransitionOptimizationTime, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).GradientTransitionOptimizationTime);
            SetNumericUpDownControlValue(numericUpDown_M, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).M);
            SetNumericUpDownControlValue(numericUpDown_N, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).N);
            SetNumericUpDownControlValue(numericUpDown_P, (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).P);
            _bInitControl = false;
        }

        /// <summary>
        /// Choices 1, 2 and 4 are matched by their Name text against SubFields, so a value such as
        /// 3 falls back to "1". SavePatrNumPerRef does not test _bInitControl, so the change
        /// handler writes the selection back to SubFields.
        /// </summary>
        private void InitPartNumPerRef()
        {
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));

            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int index = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet ds = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                    if (ds != null && ds.Name == _scanBdProperty.SubFields.ToString())
                    {
                        index = i;
                        break;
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

        /// <summary>
        /// Repeats the matching without setting _bInitControl, so the handler saves and recomputes
        /// again.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            comboBox_partNumPerRef.Visible = true;

            int index = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet ds = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                if (ds != null && ds.Name == _scanBdProperty.SubFields.ToString())
                {
                    index = i;
                    break;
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

        /// <summary>
        /// Items are boxed bytes so that IndexOf with the stored byte matches and SaveGrayDepth can
        /// unbox SelectedItem.
        /// </summary>
        private void InitGrayDepth()
        {
            _bInitControl = true;
            comboBox_GrayDepth.Items.Clear();
            comboBox_GrayDepth.Items.Add((byte)13);
            comboBox_GrayDepth.Items.Add((byte)14);
            comboBox_GrayDepth.Items.Add((byte)15);
            comboBox_GrayDepth.Items.Add((byte)16);
            _bInitControl = false;
        }

        private void UpdateGrayDepth()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    byte value = (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).GrayDepth;
                    int index = comboBox_GrayDepth.Items.IndexOf(value);
                    if (index != -1)
                    {
                        comboBox_GrayDepth.SelectedIndex = index;
                    }
                    else
                    {
                        // An unlisted depth selects 13 on screen; SaveGrayDepth skips during init,
                        // so the stored value is kept until the user changes the selection.
                        comboBox_GrayDepth.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)//数据类型不匹配时，出现异常
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// After finding the new cycle, the phase list is rebuilt for it. The previous phase index
        /// is kept if still below the cycle, otherwise the last one is taken: phase 10 with new
        /// cycle 8 becomes 7.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float nUIValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == nUIValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        int index = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        if (index < 0 || index >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = index;
                        }

                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure marks the clock invalid and shows the exception text.
                    SetParametesValid(SBCapNameType.DClockUnitCycle, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Out-of-range values are clamped to 25 or 75 and flagged. DclkHigh is occupy·cycle/100
        /// rounded by Convert.ToByte and capped at cycle−1: 50% of 20 gives 10, and 75% of 4 gives
        /// 3.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    if (float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = occupy > 75 ? 75 : 25;
                            SetParametesValid(SBCapNameType.DClockHigh, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DClockHigh, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DClockHigh, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        byte high = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100);
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// The Name text ("1", "2" or "4") is parsed; with no selection the count is 1. It is
        /// written to both SubFields and the extension's SubField.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
                return;

            int subField = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet ds = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;
                if (ds != null)
                {
                    subField = Convert.ToInt32(ds.Name);
                }
            }
            _scanBdProperty.SubFields = (byte)subField;
            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).SubField = (byte)subField;
        }

        /// <summary>
        /// Skipped during init so that fallback selections are not written; without a selection
        /// nothing is stored.
        /// </summary>
        private void SaveGrayDepth()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null ||
                comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0 || _bInitControl)
                return;
            byte grayDepth = 16;
            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                grayDepth = (byte)comboBox_GrayDepth.SelectedItem;
                _scanBdProperty.GrayDepth = grayDepth;
                (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).GrayDepth = grayDepth;
            }
        }

        /// <summary>
        /// The type test skips the write silently when the extension property is of another type.
        /// </summary>
        private void SaveHighAshouplingLevel()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (_scanBdProperty != null)
                    {
                        if (_scanBdProperty.ChipPropey is ChipMBI5269RGBVExtendProperty)
                        {
                            (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).HighAshouplingLevel = (byte)numericUpDown_HighAshouplingLevel.Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Same type test as the level save; no recompute follows because no displayed figure uses
        /// this value.
        /// </summary>
        private void SaveHighAshouplingFront()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    if (_scanBdProperty.ChipPropey is ChipMBI5269RGBVExtendProperty)
                    {
                        (_scanBdProperty.ChipPropey as ChipMBI5269RGBVExtendProperty).HighAshouplingFront = (byte)numericUpDown_HighAshouplingFront.Value;
                    }
                }
            }
        }

        #endregion
    }
}
