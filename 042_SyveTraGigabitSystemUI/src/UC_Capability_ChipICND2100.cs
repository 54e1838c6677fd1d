/*
 * Shows and edits the shift-clock (DCLK) frequency, phase and duty settings, plus the decode-panel
 * values, of a ScanBoardProperty, and displays readouts derived from them. Assigning
 * ScanBdProperty or SenderProperty calls UpdateParameters, which acts only once both are set: it
 * rebuilds the clock and phase lists, loads the controls from the property, and then
 * UpdateCapability recomputes through _chipInfo.ScanBdCap and raises CapValueChanged. User edits
 * go through the event handlers to the Save methods, which write into the shared property and then
 * recompute. _bInitControl is raised while code loads the controls, so the change events those
 * loads fire do not save values back. The shift-clock table is static, so all instances share it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipICND2100 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 数据成员

        /// <summary>
        /// Holds the capability calculator (ScanBdCap) and CommonCaculator; it is created in the
        /// constructor, so ScanBdCapability has an object to return before any property is
        /// assigned.
        /// </summary>
        private ChipICND2100Info _chipInfo = null;
        /// <summary> 是否完成控件初始化，防止多次执行引发错误 </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// The board settings this control reads and edits in place; the Save methods and
        /// ValueChanged handlers write straight into this object.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate to the capability calculation; until both this and _scanBdProperty
        /// are set, UpdateCapability only refreshes NumericUpDown text.
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Maps each shift-clock divisor to the rounded MHz value shown in comboBox_ShiftClock;
        /// each InitClockControl call clears and refills it for every instance.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Raised by UpdateCapability right after the capability figures are recomputed and before
        /// this control's own readouts are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        /// <summary>时钟和相位值</summary>
        private ClockAndPhaseValue _clkAndPhase;

        public bool IsLoadingFromFile { get; set; }
        #endregion


        #region 属性

        /// <summary>
        /// Write-only; assigning it reloads the controls from the new property and recomputes, once
        /// SenderProperty is also set.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;

                // 更新控件参数
                UpdateParameters();
                // When both properties are set, UpdateParameters has already called
                // UpdateCapability, so this call adds work mainly when one is still missing, where
                // it only refreshes NumericUpDown text.
                UpdateCapability();
            }
        }
        /// <summary>
        /// Supplies the Clock value that UpdateShiftClock divides by DclkUnitCycle when the divisor
        /// is not in the shift-clock table; set it before the board and sender properties so that
        /// path sees it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;

                // 更新控件参数
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 验证本页所有参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        /// <summary>扫描板卡新加能力</summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Returns the calculator that UpdateCapability refreshes, so its figures reflect
                // the last UpdateCapability call.
                return _chipInfo.ScanBdCap;
            }
        }

        public byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        #endregion


        #region 构造 初始化 布局

        /// <summary>
        /// 构造
        /// </summary>
        public UC_Capability_ChipICND2100()
        {
            // Must run first: it creates the controls and wires the change handlers that the rest
            // of the class relies on.
            this.InitializeComponent();

            this.ChipType = SyveTra.GigabitSystem.Common.ChipType.PrimaryICND2100;
            this._chipInfo = new ChipICND2100Info();

        }
        #endregion


        #region 外部接口

        public virtual void UpdateParameters()
        {
            if ((null != _scanBdProperty) && (_senderProperty != null))
            {
                // The lists are rebuilt first because UpdateShiftClock looks the board's divisor
                // up in the table InitClockControl fills, and the text UpdatePhaseControl sets
                // must match an item InitPhaseControl added.
                InitClockControl();
                InitPhaseControl();

                UpdateShiftClock();
                UpdateDutyControl();
                // Runs after the shift clock is loaded because it parses comboBox_ShiftClock.Text
                // to compute the refresh rate.
                UpdateCapability();
                UpdatePhaseControl();
                Update9739DecodeUIShow(); // 更新9739的控件显示属性
            }
        }
        /// <summary>
        /// Recomputes the chip's capability from the board settings and the sender's FieldRate,
        /// notifies listeners, then refreshes the brightness, refresh-rate and gray-depth readouts.
        /// </summary>
        public void UpdateCapability()
        {
            UpdateNumberUpDownText(); // 此语句不能放到 if 中，否则初始化时控件出现异常

            if ((null != _scanBdProperty) && (null != _senderProperty))
            {
                float fFieldRate = _senderProperty.FieldRate;
                int realGrayDepth = _scanBdProperty.RefNumPerVs;

                int highValue;
                int LowValue;
                int lowCycle;
                string highValueHex = string.Empty;
                string lowValueHex = string.Empty;
                float fBrightValue = 0;

                float oldBright = _chipInfo.ScanBdCap.BrightEfficiency;
                byte iGclkCapability = _scanBdProperty.GCLKRate;
                int oldBlankUnitNum = _scanBdProperty.BlankUnitNumPerScan;
                //运算能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, fFieldRate);

                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //物理移位时钟结束点
                _scanBdProperty.ShiftUnitNum = _scanBdProperty.TotalUnitNum;

                //亮度有效率
                fBrightValue = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ?
                                            _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency is shown as 0; for example, 0.8734 shows as "87.34%".
                label_BrightEcyValue.Text = (fBrightValue * 100).ToString("f2") + "%";

                //GCLK相关描述
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(
                                                _scanBdProperty,
                                                out highValue,
                                                out lowCycle,
                                                out LowValue);


                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(
                                                        _scanBdProperty,
                                                        out highValue,
                                                        out lowCycle,
                                                        out LowValue);

                // The rate comes from the combo's text, not from the table divisor, so this text
                // must parse as a number here.
                float ClkValue = (float)float.Parse(this.comboBox_ShiftClock.Text);
                double time = ((ClkValue * 512 / 65536));
                // Worked example: text "12.5" gives 12.5 × 512 / 65536 = 0.09765625, times
                // 1,000,000 = 97656.25, truncated to 97656.
                numTextBox_RefreshRate.Text = (((int)(time * 1000000))).ToString();
                // Shows GrayDepth alone; Update18BitUI is the method that adds 2 when 18-bit mode
                // is on.
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        }
        /// <summary>
        /// Rewrites each NumericUpDown that is a direct child of this control, setting its Text
        /// from its Value.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            // 初始化的时候会出现控件的值与显示不符的情况，全部更新一遍
            for (int i = 0; i < this.Controls.Count; ++i)
            {
                NumericUpDown nun = this.Controls[i] as NumericUpDown;
                if (null != nun)
                {
                    nun.Text = nun.Value.ToString();
                }
            }
        }
        /// <summary>
        /// Order matters: SaveShiftClock sets DclkUnitCycle and rebuilds the phase list, and
        /// SaveOccupy then derives DclkHigh from that new cycle. Each step is skipped while
        /// _bInitControl is set.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
        }

        /// <summary>
        /// 更新18bit的UI显示
        /// </summary>
        /// <history>
        /// 时      间     审核人    问题单号    原因描述
        /// 2013-01-16             2DTD00271    增加对18bit灰阶的支持
        /// </history>
        public override void Update18BitUI()
        {
            if (null != _scanBdProperty)
            {
                if (_scanBdProperty.Enable18BitModel)//勾选18bit支持
                {
                    // In 18-bit mode the display shows two bits more than the stored depth, for
                    // example 16 becomes "18Bit"; GrayDepth itself is not changed.
                    numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2) + "Bit";
                }
                else
                {
                    numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
                }
            }
        }

        /// <summary>
        /// Shows the panel only for NormalDecode2V1. A stored value outside its control's range
        /// (0–7 for the voltage, 0–31 for the start scans, with Minimum left at its default of 0)
        /// is shown as the minimum. If that changes the control, its ValueChanged handler writes
        /// the minimum back into the board settings, because these loads are not guarded by
        /// _bInitControl.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if ((null != _scanBdProperty) && (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.NormalDecode2V1))
            {
                panel_9739Decode.Visible = true;

                if ((_scanBdProperty.LineBlankVoltage >= numericUpDown_LineBlankVoltage.Minimum)
                    && (_scanBdProperty.LineBlankVoltage <= numericUpDown_LineBlankVoltage.Maximum))
                {
                    numericUpDown_LineBlankVoltage.Value = _scanBdProperty.LineBlankVoltage;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }

                if ((_scanBdProperty.StartScan1 >= numericUpDown_StartScan1.Minimum)
                    && (_scanBdProperty.StartScan1 <= numericUpDown_StartScan1.Maximum))
                {
                    numericUpDown_StartScan1.Value = _scanBdProperty.StartScan1;
                }
                else
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }

                if ((_scanBdProperty.StartScan2 >= numericUpDown_StartScan2.Minimum)
                    && (_scanBdProperty.StartScan2 <= numericUpDown_StartScan2.Maximum))
                {
                    numericUpDown_StartScan2.Value = _scanBdProperty.StartScan2;
                }
                else
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }
        #endregion


        #region 内部逻辑
        /// <summary>
        /// Loads DclkPhase while _bInitControl is set, so the SelectedIndexChanged it fires skips
        /// only the save and still recomputes. A phase at or above DclkUnitCycle, such as 8 with a
        /// cycle of 8 (items 0–7), is flagged invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            byte value = _scanBdProperty.DclkPhase;
            this._bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = value.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKPhase, comboBox_Phase, true);
                }
                
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// Fills the phase choices 0 to DclkUnitCycle − 1, so each item's index equals its value
        /// and the phase can be stored as SelectedIndex. A cycle of 0 leaves the list empty.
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
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                //移位时钟可设置的最小周期为4，支持到64倍
                byte byMinShiftClockUnitCycle = 4;
                byte byMaxCycleGate = 64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Counting the divisor down from 64 lists the frequencies 125/i in ascending
                // order. When two divisors round to the same text, the larger divisor is kept: 64
                // gives 1.953 → "2.0" and 63 gives 1.984 → "2.0", so 63 is dropped.
                for (int i = byMaxCycleGate; i >= byMinShiftClockUnitCycle; i--)
                {
                    float fUIValue = 125f / i;
                    string uishow125 = fUIValue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(uishow125))
                    {
                        comboBox_ShiftClock.Items.Add(uishow125);

                        ShiftClockMapTable mapTable = default(ShiftClockMapTable);
                        mapTable.Value = (byte)i;
                        // UIValue is parsed from the same string added to the combo, so
                        // SaveShiftClock's exact float comparison against the parsed item text
                        // finds it.
                        mapTable.UIValue = float.Parse(uishow125);
                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }
        }


        private void UpdateDutyControl()
        {
            byte value = _scanBdProperty.DclkHighRatio;
            this._bInitControl = true;
            if (null != _scanBdProperty)
            {
                int iVal = value;
                comboBox_Occupy.Text = iVal.ToString();
                if((iVal > 75) || (iVal < 25))
                {
                    SetParametesValid(SBCapNameType.DCLKDutyRadio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKDutyRadio, comboBox_Occupy, true);
                }

            }
            this._bInitControl = false;

        }
        /// <summary>
        /// If DclkUnitCycle is a listed divisor, shows its table text and marks the field valid.
        /// Otherwise it shows _clkAndPhase.Clock / DclkUnitCycle and marks the field invalid. For
        /// example, divisor 63 (dropped as a duplicate of 64) with a Clock of 125 shows "2.0" but
        /// is still flagged.
        /// </summary>
        private void UpdateShiftClock()
        {
            byte value = _scanBdProperty.DclkUnitCycle;
            int uiValue = _clkAndPhase.Clock;
            this._bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool found = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == value)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    float val = uiValue / (float)value;
                    comboBox_ShiftClock.Text = val.ToString("f1");
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, false);    //不在可选列表中则提示错误.
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;

        }

        /// <summary>
        /// Acts only on user changes that have a selected item. It writes the matching divisor to
        /// DclkUnitCycle, rebuilds the phase list for that cycle and stores the kept or clamped
        /// phase. Any exception marks the clock invalid and is shown in a message box.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        float value = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        int iPreIndex = comboBox_Phase.SelectedIndex;
                        // Clearing the items drops the phase selection, so the SelectedIndex
                        // assignment below raises comboBox_Phase_SelectedIndexChanged whenever the
                        // new list is not empty; that handler saves and recomputes before this
                        // method continues.
                        InitPhaseControl();  // 先初始化相位的选择项
                        // Example: switching to a divisor of 8 gives phases 0–7. A previous index
                        // of 3 stays 3, while a previous 10, or no previous selection (−1),
                        // becomes 7.
                        if (iPreIndex < 0 || iPreIndex >= _scanBdProperty.DclkUnitCycle)
                        {//相位最大为移位时钟-1
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count-1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iPreIndex;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex; // 保存相位的值
                        SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, true);


                    } // end if( null != _scanBdProperty)
                } // end try
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DCLKFrequency, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float iVal = 0;
                    // A failed parse leaves 0, which is outside 25–75, so non-numeric text is
                    // stored as 75 and flagged. Fractional text such as "30.5" passes here and is
                    // stored as 30 by the byte cast.
                    float.TryParse(comboBox_Occupy.Text, out iVal);
                    if ((iVal > 75) || (iVal < 25))
                    {
                        iVal = 75;//默认75%
                        SetParametesValid(SBCapNameType.DCLKDutyRadio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLKDutyRadio, comboBox_Occupy, true);

                    }
                    if (null != _scanBdProperty)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)iVal;
                        
                        //根据工具设置的占空比，计算并生成当前芯片的DCLK_HIGH
                        byte byDCLK_High = Convert.ToByte(iVal * _scanBdProperty.DclkUnitCycle / 100);
                        // Convert.ToByte rounds to the nearest value, with ties to even. 50% of a
                        // cycle of 8 gives 4. 75% of a cycle of 2 gives 1.5 → 2, which this clamp
                        // lowers to 1.
                        byDCLK_High = (byte)Math.Min(byDCLK_High, _scanBdProperty.DclkUnitCycle - 1);//行扫描脉宽不能占满整个移位时钟，否则导致整屏洗屏
                        _scanBdProperty.DclkHigh = byDCLK_High;
                    }//end if
                }//end try
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void SavePhase()
        {
            if (!this._bInitControl)
            {
                if (null != _scanBdProperty)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }
        #endregion


        #region 事件

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
                SaveOccupy();
                UpdateCapability();
        }
        /// <summary>
        /// Each keystroke saves and recomputes. Typing "50" first saves "5", which is out of range
        /// and stored as 75 until the "0" arrives.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }


        #endregion

        #region 窗体验证事件

        /// <summary>
        /// Keeps focus in the box unless the text is a whole number from 25 to 75, showing a
        /// message looked up in _hsTable or the built-in fallback. SaveOccupy has already stored
        /// the typed value by the time this runs.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int Value = 0;
            string msg = "";
            if (!Int32.TryParse(comboBox_Occupy.Text, out Value))
            {
                e.Cancel = true;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else if ((Value < 25) || (Value > 75))
            {
                e.Cancel = true;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #endregion


        #region 非UI画面使用参数

        /// <summary>
        /// Forwards the interface property to the base class's IsUseDSignal.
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
        #endregion

        /// <summary>
        /// Saves the clock (which also rebuilds and stores the phase) and then recomputes; while
        /// _bInitControl is set, only the recompute happens.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Writes the control's value into the board settings as a byte, bounded by the control's
        /// range (0–7 here, 0–31 for the start-scan handlers below). Like the other two decode
        /// handlers, it ignores _bInitControl.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }
    }
}
