/*
 * Edits the chip-specific clock and performance settings of a scan board property for the chip
 * created as ChipType 343, and shows the capability values derived from them. Setting
 * ScanBdProperty or SenderProperty runs UpdateParameters, which fills the drop-down lists, loads
 * the property values into the controls and recomputes the capability. Control events write user
 * edits back into the shared ScanBoardProperty and call UpdateCapability, which refreshes the
 * refresh rate, gray depth and brightness efficiency and raises CapValueChanged. The _bInitControl
 * flag keeps the change events raised while the controls are loaded from writing those values
 * back. A nested decode control shares the same property object and calls back into
 * UpdateCapability when its own values change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 功能说明：UC_Capability_ChipCX5720的IC性能
    /// </summary>
    public partial class UC_Capability_ChipCX5720 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Chip descriptor whose ScanBdCap computes the derived capability figures from the scan
        /// board property and the sender field rate.
        /// </summary>
        private ChipCX5720Info _chipInfo;
        /// <summary>
        /// True while an Update method is pushing property values into controls, so Save methods
        /// reached through change events skip their write-back.
        /// </summary>
        private bool _bInitControl;                             //判断控件是否在初始化
        /// <summary>
        /// Shared with uC_CapabilityDecode1: both controls read and write this same object.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;              //扫描板属性
        /// <summary>
        /// Only its FieldRate is read, in UpdateCapability; capability is recomputed only when both
        /// this and _scanBdProperty are set.
        /// </summary>
        private SenderProperty _senderProperty;                 //发送卡属性
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                // The value is dereferenced without a null check on the next line, so callers must
                // pass a non-null property.
                _scanBdProperty = value;
                // The check-box and gray-depth code casts ChipPropey to
                // ChipCX5720RGBVExtendProperty, so an empty one is created here when none is
                // present.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCX5720RGBVExtendProperty();
                }

                // The decode control is handed the same object before the refresh so that
                // UpdateParameters can reload it from this property.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// Read only by UpdateDClock, whose fallback divides its Clock by DclkUnitCycle to show a
        /// frequency that is not in the list.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            get
            {
                return _clkAndPhase;
            }
            set
            {
                _clkAndPhase = value;
            }
        }
        private ClockAndPhaseValue _clkAndPhase { get; set; }
        public SenderProperty SenderProperty
        {
            set
            {
                // Write-only; the sender's field rate changes the refresh rate and capability, so
                // everything is reloaded.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised from UpdateCapability after ScanBdCap has been recomputed, and only when both
        /// properties are set.
        /// </summary>
        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            // Valid only when every parameter marked through SetParametesValid on this control is
            // valid and the decode control also reports valid parameters.
            get { return IsAllParasValid()
                && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Holds the figures computed by the latest UpdateCapability call; before both
                // properties are set it has not been updated here.
                return _chipInfo.ScanBdCap;
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                // Forwards the interface member to the base class value.
                base.IsUseDSignal = value;
            }
        }

        public UC_Capability_ChipCX5720()
        {
            InitializeComponent();

            // The chip identity is fixed for this control; the number is passed as given.
            ChipType = new ChipType(343, false);
            _chipInfo = new ChipCX5720Info();

            // Language tables come from the base class so the decode control shows the same
            // localized text.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable,this._hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Any change made inside the decode control recomputes this control's capability
            // display.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            // Reduces flicker when many controls are rewritten together during UpdateParameters.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 刷新18bit显示
        /// </summary>
        public override void Update18BitUI()
        {
            // Called before a property is assigned, so nothing is shown until then.
            if (_scanBdProperty is null) { return; }

            // The 18-bit model adds two bits to the shown gray depth, and the result is capped at
            // 16; for example GrayDepth 15 with the model enabled gives 17, shown as 16.
            var modelCount = _scanBdProperty.Enable18BitModel ? 2 : 0;
            this.textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + modelCount > 16 ? 16 : _scanBdProperty.GrayDepth + modelCount).ToString();
        }
        /// <summary>
        /// Callback set on the decode control in the constructor.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// Writes every control value into the property again, without going through the change
        /// events.
        /// </summary>
        public void SaveParameter()
        {
            #region 保存特性参数
            // The feature flags go first because each of these Save calls recomputes GrayDepth
            // from the flags stored so far.
            SaveGrayScaleEn();
            SaveSPWMGrayMode();
            SaveMultiFrequent();
            SaveDoubleMultiRefresh();
            #endregion

            #region 保存解码参数
            // SaveShiftClock rebuilds the phase list for the new DclkUnitCycle, so it must run
            // before SavePhase and SaveOccupy, which depend on that cycle count.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
            uC_CapabilityDecode1.SaveParameter();
            #endregion
        }

        /// <summary>
        /// Order matters: the Init methods rebuild the lists that the Update methods then select
        /// from, and InitPhaseControl needs DclkUnitCycle before UpdatePhase shows the phase.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();
            // Setting Checked can raise CheckedChanged, and those handlers save the flags and
            // recompute GrayDepth because they do not check _bInitControl.
            InitCheckBox();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateGclk();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
            // Runs after UpdateCapability so the 18-bit adjustment is applied on the final gray
            // depth.
            Update18BitUI();

        }

        public void UpdateCapability()
        {
            // With either property missing nothing is recomputed and no event is raised.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The capability must be recomputed before listeners are notified and before its
                // values are read below.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                }

                // Visual refresh rate is refreshes per frame times the field rate, truncated to an
                // integer; for example 8 refreshes at 60 Hz shows 480.
                string strRealRefreshRate = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                TB_RefreshRate1.Text = strRealRefreshRate;

                // Immediately replaced by Update18BitUI when the 18-bit model is enabled.
                this.textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth).ToString();
                Update18BitUI();

                // A negative efficiency is shown as 0; a value of 0.8523 is displayed as 85.23%.
                float tempValue = _chipInfo.ScanBdCap.BrightEfficiency >= 0F ? _chipInfo.ScanBdCap.BrightEfficiency : 0F;
                this.lb_BrightEcyValue.Text = (tempValue * 100).ToString("f2") + "%";

                // When the grey clocks available per scan are fewer than the number required, both
                // the GCLK frequency and the refresh rate are flagged invalid together.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < _scanBdProperty.GclkNumPerScan)
                {
                    SetParametesValid(SBCapNameType.GCLK, this.comboBox_gclkFreq, false);
                    SetParametesValid(SBCapNameType.LEDRefreshRate, TB_RefreshRate1, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GCLK, this.comboBox_gclkFreq, true); SetParametesValid(SBCapNameType.LEDRefreshRate, TB_RefreshRate1, true);

                }
            }
        }

        #region dclock控件相关
        /// <summary>
        /// A new DCLK frequency changes the cycle count, so the decode control's allowed ranges are
        /// recalculated after saving.
        /// </summary>
        private void Cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void Cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void Cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        private void Cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typing in the editable duty box saves and recomputes just like picking a list item.
            Cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the box until the text is an integer from 25 to 75.
        /// </summary>
        private void Cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            int iOccupy;
            if (!int.TryParse(this.cb_Occupy.Text, out iOccupy))
            {
                e.Cancel = true;
                string strValue;
                // Falls back to the built-in message when the language table has no entry for the
                // key.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt",
                                            _hsTable, out strValue))
                {
                    strValue = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                    strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            if (iOccupy < 25 || iOccupy > 75)
            {
                e.Cancel = true;
                string strValue;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75",
                                            _hsTable, out strValue))
                {
                    strValue = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                    strValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }


        /// <summary>
        /// Static, so all instances of this control share and rebuild the same frequency-to-cycle
        /// tables.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// 初始化dclock控件
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The list runs from 64 cycles down to 4, so frequencies are shown in rising
                // order.
                byte bMinDclkClkRate = 4; //单位的dclock不能少于4。
                int iMaxDclkClkRate = 64; //单位的dclock不能超过64，
                cb_ShiftClock.Items.Clear(); //清空原来的

                stc_ShiftClockUnitCycle.Clear();

                for (int iRate = iMaxDclkClkRate; iRate >= bMinDclkClkRate; iRate--)
                {
                    // Each entry is 125 divided by the cycle count, rounded to one decimal; for
                    // example 5 cycles gives 25.0. Several cycle counts can round to the same
                    // text, for example 64 and 63 both give 2.0, and only the first, larger cycle
                    // count is kept.
                    float fRate = 125f / iRate;
                    string strValue = fRate.ToString("f1");
                    if (!cb_ShiftClock.Items.Contains(strValue))
                    {
                        cb_ShiftClock.Items.Add(strValue);
                        ShiftClockMapTable objMap = new ShiftClockMapTable();
                        objMap.Value = (byte)iRate;
                        // The UI value is parsed from the same one-decimal text that is shown, so
                        // SaveShiftClock can find it by exact float comparison.
                        objMap.UIValue = float.Parse(strValue);
                        stc_ShiftClockUnitCycle.Add(objMap);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新dclock控件的值
        /// </summary>
        private void UpdateDClock()
        {
            // Setting Text on the drop-down can raise SelectedIndexChanged; the flag stops
            // SaveShiftClock from writing back while loading.
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.cb_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                // A cycle count outside the table is still shown, computed from ClkAndPhase, but
                // the box is marked invalid.
                if (!bFind)
                {
                    //数据异常
                    float fRate = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.cb_ShiftClock.Text = fRate.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftRate, this.cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftRate, this.cb_ShiftClock, true);
                }
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// 保存dclock控件的set值
        /// </summary>
        private void SaveShiftClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    // With no list item selected there is nothing to map back to a cycle count.
                    if (cb_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (this._scanBdProperty != null)
                    {
                        float fRate = float.Parse(cb_ShiftClock.Text);
                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            // Exact comparison works because both sides come from float.Parse of
                            // the same formatted text.
                            if (stc_ShiftClockUnitCycle[index].UIValue == fRate)
                            {
                                this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                                break;
                            }
                        }
                        int iPreIndex = cb_Phase.SelectedIndex;
                        // The phase list holds one entry per cycle, so it is rebuilt for the new
                        // cycle count.
                        InitPhaseControl();
                        // A phase that no longer fits is moved to the last valid one; with 10
                        // cycles, a previous phase of 12 becomes 9.
                        if (iPreIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.cb_Phase.SelectedIndex = iPreIndex;
                        }

                        // Setting SelectedIndex also raises Cb_Phase_SelectedIndexChanged, and
                        // this line stores the same selected phase again.
                        this._scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.ShiftRate, cb_ShiftClock, true);
                    }
                }
                catch (Exception ee)
                {
                    SetParametesValid(SBCapNameType.ShiftRate, cb_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ee.Message);
                }
            }
        }



        /// <summary>
        /// 初始化phase控件的值
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                cb_Phase.Items.Clear();
                // Phases run from 0 to DclkUnitCycle minus 1, so the item index equals the phase
                // value.
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    cb_Phase.Items.Add(index.ToString());
                }
            }
        }

        /// <summary>
        /// 刷新相位control的值
        /// </summary>
        private void UpdatePhase()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase equal to or above the cycle count is shown but marked invalid; with 8
                // cycles, phase 8 is flagged.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, this.cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, this.cb_Phase, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 保存相位control的set值
        /// </summary>
        private void SavePhase()
        {
            if (!this._bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    // Relies on the item index being the phase value, as built in
                    // InitPhaseControl.
                    this._scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// 刷新occupy control的值
        /// </summary>
        private void UpdateOccupy()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                int iOccupy = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = iOccupy.ToString();
                // Stored ratios outside 25 to 75 percent are displayed as they are but flagged
                // invalid.
                if (iOccupy > 75 || iOccupy < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, this.cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, this.cb_Occupy, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// 保存occupy control的set值
        /// </summary>
        private void SaveOccupy()
        {
            if (!this._bInitControl)
            {
                try
                {
                    float fValue = 0;
                    // Unparsable text marks the box invalid and leaves the stored values
                    // untouched.
                    if (float.TryParse(cb_Occupy.Text, out fValue))
                    {
                        if (fValue > 75 || fValue < 25)
                        {
                            fValue = 75;
                            SetParametesValid(SBCapNameType.Occupy, this.cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Occupy, this.cb_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, this.cb_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The percentage is stored, and DclkHigh is the number of high cycles it
                        // gives.
                        _scanBdProperty.DclkHighRatio = (byte)fValue;
                        // Convert.ToByte rounds to the nearest integer with ties to even; 50
                        // percent of 10 cycles gives 5, and 50 percent of 5 cycles gives 2.5,
                        // stored as 2.
                        byte bOccupyCycle = Convert.ToByte(fValue * _scanBdProperty.DclkUnitCycle / 100);
                        // Capping at one less than the cycle count always leaves at least one low
                        // cycle; 75 percent of 4 cycles gives 3, which is within the cap.
                        bOccupyCycle = (byte)Math.Min(bOccupyCycle, _scanBdProperty.DclkUnitCycle - 1);

                        _scanBdProperty.DclkHigh = bOccupyCycle;
                    }
                }
                catch (Exception ee)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ee.Message);
                }
            }
        }
        #endregion

        #region Gclock控件相关

        private void ComboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new GCLK frequency changes the grey clock count per scan, so capability and the
            // decode ranges are both refreshed.
            SaveGclkClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Phase and duty changes are only stored; they do not trigger a capability recompute.
        /// </summary>
        private void NumericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        private void ComboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void ComboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// 初始化gclock控件
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Same 125-divided-by-cycles scheme as the DCLK list, limited to 32 down to 4
                // cycles.
                byte bMinGclkClkRate = 4; //单位的gclock不能少于4。
                int iMaxGclkClkRate = 32;//单位的gclock不能超过32。
                float fRate;
                string strValue;
                int index = 0;
                this.comboBox_gclkFreq.Items.Clear(); //清空原来的
                stc_GCLKlockUnitCycle.Clear();

                // Used when no listed cycle count equals the stored GCLKRate; index 10 is then
                // selected if the list is that long.
                int iSelectIndex = 10;
                for (int iRate = iMaxGclkClkRate; iRate >= bMinGclkClkRate; iRate--)
                {
                    fRate = 125f / iRate;
                    strValue = fRate.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(strValue))    //Combox控件是否包含strValue
                    {
                        comboBox_gclkFreq.Items.Add(strValue);     //往Combox里添加strValue
                        ShiftClockMapTable objMap = new ShiftClockMapTable();
                        objMap.Value = (byte)iRate;
                        objMap.UIValue = float.Parse(strValue);
                        stc_GCLKlockUnitCycle.Add(objMap);

                        if (_scanBdProperty.GCLKRate == iRate)
                            iSelectIndex = index;                              //相比较读取到的GCLK数据频率一致与界面控件一致
                    }
                    // Incremented on every pass, including the cycle counts skipped as duplicates.
                    index++;
                }
                if (comboBox_gclkFreq.Items.Count > iSelectIndex)
                {
                    // This runs outside _bInitControl, so the selection raises
                    // SelectedIndexChanged and SaveGclkClock writes the selected rate back to
                    // GCLKRate.
                    comboBox_gclkFreq.SelectedIndex = iSelectIndex;
                }
            }

        }
        /// <summary>
        /// 从发送卡中获取并刷新gclock控件的值
        /// </summary>
        private void UpdateGclk()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                /////////GCLK相位/////////
                int iPhase = _scanBdProperty.GCLKPhase;
                // Out-of-range phases fall back to 5, which matches the control's default and its
                // 0 to 9 range.
                if (iPhase < 0 || iPhase > 9)
                    iPhase = 5;
                SetNumericUpDownControlValue(this.numericUpDown_GCLKPhase, iPhase);

                //////////GCLK占空比值/////////
                int iOccupy = (int)(_scanBdProperty.GCLKDuty / (float)_scanBdProperty.GCLKRate * 100);

                // Duty is turned into a percentage of GCLKRate cycles; for example duty 8 of 32
                // cycles gives 25, and GetRealValue snaps it to one of the three list values.
                this.comboBoxWithTooltip_GCLKOccupy.Text = (GetRealValue(iOccupy)).ToString();

            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Percentages within 24 to 26, 49 to 51 or 74 to 76 snap to 25, 50 or 75; every other
        /// value, such as 40, gives 50.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            var realValue = 50;
            if (occupy > 76 || occupy < 24)
            {
                realValue = 50;
            }
            if (occupy <= 76 && occupy >= 74)
            {
                realValue = 75;
            }
            if (occupy <= 51 && occupy >= 49)
            {
                realValue = 50;
            }
            if (occupy <= 26 && occupy >= 24)
            {
                realValue = 25;
            }
            return realValue;
        }


        /// <summary>
        /// 保存gclock控件的set值
        /// </summary>
        private void SaveGclkClock()
        {
            if (!this._bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (this._scanBdProperty != null)
                    {
                        // Matched back to the cycle table the same way SaveShiftClock does; a text
                        // with no match leaves GCLKRate unchanged.
                        float fRate = float.Parse(comboBox_gclkFreq.Text);
                        for (int index = 0; index < stc_GCLKlockUnitCycle.Count; index++)
                        {
                            if (stc_GCLKlockUnitCycle[index].UIValue == fRate)
                            {
                                this._scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[index].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, true);
                }
                catch (Exception ee)
                {
                    SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ee.Message);
                }
            }
        }

        /// <summary>
        /// 保存手动调节gclock相位
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    this._scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }

        /// <summary>
        /// 保存GCLK占空比值
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (this._bInitControl) return;
            if (_scanBdProperty != null)
            {
                float occupy;
                // Unparsable text leaves occupy at 0, which fails the range check below and marks
                // the box invalid.
                float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out occupy);
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.GCLK_OCCUPY, this.comboBoxWithTooltip_GCLKOccupy, false);
                    return;
                }
                SetParametesValid(SBCapNameType.GCLK_OCCUPY, this.comboBoxWithTooltip_GCLKOccupy, true);
                // Duty is the percentage of the GCLK cycle count, rounded by Convert.ToByte; 50
                // percent of 32 cycles stores 16.
                byte bOccupyCycle = Convert.ToByte(occupy * _scanBdProperty.GCLKRate / 100);
                this._scanBdProperty.GCLKDuty = bOccupyCycle;
            }
        }
        #endregion

        #region 特性参数有关
        private void InitCheckBox()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // All four flags are loaded from the chip extension property created in the
            // ScanBdProperty setter.
            this.checkBox_GrayScaleEn.Checked = (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GrayScaleEnhancementEn;
            this.checkBox_SPWMGrayMode.Checked = (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).SpwmGrayMode;
            this.checkBox_DoubleMultiRefresh.Checked = (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).DoubleMultiRefresh;
            this.checkBox_MultiFrequent.Checked = (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GCLK_MultiFrequent;
        }

        //超低灰
        private void CheckBox_GrayScaleEn_CheckedChanged(object sender, EventArgs e)
        {
            // Gray depth depends on this flag, so the capability is recomputed right after saving.
            SaveGrayScaleEn();
            UpdateCapability();
        }


        //SPWM灰阶模式
        private void CheckBox_SPWMGrayMode_CheckedChanged(object sender, EventArgs e)
        {
            SaveSPWMGrayMode();
            UpdateCapability();
        }

        //双倍刷新倍率
        private void CheckBox_DoubleMultiRefresh_CheckedChanged_1(object sender, EventArgs e)
        {
            SaveDoubleMultiRefresh();
            UpdateCapability();
        }

        //多频
        private void CheckBox_MultiFrequent_CheckedChanged_1(object sender, EventArgs e)
        {
            SaveMultiFrequent();

            if (checkBox_MultiFrequent.Checked)
            {
                (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GCLK_MultiFrequent = true;
            }
            else
            {
                (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GCLK_MultiFrequent = false;
            }
            // Recomputes capability after the multiplier flag has been stored.
            UpdateCapability();
        }


        /// <summary>
        /// 保存超低灰
        /// </summary>
        private void SaveGrayScaleEn()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GrayScaleEnhancementEn = checkBox_GrayScaleEn.Checked;

            // Every flag change recomputes GrayDepth from the full set of stored flags, not only
            // the one that changed.
            _scanBdProperty.GrayDepth = GetGrayDepth(_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty);

        }

        /// <summary>
        /// 保存SPWM灰阶模式
        /// </summary>

        private void SaveSPWMGrayMode()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).SpwmGrayMode = checkBox_SPWMGrayMode.Checked;

            _scanBdProperty.GrayDepth = GetGrayDepth(_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty);
        }

        /// <summary>
        /// 保存双倍刷新倍率
        /// </summary>
        private void SaveDoubleMultiRefresh()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).DoubleMultiRefresh = checkBox_DoubleMultiRefresh.Checked;

            _scanBdProperty.GrayDepth = GetGrayDepth(_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty);
        }

        /// <summary>
        /// 保存GCLK倍频
        /// </summary>
        private void SaveMultiFrequent()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty).GCLK_MultiFrequent = checkBox_MultiFrequent.Checked;

            _scanBdProperty.GrayDepth = GetGrayDepth(_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty);
        }
        #endregion

        /// <summary>
        /// 计算灰度
        /// </summary>
        /// <param name="extendProperty">Extend Property</param>
        /// <returns>灰度</returns>
        public byte GetGrayDepth(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // Without chip extension data the depth falls back to 13.
            if (extendProperty is null)
            {
                return 13;
            }

            int grayDepth;
            // Depth is picked from three inputs: ultra-low-gray on adds 2, more than 32 scans
            // subtracts 1, and SPWM mode subtracts 1, from a base of 14. For example, enhancement
            // on, 64 scans and SPWM on gives 14; all off with 16 scans gives 14.
            if (extendProperty.GrayScaleEnhancementEn)
            {
                if (extendProperty.ScanCount > 32)
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 14 : 15;
                }
                else
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 15 : 16;
                }

            }
            else
            {
                if (extendProperty.ScanCount > 32)
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 12 : 13;
                }
                else
                {
                    grayDepth = extendProperty.SpwmGrayMode ? 13 : 14;
                }

            }
            return (byte)grayDepth;
        }
    }
}
