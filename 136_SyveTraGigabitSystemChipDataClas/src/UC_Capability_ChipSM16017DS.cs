/*
 * Edits the scan-board timing and grayscale settings held in a ScanBoardProperty and keeps a
 * capability summary in step with them. Assigning ScanBdProperty or SenderProperty runs
 * UpdateParameters, which rebuilds item lists, pushes property values into the controls and shows
 * the panel for the module's decode type, and then runs UpdateCapability, which recalculates
 * ScanBdCap, raises CapValueChanged and refreshes the read-only labels. Control change handlers
 * call Save* methods that write a control back into the property, usually followed by
 * UpdateCapability. While _bInitControl is set, the guarded Save* methods skip programmatic
 * writes. Two static lists, shared by every instance, map displayed text to stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
// (unused using of SyveTra.ChipCommonUI dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipSM16017DS : UC_Capability_Base,ICapabilityUserControl
    {
        /// <summary>
        /// Exposes the capability object owned by _chipInfo; it only reflects the current settings
        /// after UpdateCapability has run with both properties set.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability => _chipInfo.ScanBdCap;

        /// <summary>
        /// Created once in the constructor; its ScanBdCap is recalculated in place by
        /// UpdateCapability rather than replaced.
        /// </summary>
        readonly ChipSM16017DSInfo _chipInfo;

        /// <summary>
        /// Raised only from UpdateCapability, after ScanBdCap has been recalculated, so subscribers
        /// always read fresh capability values; it is not raised while either property is null.
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// Set to true around code that writes property values into controls, and back to false
        /// afterwards. The Save* methods that check it return at once, so a programmatic selection
        /// is not written straight back into the property. SaveLineBlank, SaveRowChangePoint,
        /// SaveCtrlEndPoint and SaveLowGrayCompensation do not check it, so their controls still
        /// save during initialisation.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// Multiplier between the displayed refresh rate and RefNumPerVs: displayed = RefNumPerVs ×
        /// REFRESH_MULTIPLY × FieldRate. It starts at 4, and SavePartNumPerRef replaces it with the
        /// selected sub-field count. For example, RefNumPerVs 2 at 60 Hz shows 480 with the
        /// starting value of 4.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;
        /// <summary>
        /// InitRefreshRateControl sets this to true before building the list, so each refresh-rate
        /// item includes the multiplier.
        /// </summary>
        private bool _bRefreshMultiply = true;

        /// <summary>
        /// Cached copy of the selected grayscale realisation type. UpdateParameters and
        /// SaveGrayRealizeType keep it in step with the property.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.GRAY_REALIZE_HGHR;

        /// <summary>
        /// When true, cb_partNumPerRef_SelectedIndexChanged returns without saving.
        /// </summary>
        private bool _isSetNewItem = false;

        /// <summary>
        /// Data source bound to cb_GrayScale. InitGrayControl clears and refills it, so its entries
        /// always match the current item list.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();

        /// <summary>
        /// Static, so every instance of this control shares one table. InitDClockControl rebuilds
        /// it together with comboBox_ShiftClock's items, and the entries are in the same order as
        /// those items. Each entry pairs a DclkUnitCycle divider (Value) with the frequency shown
        /// for it (UIValue).
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Static table shared by every instance. It pairs the elimination-mode text shown in
        /// cb_EliminationMode with the value stored in EliminateMode, and InitD7266EliminationMode
        /// rebuilds it.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Assigning this property refreshes the whole control from the new object, and later edits
        /// write straight into that same object.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // Lists and controls are rebuilt before the capability is recalculated, so
                // UpdateCapability sees the values the controls may have clamped or written back.
                UpdateParameters();
                UpdateCapability();
            }
        }

        private SenderProperty _senderProperty = null;

        /// <summary>
        /// Write-only input. FieldRate is used to build and convert refresh-rate values, and
        /// nothing beyond UpdateCapability runs until ScanBdProperty is also set.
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
        /// Read only by UpdateDClock, to compute a displayed frequency when the stored divider has
        /// no entry in the frequency table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public bool IsParametersValidate
        {
            // Validity is tracked by the base class through the SetParametesValid calls made
            // throughout this control.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// InitializeComponent creates the designer controls first, so the fields used later are
        /// never null. _chipInfo is then created before any property setter can reach
        /// UpdateCapability.
        /// </summary>
        public UC_Capability_ChipSM16017DS()
        {
            InitializeComponent();
            ChipType = ChipType.ChipSM16017DS;
            _chipInfo = new ChipSM16017DSInfo();
            DoubleBuffered = true;
        }

        /// <summary>
        /// Writes every editable control back into the property in a fixed order. The refresh rate
        /// is saved before SavePartNumPerRef, which can change REFRESH_MULTIPLY and rebuild the
        /// refresh list. Guarded steps do nothing while _bInitControl is true.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();
            SaveGrayScale();
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SavePartNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveCtrlEndPoint();
            SaveLineScanTime();
            SaveLowGrayCompensation();
            SaveGrayRealizeType();
        }

        /// <summary>
        /// Builds item lists and value ranges first, then selects values, because each Update*
        /// method selects by text or value and needs the list it matches against. The refresh list
        /// is built with the current REFRESH_MULTIPLY before the sub-field list exists.
        /// Decode-specific panels are handled last, since they resize ranges that the earlier steps
        /// validated.
        /// </summary>
        public void UpdateParameters()
        {
            InitRefreshRateControl(REFRESH_MULTIPLY);
            if (_scanBdProperty != null)
            {
                // Passing false leaves the grayscale list without restoring the old selection;
                // UpdateGrayConrol selects the stored mode further down.
                InitGrayControl(_scanBdProperty.GrayRealize, false);
                _grayRealizeType = _scanBdProperty.GrayRealize;
            }
            InitDClockControl();
            InitPhaseControl();
            IntiPartNumPerRef();
            // For static scan this also overwrites the blanking, control-end and row-change values
            // in the property before they are validated below.
            InitLinkBlankControl();
            InitGrayRealizeType();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdatePatrNumPerRef();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateLowGrayCompensation();
            UpdateRefreshRate();
            UpdateGrayConrol();
            UpdateGrayRealizeType();
            // Also called by the property setters right after this method, so the capability is
            // recalculated twice per assignment.
            UpdateCapability();
            // Each of these shows its panel only for its own decode type and hides it otherwise,
            // so at most one decode-specific group is visible.
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Updata2012DecodeUIShow();
            Update5958DecodeUIShow();
            UpdateSM5266DecodeUIShow();
            InitD7266EliminationMode();
        }

        public void UpdateCapability()
        {
            // Both inputs are needed, because the capability calculation takes the sender's field
            // rate.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // A negative efficiency is shown as 0. For example, 0.8534 is displayed as
                // "85.34%".
                float f = (_chipInfo.ScanBdCap.BrightEfficiency >= 0.0f) ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;
                lb_BrightEcyValue.Text = (f * 100.0f).ToString("f2") + "%";

                int nMinOE = _chipInfo.ScanBdCap.MinimumOE;
                // Each MinimumOE unit is shown as 8 ns, so a value of 12 reads "96 ns".
                label_MinOEVaue.Text = (nMinOE * 8).ToString() + " ns";

                // Blank time in microseconds: DclkUnitCycle × BlankUnitNumPerScan × 8 / 1000. With
                // a divider of 5 and 10 units, 5 × 10 × 8 = 400, shown as "(=0.40us)". The integer
                // product is computed before the float division.
                lb_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000.0f).ToString("f2") + "us)";
            }
        }

        /// <summary>
        /// 视觉刷新频率
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so UpdateCapability works from the new RefNumPerVs.
            SaveRefreshRate();
            UpdateCapability();
        }

        /// <summary>
        /// 灰度级数
        /// </summary>
        private void cb_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a change while nothing is selected or while the list is being rebuilt or
            // selected by code.
            if ((cb_GrayScale.SelectedValue == null) || _bInitControl)
            {
                return;
            }

            // 检查当前灰度模式是否支持高刷新率或高灰度
            if (!IsSupportHRHG())
            {
                // When the new grayscale cannot use the current realisation mode, the realisation
                // combo is marked invalid and the method returns without saving, so GrayMode and
                // GrayDepth keep their old values.
                SetParametesValid(SBCapNameType.SB_GRAY_MODE, comboBox_grayRealType, false);
                return;
            }
            else
            {
                SetParametesValid(SBCapNameType.SB_GRAY_MODE, comboBox_grayRealType, true);

                // 检查当前灰度配置，扫每场子场数，下配完行改变时刻和结束时刻，判断控制字段内容是否超过Bit范围
                int nSubFieldPerRef = 32;
                // Falls back to the first listed sub-field count when nothing is selected.
                if (cb_partNumPerRef.SelectedItem == null)
                {
                    nSubFieldPerRef = (int) cb_partNumPerRef.Items[0];
                }
                else
                {
                    nSubFieldPerRef = (int) cb_partNumPerRef.SelectedItem;
                }
                // IsSupportPartNumPerRef reads the newly selected grayscale bit depth, so this
                // checks the current sub-field count against the new grayscale before anything is
                // saved.
                if (!IsSupportPartNumPerRef(nSubFieldPerRef))
                {
                    SetParametesValid(SBCapNameType.SB_PART_NUM_PER_REF, cb_partNumPerRef, false);
                    return;
                }
                else
                {
                    // SubFields is written before SaveGrayScale, so the property holds a sub-field
                    // count already checked against the new bit depth.
                    _scanBdProperty.SubFields = nSubFieldPerRef;
                    SetParametesValid(SBCapNameType.SB_PART_NUM_PER_REF, cb_partNumPerRef, true);
                }
            }

            SaveGrayScale();
            UpdateCapability();
        }

        /// <summary>
        /// DCLK频率
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// DCLK相位
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// DCLK占空比
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing in the editable occupancy box runs the same save as picking an item, so each
            // keystroke is parsed and saved. The null arguments are never read.
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Validating runs when focus leaves the box. Setting e.Cancel keeps focus in the control
        /// until the text is acceptable.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!int.TryParse(this.comboBox_Occupy.Text, out int value))
            {
                e.Cancel = true;
                string msg = "";
                // Uses the localised message from _hsTable when the key is found, otherwise the
                // built-in Chinese text.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            // The accepted range 25–75 is inclusive, the same limits SaveOccupy and UpdateOccupy
            // check.
            if (value < 25 || value > 75)
            {
                e.Cancel = true;
                string msg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }

                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
        }
        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();
            UpdateCapability();
        }

        /// <summary>
        /// 子场数目
        /// </summary>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting an item by code, as UpdatePatrNumPerRef does, still reaches this save
            // unless _isSetNewItem is true.
            if (_isSetNewItem)
            {
                return;
            }
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 灰度实现方式
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The realisation type is saved first, so InitGrayControl rebuilds the grayscale list
            // for the new type. Passing true asks it to restore the previous grayscale selection.
            SaveGrayRealizeType();
            InitGrayControl(_scanBdProperty.GrayRealize, true);
        }

        /// <summary>
        /// 行消隐
        /// </summary>
        private void numUD_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        private void numUD_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numUD_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        #region --数据时钟--

        /// <summary>
        /// DCLK频率
        /// </summary>
        private void InitDClockControl()
        {
            // Lists every frequency of 125 / divider for dividers 64 down to 4, or down to 6 when
            // IsUseDSignal is set. Because the dividers count down, the frequencies are listed in
            // ascending order.
            if (_scanBdProperty != null)
            {
                byte minClock = 4;
                byte maxClock = 64;
                if (IsUseDSignal)
                {
                    minClock = 6;
                }
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                // clk is a byte but stops at minClock, which is at least 4, so the loop ends
                // before the counter could wrap below zero.
                for (byte clk = maxClock; clk >= minClock; clk--)
                {
                    // Frequency rounded to one decimal, for example 125 / 5 = 25.0 and 125 / 64 =
                    // 1.953 → "2.0".
                    float ftmp = 125.0f / clk;
                    string frequencyText = ftmp.ToString("f1");

                    // Dividers whose frequencies round to the same text keep only the first,
                    // larger divider. 125 / 64 and 125 / 63 both show "2.0", so 63 gets no entry
                    // and cannot be selected.
                    if (!comboBox_ShiftClock.Items.Contains(frequencyText))
                    {
                        comboBox_ShiftClock.Items.Add(frequencyText);

                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = clk;
                        // UIValue is parsed back from the same text shown in the list, so
                        // SaveShiftClock's exact float comparison against the parsed combo text
                        // matches.
                        map.UIValue = float.Parse(frequencyText);
                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
        }

        /// <summary>
        /// DCLK频率
        /// </summary>
        private void UpdateDClock()
        {
            // Held true while Text is set, so the SelectedIndexChanged this raises does not run
            // SaveShiftClock and overwrite the stored divider.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool findValue = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Finds the table entry for the stored divider. With the DropDownList style,
                    // assigning Text selects the item with that text.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        findValue = true;
                        break;
                    }
                }

                // A divider with no table entry, for example one merged away by rounding or
                // outside the listed range, is shown as _clkAndPhase.Clock / divider and flagged
                // invalid.
                if (!findValue)
                {
                    float value = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;

                    comboBox_ShiftClock.Text = value.ToString("f1");
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_FRE, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_FRE, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// DCLK相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // One phase step per divider unit: a divider of 5 lists "0" to "4", so each phase
                // index equals its item index.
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
                // A phase equal to or above the divider has no list entry, so it is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_PHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_PHASE, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int value = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = value.ToString();
                // The same 25–75 inclusive range that the Validating handler enforces.
                if (value > 75 || value < 25)
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_OCCUPY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_OCCUPY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        #endregion


        #region --行译码--
        private void IntiPartNumPerRef()
        {
            // The items are boxed ints in ascending order. Other methods cast items back with
            // (int), and UpdatePatrNumPerRef takes the last item as the maximum.
            cb_partNumPerRef.Items.Clear();
            cb_partNumPerRef.Items.Add(28);
            cb_partNumPerRef.Items.Add(30);
            cb_partNumPerRef.Items.Add(32);
            cb_partNumPerRef.Items.Add(44);
            cb_partNumPerRef.Items.Add(48);
            cb_partNumPerRef.Items.Add(56);
            cb_partNumPerRef.Items.Add(64);
            cb_partNumPerRef.Items.Add(80);
            cb_partNumPerRef.Items.Add(88);
            cb_partNumPerRef.Items.Add(96);
            cb_partNumPerRef.Items.Add(112);
            cb_partNumPerRef.Items.Add(128);
        }

        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;

            if (cb_partNumPerRef.Items.Count == 0)
            {
                return;
            }

            // Because the list ascends, the last item is the maximum, 128.
            int maxValue = (int) cb_partNumPerRef.Items[cb_partNumPerRef.Items.Count - 1];
            if (_scanBdProperty.SubFields > maxValue)
            {
                // A stored count above the maximum selects 128.
                cb_partNumPerRef.SelectedIndex = cb_partNumPerRef.Items.Count - 1;
            }
            else
            {
                // reText会导致事件丢失
                int nearestIndex = cb_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                // A count not in the list, for example 40, selects the first item, 28. Either way,
                // setting SelectedIndex raises the change handler, which runs SavePartNumPerRef.
                if (nearestIndex == -1)
                {
                    cb_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    cb_partNumPerRef.SelectedIndex = nearestIndex;
                }
            }
        }
        #endregion

        #region --灰度实现方式--
        private void InitGrayRealizeType()
        {
            comboBox_grayRealType.Items.Clear();
            // Items are shown through their DisplayName property.
            comboBox_grayRealType.DisplayMember = "DisplayName";

            string displayName = "";
            if (!CustomTransform.GetLanguageString("GrayRealizeHGHR", _hsTable, out displayName))
            {
                displayName = "刷新率优先";
            }
            // Only the refresh-priority entry is offered, and the box is disabled, so the user
            // cannot change the realisation type here.
            comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(GrayRealizeType.GRAY_REALIZE_HGHR,
                    displayName));

            comboBox_grayRealType.Enabled = false;
        }

        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            // A new GrayRealizeDisplay selects the list entry because its Equals compares only the
            // realisation type, not the display name.
            comboBox_grayRealType.SelectedItem =
                new GrayRealizeDisplay(_scanBdProperty.GrayRealize,
                    GrayRealizeName[(int) _scanBdProperty.GrayRealize]);
            _bInitControl = false;
        }
        #endregion


        #region --性能参数--
        private void UpdateLowGrayCompensation()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                _ = _scanBdProperty.LowGrayCompensation;
                bool valid = true;
                // Accepted range is 3–16, matching the designer limits. An out-of-range stored
                // value widens the control's range and is shown in red.
                SetValidateControl(numericUpDown_lowGrayCompensation, 3, 16,
                    _scanBdProperty.LowGrayCompensation, ref valid);
                SetParametesValid(SBCapNameType.SB_LOW_GRAY_COMPENSATE, numericUpDown_lowGrayCompensation,
                    valid);
            }
            _bInitControl = false;
        }

        #region --视觉刷新频率--
        /// <param name="partNum">刷新倍率/刷新系数/PartNumPerRef的值</param>
        private void InitRefreshRateControl(int partNum)
        {
            // The list is cleared even when a property is missing, so it stays empty until both
            // are set.
            comboBox_RefreshRate.Items.Clear();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _bRefreshMultiply = true;

                // Two hundred entries, rate × FieldRate × partNum. With 60 Hz and partNum 4 they
                // run 240, 480, … up to 48000.
                for (int rate = 1; rate <= 200; rate++)
                {
                    if (_bRefreshMultiply)
                    {
                        comboBox_RefreshRate.Items.Add(rate * _senderProperty.FieldRate * partNum);
                    }
                    else
                    {
                        comboBox_RefreshRate.Items.Add(rate * _senderProperty.FieldRate);
                    }
                }
            }
        }

        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool bMultiple = true;
                if (bMultiple)
                {
                    // A static-scan module takes the else branch below. Both branches compute the
                    // same value.
                    bMultiple = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static ? false : true;
                }

                if (bMultiple)
                {
                    // RefNumPerVs 2 × 4 × 60 Hz gives "480", which matches the second list entry.
                    // Assigning Text selects it under the DropDownList style.
                    comboBox_RefreshRate.Text =
                        (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                else
                {
                    comboBox_RefreshRate.Text =
                        (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
            }
            _bInitControl = false;
        }
        #endregion

        #region --灰度级数--
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            _bInitControl = true;

            // The previous selection is read before the source is cleared, so it can be restored
            // below.
            object value = cb_GrayScale.SelectedValue;
            _grayScaleDs.Clear();
            // Each entry is a ComboBoxDataSet: Name is the text shown and Data is the
            // GrayLightScale that SelectedValue returns.
            cb_GrayScale.DisplayMember = "Name";
            cb_GrayScale.ValueMember = "Data";

            // 线性灰度12——16
            for (int grayBit = 12; grayBit <= 16; grayBit++)
            {
                // Three linear modes per bit depth from 12 to 16, in the order LINEAR, LINEAR_DC,
                // LINEAR_ZERO_POINT, giving fifteen entries.
                GrayLightScale gls = new GrayLightScale(GrayModeType.GRAY_MODE_LINEAR, (byte)grayBit);
                string displayName = GetGrayScaleDisplayString(gls.GrayMode, gls.GrayBit);
                ComboBoxDataSet cbds = new ComboBoxDataSet(displayName, gls);
                _grayScaleDs.Add(cbds);

                gls = new GrayLightScale(GrayModeType.GRAY_MODE_LINEAR_DC, (byte)grayBit);
                displayName = GetGrayScaleDisplayString(gls.GrayMode, gls.GrayBit);
                cbds = new ComboBoxDataSet(displayName, gls);
                _grayScaleDs.Add(cbds);

                gls = new GrayLightScale(GrayModeType.GRAY_MODE_LINEAR_ZERO_POINT, (byte)grayBit);
                displayName = GetGrayScaleDisplayString(gls.GrayMode, gls.GrayBit);
                cbds = new ComboBoxDataSet(displayName, gls);
                _grayScaleDs.Add(cbds);
            }

            cb_GrayScale.DataSource = _grayScaleDs;
            // Cleared before the selection is restored, so restoring a value raises
            // cb_GrayScale_SelectedIndexChanged with saving enabled.
            _bInitControl = false;

            if (value != null & selectedLast)
            {
                var last = -1;
                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    ComboBoxDataSet cmbData = (ComboBoxDataSet) _grayScaleDs[i];
                    GrayLightScale item = (GrayLightScale) cmbData.Data;
                    // Finds the previous value in the rebuilt list. The match relies on
                    // GrayLightScale.Equals.
                    if (item.Equals(value))
                    {
                        last = i;
                        break;
                    }
                }

                if (last != -1)
                {
                    cb_GrayScale.SelectedValue = value;
                }
                else
                {
                    // With fifteen entries, Count − 2 = 13, the 16-bit LINEAR_DC entry in the
                    // order built above.
                    int index = cb_GrayScale.Items.Count;
                    if (index >= 2)
                    {
                        cb_GrayScale.SelectedIndex = index - 2;
                    }
                }
            }
        }

        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            string strMode = "";
            if (grayMode == GrayModeType.GRAY_MODE_LZP)
            {
                strMode = GrayModeName[(int) GrayModeType.GRAY_MODE_LZP];
            }
            else if (grayMode == GrayModeType.GRAY_MODE_LINEAR)
            {
                strMode = GrayModeName[(int) GrayModeType.GRAY_MODE_LINEAR];
            }
            else if (grayMode == GrayModeType.GRAY_MODE_LINEAR_DC)
            {
                strMode = GrayModeName[(int) GrayModeType.GRAY_MODE_LINEAR_DC];
            }
            else if (grayMode == GrayModeType.GRAY_MODE_LINEAR_ZERO_POINT)
            {
                strMode = GrayModeName[(int)GrayModeType.GRAY_MODE_LINEAR_ZERO_POINT];
            }

            // Mode name, a space, then 2 to the power of the bit count. For example, 14 bits ends
            // in " 16384".
            return strMode + " " + Math.Pow(2.0, grayBit).ToString();

        }

        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;
            // Selection works only if a list entry's Data equals a GrayLightScale built from the
            // stored mode and depth. The flag stops the change handler from saving it straight
            // back.
            cb_GrayScale.SelectedValue = new GrayLightScale(_scanBdProperty.GrayMode, _scanBdProperty.GrayDepth);
            _bInitControl = false;
        }
        #endregion
        #endregion


        #region --斜坡补偿--
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Static-scan modules get fixed timing: blanking 5, control end 4, row change 3. The
            // three spinners are disabled so these values cannot be edited.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                bool blank = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                // The values go into the property before validation. The spinners' Value
                // assignments then raise ValueChanged, and those handlers write the same values
                // back.
                SetValidateBlinkTime(_scanBdProperty, 5, ref blank);
                SetValidateControl(numUD_ctrlEndPoint, 1, 4, 4, ref blank);
                SetValidateControl(numUD_lineOccation, 0, 3, 3, ref blank);
                _scanBdProperty.BlankUnitNumPerScan = 5;
                numUD_lineBlank.Enabled = false;
                numUD_ctrlEndPoint.Enabled = false;
                numUD_lineOccation.Enabled = false;
            }
            else
            {
                numUD_lineBlank.Enabled = true;
                numUD_lineOccation.Enabled = true;
                numUD_ctrlEndPoint.Enabled = true;
                if (_scanBdProperty != null)
                {
                    // The blank time must lie between the decode's minimum and 300; the result
                    // goes to SetParametesValid for the blanking spinner.
                    bool validate = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref validate);
                    SetParametesValid(SBCapNameType.SB_BLANK_DRIVER, numUD_lineBlank, validate);
                    // The control end must fall strictly inside the blanking period. For example,
                    // blanking 10 shows "(1~9)".
                    lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

                    // 5958-family decodes leave one more step between row change and control end.
                    // With control end 7 the label reads "(0~5)" instead of "(0~6)".
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                        _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
                    {
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    }
                    else
                    {
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    }

                    // The property setter clamps to the spinner's current range before assigning.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }
            // SERIAL decodes replace the ranges above with ones derived from LineScanTime.
            // Blanking comes first, then control end, then row change, because each range uses the
            // value the step before it wrote back.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }

        }
        //初始化换行时刻范围
        private void InitialLineMomentRange()
        {
            int minlineCP = 0;
            // Integer arithmetic: (1024 + (2 × DclkUnitCycle + LineScanTime + 2) × 8) / 8 /
            // DclkUnitCycle. With a divider of 5 and LineScanTime 10: (1024 + 22 × 8) = 1200, /8 =
            // 150, /5 = 30.
            int lineEnd1Clock = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int maxlineCP = lineEnd1Clock;
            // The row change can reach CtrlEndPoint minus that value. With CtrlEndPoint 40 and 30
            // from the example above, the range is 0–10. With CtrlEndPoint 7 the maximum is
            // negative, and SetControlValueRange collapses the range to 0–0.
            int CtrEndPoint = _scanBdProperty.CtrlEndPoint - maxlineCP;
            bool isValidate = false;
            SetControlValueRange(numUD_lineOccation, minlineCP, CtrEndPoint, _scanBdProperty.RowChangePoint, ref isValidate);
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
            // Sets the spinner from the property, clamped to the new range.
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }
        /// <summary>
        /// 行消隐
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                // Keeps static-scan blanking at 5, the same value InitLinkBlankControl forces.
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool bValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref bValid);
            SetParametesValid(SBCapNameType.SB_BLANK_DRIVER, numUD_lineBlank, bValid);
        }

        /// <summary>
        /// 换行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Static-scan spinners were already fixed and disabled by InitLinkBlankControl, so
            // they are not re-validated.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                return;
            }

            bool bValid = true;
            // 5958-family decodes allow a row change up to CtrlEndPoint − 2; other decodes allow
            // up to CtrlEndPoint − 1.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2,
                    _scanBdProperty.RowChangePoint, ref bValid);
            }
            else
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                    _scanBdProperty.RowChangePoint, ref bValid);
            }

            SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation, bValid);
        }

        /// <summary>
        /// 控制结束时刻
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Static)
            {
                return;
            }

            bool bValid = true;

            // The control end must lie between 1 and BlankUnitNumPerScan − 1.
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
                _scanBdProperty.CtrlEndPoint, ref bValid);
            SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint, bValid);
        }

        private void SaveRefreshRate()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (_senderProperty != null && _scanBdProperty != null)
                {
                    // Reverses the list formula with integer division. For example, "480" / 60 / 4
                    // = 2. Text that is empty or not numeric, a zero field rate, or a result above
                    // 255 throws; the catch below shows the exception message.
                    _scanBdProperty.RefNumPerVs =
                        Convert.ToByte(
                            int.Parse(comboBox_RefreshRate.Text) / _senderProperty.FieldRate / REFRESH_MULTIPLY);
                    // A result that rounds down to 0, such as 120 / 60 / 4, is stored as 1.
                    _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                }
            }
            catch (Exception exp)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }
        }

        private void SaveGrayScale()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // A missing selection or a missing property makes this throw, and the catch below
                // shows the exception message instead of saving.
                GrayLightScale gls = (GrayLightScale)cb_GrayScale.SelectedValue;
                _scanBdProperty.GrayMode = gls.GrayMode;
                _scanBdProperty.GrayDepth = gls.GrayBit;
            }
            catch (Exception exp)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }
        }

        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // Nothing is saved while no frequency is selected.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // The parsed text is compared with UIValue values parsed from the same
                    // strings, so an exact float match finds the divider.
                    float value = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == value)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The phase list depends on the divider, so it is rebuilt. The old phase index
                    // is read first, because rebuilding clears the selection.
                    var oldPhase = comboBox_Phase.SelectedIndex;
                    InitPhaseControl();
                    // An old phase that does not fit the new divider moves to the last phase. For
                    // example, phase 6 under a new divider of 5 becomes 4.
                    if (oldPhase < 0 || oldPhase >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = oldPhase;
                    }
                    // Setting SelectedIndex above also raised comboBox_Phase_SelectedIndexChanged,
                    // which saved the phase and recalculated the capability; this line writes the
                    // same index again.
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_FRE, comboBox_ShiftClock, true);
                }
            }
            catch (Exception exp)
            {
                SetParametesValid(SBCapNameType.SB_DATA_CLOCK_FRE, comboBox_ShiftClock, false);
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }
        }

        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                // Text that is not numeric is flagged invalid and nothing is stored.
                if (float.TryParse(comboBox_Occupy.Text, out float newValue))
                {
                    if (newValue > 75.0f || newValue < 25.0f)
                    {
                        // A value outside 25–75 is flagged invalid and stored as 75.
                        newValue = 75.0f;
                        SetParametesValid(SBCapNameType.SB_DATA_CLOCK_OCCUPY, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SB_DATA_CLOCK_OCCUPY, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SB_DATA_CLOCK_OCCUPY, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    // The percentage is stored truncated to a byte, so 50.7 becomes 50.
                    _scanBdProperty.DclkHighRatio = (byte)newValue;
                    // High time in divider units, rounded by Convert.ToByte (halves go to the even
                    // number) and capped at DclkUnitCycle − 1. With 75% and a divider of 5: 3.75 →
                    // 4, cap 4, result 4. With 50% and a divider of 5: 2.5 → 2.
                    byte high = Convert.ToByte(newValue * _scanBdProperty.DclkUnitCycle / 100);
                    high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = high;
                }
            }
            catch (Exception exp)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, exp.Message);
            }
        }

        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Stored first and then validated against 3–16, so an out-of-range value is kept but
            // shown in red.
            _scanBdProperty.LowGrayCompensation = (byte) numericUpDown_lowGrayCompensation.Value;
            bool valid = false;
            SetValidateControl(numericUpDown_lowGrayCompensation, 3,
                16, _scanBdProperty.LowGrayCompensation, ref valid);
            SetParametesValid(SBCapNameType.SB_LOW_GRAY_COMPENSATE, numericUpDown_lowGrayCompensation,
                valid);
        }

        private void SavePartNumPerRef()
        {
            // Returns when there is no property, no module data or no SubFieldPart array to fill.
            if (_scanBdProperty == null
                || _scanBdProperty.StandardLedModuleProp == null
                || _scanBdProperty.SubFieldPart == null)
            {
                return;
            }
            int partNumPerRef = 2;
            if (cb_partNumPerRef.SelectedItem == null)
            {
                partNumPerRef = (int)cb_partNumPerRef.Items[0];
            }
            else
            {
                partNumPerRef = (int)cb_partNumPerRef.SelectedItem;
            }

            // An unsupported count is only flagged; REFRESH_MULTIPLY and the stored sub-field data
            // stay unchanged.
            bool bSupport = IsSupportPartNumPerRef(partNumPerRef);
            if (!bSupport)
            {
                SetParametesValid(SBCapNameType.SB_PART_NUM_PER_REF, cb_partNumPerRef, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SB_PART_NUM_PER_REF, cb_partNumPerRef, true);

                // Keeps the refresh-rate position while the list is rebuilt with the new
                // multiplier. Index 1 at 60 Hz changes from 480 (×4) to 3840 (×32). Setting the
                // index raises the refresh handler, which saves 3840 / 60 / 32 = 2 into
                // RefNumPerVs.
                int index = comboBox_RefreshRate.SelectedIndex;
                REFRESH_MULTIPLY = partNumPerRef;
                InitRefreshRateControl(partNumPerRef);
                comboBox_RefreshRate.SelectedIndex = index;

                int byteSumCount = OEFileCreator.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth,
                    _scanBdProperty.GrayMode, _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery);

                List<byte> lstSubFieldParts;
                OEFileCreator.DivideSubFieldNumPerRef(byteSumCount, partNumPerRef, out lstSubFieldParts);

                // The array is cleared, then its first eight entries are set to 2, so it must hold
                // at least eight entries.
                Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
                // The largest listed count, 128, fits in a byte.
                _scanBdProperty.SubFields = (byte)partNumPerRef;
                for (int i = 0; i < 8; i++)
                {
                    _scanBdProperty.SubFieldPart[i] = 2;
                }
            }
        }

        /// <summary>
        /// 根据芯片能力集查询当前选择的分割场数是否合理
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private bool IsSupportPartNumPerRef(int partNumPerRef)
        {
            GrayLightScale grayMode = (GrayLightScale) cb_GrayScale.SelectedValue;
            // Checks the sub-field count against the selected grayscale bit depth for
            // ChipType.ChipSM16017.
            return CustomTransform.IsSupportPartNumPerRef(grayMode.GrayBit, partNumPerRef, ChipType.ChipSM16017);
        }

        private void SaveGrayRealizeType()
        {
            if (_bInitControl)
            {
                return;
            }

            // The selected item must be a GrayRealizeDisplay. The property is written only when
            // the type actually changes.
            _grayRealizeType = ((GrayRealizeDisplay) comboBox_grayRealType.SelectedItem).GrayRealizeType;
            if (_scanBdProperty.GrayRealize != _grayRealizeType)
            {
                _scanBdProperty.GrayRealize = _grayRealizeType;
            }

            // Compares the selected grayscale against the realisation mode and flags the
            // realisation combo to match.
            bool bSupport = IsSupportHRHG();
            if (!bSupport)
            {
                SetParametesValid(SBCapNameType.SB_GRAY_MODE, comboBox_grayRealType, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.SB_GRAY_MODE, comboBox_grayRealType, true);
            }
        }

        private bool IsSupportHRHG()
        {
            GrayLightScale grayMode = (GrayLightScale) cb_GrayScale.SelectedValue;
            // Decided by the selected grayscale's bit depth and mode. The cast expects the combo
            // to have a selection.
            return CustomTransform.IsSupportHGHRMode(grayMode.GrayBit, grayMode.GrayMode);
        }

        /// <summary>
        /// List item for the realisation combo. DisplayName is the text shown; GrayRealizeType is
        /// the value stored.
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;

            public GrayRealizeType GrayRealizeType
            {
                get { return _grayRealizeType; }
                set { _grayRealizeType = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }

            private string _displayName = "";

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Two instances are equal when their realisation types match; the display name is
            /// ignored. This lets UpdateGrayRealizeType select an entry with a newly built
            /// instance.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }

                GrayRealizeDisplay l = (GrayRealizeDisplay) obj;

                if (l.GrayRealizeType == this.GrayRealizeType)
                {
                    return true;
                }
                return false;
            }
        }

        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Clamped to the spinner's range by the getter's source control. The value is stored
            // before any range is recalculated, because the ranges below are derived from it.
            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                // For SERIAL decodes, a new blanking changes the blanking, control-end and
                // row-change ranges in that order. Each step reads the value the step before it
                // wrote back.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_9739)
            {
                // 9739 decodes have no control-end or row-change dependency on blanking here.
                return;
            }
            else
            {
                bool bValid = new bool();

                lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                // Re-validates the existing control end against the new blanking, for example 1–9
                // for blanking 10.
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bValid);
                SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint, bValid);

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
                {
                    // 5958-family fine-tune limits are counted in divider units. The afterglow
                    // fine-tune maximum is (BlankUnitNumPerScan − CtrlEndPoint) × DclkUnitCycle,
                    // for example (10 − 7) × 5 = 15.
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    // The line-feed fine-tune maximum is CtrlEndPoint × DclkUnitCycle +
                    // TinyAfterglowMoment − RowChangePoint × DclkUnitCycle. For example, 7 × 5 + 3
                    // − 5 × 5 = 13.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValid = new bool();
                    // SetValidateControl resets isValid to true at its start, so each
                    // SetParametesValid call reports only the check just before it.
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid);
                    SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint1, isValid);

                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                    SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation1, isValid);
                }
                else
                {
                    SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bValid);
                    SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint, bValid);
                }
            }
        }

        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // A negative value is reset to 0 in both the spinner and the property.
            _scanBdProperty.RowChangePoint = (int)numUD_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                // For SERIAL decodes the control end's minimum is the row change plus the clock
                // offset, so only that range needs recalculating.
                SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_9739)
            {
                return;
            }
            else
            {
                bool bValid = new bool();
                // First validated against the general limit, CtrlEndPoint − 1.
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref bValid);
                SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation, bValid);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
                {
                    bool isValid = new bool();

                    // 5958-family decodes are then re-validated against the tighter limit,
                    // CtrlEndPoint − 2, and the line-feed fine-tune range is recalculated from the
                    // new row change.
                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref isValid);
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                    SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation1, isValid);
                }
            }
        }

        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Stored before the decode-specific branches, so every branch below uses the new
            // value.
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;
            // Modules driven by ChipSM15155 store the value and skip the range updates.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ChipSM15155)
            {
                return;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_9739)
            {
                return;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                // A new control end changes the row-change maximum for SERIAL decodes, so both
                // ranges are recalculated.
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {

                // For other decodes, the row-change label and limit follow the new control end, as
                // CtrlEndPoint − 1.
                lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                bool bValid = new bool();
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref bValid);
                SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint, bValid);
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref bValid);
                SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation, bValid);

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
                {
                    // 5958-family decodes narrow the row-change limit to CtrlEndPoint − 2 and
                    // recalculate both fine-tune ranges, as SaveLineBlank does.
                    lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    bool isValid = new bool();

                    SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, ref isValid);
                    SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation, isValid);
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool tinyMomentValid = new bool();
                    SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref tinyMomentValid);
                    SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint1, tinyMomentValid);

                    SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref tinyMomentValid);
                    SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation1, tinyMomentValid);
                }
            }
        }

        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // Minimum blank time is 5 unless the decode is serial and not a 5958 variant. In that
            // case the minimum depends on scan type and repeat count.
            int defaultValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType)
                && scanBdProp.StandardLedModuleProp.DecType != DecodeType.BIT_DECODE_5958_1
                && scanBdProp.StandardLedModuleProp.DecType != DecodeType.BIT_DECODE_5958)
            {
                defaultValue = CustomTransform.GetSerialDecodeDefalutBlankTime(
                    scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            // The blank time is validated between that minimum and 300.
            SetValidateControl(numUD_lineBlank, defaultValue, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// Sets a spinner's range without checking a value; isValidate is always set to true and
        /// the text is shown in black. The spinner itself clamps its current Value into the new
        /// range, which is why callers read Value back afterwards.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue,
            ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isRed = false;
                NumericUpDown updown = (NumericUpDown)ctrl;
                // An inverted range is collapsed to one value. Min 30 with max 9 becomes 9–9. Min
                // 0 with max −23 becomes 0–0, since a negative maximum keeps the minimum instead.
                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        // 如果最大值为负数，则说明都小于0，放开用以前最大值，则不会是5958的问题
                        maxValue = minValue;
                    }
                }

                updown.Maximum = maxValue;
                updown.Minimum = minValue;
                updown.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Shows a stored value in a spinner and reports whether it lies within min–max. Assigning
        /// Value raises the spinner's ValueChanged when the value changes, so the matching Save*
        /// handler writes the value back into the property.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue,
            ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isRed = false;
                NumericUpDown updown = (NumericUpDown) ctrl;
                // An out-of-range value widens only the bound it crosses, so assigning Value below
                // cannot throw. For example, range 1–9 with value 12 sets Maximum to 12 and keeps
                // Minimum.
                if (realValue > maxValue)
                {
                    updown.Maximum = realValue;
                    // Modules driven by ChipSM15155 accept out-of-range values without the red
                    // marking or an invalid result. This check reads _scanBdProperty, so the
                    // property must be set whenever a value falls outside the range.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipSM15155)
                    {
                        isRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    updown.Minimum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ChipSM15155)
                    {
                        isRed = true;
                    }
                }
                else
                {
                    // An in-range value resets both bounds to the requested limits.
                    updown.Maximum = maxValue;
                    updown.Minimum = minValue;
                }

                if (isRed)
                {
                    updown.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    updown.ForeColor = Color.Black;
                }

                updown.Value = realValue;
                updown.Text = updown.Value.ToString();
            }
        }

        /// <summary>
        /// The setters of the properties from here on share one pattern. An equal value is skipped,
        /// which avoids raising ValueChanged. Any other value is clamped to the spinner's current
        /// Minimum and Maximum before it is assigned. Assigning a new value raises the spinner's
        /// change handler.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get { return (int)numUD_lineOccation.Value; }
            set
            {
                if (value == numUD_lineOccation.Value)
                {
                    return;
                }

                if (value > numUD_lineOccation.Maximum)
                {
                    numUD_lineOccation.Value = numUD_lineOccation.Maximum;
                }
                else if (value < numUD_lineOccation.Minimum)
                {
                    numUD_lineOccation.Value = numUD_lineOccation.Minimum;
                }
                else
                {
                    numUD_lineOccation.Value = value;
                }

                numUD_lineOccation.Text = numUD_lineOccation.Value.ToString();
            }
        }

        /// <summary>
        /// Unlike most of these setters, this one does not rewrite Text after assigning Value.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get { return (int)numUD_lineBlank.Value; }
            set
            {
                if (value == numUD_lineBlank.Value)
                {
                    return;
                }

                if (value > numUD_lineBlank.Maximum)
                {
                    numUD_lineBlank.Value = numUD_lineBlank.Maximum;
                }
                else if (value < numUD_lineBlank.Minimum)
                {
                    numUD_lineBlank.Value = numUD_lineBlank.Minimum;
                }
                else
                {
                    numUD_lineBlank.Value = value;
                }
            }
        }

        public int NumericUpDown_ctrlEndPointValue
        {
            get { return (int)numUD_ctrlEndPoint.Value; }
            set
            {
                if (value == numUD_ctrlEndPoint.Value)
                {
                    return;
                }

                if (value > numUD_ctrlEndPoint.Maximum)
                {
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Maximum;
                }
                else if (value < numUD_ctrlEndPoint.Minimum)
                {
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Minimum;
                }
                else
                {
                    numUD_ctrlEndPoint.Value = value;
                }

                numUD_ctrlEndPoint.Text = numUD_ctrlEndPoint.Value.ToString();
            }
        }

        /// <summary>
        /// Byte-valued setter for the line-blank voltage spinner, which the designer limits to 0–7.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get { return (byte)numUD_LineBlankVoltage.Value; }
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
        /// The two start-scan spinners are limited to 0–31 by the designer.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get { return (byte)numUD_StartScan1.Value; }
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

        public byte NumericUpDown_StartScan2Value
        {
            get { return (byte)numUD_StartScan2.Value; }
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
        /// The fine-tune values are exposed as ushort; the getter truncates the decimal Value.
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get { return (ushort)numUD_ctrlEndPoint1.Value; }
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

        public ushort NumericUpDown_lineOccation1Value
        {
            get { return (ushort)numUD_lineOccation1.Value; }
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
        /// Both elimination spinners on the 2012 panel allow 0–3.
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get { return (ushort)numUD_EliminateMode.Value; }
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

        public ushort NumericUpDown_EliminatePotentialValue
        {
            get { return (ushort)numUD_EliminatePotential.Value; }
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

        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get { return checkBox_ShadowEliminationEnhancedEnable.Checked; }
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        /// <summary>
        /// The shadow-elimination level spinner allows 0–7.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get { return (byte)numUD_ShadowEliminationPotentialLevel.Value; }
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
        // 锁存时间
        public int NumericUpDown_TDelayNumValue
        {
            // Assigning through this setter raises numUD_TDelayNum_ValueChanged, which saves
            // LineScanTime and recalculates the SERIAL ranges.
            get { return (int)numUD_TDelayNum.Value; }
            set
            {
                if (value == numUD_TDelayNum.Value)
                {
                    return;
                }

                if (value > numUD_TDelayNum.Maximum)
                {
                    numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
                }
                else if (value < numUD_TDelayNum.Minimum)
                {
                    numUD_TDelayNum.Value = numUD_TDelayNum.Minimum;
                }
                else
                {
                    numUD_TDelayNum.Value = value;
                }
                numUD_TDelayNum.Text = numUD_TDelayNum.Value.ToString();
            }
        }
        #endregion

        #region --D7266数据显示--
        private void UpdateSM5266DecodeUIShow()
        {
            // For SERIAL decodes, this hides the other decode panels and shows the latch-delay
            // controls.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numUD_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                // Upper limit for LineScanTime: BlankUnitNumPerScan × DclkUnitCycle − 63 − 16 × (8
                // − ScanType mod 8), where ScanType is used as its numeric value. When the numeric
                // ScanType is a multiple of 8, the 16 × … term is dropped.
                int LineScanTimenum = (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - 63 - 16 * (8 - ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8));
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    LineScanTimenum = (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - 63;
                }

                // The limit is clamped to 1–64. With blanking 20 and a divider of 5 (100 units)
                // and a numeric ScanType that is a multiple of 8, it is 100 − 63 = 37. With a
                // numeric ScanType whose remainder mod 8 is 4, it is 100 − 63 − 64 = −27, raised
                // to 1.
                if (LineScanTimenum < 1) LineScanTimenum = 1;
                if (LineScanTimenum > 64) LineScanTimenum = 64;
                numUD_TDelayNum.Maximum = LineScanTimenum;
                // The label shows the new maximum. The stored LineScanTime is then put into the
                // spinner, clamped to 1 through that maximum.
                label_TDelayNum.Text = "(1~" + numUD_TDelayNum.Maximum.ToString() + ")";
                //窗口更新4266延时数量
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                numUD_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }

        }
        /// <summary>
        /// 更新4266解码窗口中的锁存时间，赋初始值
        /// </summary>
        private void InitLineScanTime()
        {
            // Copies LineScanTime into the spinner, clamped to its current range. Assigning Value
            // directly raises the change handler, just as the clamping property does.
            if (_scanBdProperty.LineScanTime > numUD_TDelayNum.Maximum)
            {
                numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numUD_TDelayNum.Minimum)
            {
                numUD_TDelayNum.Value = (int)numUD_TDelayNum.Minimum;
            }
            else
            {
                numUD_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }
        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }
        /// <summary>
        /// 保存更新的锁存时间
        /// </summary>
        private void SaveLineScanTime()
        {
            // Skipped while controls are being filled by code, and when there is no property.
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SERIAL)
            {
                // A new latch time changes the shared offset, so blanking, control end and row
                // change are re-ranged in that order. Each uses the value the step before it wrote
                // back.
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
        }
        //余辉结束范围的数量改变
        private void SetCtrEndPointRange()
        {
            int lineEnd1Clock = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int minCtrEndPoint = lineEnd1Clock;
            int maxCtrEndPoint = _scanBdProperty.BlankUnitNumPerScan - 1;
            // The control end must come at least the clock offset after the row change, so the
            // minimum is offset + RowChangePoint. With offset 30, row change 5 and blanking 40,
            // the range is 35–39. With blanking 20, the inverted range 35–19 collapses to 19–19.
            int realValue = minCtrEndPoint + _scanBdProperty.RowChangePoint;
            bool isValidate = false;
            SetControlValueRange(numUD_ctrlEndPoint, realValue, maxCtrEndPoint, _scanBdProperty.CtrlEndPoint, ref isValidate);

            SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_lineBlank, isValidate);
            // The spinner clamps its value into the new range. That clamped value becomes the
            // stored control end, which the row-change range is then derived from.
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;
            lb_ctrlEndPointMax.Text = "(" + numUD_ctrlEndPoint.Minimum.ToString() + "~" + numUD_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }
        /// <summary>
        ///更新换行时刻范围
        /// </summary>
        private void SetLineMomentRange()
        {
            int minlineCP = 0;
            int lineEnd1Clock = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            int maxlineCP = lineEnd1Clock;
            // The row change may reach CtrlEndPoint minus the clock offset. With control end 37
            // and offset 30, the range is 0–7.
            int CtrEndPoint = _scanBdProperty.CtrlEndPoint - maxlineCP;
            bool isValidate = false;
            SetControlValueRange(numUD_lineOccation, minlineCP, CtrEndPoint, _scanBdProperty.RowChangePoint, ref isValidate);
            // Reads the clamped spinner value back so the property matches what is shown.
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
        }
        /// <summary>
        ///更新余辉控制 行消隐时间
        /// </summary>
        private void SetLineBlankValueRange()
        {
            int maxBlinkTime = 300;
            int lineEnd1Clock = (1024 + (2 * _scanBdProperty.DclkUnitCycle + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.DclkUnitCycle;
            // The blanking must cover at least the clock offset, so its range is offset–300. With
            // the example offset the range is 30–300.
            int minBlinkTime = lineEnd1Clock;
            bool isValidate = false;
            SetControlValueRange(numUD_lineBlank, minBlinkTime, maxBlinkTime, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);

            SetParametesValid(SBCapNameType.SB_BLANK_DRIVER, numUD_lineBlank, isValidate);
            // The clamped blanking becomes the stored value before the later ranges use it.
            _scanBdProperty.BlankUnitNumPerScan = (int)numUD_lineBlank.Value;
            // Shows the blank time in microseconds. With a divider of 5 and blanking 40: 5 × 40 ×
            // 8 / 1000 = 1.60, shown as "(=1.60us)".
            lb_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (int)numUD_lineBlank.Value * 8 / 1000.0f).ToString("f2") + "us)";
        }
        #endregion D7266

        #region 9738数据显示
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_9739)
            {
                panel_9739Decode.Visible = true;

                // The panel is placed 5 pixels below the row-decoding group. With the designer
                // layout (top 106, height 101) that is y = 212, at the group's left edge x = 3.
                panel_9739Decode.Location = new Point(groupBox_RowDecoding.Location.X,
                            groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                // These setters clamp to the spinner ranges. Their change handlers write any
                // clamped value back into the property.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The 9739 values are stored directly, without recalculating the capability.
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }
        #endregion

        #region 2018数据显示
        private void Update2018DecodeUIShow()
        {
            if (_scanBdProperty != null)
            {
                // Only BIT_DECODE_2019 shows the shadow-elimination panel. With no property,
                // visibility is left as it was.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_2019)
                {
                    panel_Decode2019.Visible = true;

                    panel_Decode2019.Location = new Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numUD_ShadowEliminationPotentialLevel.Visible = true;

                    // The check box and level spinner raise their change handlers, which store the
                    // values back into the property.
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;

                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numUD_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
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

        #region 2012数据显示
        private void Updata2012DecodeUIShow()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_2012)
            {
                panel_Decode2012.Visible = true;

                // Uses the same placement below the row-decoding group as the other decode panels.
                panel_Decode2012.Location = new Point(groupBox_RowDecoding.Location.X,
                            groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);

                // The stored ints are narrowed to ushort for the clamping setters, and then
                // clamped to the spinner range 0–3.
                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // The value is stored directly, without recalculating the capability.
            _scanBdProperty.EliminateMode = (int)numUD_EliminateMode.Value;
        }

        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numUD_EliminatePotential.Value;
        }
        #endregion

        #region 5958数据显示
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
            {
                panel_5958Decode.Visible = true;

                panel_5958Decode.Location = new Point(groupBox_RowDecoding.Location.X,
                                groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                // The control end is clamped into the current spinner range first.
                // SaveCtrlEndPoint then stores it and recalculates the 5958 row-change and
                // fine-tune ranges.
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                SaveCtrlEndPoint();
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // The afterglow fine-tune value is stored first, because the line-feed range below
            // adds it.
            _scanBdProperty.TinyAfterglowMoment = (int)numUD_ctrlEndPoint1.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                    _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
            {
                // With control end 7, divider 5, afterglow 3 and row change 5, the line-feed
                // maximum is 35 + 3 − 25 = 13.
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                bool isValid = new bool();
                SetValidateControl(numUD_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid);
                SetParametesValid(SBCapNameType.SB_CONTROLL_END_MOMENT, numUD_ctrlEndPoint1, isValid);

                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation1, isValid);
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

        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // The line-feed fine-tune value is stored, then re-validated against the range set by
            // the control end, afterglow and row change.
            _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958_1 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_5958)
            {
                bool isValid = new bool();

                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                // Read back after validation so the property matches the spinner.
                _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
                SetParametesValid(SBCapNameType.SB_ROW_CHANGE_MOMENT, numUD_lineOccation1, isValid);
            }
        }
        #endregion

        #region --数据消隐--
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty != null)
            {
                cb_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();

                // Only BIT_DECODE_7266 shows the elimination-mode selector; other decodes hide it.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.BIT_DECODE_7266)
                {
                    label_EliminationMode.Visible = true;
                    cb_EliminationMode.Visible = true;

                    for (int i = 1; i <= 4; i++)
                    {
                        // Items "1" to "4" map to stored values 1, 4, 5 and 6. Item 1 is
                        // special-cased to 1, and the others use i + 2.
                        byte type = (byte)(i + 2);
                        string modeText = i.ToString();
                        if (i == 1)
                        {
                            type = (byte)(i);
                        }

                        // An entry is added only if no earlier one has the same stored value, so
                        // the items and the map stay in the same order.
                        bool bFound = false;
                        foreach (var dataset in stc_EliminationModeMap)
                        {
                            if (dataset.Value == type)
                            {
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            cb_EliminationMode.Items.Add(modeText);

                            EliminationModeMapTable map = new EliminationModeMapTable();
                            map.Value = type;
                            map.UIValue = modeText;
                            stc_EliminationModeMap.Add(map);
                        }
                    }

                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    cb_EliminationMode.Visible = false;
                }
            }
        }

        private void UpdateD7266EliminationMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool findValue = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    // Shows the item whose stored value equals EliminateMode, selecting it by
                    // text.
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        cb_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        findValue = true;
                        break;
                    }
                }

                if (!findValue)
                {
                    // An unknown stored mode selects the first item, "1". Because _bInitControl is
                    // true, the property itself is not changed here.
                    cb_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;

        }

        private void cb_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateD7266EliminationMode selects an item by code.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (cb_EliminationMode.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    string value = cb_EliminationMode.Text;
                    // Maps the selected text back to its stored value. Text with no entry leaves
                    // EliminateMode unchanged, and any exception is caught without a message.
                    for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                    {
                        if (stc_EliminationModeMap[i].UIValue == value)
                        {
                            _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
