/*
 * Edits the timing settings of one scan-board driver chip in a WinForms user control, keeping the
 * on-screen controls and a ScanBoardProperty in step. Data comes in once both ScanBdProperty and
 * SenderProperty are set. UpdateParameters then fills the lists, selects and range-checks values,
 * and shows the panel that matches the module's decode type. Data goes out through event handlers:
 * each calls a Save method that writes one control into the property, then UpdateCapability, which
 * recomputes derived values, raises CapValueChanged and refreshes the read-only fields. The
 * _bInitControl flag is raised while the Update methods fill controls, so several Save methods
 * ignore the change events this causes. Writing a NumericUpDown Value still runs its handler. Two
 * static lookup tables pair combo-box text with stored register values and are shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipsCS2066 : UC_Capability_Base , ICapabilityUserControl
    {
        /// <summary>
        /// Owns the capability object whose ScanBdCap is recomputed in UpdateCapability and exposed
        /// through ScanBdCapability. It is created once in the constructor and never replaced.
        /// </summary>
        private ChipCS2066Info _chipInfo = null;
        /// <summary>
        /// Pairs each shift-clock text shown in comboBox_ShiftClock with the cycle count stored in
        /// DclkUnitCycle. Because it is static, every instance of this control shares it, and it is
        /// cleared and refilled each time InitDataClockControl runs.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Pairs the elimination-mode text shown for decode7266 with the value stored in
        /// EliminateMode. It is static, so shared across instances, and is rebuilt by
        /// InitD7266EliminationMode.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        /// <summary>
        /// Used only when the stored DclkUnitCycle has no entry in the shift-clock table;
        /// UpdateShiftClock then shows Clock divided by the cycle count.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;


        /// <summary>
        /// Exposes the same capability instance that UpdateCapability refreshes, so callers read
        /// bandwidth and efficiency results from one object each time.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Raised while the Update methods write into controls, because setting a combo box's text
        /// or index raises its change event. SaveShiftClock, SavePhase, SaveOccupy, the PLL saves,
        /// SaveLineScanTime and the elimination-mode handler check it and skip writing back. This
        /// stops loading from overwriting the property with intermediate selections.
        /// </summary>
        private bool _bInitControl = false;

        //内要
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Assigning the board property triggers a full refresh, but UpdateParameters and
        /// UpdateCapability both return at once until SenderProperty is also set. Whichever of the
        /// two is assigned last does the work. UpdateParameters already ends by calling
        /// UpdateCapability, so one assignment recomputes twice.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Write-only; the value is kept for the fallback display in UpdateShiftClock and is not
        /// read anywhere else here.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        //外要
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// The sender's FieldRate multiplies the refresh-rate display and is passed to the
        /// capability calculation. As with ScanBdProperty, assigning it reruns the whole refresh
        /// once both properties are present.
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

        ///UC发生了变化
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// The designer layout is built first, then the chip type and chip info are set.
        /// DoubleBuffered reduces flicker while the many controls repaint during refreshes.
        /// </summary>
        public UC_Capability_ChipsCS2066()
        {
            InitializeComponent();
            this.ChipType = ChipType.ChipCS2066;
            _chipInfo = new ChipCS2066Info();

            //消除闪烁
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 获取当前驱动参数是否都正确。
        /// </summary>
        public bool IsParametersValidate
        {
            // Computed on each access by the base-class IsAllParasValid, so the result is never
            // cached here.
            get
            {
                return IsAllParasValid();
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base property.
        /// InitDataClockControl reads IsUseDSignal to raise the shortest allowed shift-clock cycle
        /// from 4 to 6.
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
        /// 保存设置的参数
        /// </summary>
        public void SaveParameter()
        {
            // Writes every control back into the board property. The shift clock goes first
            // because it rebuilds the phase list and rewrites DclkPhase. Occupancy follows because
            // its high-time count is derived from the new DclkUnitCycle.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePLLFreqDivision();
            SavePLLFreqqDoubling();
            SavePartNumPerRef();
            // Line blanking is saved before the row-change and afterglow end points because their
            // allowed maxima are derived from BlankUnitNumPerScan.
            SaveLineBlank();
            SaveRowChangePoint();
            SaveCtrlEndPoint();
            // Has an effect only for decode5266; it then recomputes the blanking, afterglow-end
            // and row-change ranges from the new LineScanTime.
            SaveLineScanTime();
        }

        #region 更新公共方法，需要在 chipCapability里调用

        /// <summary>
        /// 从扫描板属性读取参数，更新到容器中。
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Nothing is loaded until both properties are present; the setters call this again
            // when the second one arrives.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }
            // The Init steps rebuild item lists and ranges. They must run before the matching
            // Update steps, which select or validate values against those lists.
            InitDataClockControl();
            InitPhaseControl();
            IntiPLLFreqDivision();
            IntiPLLFreqDoubling();
            IntiPartNumPerRef();
            InitLinkBlankControl();
            // Where needed, each Update step raises _bInitControl while it writes into controls,
            // so the selection events it causes do not store intermediate values.
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateOccupyControl();
            UpdateDivsion();
            UpdateDoubling();
            UpdatePatrNumPerRef();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();

            //更新Capability,计算有效带宽等。
            UpdateCapability();

            // Each decode-specific method shows its own panel only for its decode type and hides
            // it otherwise, so at most one of these panels stays visible. The 5266 method runs
            // last and hides all four panels for its own type.
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Updata2012DecodeUIShow();
            Update5958DecodeUIShow();
            UpdateSM5266DecodeUIShow();
            // Builds the elimination-mode list only for decode7266 and hides the box for every
            // other type.
            InitD7266EliminationMode();
        }

        /// <summary>
        /// 根据参数，更新Capability参数和其它参数。
        /// 如优化值，有效带宽等。
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Same early return as UpdateParameters, so handlers that fire before both properties
            // exist change nothing.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }
            // Recomputes the capability results from the board property and the sender field rate
            // before anything below reads BrightEfficiency.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // 更新能力参数
            if (CapValueChanged != null)
            {
                // Listeners are notified before the read-only boxes, the GCLK check and the
                // register copy in SaveDateToReg further down are refreshed.
                CapValueChanged(this, new EventArgs());
            }
         // The refresh rate shown is RefNumPerVs times FieldRate with no decimals; for example, 16
         // refreshes per frame at 60 Hz shows 960.
         numTextBox_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");
            numTextBox_GrayScale.Text = Convert.ToString(_scanBdProperty.GrayDepth);
            // A negative efficiency is shown as 0; otherwise it is printed as a percentage with
            // two decimals, so 0.8512 becomes "85.12%".
            float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            // The stored PLL factors are zero-based combo indexes, so 1 is added to get the factor
            // shown in the boxes. ChipPropey must be a ChipCS2066RGBVExtendProperty; for any other
            // type the as cast yields null and the member access throws.
            float pLLFreqDoubling = (_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDoubling + 1;
            float pLLFreqDivision = (_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDivision + 1;
            // The pre-PLL frequency is 125 divided by the cycle count, rounded to one decimal
            // through the same text format the shift-clock list uses. It therefore matches the
            // entry the user picked.
            float pLLFreqBeforeDoubling = float.Parse((125f / ScanBdProperty.DclkUnitCycle).ToString("f1"));
            // GCLK = base × M / N. For example, cycle 10 gives 12.5; doubling index 8 (M = 9) and
            // division index 0 (N = 1) give 112.5, which passes. Doubling index 9 gives 125.0,
            // which is above 120 and marked invalid.
            comboBox_gclkFreq.Text = (pLLFreqBeforeDoubling * pLLFreqDoubling / pLLFreqDivision).ToString("f1");
            if(Convert.ToDouble(comboBox_gclkFreq.Text) > 120)
            {
                SetParametesValid(SBCapNameType.sbcap_gclkFreq, comboBox_gclkFreq, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.sbcap_gclkFreq, comboBox_gclkFreq, true);
            }

            // Shows the blanking time as GCLKRate × BlankUnitNumPerScan × 8 / 1000 with two
            // decimals; GCLKRate 10 and 10 blank units show "(=0.80us)".
            label_blankTimeUnit.Text = "(=" + (ScanBdProperty.GCLKRate * ScanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us)";
            // Copies the grey depth and sub-field count into the chip register property on every
            // recompute, so the registers follow changes made through any control.
            SaveDateToReg();
        }

        /// <summary>
        /// SubFields is narrowed to a byte; the values offered in comboBox_partNumPerRef are 1, 2,
        /// 4 and 8, all of which fit.
        /// </summary>
        private void SaveDateToReg()
        {
            (_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).GrayDepth = _scanBdProperty.GrayDepth;
            (_scanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).SubField = (byte)_scanBdProperty.SubFields;
        }
        #endregion

        #region 内部消息处理

        #region Load
        /// <summary>
        /// 加载控件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_Capability_ChipsCS2066_Load(object sender, EventArgs e)
        {
            // Replaces the designer's preset items with the grey depths 13 to 16. The box is
            // disabled, and UpdateCapability sets its text from GrayDepth.
            numTextBox_GrayScale.Items.Clear();
            for (int i = 13; i <= 16; i ++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// 数据时钟改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            //保存非法输入
            SaveShiftClock();

            // While _bInitControl is raised SaveShiftClock does nothing, but the capability is
            // still recomputed from the property as it stands.
            UpdateCapability();
        }
        /// <summary>
        /// 数据时钟的相位改变的时候。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePhase stores the selected index directly, because the phase list is built so
            // that each item's index equals its value.
            SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// 数据时钟的占空比发生变化的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Routing typed text through the selection handler stores and checks the ratio on
            // every keystroke. Typing "60" first sees "6", which is below 25, so 25 is stored and
            // the box marked invalid until the second digit arrives.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box. Text that is not a whole number, or lies outside
            // 25–75, cancels the move and shows a message. SaveOccupy parses as float, so "62.5"
            // is stored as 62 while typing but refused here.
            int occupy;
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                e.Cancel = true;

                string languageValue = "";
                // Looks up a localized message by key and falls back to the built-in Chinese text
                // when the lookup fails.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out languageValue))
                {
                    languageValue = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, languageValue, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;

                string languageValue = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out languageValue))
                {
                    languageValue = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, languageValue, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
        }

        private void cb_RPLLFreqDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The division index is stored as is; UpdateCapability adds 1 to it when computing the
            // GCLK frequency.
            SavePLLFreqDivision();
            UpdateCapability();
        }

        private void cb_RPLLFreqDoubling_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving also rechecks the multiplier, which is marked invalid when the factor shown
            // is below 10.
            SavePLLFreqqDoubling();
            UpdateCapability();
        }

        /// <summary>
        /// 每组扫描的片选数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SavePartNumPerRef has no _bInitControl check, so this handler also stores a value
            // when UpdatePatrNumPerRef changes the selection.
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 行消隐的时间控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // The new blanking count moves the end-point limits, and the capability is then
            // recomputed with it.
            SaveLineBlank();
            UpdateCapability();
        }

        /// <summary>
        /// 行切换时刻的控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            // SaveRowChangePoint stores the raw value and then rechecks it against the current
            // afterglow end point for the active decode type.
            SaveRowChangePoint();
            UpdateCapability();
        }

        /// <summary>
        /// 余辉结束时刻的值发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            // SaveCtrlEndPoint also rechecks the row change and, for 2020/5958, both fine-tune
            // boxes, since their limits depend on the end point.
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        #endregion

        #region DataClock
        //
        // 数据时钟
        //////////////////////////////////////////////////////////////////////////
        private void InitDataClockControl()
        {
            // IsUseDSignal is read here, so the list must be rebuilt after that flag changes for
            // the new lower bound to take effect.
            if(ScanBdProperty == null)
            {
                return;
            }
            // Cycle counts from 64 down to 4 are offered, or down to 6 when IsUseDSignal is set.
            byte minCycle = 4;
            byte maxCycle = 64;
            if(IsUseDSignal)
            {
                minCycle = 6;
            }
            comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();
            // Counting down lists slow clocks first and lets the longest cycle claim a rounded
            // text. 125/64, 125/63, 125/62 and 125/61 all format as "2.0", so only 64 is added.
            // Cycles 63 to 61 get no entry and UpdateShiftClock treats them as unknown.
            for (int j = maxCycle; j >= minCycle; j--)
            {
                float freq = (125f / j);
                string text = freq.ToString("f1");
                if (!comboBox_ShiftClock.Items.Contains(text))
                {
                    comboBox_ShiftClock.Items.Add(text);
                    // UIValue is parsed back from the same text, so the equality test in
                    // SaveShiftClock compares values produced the same way.
                    stc_ShiftClockUnitCycle.Add(new ShiftClockMapTable { Value = (byte)j, UIValue = float.Parse(text) });
                }
            }
        }


        /// <summary>
        /// Phase choices run from 0 to DclkUnitCycle−1, so the list index equals the phase value; a
        /// cycle of 5 gives "0" to "4". Because it reads DclkUnitCycle, it must be rerun whenever
        /// the cycle changes, as SaveShiftClock does.
        /// </summary>
        private void InitPhaseControl()
        {
            if (ScanBdProperty == null)
            {
                return;
            }
            comboBox_Phase.Items.Clear();
            for (byte i = 0; i < ScanBdProperty.DclkUnitCycle; i++)
            {
                this.comboBox_Phase.Items.Add(i.ToString());
            }
        }

        private void UpdateShiftClock()
        {
          // Raised so that the SelectedIndexChanged caused by setting Text does not run
          // SaveShiftClock.
          _bInitControl = true;
            if (ScanBdProperty != null)
            {
                bool isExist = false;
                //刷新数据位移时钟
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Finds the displayed text for the stored cycle count by scanning the table
                    // built in InitDataClockControl.
                    if (stc_ShiftClockUnitCycle[i].Value == ScanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    // A cycle with no table entry, such as 63 or one below the minimum, is shown
                    // as Clock divided by the cycle and marked invalid. The stored value is left
                    // alone.
                    float clk = (float)_clkAndPhase.Clock / ScanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = clk.ToString("f1");
                    SetParametesValid(SBCapNameType.sbcap_ShiftClock, comboBox_ShiftClock, false);
                    
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbcap_ShiftClock, comboBox_ShiftClock, true);
                }
            }
          _bInitControl = false;
        }

        private void UpdatePhaseControl()
        {  
            _bInitControl = true;
            if (ScanBdProperty != null)            {
                comboBox_Phase.Text = ScanBdProperty.DclkPhase.ToString();
                // A phase equal to or above the cycle count is not in the list, for example phase
                // 5 with a cycle of 5, and is flagged.
                if (ScanBdProperty.DclkPhase >= ScanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.sbcap_Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbcap_Phase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupyControl()
        {
            _bInitControl = true;
            if (ScanBdProperty != null)
            {
                // The stored high ratio is shown as an integer percent and flagged when outside
                // 25–75. Setting Text also runs the TextChanged handler, whose save is skipped
                // while the flag is raised.
                int occupy = ScanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.sbcap_Ocupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbcap_Ocupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }


        #region

        /// <summary>
        /// 保存数据位移时钟到
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped during loading. An unselected box (index −1) also leaves the property
            // unchanged.
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (ScanBdProperty != null)
                    {
                        // If the parsed text matches no table entry, DclkUnitCycle keeps its old
                        // value.
                        float fUI = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fUI)
                            {
                                ScanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The phase list is rebuilt for the new cycle. An old phase that still
                        // fits is kept; otherwise the last phase is chosen, so phase 7 with a new
                        // cycle of 5 becomes 4. Setting SelectedIndex can also run the phase
                        // handler.
                        int phaseOld = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (phaseOld < 0 || phaseOld >= ScanBdProperty.DclkUnitCycle)
                        {
                             comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = phaseOld;
                        }
                        // The chosen phase is stored here as well, so DclkPhase fits the new cycle
                        // whether or not the phase handler ran.
                        ScanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.sbcap_ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as text that float.Parse rejects, marks the clock invalid
                    // and shows the exception message.
                    SetParametesValid(SBCapNameType.sbcap_ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存数据位移时钟的相位到
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (ScanBdProperty != null)
                {
                    // The list index is the phase value itself, as built by InitPhaseControl.
                    ScanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// 保存数据位移时钟占空内
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    // When the text does not parse, the box is flagged invalid and nothing is
                    // stored.
                    if (!(float.TryParse(comboBox_Occupy.Text, out occupy)))
                    {
                        SetParametesValid(SBCapNameType.sbcap_Ocupy, comboBox_Occupy, false);
                        return;
                    }
                    //数据时钟规定为25%—75%-占空比
                    else if (occupy > 75 || occupy < 25)
                    {
                        // A ratio outside 25–75 is flagged red and written as the nearest bound.
                        occupy = occupy > 75 ? 75 : 25;
                        SetParametesValid(SBCapNameType.sbcap_Ocupy, comboBox_Occupy, false);                 
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.sbcap_Ocupy, comboBox_Occupy, true);
                    }
                    // DclkHigh is the number of cycle steps the clock stays high: ratio × cycle /
                    // 100, rounded by Convert.ToByte. It is capped at cycle−1 so at least one low
                    // step remains. For example, 60% with a cycle of 6 gives 3.6, rounded to 4.
                    if (ScanBdProperty != null)
                    {
                        ScanBdProperty.DclkHighRatio = (byte)occupy;
                        byte clkHigh = Convert.ToByte(occupy * ScanBdProperty.DclkUnitCycle / 100f);
                        clkHigh = (byte)Math.Min(clkHigh, ScanBdProperty.DclkUnitCycle - 1);
                        ScanBdProperty.DclkHigh = clkHigh;
                    }
                }
                catch (Exception ex)
                {
                    // Conversion errors are only reported; the validity mark set above stays as it
                    // is.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        #endregion

        #endregion

        #region PLLFreqDivision

        /// <summary>
        /// Items 1 to 4 are added, so a stored zero-based index of N−1 shows as factor N.
        /// </summary>
        private void IntiPLLFreqDivision()
        {
            cb_PLLFreqDivision.Items.Clear();
            for (int i = 1; i < 5; i++)
            {
                cb_PLLFreqDivision.Items.Add(i);
            }
        }

        /// <summary>
        /// Items 1 to 64. As with division, the stored value is the index, one less than the factor
        /// shown.
        /// </summary>
        private void IntiPLLFreqDoubling()
        {
            cb_PLLFreqDoubling.Items.Clear();
            for (int i = 1; i < 65; i++)
            {
                cb_PLLFreqDoubling.Items.Add(i);
            }
        }

        /// <summary>
        /// Selects the item whose index equals the stored PLLFreqDivision, so stored 2 selects the
        /// item showing 3. A value outside 0–3 falls back to the first item; the stored value stays
        /// unchanged because the save is skipped during loading.
        /// </summary>
        private void UpdateDivsion()
        {
            _bInitControl = true;
            if (ScanBdProperty == null)
            {
                return;
            }

            bool isExist = false;
            for (int i = 0; i < cb_PLLFreqDivision.Items.Count; i++)
            {
                if (Convert.ToByte(i) == (ScanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDivision)
                {
                    cb_PLLFreqDivision.SelectedItem = cb_PLLFreqDivision.Items[i];
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                cb_PLLFreqDivision.SelectedIndex = 0;
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Same as the division update, for stored values 0–63; an unmatched value falls back to
        /// factor 1.
        /// </summary>
        private void UpdateDoubling()
        {
            _bInitControl = true;
            if (ScanBdProperty == null)
            {
                return;
            }

            bool isExist = false;
            for (int i = 0; i < cb_PLLFreqDoubling.Items.Count; i++)
            {
                if (Convert.ToByte(i) == (ScanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDoubling)
                {
                    cb_PLLFreqDoubling.SelectedItem = cb_PLLFreqDoubling.Items[i];
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                cb_PLLFreqDoubling.SelectedIndex = 0;
            }
            _bInitControl = false;
        }

        private void SavePLLFreqDivision()
        {
            if (!_bInitControl)
            {
                if (ScanBdProperty != null)
                {
                    (ScanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDivision = (byte)cb_PLLFreqDivision.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// The store is skipped during loading, but the range check below always runs. A null
        /// SelectedItem converts to 0 and is flagged; factor 9 is flagged and factor 10 passes.
        /// </summary>
        private void SavePLLFreqqDoubling()
        {
            if (!_bInitControl)
            {
                if (ScanBdProperty != null)
                {
                    (ScanBdProperty.ChipPropey as ChipCS2066RGBVExtendProperty).PLLFreqDoubling = (byte)cb_PLLFreqDoubling.SelectedIndex;
                }
            }
            if (Convert.ToInt32(cb_PLLFreqDoubling.SelectedItem) < 10)
            {
                SetParametesValid(SBCapNameType.sbcap_PLLFreqDoubling, cb_PLLFreqDoubling, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.sbcap_PLLFreqDoubling, cb_PLLFreqDoubling, true);
            }
        }

        #endregion

        #region PartNumPerRef

        /// <summary>
        /// Offers 1, 2, 4 and 8 as boxed ints, which SavePartNumPerRef unboxes directly.
        /// </summary>
        private void IntiPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                int v = (int)Math.Pow(2, i);
                comboBox_partNumPerRef.Items.Add(v);
            }
        }

        private void UpdatePatrNumPerRef()
        {
            if (ScanBdProperty == null)
            {
                return;
            }
            // A stored value that matches none of the items, for example 3, selects 1. Because
            // SavePartNumPerRef has no _bInitControl check, that selection also stores 1.
            int index = comboBox_partNumPerRef.Items.IndexOf(ScanBdProperty.SubFields);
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
            if (ScanBdProperty == null)
            {
                return;
            }
            // Defaults to 1 when nothing is selected.
            int value = 1 ;


            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                value = (int)comboBox_partNumPerRef.SelectedItem;
            }          

            // SaveDateToReg later copies this count into the chip register property.
            ScanBdProperty.SubFields = value;
        }
        #endregion

        #region LinkBlank
        private void InitLinkBlankControl()
        {
            if (ScanBdProperty == null)
            {
                return;
            }
            // Scan3851 uses fixed timing: 5 blank units, afterglow end 4 and row change 3. The
            // three boxes are disabled so the user cannot change them.
            if (ScanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan3851)
            {
                bool isValidate = true;
                ScanBdProperty.BlankUnitNumPerScan = 5;
                ScanBdProperty.CtrlEndPoint = 4;
                ScanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(ScanBdProperty, 5, ref isValidate);
                // SetValidateControl writes the fixed values into the boxes. Writing Value runs
                // their ValueChanged handlers, which can store the box values back into the
                // property; BlankUnitNumPerScan is set to 5 again afterwards.
                SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValidate);
                SetValidateControl(this.numericUpDown_lineOccation, 0, 3, 3, ref isValidate);

                ScanBdProperty.BlankUnitNumPerScan = 5;

                this.numericUpDown_lineBlank.Enabled = false;
                this.numericUpDown_ctrlEndPoint.Enabled = false;
                this.numericUpDown_lineOccation.Enabled = false;
            }
            else
            {
                this.numericUpDown_lineBlank.Enabled = true;
                this.numericUpDown_lineOccation.Enabled = true;
                this.numericUpDown_ctrlEndPoint.Enabled = true;

                
                if (ScanBdProperty != null)
                {
                    // Checks the stored blanking against the allowed minimum (5, or the
                    // serial-decode default) and 300, and records the result.
                    bool isValidate = false;
                    SetValidateBlinkTime(ScanBdProperty, ScanBdProperty.BlankUnitNumPerScan, ref isValidate);
                    SetParametesValid(SBCapNameType.sbcap_LineBlank, numericUpDown_lineBlank, isValidate);

                    if (ScanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipD7)
                    {
                        // For ChipD7 the end-point limit follows the current value plus one, so 7
                        // allows up to 8, instead of BlankUnitNumPerScan−1.
                        numericUpDown_ctrlEndPoint.Maximum = numericUpDown_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        label_ctrlEndPointMax.Text = "(1~" + (ScanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    }


                    // Decode types 2020 and 5958 keep the row change at least two units before the
                    // afterglow end, the others one. With CtrlEndPoint 7 the label reads "(0~5)"
                    // or "(0~6)".
                    if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
                    {
                        label_lineCPCount.Text = "(0~" + (ScanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    }
                    else
                    {
                        label_lineCPCount.Text = "(0~" + (ScanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    }
                    // Goes through the clamping setter, so a stored value outside the box's
                    // current range is shown as the nearest bound.
                    NumericUpDown_ctrlEndPointValue = ScanBdProperty.CtrlEndPoint;
                }
            }

            // For decode5266 the three ranges are recomputed from GCLKRate and LineScanTime,
            // replacing the limits set above.
            if( ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();                
            }
        }

        private void InitialLineMomentRange()
        {
            int minrange = 0; //换行时刻之后的最小消影时刻
            // Integer arithmetic throughout. For example, GCLKRate 10 and LineScanTime 1 give 23,
            // then (1024 + 184) / 8 / 10 = 15.
            int cacheReqTime = 2 * ScanBdProperty.GCLKRate + ScanBdProperty.LineScanTime + 2;
            int arrivalData = ((1024 + cacheReqTime * 8) / 8 / ScanBdProperty.GCLKRate) ;   //采用公式1计算最小行消隐时刻, L_flyingmoment
            int maxrange21 = arrivalData; //换行时刻之前的最大消影时刻
            // The row change may come no later than CtrlEndPoint minus the arrival value. With 15
            // and CtrlEndPoint 20 the range is 0–5; with CtrlEndPoint 10 the negative maximum
            // collapses to 0–0 in SetControlValueRange.
            int maxrange22 = ScanBdProperty.CtrlEndPoint - maxrange21; //换行时刻之前的最大消影时刻

            bool isValidate1 = false;
            SetControlValueRange(numericUpDown_lineOccation, minrange, maxrange22, ScanBdProperty.RowChangePoint, ref isValidate1);

            label_lineCPCount.Text = "("+ numericUpDown_lineOccation.Minimum.ToString() +"~"+numericUpDown_lineOccation.Maximum.ToString() +")";

            // Applied through the clamping setter; if the value changes, the box's ValueChanged
            // handler stores the clamped row change.
            NumericUpDown_lineOccationValue = ScanBdProperty.RowChangePoint;
        }

        private void UpdateCtrlEndPoint()
        {
            if (ScanBdProperty == null)
            {
                return;
            }

            // For Scan3851 the values were already fixed by InitLinkBlankControl.
            if (ScanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan3851)
            {
                return;
            }

            bool isValidate = true;
            // The stored end point is checked against 1 to BlankUnitNumPerScan−1. With 10 blank
            // units, a stored 12 widens the box to 12 and is flagged.
            SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, ScanBdProperty.BlankUnitNumPerScan - 1, this.ScanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
        }

        private void UpdateLineBlank()
        {
            if (ScanBdProperty == null)
            {
                return;
            }

            // Scan3851 always uses 5 blank units, whatever was stored.
            if (ScanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan3851)
            {
                ScanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool isValidate = true;
            SetValidateBlinkTime(ScanBdProperty, ScanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.sbcap_LineBlank, numericUpDown_lineBlank, isValidate);
        }

        private void UpdateRowChangePoint()
        {
            if (ScanBdProperty == null)
            {
                return;
            }

            if (ScanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan3851)
            {
                return;
            }

            bool isValidate = true;
            // Same −2/−1 rule as the label in InitLinkBlankControl.
            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
            {
                SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 2, this.ScanBdProperty.RowChangePoint, ref isValidate);
            }
            else
            {
                SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 1, this.ScanBdProperty.RowChangePoint, ref isValidate);
            }
            SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
        }

        private void SaveLineBlank()
        {
            if(ScanBdProperty == null)
            {
                return;
            }
            // Reads the box rather than an argument, so the handler and SaveParameter store the
            // same value.
            ScanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;

             // decode5266 recomputes its ranges in order: blanking, then afterglow end (maximum
             // BlankUnitNumPerScan−1), then row change (maximum CtrlEndPoint minus the arrival
             // value). Each range depends on the result of the one before.
             if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
                return;
            }
            else if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode9739)
            {
                // decode9739 stores the blanking only; its end points are not rechecked here.
                return;
            }
             bool palette = false;
            // The end-point limit follows the blanking; 10 blank units show "(1~9)".
            label_ctrlEndPointMax.Text =  "(1~" + (ScanBdProperty.BlankUnitNumPerScan - 1).ToString() +")";
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, ScanBdProperty.BlankUnitNumPerScan - 1, ScanBdProperty.CtrlEndPoint, ref palette);
            SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numericUpDown_ctrlEndPoint, palette);
            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
            {
                
                // The fine afterglow range is the blanking left after the end point, counted in
                // GCLKDuty steps. 10 blank units, end point 7 and GCLKDuty 4 give "(0~12)".
                label_ctrlEndPointMax1.Text = "(0~" + (ScanBdProperty.BlankUnitNumPerScan * ScanBdProperty.GCLKDuty - ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty).ToString() + ")";
                // The fine line-feed range is the end point plus its fine offset minus the row
                // change, in the same steps. End point 7, fine offset 2, row change 5 and GCLKDuty
                // 4 give 28 + 2 − 20 = 10.
                label_lineCPCount501.Text = "(0~" + ((ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty) + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty).ToString() + ")";
                bool iso = false;
                SetValidateControl(numUD_ctrlEndPoint1, 0, ScanBdProperty.BlankUnitNumPerScan * ScanBdProperty.GCLKDuty - ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyAfterglowMoment, ref iso);
                SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numUD_ctrlEndPoint1, iso); 
                SetValidateControl(numUD_lineOccation1, 0, ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyLineFeedMoment, ref iso);//跨扫描行置消隐信号。   
                SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numUD_lineOccation1, iso);   
            }
            else
            {
                bool isValidate1 = false;
                SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, ScanBdProperty.BlankUnitNumPerScan - 1, this.ScanBdProperty.CtrlEndPoint, ref isValidate1);
                SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate1);
            }

            
        }

        private void SaveRowChangePoint()
        {
            if (ScanBdProperty == null)
            {
                return;
            }
            // The raw box value is stored first; the checks below only recolor and widen the box.
            this.ScanBdProperty.RowChangePoint = (int)this.numericUpDown_lineOccation.Value;

            // A negative value is reset to 0 in both the box and the property.
            if(this.ScanBdProperty.RowChangePoint<0)
            {
                this.numericUpDown_lineOccation.Value = 0;
                this.ScanBdProperty.RowChangePoint = 0;
            }

            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                // For decode5266 the afterglow-end minimum is the arrival value plus the row
                // change, so changing the row change moves that range.
                SetCtrEndPointRange();
            }
            else if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode9739)
            {
                return;
            }
            else
            {
                bool isValidate = false;
                // Generic check: the row change runs from 0 to CtrlEndPoint−1, so end point 7
                // allows 0–6.
                SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 1, this.ScanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
                bool iso = false;
                if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
                {
                    // For 2020 and 5958 the row change is checked again with the tighter
                    // CtrlEndPoint−2 limit, after the generic −1 check; a failure stays marked
                    // even when the line-feed check below passes.
                    SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 2, this.ScanBdProperty.RowChangePoint, ref isValidate);
                    // The fine line-feed label and box are rechecked because their maximum
                    // subtracts the row change just saved.
                    label_lineCPCount501.Text = "(0~" + ((ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty) + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty).ToString() +")";
                    SetValidateControl(numUD_lineOccation1, 0, ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyLineFeedMoment, ref iso);//跨扫描行置消隐信号。   
                    SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numUD_lineOccation1, iso); 
                    if (!isValidate)
                    {
                        SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
                    }
                }
            }      
        }

        private void SaveCtrlEndPoint()
        {
            // ChipD7 boards never store the end point from here; their box limit follows its own
            // value instead, as set in InitLinkBlankControl.
            if (ScanBdProperty == null || ScanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipD7)
            {
                return;
            }

            // Stored before any range check, so an out-of-range value is kept and only flagged.
            ScanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode9739)
            {
                return;
            }
            // SetCtrEndPointRange can clamp and rewrite CtrlEndPoint, and SetLineMomentRange then
            // computes the row-change maximum from that result.
            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                // 行消隐最小覆盖点
                label_lineCPCount.Text = "(0~" + (ScanBdProperty.CtrlEndPoint - 1).ToString() + ")";

                // Rechecks the end point against the blanking, then the row change against the new
                // end point, because a smaller end point can push the saved row change out of
                // range.
                bool isValidate = false;
                SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, ScanBdProperty.BlankUnitNumPerScan - 1, this.ScanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numericUpDown_ctrlEndPoint, isValidate);
                SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 1, this.ScanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
                // For 2020/5958 the tighter −2 limit replaces the label and check made above. Both
                // fine-tune boxes are also rechecked because their ranges depend on the end point.
                if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
                {
                    label_lineCPCount.Text = "(0~" + (ScanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    SetValidateControl(this.numericUpDown_lineOccation, 0, ScanBdProperty.CtrlEndPoint - 2, this.ScanBdProperty.RowChangePoint, ref isValidate);
                    SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
                    label_ctrlEndPointMax1.Text = "(0~" + (ScanBdProperty.BlankUnitNumPerScan * ScanBdProperty.GCLKDuty - ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + ((ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty)+ScanBdProperty.TinyAfterglowMoment- ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty).ToString() +")";
                    bool iso = false;
                    SetValidateControl(numUD_ctrlEndPoint1, 0, ScanBdProperty.BlankUnitNumPerScan * ScanBdProperty.GCLKDuty - ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyAfterglowMoment, ref iso);
                    SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numUD_ctrlEndPoint1, iso); 
                    SetValidateControl(numUD_lineOccation1, 0, ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyLineFeedMoment, ref iso);   
                    SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numUD_lineOccation1, iso);  
                    // Keeps a failed row-change check marked even when the fine line-feed check
                    // passed.
                    if (!isValidate)
                    {
                        SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numericUpDown_lineOccation, isValidate);
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the limits of a NumericUpDown, and isValidate always comes back true. An
        /// inverted range collapses: a non-negative maximum pulls the minimum down to it, and a
        /// negative maximum is raised to the minimum. NumericUpDown clamps its Value into the new
        /// range, which is why callers read Value back afterwards; the clamp also runs the box's
        /// ValueChanged handler.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                NumericUpDown nUD = (NumericUpDown)ctrl;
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

                // NumericUpDown adjusts the other limit when a new one crosses it, so setting
                // Maximum first still ends with the range minValue to maxValue.
                nUD.Maximum = maxValue;
                nUD.Minimum = minValue;
                nUD.ForeColor = Color.Black;
            }          
        }

        /// <summary>
        /// The minimum blanking is 5 units. For serial decode types other than 2020 and 5958 it is
        /// a default taken from the scan type and repeat count. The maximum is 300.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int defautMinvalue = 5;

            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) && !(scanBdProp.StandardLedModuleProp.DecType == DecodeType.decode2020 || scanBdProp.StandardLedModuleProp.DecType == DecodeType.decode5958))
            {
                defautMinvalue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            SetValidateControl(this.numericUpDown_lineBlank, defautMinvalue, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// Unlike the clamping setters, an out-of-range value is kept: the range is widened to
        /// include it. Except on ChipD7 boards, the text then turns red and isValidate is false.
        /// For example, range 1–9 with value 12 sets Maximum to 12 and marks red, leaving Minimum
        /// as it was.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool isColorRed = false;

                NumericUpDown nUD = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    nUD.Maximum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipD7)
                    {
                        isColorRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    nUD.Minimum = realValue;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipD7)
                    {
                        isColorRed = true;
                    }
                }
                else
                {
                    nUD.Maximum = maxValue;
                    nUD.Minimum = minValue;
                }

                if (isColorRed)
                {
                    nUD.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    nUD.ForeColor = Color.Black;
                }
                // Writing Value runs the box's ValueChanged handler when it changes, so the
                // matching Save method, and usually UpdateCapability, run as a side effect. Text
                // is rewritten so the display shows the new value at once.
                nUD.Value = realValue;
                nUD.Text = nUD.Value.ToString();
            }         
        }

        /// <summary>
        /// The setter does nothing when the value is unchanged; otherwise it clamps into the box's
        /// current range instead of widening it, so 12 with a maximum of 9 shows 9. The
        /// ValueChanged handler then stores the clamped value.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numericUpDown_lineOccation.Value;
            }
            set
            {
                if (value == numericUpDown_lineOccation.Value)
                {
                    return;
                }

                if (value > numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    numericUpDown_lineOccation.Value = value;
                }
                
                numericUpDown_lineOccation.Text = numericUpDown_lineOccation.Value.ToString();
            }
        }

        /// <summary>
        /// Same clamping setter for the blanking box. SaveLineBlank reads this getter, so the
        /// property receives whatever the box holds.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numericUpDown_lineBlank.Value;
            }
            set
            {
                if (value == numericUpDown_lineBlank.Value)
                {
                    return;
                }

                if (value > numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    numericUpDown_lineBlank.Value = value;
                }

                numericUpDown_lineBlank.Text = numericUpDown_lineBlank.Value.ToString();
            }
        }

        /// <summary>
        /// Same clamping setter for the afterglow end box, used by InitLinkBlankControl and
        /// Update5958DecodeUIShow.
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numericUpDown_ctrlEndPoint.Value;
            }
            set
            {
                if (value == numericUpDown_ctrlEndPoint.Value)
                {
                    return;
                }

                if (value > numericUpDown_ctrlEndPoint.Maximum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint.Minimum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Minimum;
                }
                else
                {
                    numericUpDown_ctrlEndPoint.Value = value;
                }
                numericUpDown_ctrlEndPoint.Text = numericUpDown_ctrlEndPoint.Value.ToString();
            }
        }

        /// <summary>
        /// Byte-typed clamping setter for the decode9739 blanking voltage, whose box allows 0–7.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numUD_LineBlankVoltage.Value;
            }
            set
            {
                if (value == numUD_LineBlankVoltage.Value)
                {
                    return;
                }

                if (value > numUD_LineBlankVoltage.Maximum)
                {
                    numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Maximum;
                }
                else if (value < numUD_LineBlankVoltage.Minimum)
                {
                    numUD_LineBlankVoltage.Value = numUD_LineBlankVoltage.Minimum;
                }
                else
                {
                    numUD_LineBlankVoltage.Value = value;
                }

                numUD_LineBlankVoltage.Text = numUD_LineBlankVoltage.Value.ToString();
            }
        }

        /// <summary>
        /// Same clamping for the first start-scan box, range 0–31.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numUD_StartScan1.Value;
            }
            set
            {
                if (value == numUD_StartScan1.Value)
                {
                    return;
                }

                if (value > numUD_StartScan1.Maximum)
                {
                    numUD_StartScan1.Value = numUD_StartScan1.Maximum;
                }
                else if (value < numUD_StartScan1.Minimum)
                {
                    numUD_StartScan1.Value = numUD_StartScan1.Minimum;
                }
                else
                {
                    numUD_StartScan1.Value = value;
                }

                numUD_StartScan1.Text = numUD_StartScan1.Value.ToString();
            }
        }

        /// <summary>
        /// Same clamping for the second start-scan box, range 0–31.
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numUD_StartScan2.Value;
            }
            set
            {
                if (value == numUD_StartScan2.Value)
                {
                    return;
                }

                if (value > numUD_StartScan2.Maximum)
                {
                    numUD_StartScan2.Value = numUD_StartScan2.Maximum;
                }
                else if (value < numUD_StartScan2.Minimum)
                {
                    numUD_StartScan2.Value = numUD_StartScan2.Minimum;
                }
                else
                {
                    numUD_StartScan2.Value = value;
                }

                numUD_StartScan2.Text = numUD_StartScan2.Value.ToString();
            }
        }

        /// <summary>
        /// Clamping setter for the fine afterglow box; unlike most of the others, it does not
        /// rewrite Text after setting Value.
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)numUD_ctrlEndPoint1.Value;
            }
            set
            {
                if (value == numUD_ctrlEndPoint1.Value)
                {
                    return;
                }

                if (value > numUD_ctrlEndPoint1.Maximum)
                {
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Maximum;
                }
                else if (value < numUD_ctrlEndPoint1.Minimum)
                {
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Minimum;
                }
                else
                {
                    numUD_ctrlEndPoint1.Value = value;
                }
            }
        }

        /// <summary>
        /// Same for the fine line-feed box, also without the Text rewrite.
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)numUD_lineOccation1.Value;
            }
            set
            {
                if (value == numUD_lineOccation1.Value)
                {
                    return;
                }

                if (value > numUD_lineOccation1.Maximum)
                {
                    numUD_lineOccation1.Value = numUD_lineOccation1.Maximum;
                }
                else if (value < numUD_lineOccation1.Minimum)
                {
                    numUD_lineOccation1.Value = numUD_lineOccation1.Minimum;
                }
                else
                {
                    numUD_lineOccation1.Value = value;
                }
            }
        }

        /// <summary>
        /// Clamping setter for the decode2012 mode box, range 0–3.
        /// </summary>
        public  ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)numUD_EliminateMode.Value;
            }
            set
            {
                if (value == numUD_EliminateMode.Value)
                {
                    return;
                }

                if (value > numUD_EliminateMode.Maximum)
                {
                    numUD_EliminateMode.Value = numUD_EliminateMode.Maximum;
                }
                else if (value < numUD_EliminateMode.Minimum)
                {
                    numUD_EliminateMode.Value = numUD_EliminateMode.Minimum;
                }
                else
                {
                    numUD_EliminateMode.Value = value;
                }

                numUD_EliminateMode.Text = numUD_EliminateMode.Value.ToString();
            }
        }

        /// <summary>
        /// Same for the decode2012 potential box, range 0–3.
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)numUD_EliminatePotential.Value;
            }
            set
            {
                if (value == numUD_EliminatePotential.Value)
                {
                    return;
                }

                if (value > numUD_EliminatePotential.Maximum)
                {
                    numUD_EliminatePotential.Value = numUD_EliminatePotential.Maximum;
                }
                else if (value < numUD_EliminatePotential.Minimum)
                {
                    numUD_EliminatePotential.Value = numUD_EliminatePotential.Minimum;
                }
                else
                {
                    numUD_EliminatePotential.Value = value;
                }

                numUD_EliminatePotential.Text = numUD_EliminatePotential.Value.ToString();
            }
        }

        /// <summary>
        /// Plain pass-through to the check box; setting Checked runs its CheckedChanged handler
        /// when the state changes.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        /// <summary>
        /// Clamping setter for the decode2019 potential level, range 0–7.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numUD_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                if (value == numUD_ShadowEliminationPotentialLevel.Value)
                {
                    return;
                }

                if (value > numUD_ShadowEliminationPotentialLevel.Maximum)
                {
                    numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < numUD_ShadowEliminationPotentialLevel.Minimum)
                {
                    numUD_ShadowEliminationPotentialLevel.Value = numUD_ShadowEliminationPotentialLevel.Minimum;
                }
                else
                {
                    numUD_ShadowEliminationPotentialLevel.Value = value;
                }

                numUD_ShadowEliminationPotentialLevel.Text = numUD_ShadowEliminationPotentialLevel.Value.ToString();
            }
        }

        /// <summary>
        /// Clamping setter for the decode5266 line-scan box; UpdateSM5266DecodeUIShow sets its
        /// Maximum before using it.
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numericUpDown_TDelayNum.Value;
            }
            set
            {
                if (value == numericUpDown_TDelayNum.Value)
                {
                    return;
                }

                if (value > numericUpDown_TDelayNum.Maximum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (value < numericUpDown_TDelayNum.Minimum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = value;
                }

                numericUpDown_TDelayNum.Text = numericUpDown_TDelayNum.Value.ToString();
            }
        }

        /// <summary>
        /// 更新遮断译码UI布局
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            // For decode5266 the line-scan tuning row is shown and the four decode panels are
            // hidden.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                this.panel_5958Decode.Visible = false;
                this.panel_9739Decode.Visible = false;
                this.panel_Decode2012.Visible = false;
                this.panel_Decode2019.Visible = false;
                this.label_TDelay.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                this.label_TDelayNum.Visible = true;

                // The maximum tuning steps are blanking × cycle − 63, minus 16 × (8 − ScanType mod
                // 8) unless that remainder is 0, then limited to 1–64. For example, 10 blank units
                // and a cycle of 8 give 17 when the remainder is 0. A remainder of 4 subtracts
                // another 64, and the result −47 becomes 1.
                int maxRange = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType%8);

                if ((int) _scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxRange = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
               
                if (maxRange<1)
                 maxRange=1;

                if(maxRange > 64)
                 maxRange = 64;
                numericUpDown_TDelayNum.Maximum = maxRange;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // Set through the clamping setter, so a stored LineScanTime above the new maximum
                // is shown as the maximum, which the ValueChanged handler then saves.
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                this.label_TDelay.Visible = false;
                this.numericUpDown_TDelayNum.Visible = false;
                this.label_TDelayNum.Visible = false;
            }
        }

        /// <summary>
        /// Clamps LineScanTime into the box's range and sets the box directly, without the
        /// unchanged-value check or Text rewrite of the property setter.
        /// </summary>
        private void InitLineScanTime()
        {
                if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    numericUpDown_TDelayNum.Value = (int)numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
                }
        }

        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // The save takes effect only for decode5266, but the capability is recomputed for
            // every type.
            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// 保存微调增加时间参数
        /// </summary>
        private void SaveLineScanTime()
        {
            // Skipped during loading or when there is no board property.
            if (ScanBdProperty == null||_bInitControl)
            {return;}

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5266)
            {
                // Order matters: the new LineScanTime changes the arrival value, which sets the
                // blanking minimum, the afterglow-end minimum and the row-change maximum in turn.
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
        }

        private void SetCtrEndPointRange()
        {
            int cacheReqTime = 2 * ScanBdProperty.GCLKRate + ScanBdProperty.LineScanTime + 2;
            int arrivalData = ((1024 + cacheReqTime *8) / 8 / ScanBdProperty.GCLKRate) ;   //采用公式1计算最小行消隐时刻, L_flyingmoment
            int minRange = arrivalData; //余辉结束时刻最小值
            int maxRange = ScanBdProperty.BlankUnitNumPerScan - 1 ; // 余辉控制结束时刻的最大值
            // The afterglow end must come at least the arrival value after the row change. Arrival
            // 15, row change 3 and 30 blank units give 18–29; with 10 blank units the maximum 9 is
            // below 18, so the range collapses to 9–9.
            int maxRange2 = minRange + ScanBdProperty.RowChangePoint; //换行时刻之前的最大消影时刻

            // 余辉结束时刻最小覆盖点
            bool isValidate = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, maxRange2, maxRange, ScanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numericUpDown_lineBlank, isValidate);
            // The box has clamped its value into the new range, so that value becomes the stored
            // end point.
            ScanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
        }

        private void SetLineMomentRange()
        {
            int minrange = 0; //换行时刻之后的最小消影时刻
            int cacheReqTime = 2 * ScanBdProperty.GCLKRate + ScanBdProperty.LineScanTime + 2;
            int arrivalData = ((1024 + cacheReqTime * 8) / 8 / ScanBdProperty.GCLKRate);   //采用公式1计算最小行消隐时刻, L_flyingmoment
            int maxrange21 = arrivalData; //换行时刻之前的最大消影时刻
            // The row change may reach at most CtrlEndPoint minus the arrival value; end point 20
            // and arrival 15 allow 0–5.
            int maxrange22 = ScanBdProperty.CtrlEndPoint - maxrange21; //换行时刻之前的最大消影时刻

            bool isValidate1 = false;
            SetControlValueRange(numericUpDown_lineOccation, minrange, maxrange22, ScanBdProperty.RowChangePoint, ref isValidate1);
            // Stores the value after the box clamped it, so a row change beyond the new maximum is
            // pulled back.
            ScanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;

            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }

        private void SetLineBlankValueRange()
        {
            int maxRange = 300; //行消隐时刻范围
            int cacheReqTime = 2 * ScanBdProperty.GCLKRate + ScanBdProperty.LineScanTime +2;
            int arrivalData = ((1024 + cacheReqTime * 8) / 8 / ScanBdProperty.GCLKRate);   //采用公式1计算最小行消隐时刻, L_flyingmoment
            // The blanking may not be shorter than the arrival value (15 with GCLKRate 10 and
            // LineScanTime 1) and is capped at 300.
            int minRange = arrivalData; //最小行消隐时刻
            bool isValidate = false;

            SetControlValueRange(numericUpDown_lineBlank, minRange, maxRange, ScanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.sbcap_LineBlank, numericUpDown_lineBlank, isValidate);
            ScanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;

            // Same microsecond display as UpdateCapability, computed here from the box value.
            label_blankTimeUnit.Text = "(=" + (ScanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000.0f).ToString("f2") + "us)";
        }
        #endregion

        #region 9739解码

        /// <summary>
        /// 更新9739解码UI布局
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // Shown only for decode9739, 5 pixels below the row-decoding group; with the designer
            // layout that is (323, 215).
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode9739)
            {
                panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                // The clamping setters run the ValueChanged handlers, so out-of-range stored
                // values are written back clamped.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                this.panel_9739Decode.Visible = false;
            }
        }

        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }

            // Stores the box value whenever it changes, including changes made while loading.
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }

            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }

            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        #endregion

        #region 2018解码

        /// <summary>
        /// 更新2018解码UI布局
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty == null)
            { return; }

            // Shown only for decode2019, at the same position below the row-decoding group as the
            // other decode panels.
            if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2019)
            {
                panel_Decode2019.Visible = true;
                panel_Decode2019.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                label_ShadowEliminationEnhanced.Visible = true;
                label_ShadowEliminationPotentialLevel.Visible = true;

                checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                numUD_ShadowEliminationPotentialLevel.Visible = true;

                // Writing these runs the check-box and level handlers, which store the same values
                // back into the property.
                CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
            }
            else
            {
                this.panel_Decode2019.Visible = false;
                label_ShadowEliminationEnhanced.Visible = false;
                label_ShadowEliminationPotentialLevel.Visible = false;

                checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                numUD_ShadowEliminationPotentialLevel.Visible = false;
            }
        }

        private void cB_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numUD_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }
        #endregion

        #region 2012解码
        /// <summary>
        /// 更新2012解码UI布局
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            // Shown only for decode2012, placed below the row-decoding group like the other decode
            // panels.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                // The stored values are cast to ushort and clamped to 0–3 by the setters.
                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                this.panel_Decode2012.Visible = false;
            }
        }

        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
             // There is no null check here, so the board property must already be set whenever
             // this box's value changes.
             _scanBdProperty.EliminateMode = (int)numUD_EliminateMode.Value;
        }

        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numUD_EliminatePotential.Value;
        }
        #endregion

        #region 5958,2020译码

        /// <summary>
        /// 更新5958解码UI布局
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            { return; }

            // Both decode5958 and decode2020 use the fine-tune panel.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                // Refreshing the end point and then running SaveCtrlEndPoint recomputes the
                // fine-tune ranges and labels for the current values.
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                SaveCtrlEndPoint();
            }
            else
            {
                this.panel_5958Decode.Visible = false;
            }
        }
        /// <summary>
        /// Stores the fine afterglow offset, then rechecks both fine boxes, because the line-feed
        /// maximum includes this offset.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (ScanBdProperty == null)
            {
                return;
            }

            ScanBdProperty.TinyAfterglowMoment = (int)numUD_ctrlEndPoint1.Value;

            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
            {
                label_lineCPCount501.Text = "(0~" + ((ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty) + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty).ToString() + ")";
                bool iso = false;
                
                // The range is 0 to (BlankUnitNumPerScan − CtrlEndPoint) × GCLKDuty; SaveLineBlank
                // has a worked example with the same formula.
                SetValidateControl(numUD_ctrlEndPoint1, 0, ScanBdProperty.BlankUnitNumPerScan * ScanBdProperty.GCLKDuty - ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyAfterglowMoment, ref iso);
                SetParametesValid(SBCapNameType.sbcap_CtrlEndPoint, numUD_ctrlEndPoint1, iso);
                SetValidateControl(numUD_lineOccation1, 0, ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyLineFeedMoment, ref iso);//跨扫描行置消隐信号。   
                SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numUD_lineOccation1, iso);   
            }
        }

        private void numUD_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numUD_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        /// <summary>
        /// Stores the fine line-feed moment and rechecks it against CtrlEndPoint × GCLKDuty +
        /// TinyAfterglowMoment − RowChangePoint × GCLKDuty.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (ScanBdProperty == null)
            {
                return;
            }
              this.ScanBdProperty.TinyLineFeedMoment = (int)this.numUD_lineOccation1.Value;

            if(this.ScanBdProperty.RowChangePoint<0)
            {
                this.numericUpDown_lineOccation.Value = 0;
                this.ScanBdProperty.RowChangePoint = 0;
            }
             bool iso = false;
            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode2020 || ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode5958)
            {
                SetValidateControl(numUD_lineOccation1, 0, ScanBdProperty.CtrlEndPoint * ScanBdProperty.GCLKDuty + ScanBdProperty.TinyAfterglowMoment - ScanBdProperty.RowChangePoint * ScanBdProperty.GCLKDuty, ScanBdProperty.TinyLineFeedMoment, ref iso);//跨扫描行置消隐信号。   
                // Stored again after the check. SetValidateControl sets the box to the stored
                // value, so the two agree.
                ScanBdProperty.TinyLineFeedMoment = (int)this.numUD_lineOccation1.Value;
                SetParametesValid(SBCapNameType.sbcap_RowChangePoint, numUD_lineOccation1, iso);   
            }

        }
        #endregion

        /// <summary>
        /// 根据译码类型初始化下拉菜单
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if(ScanBdProperty == null)
            {
                return;
            }

            // Both the list and the static map are emptied on every call, even when the decode
            // type is not 7266.
            comboBox_EliminationMode.Items.Clear();
            stc_EliminationModeMap.Clear();
            if (ScanBdProperty.StandardLedModuleProp.DecType == DecodeType.decode7266)
            {
                label_EliminationMode.Visible = true;
                comboBox_EliminationMode.Visible = true;
                // Texts "1" to "4" map to stored modes 1, 4, 5 and 6: the first keeps its number
                // and the rest add 2.
                for (int i = 1; i <= 4; i++)
                {
                    byte eliminationMode = (byte)(i + 2);
                    string str = i.ToString();
                    if (i == 1)
                    {
                        eliminationMode = (byte)i;
                    }
                    // A mode value already in the map is skipped; with the values above none
                    // repeat.
                    bool isExsit = false;
                    foreach (EliminationModeMapTable item in stc_EliminationModeMap)
                    {
                        if (item.Value == eliminationMode)
                        {
                            isExsit = true;
                            break;
                        }
                    }
                    if (!isExsit)
                    {
                        this.comboBox_EliminationMode.Items.Add(str);
                        stc_EliminationModeMap.Add(new EliminationModeMapTable { Value = eliminationMode, UIValue = str });
                    }
                }
                
                // Must run after the map is filled, since it selects the text by looking the
                // stored mode up in it.
                UpdateD7266EliminationMode();
             }
            else
            {
               label_EliminationMode.Visible = false;
               comboBox_EliminationMode.Visible = false;
            }
        }

        /// <summary>
        /// 更新D7266的消隐模式
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Selects the text for the stored EliminateMode. An unmatched mode such as 2 shows
            // "1", and the stored value is left as is because the selection handler skips saving
            // during loading.
            _bInitControl = true;
            if(ScanBdProperty != null)
            {
                bool isFined = false;
                //刷新消隐模式
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == ScanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isFined = true;
                        break;
                    }
                }
                if (!isFined)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;

        }

        /// <summary>
        ///D7266的消隐模式发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    // Nothing is stored while no entry is selected.
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (ScanBdProperty != null)
                    {
                        string strUI = comboBox_EliminationMode.Text;

                        for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                        {
                            // Matches by text and stores the mapped mode, so "3" stores 5.
                            if (stc_EliminationModeMap[i].UIValue == strUI)
                            {
                                ScanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only written to debug output; the user sees no message.
                    Debug.WriteLine(ex.ToString());
                }
            }
        }
        #endregion
    }
}
