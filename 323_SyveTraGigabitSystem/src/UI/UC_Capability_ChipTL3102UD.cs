/*
 * Binds one chip's scan-board settings to combo boxes for data clock frequency, phase and duty,
 * gray clock frequency and refresh multiple, and shows the derived gray depth, brightness
 * efficiency and refresh rate. Setting ScanBdProperty, once SenderProperty is set, builds the
 * option lists and loads stored values through UpdateParameters. User edits then go through the
 * event handlers into Save* methods that write back to that property, followed by
 * UpdateCapability, which recomputes and raises CapValueChanged. _bInitControl is raised while
 * code fills controls so the change events they fire skip writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// UC_Capability_ChipTL3102UD 控件类
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipTL3102UD : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Supplies the clock that UpdateShiftClock divides by the stored divider when that divider
        /// has no list entry; assigned only through ClkAndPhase.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Created in the constructor and not replaced afterwards, so ScanBdCapability and the two
        /// casting properties below keep reading the same capability and calculator objects.
        /// </summary>
        ChipTL3102UDInfo _chipInfo = null;
        // 进行界面控件初始化，忽略控件改变事件
        bool _bInitControl = false;
        /// <summary>
        /// Both this and _senderProperty must be non-null before UpdateParameters or
        /// UpdateCapability do anything; if either is null, both methods do nothing.
        /// </summary>
        ScanBoardProperty _scanBdProperty = null;
        SenderProperty _senderProperty = null;

        /// <summary>
        /// Raised by UpdateCapability right after the capability is recomputed and before the
        /// read-only boxes are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Static, so all instances share these tables, and each Init*ClockControl call clears and
        /// refills them. Each entry pairs a divider byte (Value) with its rounded MHz label parsed
        /// back to a float (UIValue).
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();


        public UC_Capability_ChipTL3102UD()
        {
            // The decode sub-control receives the language tables and the chip's PWM flag. Its
            // DecodeValueChanged callback is routed to UpdateCapability, so decode edits also
            // refresh the derived values.
            InitializeComponent();

            this.ChipType = new ChipType(263);

            _chipInfo = new ChipTL3102UDInfo();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged =  OnDecodeValueChanged;

            this.DoubleBuffered = true;
        }

        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }      
        
            /// <summary>
            /// 是否开启从文件加载界面功能
            /// </summary>
           public  bool IsLoadingFromFile { get; set; }

        /// <summary>
        /// A property that arrives without chip extension data gets a new
        /// ChipTL3102UDRGBVExtendProperty, which InitPartNumPerRef and SavePartNumPerRef later cast
        /// to. The same object is then given to the decode sub-control before the controls are
        /// reloaded.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipTL3102UDRGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = this._scanBdProperty;

                UpdateParameters();
                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set 
            {
                this._clkAndPhase = value;
            }
        }

        /// <summary>
        /// Setting only recomputes; it does not reload the controls. If this arrives after
        /// ScanBdProperty, the lists stay unfilled until UpdateParameters is called again.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateCapability();
            }
        }

        #region ICapabilityUserControl
        /// <summary>
        /// True only when both this control's own validity flags and the decode sub-control's
        /// checks pass.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return (this.IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        /// <summary>
        /// Forwards to the base class flag, so the interface view and the class view share one
        /// value.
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

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        #endregion


        #region 属性
        /// <summary>
        /// Typed views of _chipInfo's capability and calculator objects, cast to this chip's
        /// concrete classes.
        /// </summary>
        ChipTL3102UDScannerCapability _scanBdCapability
        {
            get { return (ChipTL3102UDScannerCapability)_chipInfo.ScanBdCap; }
        }
        ChipTL3102UDCaculator commonCaculator
        {
            get { return (ChipTL3102UDCaculator)_chipInfo.CommonCaculator; }
        }
        #endregion

        /// <summary>
        /// Order matters. The clock lists must be rebuilt before UpdateShiftClock searches them,
        /// and InitPhaseControl sizes the phase list from DclkUnitCycle before UpdatePhaseControl
        /// selects from it. InitPartNumPerRef runs with _bInitControl false, so its selection fires
        /// the handler, which writes the same index back and recomputes.
        /// </summary>
        public void UpdateParameters()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                InitPartNumPerRef();
                InitClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                this.UpdateShiftClock();
                this.UpdatePhaseControl();
                this.UpdateDutyControl();
                this.Update18BitUI();
                this.uC_CapabilityDecode1.UpdateParameters();
                this.UpdateCapability();
            }
        }
        #region 计算性能值（刷新频率—刷新率需要读取发送卡属性）
        /// <summary>
        /// Recomputes the capability from the scan board and the sender's field rate, then
        /// refreshes the read-only displays.
        /// </summary>
        public void UpdateCapability()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, _senderProperty.FieldRate);

                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                }

                // Overwritten a few lines later by Update18BitUI, which adds 2 bits when 18-bit
                // mode is on.
                string grayLevel = (this._scanBdProperty.GrayDepth.ToString() + "Bit");
                this.textBox_GrayLevel.Text = grayLevel;

                this.Update18BitUI();

                //亮度有效率界面显示
                float BrightEfficiency = (_chipInfo.ScanBdCap.BrightEfficiency >= 0f) ? (float)(_chipInfo.ScanBdCap.BrightEfficiency) : 0;
                // Negative efficiency has already been clamped to 0. A value of 0.8765, for
                // example, shows as "87.65%".
                label_BrightEcyValue.Text = (BrightEfficiency * 100f).ToString("f2") + "%";


                //视觉刷新率界面显示
		        //无概念刷新率=行刷新频率*场频
                int refreshRate = (int)((_chipInfo.ScanBdCap as ChipTL3102UDScannerCapability).RefNumPerVs * _senderProperty.FieldRate);  
		        // RefNumPerVs times the field rate, truncated by the int cast. For example, 8
		        // refreshes per frame at 60 Hz gives 480.
		        string edidRefRate = Convert.ToString(refreshRate);
		        this.numTextBox_RefreshRate.Text = edidRefRate;
            }         
        }
        #endregion

        #region 保存、获取参数
        /// <summary>
        /// Each Save* call returns early while _bInitControl is set, so nothing is written during a
        /// reload. The shift clock is saved first because it updates DclkUnitCycle, which
        /// SaveOccupy then uses to compute DclkHigh.
        /// </summary>
        public void SaveParameter()
        {
            this.SaveShiftClock();
            this.SaveOccupy();
            this.SavePhase();
            this.SaveGclkClock();
            this.SavePartNumPerRef();
            this.uC_CapabilityDecode1.SaveParameter();
        }
        #endregion

        #region 界面数据更新
        /// <summary>
        /// Shows GrayDepth plus 2 when Enable18BitModel is on, so 16 becomes "18Bit"; otherwise it
        /// shows the stored depth.
        /// </summary>
        public override void Update18BitUI()
        {
            if (this._scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    string grayLevel = (this._scanBdProperty.GrayDepth + 2).ToString() + "Bit";
                    this.textBox_GrayLevel.Text = grayLevel;
                }
                else
                {
                    string grayLevel = (this._scanBdProperty.GrayDepth).ToString() + "Bit";
                    this.textBox_GrayLevel.Text = grayLevel;
                }
            }
        }
        #endregion


        #region 界面控件初始化
        void InitPhaseControl()
        {
            if (this._scanBdProperty != null)
            {
                //TL的相位与频率相关联
                comboBox_Phase.Items.Clear();
                // There is one phase per divider step, so a divider of 8 gives items "0" through
                // "7", and each item's index equals its phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        void InitClockControl()
        {
                
            // Raised so any change events fired while the list is rebuilt skip their Save* work.
            _bInitControl = true;

            if (this._scanBdProperty != null)
            {
                byte Min_Rate_Val = 4;
                byte Max_Rate_Val = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                //TL3102U的移位时钟配置范围：125/64(M)——125/4(M)。DCLKRATE范围[64,4]
                for (int iRate = Max_Rate_Val; iRate >= Min_Rate_Val; iRate--)
                {
                    // This is 125 MHz divided by the divider. Labels are rounded to one decimal
                    // and a label already present is skipped, so the largest divider keeps it:
                    // dividers 64 down to 61 all give "2.0" and only 64 is stored, while 60 gives
                    // "2.1". Items therefore end up in rising frequency order.
                    float fShitClock = (250 / 2f) / iRate;
                    string strShitClock = fShitClock.ToString("f1");

                    if (!this.comboBox_ShiftClock.Items.Contains(strShitClock))
                    {
                        this.comboBox_ShiftClock.Items.Add(strShitClock);
                        ShiftClockMapTable linemapTable = new ShiftClockMapTable();
                        linemapTable.Value = (byte)iRate;
                        // Stores the parsed label rather than the exact quotient, so
                        // SaveShiftClock, which parses the combo text, can match it with ==.
                        linemapTable.UIValue = float.Parse(strShitClock);

                        stc_ShiftClockUnitCycle.Add(linemapTable);
                    }
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Shows the label for the stored divider. If no table entry has that divider, the text
        /// shows clock/divider instead (a clock of 100 with divider 3 shows "33.3") and the shift
        /// clock is flagged invalid.
        /// </summary>
        void UpdateShiftClock()
        {
            byte value = _scanBdProperty.DclkUnitCycle;
            int clock = _clkAndPhase.Clock;
            this._bInitControl = true;

            if (this._scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == value)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    float displayRate = clock / (float)value;
                    comboBox_ShiftClock.Text = displayRate.ToString("f1");

                    this.SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }

        void InitGclkClockControl()
        {

            _bInitControl = true;

            if (this._scanBdProperty != null)
            {
                // Index 10 is the fallback selection when no list entry's divider equals GCLKRate.
                // This includes a rate whose label was dropped as a duplicate.
                byte iSelectIndex = 10;
                byte listIndex = 0;
                byte Min_Rate_Val = 4;//TL3102U DCLK时钟频率配置范围和GCLK相同
                byte Max_Rate_Val = 64;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                //TL3102U的灰度时钟配置范围：125/64(M)——125/4(M)。
                for (int iRate = Max_Rate_Val; iRate >= Min_Rate_Val; iRate--)
                {
                    // Uses the same 125/divider table and duplicate-label rule as the data clock
                    // list.
                    float fShitClock = (float)125 / iRate;

                    string strShitClock = fShitClock.ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(strShitClock))
                    {
                        this.comboBox_gclkFreq.Items.Add(strShitClock);
                        ShiftClockMapTable linemapTable = new ShiftClockMapTable();
                        linemapTable.Value = (byte)iRate;
                        linemapTable.UIValue = float.Parse(strShitClock);

                        stc_GCLKlockUnitCycle.Add(linemapTable);

                        if (this._scanBdProperty.GCLKRate == iRate)
                        {
                            iSelectIndex = listIndex;
                        }
                        // Counts only entries actually added, so it tracks each item's position in
                        // the combo box.
                        listIndex++;
                    }
                }

                if (comboBox_gclkFreq.Items.Count > iSelectIndex)
                {
                    // Set while _bInitControl is true, so the change handler only recomputes and
                    // does not write GCLKRate back.
                    comboBox_gclkFreq.SelectedIndex = iSelectIndex;
                }
            }
            _bInitControl = false;
        }


        /// <summary>
        /// The stored PatrNumPerRef is a list index, not the multiple itself: a stored 3 selects 8.
        /// </summary>
        void InitPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(1);
            this.comboBox_partNumPerRef.Items.Add(2);
            this.comboBox_partNumPerRef.Items.Add(4);
            this.comboBox_partNumPerRef.Items.Add(8);
            this.comboBox_partNumPerRef.Items.Add(16);
            this.comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipTL3102UDRGBVExtendProperty).PatrNumPerRef;
        }

        void UpdatePhaseControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // The phase box is a DropDownList, so assigning Text selects the item with that
                // text. A phase at or above DclkUnitCycle has no such item and is flagged invalid
                // below.
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    this.SetParametesValid(SBCapNameType.PhaseValue, comboBox_Phase, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.PhaseValue, comboBox_Phase, true);
                }
            }
            this._bInitControl = false;
        }

        void UpdateDutyControl()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                // The valid range is 25 to 75 inclusive, the same as in the Validating handler. An
                // out-of-range stored value is still shown but marked invalid.
                int percent = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = percent.ToString();
                if (percent > 75 || percent < 25)
                {
                    this.SetParametesValid(SBCapNameType.DutyRatio, comboBox_Occupy, false);
                }
                else
                {
                    this.SetParametesValid(SBCapNameType.DutyRatio, comboBox_Occupy, true);
                }
            }
            this._bInitControl = false;
        }
        #endregion

        #region 界面控件值改变保存功能
        /// <summary>
        /// Maps the selected label back to its divider, then rebuilds the phase list for the new
        /// divider count. The previous phase index is kept if still in range, otherwise clamped to
        /// the last phase: phase 10 with a new divider of 8 becomes 7.
        /// </summary>
        void SaveShiftClock()
        {
            if (this._bInitControl)
            {
                return;
            }
            try
            {
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (this._scanBdProperty != null)
                {
                    float value = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // If no entry matches the label, DclkUnitCycle stays unchanged.
                        if (stc_ShiftClockUnitCycle[i].UIValue == value)
                        {
                            this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // Read before InitPhaseControl clears the items, because clearing discards the
                    // current selection.
                    int phaseValue = comboBox_Phase.SelectedIndex;

                    InitPhaseControl();//修改DCLK移位，重新更新DCLK相位所能设置的相位个数DclkUnitCycle,
                    if (phaseValue >= this._scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        // _bInitControl is false here, so setting SelectedIndex fires the phase
                        // handler, which saves the phase and recomputes.
                        this.comboBox_Phase.SelectedIndex = phaseValue;
                    }

                    this._scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;//需要保存数据到属性中

                    this.SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as text that float.Parse cannot read, flags the shift clock
                // invalid and shows the exception message.
                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Uses the same label-to-divider lookup as SaveShiftClock, but writes GCLKRate and leaves
        /// the phase list untouched.
        /// </summary>
        void SaveGclkClock()
        {
            if (this._bInitControl)
            {
                return;
            }
            try
            {
                if (this.comboBox_gclkFreq.SelectedIndex == -1)
                {
                    return;
                }
                if (this._scanBdProperty != null)
                {
                    float value = float.Parse(comboBox_gclkFreq.Text);
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == value)
                        {
                            this._scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;

                            break;
                        }
                    }
                }
                this.SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, true);
            }
            catch (Exception ex)
            {
                this.SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, false);

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        void SaveOccupy()
        {
            if (this._bInitControl)
            {
                return;
            }
            try
            {
                float occupy = 0.0f;
                if (float.TryParse(comboBox_Occupy.Text, out occupy))
                {
                    if (occupy > 75 || occupy < 25)
                    {
                        // An out-of-range duty is stored as 75 and the control is marked invalid.
                        // If parsing fails, the control is marked invalid and nothing is written.
                        occupy = 75;
                        SetParametesValid(SBCapNameType.DutyRatio, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DutyRatio, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.DutyRatio, comboBox_Occupy, false);
                    return;
                }

                if (this._scanBdProperty != null)
                {
                    // The float is truncated to a byte, so 50.6 stores as 50.
                    this._scanBdProperty.DclkHighRatio = (byte)occupy;
                    // DclkHigh is the duty share of the divider, rounded by Convert.ToByte to the
                    // nearest integer with ties to even, then capped at DclkUnitCycle - 1. For
                    // example, 50% of 8 gives 4, and 75% of 2 gives 1.5, which rounds to 2 and is
                    // capped to 1.
                    byte clockHigh = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);

                    //防止死角，保证占空比的最大限制为DclkUnitCycle - 1
                    clockHigh = (byte)Math.Min(clockHigh, _scanBdProperty.DclkUnitCycle - 1);

                    this._scanBdProperty.DclkHigh = clockHigh;//占空比需要更新到卡属性
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        void SavePhase()
        {
            if (this._bInitControl)
            {
                return;
            }
            if (this._scanBdProperty != null)
            {
                // The selected index is the phase value, because the list holds 0 upward.
                this._scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// Stores the list index, matching how InitPartNumPerRef reads it back.
        /// </summary>
        void SavePartNumPerRef()
        {
            if (this._bInitControl)
            {
                return;
            }
            if (this._scanBdProperty == null)
            {
                return;
            }
            if (this.comboBox_partNumPerRef.SelectedIndex == -1)
            {
                return;
            }
            (this._scanBdProperty.ChipPropey as ChipTL3102UDRGBVExtendProperty).PatrNumPerRef = (byte)this.comboBox_partNumPerRef.SelectedIndex;
        }
        #endregion

        #region 界面控件事件
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveOccupy();
            this.UpdateCapability();
        }
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing in the editable box saves and recomputes on every text change, not only when
            // an item is picked.
            this.comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Keeps focus in the box by setting e.Cancel when the text is not an integer or is outside
        /// 25–75. It shows the localized warning, or the built-in Chinese text when the language
        /// table lacks the key.
        /// </summary>
        void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int CHValue = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out CHValue))
            {
                e.Cancel = true;
                string hintInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", this._hsTable, out hintInfo))
                {
                    hintInfo = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, hintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.warn);
            }
            else if (CHValue < 25 || CHValue > 75)
            {
                e.Cancel = true;
                string hintInfo = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", this._hsTable, out hintInfo))
                {
                    hintInfo = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, hintInfo, "", MessageBoxButtons.OK, MessageBoxIconType.warn);
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveShiftClock();
            this.UpdateCapability();
            // The save may have changed the divider, so after the capability update the decode
            // sub-control recomputes its allowed ranges.
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }


        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            this.UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePartNumPerRef();
            this.UpdateCapability();
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveGclkClock();
            this.UpdateCapability();
        }
        #endregion
    }
}
