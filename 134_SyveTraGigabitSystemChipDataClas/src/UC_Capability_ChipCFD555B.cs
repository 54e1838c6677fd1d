/*
 * A WinForms user control that edits the data-clock, gray-clock and refresh settings of a scan
 * board for one driver chip, and shows the figures derived from them. It takes a ScanBoardProperty
 * and a SenderProperty; once both are set, UpdateParameters fills the list controls, loads the
 * stored values into them and recomputes the derived results. Each control's change handler calls
 * a matching Save method, which writes into the ScanBoardProperty or its chip-specific extended
 * property, and then calls UpdateCapability. UpdateCapability recomputes the gray-clock frequency,
 * refresh rate, gray depth and brightness efficiency, flags out-of-range values and raises
 * CapValueChanged. While an Update method is setting controls, _bInitControl is true, which stops
 * the guarded Save methods from writing the control values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片指标界面
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipCFD555B : UC_Capability_Base, ICapabilityUserControl
    {
        #region 属性

        /// <summary>
        /// Chip description whose ScanBdCap computes the derived figures that UpdateCapability
        /// reads back after each change.
        /// </summary>
        private ChipCFD555BInfo _chipInfo;

        /// <summary>
        /// 标识是否正在初始化控件的属性值
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipCFD555B()
        {
            InitializeComponent();
            ChipType = new ChipType(322);
            _chipInfo = new SyveTra.GigabitSystem.ChipDataClass.ChipCFD555BInfo();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.IsDclkOrGclk = true;
            // Edits made in the embedded decode control trigger the same recompute as edits made
            // in this control.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 解码参数或亮度恢复参数变化了，更新指标
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// 扫描板指标接口
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Same object as ScanBdCapability, cast to the chip-specific type so UpdateCapability can
        /// read TotalGclkUnitNumPerScan.
        /// </summary>
        private ChipCFD555BScannerCapability _scanBdCapability
        {
            get { return (ChipCFD555BScannerCapability)_chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // The value must not be null, because its ChipPropey is read at once. An empty
                // ChipPropey gets a new ChipCFD555BRGBVExtendProperty, because every later cast in
                // this control expects that type.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCFD555BRGBVExtendProperty();
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // Does nothing until SenderProperty has also been set, so the two properties can
                // be assigned in either order.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 系统时钟和相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }


        private ScanBoardProperty _scanBdProperty;
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 控制器属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            // Assigning this re-runs UpdateParameters, which also needs ScanBdProperty to be set.
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        private SenderProperty _senderProperty;

        #endregion 属性

        #region 开放接口函数

        /// <summary>
        /// Static, so every instance of this control shares one table that maps the one-decimal MHz
        /// text shown in comboBox_ShiftClock to its unit-cycle count. InitDataClockControl clears
        /// and rebuilds it, and SaveShiftClock and UpdateShiftClock read it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because the phase list and SaveOccupy's DclkHigh both
            // depend on the DclkUnitCycle it stores.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePLLFreqDivision();
            SavePLLFreqqDoubling();
            SavePartNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 刷新界面参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Init methods run before Update methods, since the Update methods select items that
            // the Init methods have just added. The Init methods set SelectedIndex without the
            // _bInitControl guard, so their change handlers fire and save the same values back.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                //初始化下拉控件
                InitDataClockControl();
                InitPhaseControl();
                IntiPLLFreqDivision();
                IntiPLLFreqDoubling();
                IntiPartNumPerRef();

                //初始化灰度时钟
               
                InitGrayTimeChoice();

                //加载界面参数到控件
                UpdateShiftClock();
                UpdatePhaseControl();
                UpdateOccupyControl();
                UpdateDivsion();
                UpdateDoubling();
                UpdatePatrNumPerRef();
                uC_CapabilityDecode1.UpdateParameters();
                // Runs last so the derived figures use every value loaded above.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 界面是否满足边界条件
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        #endregion 开放接口函数

        /// <summary>
        /// 参数界面变化事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 刷新界面的指标参数
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipCFD555BScannerCapability mScannerCapability;
                mScannerCapability = _scanBdCapability;


                // Index 0, 1 and 2 are the "Pll", "Dll4" and "Dll2" entries added by
                // InitGrayTimeChoice; any other index, including -1, takes the last branch.
                if (numericUpDown_CouplingOptimizationSettingR.SelectedIndex == 0)
                {
                    // The stored PLL values are list indexes, so adding 1 gives the real factor:
                    // index 3 is M = 4 and index 1 is N = 2.
                    float PLLFreqDoub = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDoubling + 1;
                    float PLLFreqDiv = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDivision + 1;
                    // The data clock is 125 divided by the unit cycle, rounded to one decimal so
                    // it matches the text in comboBox_ShiftClock. Example: unit cycle 5 gives
                    // 25.0.
                    float dclk = float.Parse((125.0f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                    comboBox_gclkFreq.Text = ((dclk * (float)PLLFreqDoub / (float)PLLFreqDiv)).ToString("f1");
                    // With dclk 25.0, M = 4 and N = 2, the gray clock shown is 50.0 and GCLKRate =
                    // (byte)(125 / 50) = 2. The 2.5 is truncated toward zero.
                    _scanBdProperty.GCLKRate = (byte)(125.0f / (dclk * (float)PLLFreqDoub / (float)PLLFreqDiv));


                }
                else if (numericUpDown_CouplingOptimizationSettingR.SelectedIndex == 1)
                {
                    // Dll4 mode multiplies the data clock by four. For example, unit cycle 10
                    // gives dclk 12.5, a gray clock of 50.0 and GCLKRate 2.
                    float dclk = float.Parse((125.0f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                    comboBox_gclkFreq.Text = (dclk * 4).ToString("f1");
                    _scanBdProperty.GCLKRate = (byte)(125.0f / (dclk * 4));


                }
                else
                {
                    // Dll2 mode multiplies the data clock by two. For example, dclk 25.0 gives
                    // 50.0 and GCLKRate 2.
                    float dclk = float.Parse((125.0f / _scanBdProperty.DclkUnitCycle).ToString("f1"));
                    comboBox_gclkFreq.Text = (dclk * 2).ToString("f1");
                    _scanBdProperty.GCLKRate = (byte)(125.0f / (dclk * 2));

                }
                // Recomputes the capability from the updated property before CapValueChanged is
                // raised and before BrightEfficiency is read below.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // The visual refresh rate is this wait-times value multiplied by the sender's
                // field rate, shown with no decimals.
                int x = (int)ChipCFD555BCaculator._fieldWaitTimes;
                _scanBdProperty.RefNumPerVs = _scanBdProperty.RefNumPerVs >= 255 ? 255 : _scanBdProperty.RefNumPerVs;
                numTextBox_RefreshRate1.Text = ((x) * _senderProperty.FieldRate).ToString("f0");

                // With gray enhancement on, one extra bit is shown as long as the depth is below
                // 16. For example, depth 14 shows 15, and depth 16 stays 16.
                if (checkBox_GrayEhanced.Checked && _scanBdProperty.GrayDepth < 16)
                {
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 1).ToString();
                }
                else
                {
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
                }

                // A negative efficiency is shown as 0; otherwise it is shown as a percentage, so
                // 0.8 becomes "80.00%".
                float BrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (BrightEfficiency * 100).ToString("f2") + "%";


                // The gray clock is flagged invalid above 200 MHz, or when the gray clocks per
                // scan exceed the chip's total. The text parsed here was formatted by this same
                // method.
                if (Convert.ToDouble(comboBox_gclkFreq.Text) > 200 ||
                    ScanBdProperty.GclkNumPerScan > mScannerCapability.TotalGclkUnitNumPerScan)
                {
                    SetParametesValid(SBCapNameType.iGclkFreq, comboBox_gclkFreq, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.iGclkFreq, comboBox_gclkFreq, true);
                }
                if (mScannerCapability != null &&
               ScanBdProperty.GclkNumPerScan > mScannerCapability.TotalGclkUnitNumPerScan
               && _scanBdProperty.RefNumPerVs > 255)
                {
                    SetParametesValid(SBCapNameType.iPartNumPerRef, comboBox_partNumPerRef, false);
                    SetParametesValid(SBCapNameType.iPartNumPerRef, numTextBox_RefreshRate1, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.iPartNumPerRef, comboBox_partNumPerRef, true);
                    SetParametesValid(SBCapNameType.iPartNumPerRef, numTextBox_RefreshRate1, true);
                }

                // Copies the final gray depth and sub-field count into the chip-specific property
                // on every recompute.
                SaveDataToReg();


            }
        }

        /// <summary>
        ///  主动型特有参数处理
        /// </summary>
        private void SaveDataToReg()
        {
            // SubFields is cast to byte here, so the multipliers 1, 2, 4 and 8 from
            // comboBox_partNumPerRef fit.
            ChipCFD555BRGBVExtendProperty act = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty);
            act.GrayDepth = _scanBdProperty.GrayDepth;
            act.SubField = (byte)_scanBdProperty.SubFields;
        }

        #region 界面事件函数

        private void UC_Capability_ChipsCFD555A_Load(object sender, EventArgs e)
        {
            // Replaces the six designer entries with the depths 13 to 16.
            numTextBox_GrayScale.Items.Clear();
            for (int i = 13; i <= 16; i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }

        }
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // After the data clock changes, the decode control recomputes its allowed ranges.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void ComboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void ComboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Routes typed text through the same save-and-recompute path as a list selection, so
            // every keystroke updates the property.
            ComboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void ComboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int i;
            // Setting e.Cancel keeps focus in the box until the text is an integer from 25 to 75.
            // The message comes from the language table, with the built-in text as a fallback.
            if (!Int32.TryParse(comboBox_Occupy.Text, out i))
            {
                e.Cancel = true;

                string tmpMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out tmpMessage))
                {
                    tmpMessage = "占空比必须为整数！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tmpMessage, "", MessageBoxButtons.OK,
                                                                         Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            else
            {
                if (i < 25 || i > 75)
                {
                    e.Cancel = true;
                    string tmpMessage = "";
                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out tmpMessage))
                    {
                        tmpMessage = "占空比必须在25-75之间！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, tmpMessage, "", MessageBoxButtons.OK,
                                                                             Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
            }
        }


        #endregion 界面事件函数

        #region PLL

        private void Cb_RPLLFreqDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLLFreqDivision();

            UpdateCapability();

        }

        private void Cb_RPLLFreqDoubling_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The multiplier index is stored before the recompute, because UpdateCapability reads
            // it from the extended property.
            SavePLLFreqqDoubling();

            UpdateCapability();
        }

        private void ComboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePartNumPerRef does not check _bInitControl, so it also writes during
            // programmatic selection changes.
            SavePartNumPerRef();
            UpdateCapability();
            
        }
        #endregion

        #region 驱动时钟相关

        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The longest unit cycle is 64. The shortest is 4, or 6 when IsUseDSignal is set,
                // which removes the fastest clocks.
                byte minData = 4;
                int maxdata = 64;
                if (IsUseDSignal)
                {
                    minData = 6;
                }

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // Counting down from 64 lists the frequencies in rising order. Neighbouring cycles
                // can round to the same text: 64, 63 and 62 all give "2.0". Only the first is
                // kept, so "2.0" maps to 64.
                for (int i = maxdata; i >= minData; i--)
                {
                    float speed = 125.0f / i;
                    string strSpeed = speed.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(strSpeed))
                    {
                        comboBox_ShiftClock.Items.Add(strSpeed);
                        ShiftClockMapTable item = new ShiftClockMapTable();
                        item.Value = (byte)i;
                        // UIValue is parsed from the same string that is shown, so SaveShiftClock
                        // can compare floats with == and still find a match.
                        item.UIValue = float.Parse(strSpeed);
                        stc_ShiftClockUnitCycle.Add(item);
                    }

                }
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {

                comboBox_Phase.Items.Clear();
                // One entry per possible phase step, 0 to DclkUnitCycle - 1. For example, unit
                // cycle 5 gives phases 0 to 4.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }


        /// <summary>
        /// 刷新移位时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;
                // Selects the displayed frequency whose table entry has the stored unit cycle.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    // A unit cycle outside the table is still displayed, derived from the system
                    // clock, but the box is flagged invalid.
                    float uiClock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = (uiClock).ToString("f1");
                    SetParametesValid(SBCapNameType.iDclkFreq, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.iDclkFreq, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 刷新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A stored phase at or above the unit cycle has no list entry, so it is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.iDclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.iDclkPhase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 刷新占空比
        /// </summary>
        private void UpdateOccupyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The duty cycle is stored as a whole percentage. The valid range is 25 to 75, the
                // same as in the Validating handler.
                int occupy = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.iOccupySpace, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.iOccupySpace, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Without a selection there is nothing to map back to a unit cycle. This also
                    // skips text that is not in the list.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float uivalue = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // If no entry matches, DclkUnitCycle keeps its old value, but the
                            // phase list below is still rebuilt.
                            if (stc_ShiftClockUnitCycle[i].UIValue == uivalue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        //刷新相位下拉框
                        int curPosition = comboBox_Phase.SelectedIndex;
                        // The phase list depends on the new unit cycle, so it is rebuilt and the
                        // previous selection is carried over if it still fits.
                        InitPhaseControl();

                        // A phase that no longer fits moves to the last valid step. For example,
                        // phase 7 with a new cycle of 5 becomes 4. Setting SelectedIndex also
                        // fires the phase handler, which saves and recomputes.
                        if (curPosition < 0 || curPosition >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = curPosition;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.iDclkFreq, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.iDclkFreq, comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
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
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    if (float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        // Out-of-range duty cycles are stored as the nearest bound but flagged invalid.
                        // Unparsable text is flagged invalid and nothing is stored.
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = occupy > 75 ? 75 : 25;
                            SetParametesValid(SBCapNameType.iOccupySpace, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.iOccupySpace, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.iOccupySpace, comboBox_Occupy, false);
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        // DclkHigh is the duty share of the unit cycle, rounded to the nearest
                        // integer and capped one below the cycle. For example, 60% of a cycle of 8
                        // is 4.8, which gives 5.
                        byte high = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);//数据时钟的占空比，dclk_high至少为1
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception ex)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }

            }
        }
        #endregion

        #region 灰度时钟

            private void IntiPLLFreqDivision()
            {
                cb_PLLFreqDivision.Items.Clear();

                // Division factors 1 to 4 sit at indexes 0 to 3. The index, not the factor, is
                // what gets stored.
                for (int i = 1; i < 5; i++)
                {
                    cb_PLLFreqDivision.Items.Add(i);
                }

                // The stored division must be 0 to 3, otherwise setting SelectedIndex throws.
                cb_PLLFreqDivision.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDivision;

            }

            private void IntiPLLFreqDoubling()
            {
                cb_PLLFreqDoubling.Items.Clear();

                // Multiplication factors 1 to 64 sit at indexes 0 to 63. UpdateCapability adds 1
                // to turn the stored index into the factor.
                for (int i = 1; i < 65; i++)
                {
                    cb_PLLFreqDoubling.Items.Add(i);
                }
                cb_PLLFreqDoubling.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDoubling;
                // The checkbox is loaded from the red channel only. If the value changes, its
                // handler copies it to all three channels and recomputes.
                checkBox_GrayEhanced.Checked = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).RedProperty.GrayScaleEnhancementEnable;

            }

            /// <summary>
            /// 设置灰度时钟模式
            /// </summary>
        private void InitGrayTimeChoice()
        {
            // The order of these three entries defines the SelectedIndex values that
            // UpdateCapability branches on.
            numericUpDown_CouplingOptimizationSettingR.Items.Clear();
            numericUpDown_CouplingOptimizationSettingR.Items.Add("Pll");
            numericUpDown_CouplingOptimizationSettingR.Items.Add("Dll4");
            numericUpDown_CouplingOptimizationSettingR.Items.Add("Dll2");


            // The mode is read from the red channel. Its handler writes the selection to all three
            // channels.
            numericUpDown_CouplingOptimizationSettingR.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).RedProperty.GclkSelection;
        }

        private void UpdateDivsion()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }
            bool bFind = false;
            // Item positions equal the stored index, so this selects the item at that index. A
            // value outside 0 to 3 falls back to index 0.
            for (int i = 0; i < cb_PLLFreqDivision.Items.Count; i++)
            {
                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDivision)
                {
                    cb_PLLFreqDivision.SelectedItem = cb_PLLFreqDivision.Items[i];
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                cb_PLLFreqDivision.SelectedIndex = 0;

            }
            _bInitControl = false;
        }

        private void UpdateDoubling()
        {
            _bInitControl = true;
            if (_scanBdProperty == null)
            {
                return;
            }

            bool bFind = false;
            for (int i = 0; i < cb_PLLFreqDoubling.Items.Count; i++)
            {
                // Same search as UpdateDivsion. A stored multiplier outside 0 to 63 falls back to
                // index 0, which is a factor of 1.
                if (Convert.ToByte(i) == (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDoubling)
                {
                    cb_PLLFreqDoubling.SelectedItem = cb_PLLFreqDoubling.Items[i];
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                cb_PLLFreqDoubling.SelectedIndex = 0;

            }
            _bInitControl = false;
        }



        private void SavePLLFreqDivision()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDivision = (byte)cb_PLLFreqDivision.SelectedIndex;

            }
        }

        private void SavePLLFreqqDoubling()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).PLLFreqDoubling = (byte)cb_PLLFreqDoubling.SelectedIndex;

            }
        }
        #endregion

        #region 初始化IC刷新率倍率
        private void IntiPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Powers of two from 2^0 to 2^3.
                int val = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(val); //刷新率倍率 1 2 4 8
            }
            // The red channel's RefreshRate is used as an index into the four multipliers, so it
            // must be 0 to 3.
            comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).RedProperty.RefreshRate;
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Looks for the item equal to SubFields among the boxed integers. If none matches, the
            // first entry (1) is selected. No _bInitControl guard is set, so the selection handler
            // saves and recomputes.
            int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
            if (index != -1)
            {
                comboBox_partNumPerRef.SelectedIndex = index;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }

        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // With nothing selected, SubFields defaults to 1.
            int val = 1;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                val = (int)comboBox_partNumPerRef.SelectedItem;
            }
            // Two views of one choice are stored: SubFields gets the multiplier itself, and
            // RefreshRate gets its index. For example, choosing 4 gives SubFields 4 and
            // RefreshRate 2.
            _scanBdProperty.SubFields = val;
            (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty).RedProperty.RefreshRate = (byte)comboBox_partNumPerRef.SelectedIndex;
        }
        #endregion
        #region 最佳性能下的IC工作参数

        private void checkBox_GrayScaleEnhancementEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            var v = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty);

            // One checkbox drives the gray-enhancement flag of all three colour channels.
            // UpdateCapability then shows the depth one higher while it is below 16.
            v.RedProperty.GrayScaleEnhancementEnable = v.GreenProperty.GrayScaleEnhancementEnable = v.BlueProperty.GrayScaleEnhancementEnable = checkBox_GrayEhanced.Checked;

            UpdateCapability();
        }


        #endregion

        private void numericUpDown_CouplingOptimizationSettingR_ValueChanged(object sender, EventArgs e)
        {
            var v = (_scanBdProperty.ChipPropey as ChipCFD555BRGBVExtendProperty);

            // The gray-clock mode index is written to all three colour channels, then the
            // gray-clock frequency is recomputed.
            v.RedProperty.GclkSelection =  v.GreenProperty.GclkSelection = v.BlueProperty.GclkSelection =  (byte) numericUpDown_CouplingOptimizationSettingR.SelectedIndex;

            UpdateCapability();
        }

        private void comboBox_gclkFreq_TextChanged(object sender, EventArgs e)
        {
            // UpdateCapability rewrites this text on every recompute, so the decode control's
            // ranges follow each new gray-clock frequency.
            uC_CapabilityDecode1.UpdateParamsRange();
        }



        /// <summary>
        /// Explicit interface implementation that reads and writes the inherited IsUseDSignal.
        /// After it changes, the next InitDataClockControl builds a different shortest cycle.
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
