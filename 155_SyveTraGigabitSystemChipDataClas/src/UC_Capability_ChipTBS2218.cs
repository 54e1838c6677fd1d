/*
 * Edits the TBS2218 chip's data-clock, gray-clock, gray-depth and subfield settings on a WinForms
 * user control and keeps a derived capability view up to date. Setting ScanBdProperty and
 * SenderProperty loads the stored values into the controls through UpdateParameters. Each
 * control's change handler writes the new value back into the board property or its
 * ChipTBS2218RGBVExtendProperty and then calls UpdateCapability. UpdateCapability derives the
 * suggested and actual GCLK, feeds them into the chip capability, raises CapValueChanged and flags
 * out-of-range results on the form. While values are loaded, handlers are detached or
 * _bInitControl is set, so loading does not write back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipTBS2218.Utils;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    /// <summary>
    /// 芯片能力集
    /// </summary>
    public partial class UC_Capability_ChipTBS2218 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Board register model that every Save and handler writes into; most helpers cast its
        /// ChipPropey to ChipTBS2218RGBVExtendProperty without a null check.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Supplies FieldRate for the capability update and the refresh-rate display;
        /// UpdateCapability does nothing until both this and _scanBdProperty are set.
        /// </summary>
        private SenderProperty _senderProperty;

        private ChipTBS2218Info _chipInfo;
        /// <summary>
        /// Set to true by the Update* loaders while they fill controls, so the Save* methods
        /// reached through change events skip writing the loaded values back.
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// Language table read from the Form_LEDScreenConfig section in UpdateLanguage;
        /// InitGrayTime takes the multiplier caption from it.
        /// </summary>
        protected Hashtable _hsTableMain;

        /// <summary>
        /// Maps each DCLK frequency shown in comboBox_ShiftClock to its unit cycle, in the same
        /// order as the combo items; because it is static, every instance clears and refills the
        /// same list.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

        #region 属性

        /// <summary>
        /// DCLK 的实际值(125/N)
        /// </summary>
        private float dclkActual { get; set; }

        /// <summary>
        /// GCLK the actual values(125/N)
        /// </summary>
        private float GclkNum;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造
        /// </summary>
        public UC_Capability_ChipTBS2218()
        {
            // The designer controls must exist before the decode sub-control is configured below.
            this.InitializeComponent();

            ChipType = new ChipType(304, false);
            _chipInfo = new ChipTBS2218Info();

            // The decode sub-control reuses this control's language tables and reports its own
            // edits back through OnDecodeValueChanged.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }
        #endregion

        #region ICapabilityUserControl 成员

        /// <summary>
        /// 芯片能力(用于定义芯片的各种功能)
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Capability object that UpdateCapability recomputes from the board and sender
            // properties.
            get { return _chipInfo.ScanBdCap; }
        }


        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            // The decode control receives the board first because UpdateParameters also refreshes
            // it.
            set
            {
                _scanBdProperty = value;

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                // Precondition: the value's ChipPropey must be a ChipTBS2218RGBVExtendProperty,
                // since the gray-depth and MG helpers cast it directly.
                UpdateParameters();
                UpdateCapability();
            }
        }


        public SyveTra.GigabitSystem.Common.SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                _senderProperty = value;

                // Controls are only reloaded once a board property exists; UpdateCapability itself
                // stays idle until both properties are present.
                if (null != _scanBdProperty)
                {
                    UpdateParameters();
                }
                UpdateCapability();
            }
        }


        /// <summary>
        /// Only read by UpdateDClock, whose fallback divides its Clock by the unit cycle when that
        /// cycle is not in the DCLK table.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }


        /// <summary>
        /// 能力改变事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return true; // Currently always valid!
            }
        }

        /// <summary>
        /// Explicit interface member that reads and writes the base class's IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Callback assigned to the decode control in the constructor, so decode edits also refresh
        /// the capability and CapValueChanged.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region ICapabilityUserControl 成员
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Shift clock is saved first because SaveShiftClock rebuilds the phase list for the
            // new unit cycle, and SaveOccupy computes DclkHigh from that unit cycle.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public void UpdateParameters()
        {
            // The MG checkbox is synced first because UpdateGrayDepthAndSubFieldDisplay reads
            // checkBox_MGEn.Checked, and the gray-depth list is built before InitSubField reads
            // its selected index.
            SyncMGCheckboxWithRegValue();
            InitGrayControl();
            InitSubField();
            UpdateGrayDepthAndSubFieldDisplay();

            // DCLK相关
            InitDClockControl();
            InitPhaseControl();
            // Selecting GrayTime here fires numericUpDown_GrayTimeChoice_SelectedIndexChanged,
            // which writes the index back and runs UpdateCapability.
            InitGrayTime();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateGclkExpect();

            uC_CapabilityDecode1.UpdateParameters();

            // 能力更新
            UpdateCapability();
        }


        /// <summary>
        /// 更新能力
        /// </summary>
        public void UpdateCapability()
        {
            // A blank extend property stands in when the board's ChipPropey is not the TBS2218
            // type, so the GCLK calculation below still has an object to read.
            ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = new ChipTBS2218RGBVExtendProperty();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipTBS2218RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
                if (extendProp != null)
                {
                    chipTBS2218RGBVExtendProperty = extendProp;
                }
                // First pass refreshes the capability from the board before the suggested and
                // actual GCLK are derived from it.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                // UpdateSuggestGclk runs before GetActualGclk because getMNPArr passes GclkNum as
                // the suggested frequency to the PLL search.
                GclkNum = UpdateSuggestGclk();

                // Result is 125 divided by the actual GCLK, e.g. 50 gives a unit cycle of 2.5; a
                // zero or negative result leaves the previous unit cycle.
                float FgclkActual = GetActualGclk(chipTBS2218RGBVExtendProperty);
                if (FgclkActual > 0)
                    (_chipInfo.ScanBdCap as ChipTBS2218ScannerCapability).GclkUnitCycle = (float)(125.0 / FgclkActual);
                // Second pass lets the capability use the GclkUnitCycle just set.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged.Invoke(this, new EventArgs());
                }

                // 刷新比
                float fRate = _scanBdProperty.RefNumPerVs * _senderProperty.FieldRate;
                textBox_RefreshRate.Text = fRate.ToString();

                if (comboBox_ShiftClock.SelectedItem != null)
                {
                    // GCLKRate is copied from the DCLK unit cycle only while a shift clock is
                    // selected.
                    _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                }

                // textBox_GclkFreq shows the actual GCLK computed by GetActualGclk (kept in
                // dclkActual); textBox_suggestGclk shows the suggestion.
                textBox_GclkFreq.Text = dclkActual.ToString("0.00");
                textBox_suggestGclk.Text = GclkNum.ToString("0.00");

                // Negative efficiencies are shown as 0; e.g. 0.8734 is displayed as 87.34%.
                float brightEffect = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                lb_BrightEcyValue.Text = (brightEffect * 100).ToString("f2") + "%";

                JudgeBrightnessEffective(brightEffect);

                // Runs after JudgeParameters so that a zero unit count marks the same three
                // controls invalid even when the budget check passed.
                JudgeParameters(chipTBS2218RGBVExtendProperty);
                // 判断单位数为零时数值是否异常
                JudgeParametersIfTotalGclkUnitNumPerScanEqualZero();
            }

        }

        private void JudgeParameters(ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty)
        {
            // Compares the GCLK count per scan against the units available: with high-brightness
            // efficiency mode on, blank units count too. E.g. 300 GCLKs, 280 total units and 40
            // blank units pass with the mode on (300 ≤ 320) and fail with it off.
            bool bTemp;
            if (chipTBS2218RGBVExtendProperty.IsOpenHighLightEffectiveMode)
            {
                bTemp = _scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan;
            }
            else
            {
                bTemp = _scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan;
            }
            SetParametesValid(SBCapNameType.ConstrRefreshRate, textBox_RefreshRate, bTemp);
            SetParametesValid(SBCapNameType.ConstrGclkFreq, textBox_GclkFreq, bTemp);
            SetParametesValid(SBCapNameType.ConstrSubField, comboBox_SubField, bTemp);
        }

        private void JudgeParametersIfTotalGclkUnitNumPerScanEqualZero()
        {
            // Returns early for any nonzero total, so this check can only mark the controls
            // invalid, never reset them to valid.
            bool bTemp = _scanBdProperty.TotalGclkUnitNumPerScan == 0 ? false : true;
            if (bTemp) return;
            SetParametesValid(SBCapNameType.ConstrRefreshRate, textBox_RefreshRate, bTemp);
            SetParametesValid(SBCapNameType.ConstrGclkFreq, textBox_GclkFreq, bTemp);
            SetParametesValid(SBCapNameType.ConstrSubField, comboBox_SubField, bTemp);
        }

        private void JudgeBrightnessEffective(float brightEffect)
        {
            // Efficiency above 1 (over 100%) is flagged; exactly 1 is still accepted.
            var judgment = brightEffect > 1 ? false : true;
            SetParametesValid(SBCapNameType.ConstrBrightEfficiency, lb_BrightEcyValue, judgment);
        }
        #endregion

        #region 语言切换
        /// <summary>
        /// 刷新界面语言
        /// </summary>
        /// <param name="lanFileName"></param>
        /// <returns></returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Base class loads the control's own language tables; the extra section below feeds
            // _hsTableMain.
            bool bResult = base.UpdateLanguage(lanFileName, proxyLangFileName);

            // 获取 Form_LEDScreenConfig
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig", out _hsTableMain);

            return bResult;
        }
        #endregion

        /// <summary>
        /// 初始化移位时钟
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Unit cycles 4 to 64 are tried, each shown as 125 / (2 × cycle) and kept only
                // within 5 to 13. That keeps cycles 12 down to 5: 5.21, 5.68, 6.25, 6.94, 7.81,
                // 8.93, 10.42 and 12.50.
                byte bMinDclkUnitCycle = 4;//DCLK频率最大值对应的UnitCycle
                int iMaxDclkUnitCycle = 64;//DCLK频率最小值对应的UnitCycle
                this.comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                // Counting the cycle down lists the frequencies in ascending order.
                for (int i = iMaxDclkUnitCycle; i >= bMinDclkUnitCycle; i--)
                {
                    float fValue = 125f / (i * 2f);
                    if ((fValue < 5) || (fValue > 13)) continue;

                    // Duplicates after two-decimal rounding are skipped, so the combo items and
                    // the table stay index-aligned.
                    string strValue = fValue.ToString("f2");
                    if (!this.comboBox_ShiftClock.Items.Contains(strValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(strValue);

                        ShiftClockMapTable shiftClockMapTableValue = default(ShiftClockMapTable);

                        shiftClockMapTableValue.Value = (byte)i;
                        // UIValue is parsed from the same formatted string the combo shows, so
                        // SaveShiftClock can match the selected text against it with exact float
                        // equality.
                        shiftClockMapTableValue.UIValue = float.Parse(strValue);

                        stc_ShiftClockUnitCycle.Add(shiftClockMapTableValue);
                    }
                }
            }
        }

        /// <summary>
        /// 更新DCLK频率控件
        /// </summary>
        private void UpdateDClock()
        {
            // Guards SaveShiftClock while the text is set programmatically below.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFindFlag = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFindFlag = true;
                        break;
                    }
                }

                // A unit cycle outside the table is displayed as ClkAndPhase.Clock divided by that
                // cycle, without changing the register.
                if (bFindFlag == false)
                {
                    float dclkValue = (float)ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = dclkValue.ToString("f2");
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// DCLK频率控件选项改变时出发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decode control's ranges depend on the DCLK, so they are refreshed after the new
            // unit cycle is saved.
            this.SaveShiftClock();
            this.UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// 保存DCLK
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // Nothing is saved while no list entry is selected, e.g. right after the items
                    // are cleared.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    float fClkValue;
                    if ((_scanBdProperty != null)
                        && (float.TryParse(comboBox_ShiftClock.Text, out fClkValue)))
                    {
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            // Maps the selected frequency back to its unit cycle; e.g. "6.25"
                            // stores 10.
                            if (stc_ShiftClockUnitCycle[i].UIValue == fClkValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;

                                break;
                            }
                        }

                        // The phase list is rebuilt for the new cycle (0 to cycle − 1). The old
                        // phase is kept if it still fits; otherwise the last phase is chosen. E.g.
                        // phase 7 with a new cycle of 6 becomes 5.
                        int iSelectIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (iSelectIndex < 0 || iSelectIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = iSelectIndex;
                        }
                        // The index setter fires cb_Phase_SelectedIndexChanged, but the phase is
                        // written here as well so DclkPhase matches the clamped selection.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    }
                }
                catch (Exception e)
                {
                    // Errors are shown in a message box rather than propagated to the event
                    // source.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
                }
            }
        }

        /// <summary>
        /// 初始化DCLK相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // One entry per phase step, 0 through DclkUnitCycle − 1, so the phase index equals
                // the phase value.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新DCLK相位控件
        /// </summary>
        private void UpdatePhase()
        {
            // The programmatic text change may raise cb_Phase_SelectedIndexChanged; SavePhase
            // skips while the flag is set, though UpdateCapability still runs.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }

            _bInitControl = false;
        }

        /// <summary>
        /// DCLK相位控件选项改变出发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SavePhase();
            this.UpdateCapability();
        }

        /// <summary>
        /// 保存DCLK相位
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    // The selected index is stored as the phase; with no selection −1 is cast to a
                    // byte.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// 更新DCLK占空比
        /// </summary>
        private void UpdateOccupy()
        {
            // Loads the stored duty ratio as text; the flag stops SaveOccupy from recomputing
            // DclkHigh from it during the load.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int iValue = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = iValue.ToString();
            }

            _bInitControl = false;
        }

        /// <summary>
        /// DCLK占空比文本内容改变出发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text is treated like a list selection, so every edit is saved immediately.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float fOccupy;
                    if (float.TryParse(comboBox_Occupy.Text, out fOccupy))
                    {
                        // Out-of-range values are replaced by 75, not clamped to the nearer bound;
                        // while "75" is being typed, the partial "7" is stored as 75 in this way.
                        fOccupy = (fOccupy > 75f || fOccupy < 25f) ? 75f : fOccupy;
                    }
                    else
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)fOccupy;

                        // High time is ratio × cycle / 100, rounded by Convert.ToByte with ties to
                        // even. E.g. 50% of 10 gives 5, 50% of 5 gives 2.5 → 2, and 75% of 4 gives
                        // 3.
                        byte bHigh = Convert.ToByte(fOccupy * _scanBdProperty.DclkUnitCycle / 100);
                        // Capped at cycle − 1 so the high part never fills the whole DCLK period.
                        bHigh = (byte)Math.Min(bHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = bHigh;
                    }
                }
                catch (Exception e)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, e.Message);
                }
            }
        }

        /// <summary>
        /// 校验占空比是否合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // Only whole numbers from 25 to 75 pass; otherwise focus stays in the combo and a
            // localized warning, or the built-in Chinese text, is shown.
            int fOccupyValue;
            if (!int.TryParse(comboBox_Occupy.Text, out fOccupyValue))//除去0-9就应该都是错误的。
            {
                e.Cancel = true;
                string sMessage;

                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out sMessage))
                {
                    sMessage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                // The range check mirrors the one in SaveOccupy, which has already stored 75 for
                // out-of-range text before validation runs.
                if ((fOccupyValue < 25) || (fOccupyValue > 75))
                {
                    e.Cancel = true;
                    string sMessage = "";

                    if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out sMessage))
                    {
                        sMessage = "占空比必须在25-75之间！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, sMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }

        private float UpdateSuggestGclk()
        {
            float fTemp;
            // Without a parsable selected DCLK the previous GclkNum is returned unchanged.
            if (comboBox_ShiftClock.Items != null
                && comboBox_ShiftClock.SelectedIndex > -1
                && float.TryParse(comboBox_ShiftClock.Text, out fTemp))
            {
                ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
                if (chipTBS2218RGBVExtendProperty != null)
                {
                    ChipTBS2218RGBVExtendProperty extendProp = chipTBS2218RGBVExtendProperty;
                    float fGclkNumPerScan = 0f;

                    // The open-mode formula adds blank units to the unit budget, matching the rule
                    // in JudgeParameters.
                    if (extendProp.IsOpenHighLightEffectiveMode)
                    {
                        fGclkNumPerScan = GetSuggestiveGclkNumPerScanBaseOpen(extendProp);
                    }
                    else
                    {
                        fGclkNumPerScan = GetSuggestiveGclkNumPerScanBaseShutDown(extendProp);
                    }

                    // Turns the unit count into a frequency, e.g. 75.19 units per scan give 125 /
                    // 75.19 ≈ 1.66.
                    GclkNum = (float)(125.0 / fGclkNumPerScan);
                }
            }

            // The result is also kept in the GclkNum field, which getMNPArr reads.
            return GclkNum;
        }

        /// <summary>
        /// Copies the PLL search's M, N and P into the extend property as bytes, where
        /// GetActualGclk reads them.
        /// </summary>
        public void UpdatePMNFromNewTwelveBit(ChipTBS2218RGBVExtendProperty extendProp)
        {
            PMNUtils.OutputParamMAndNAndP newtwelvebit = getMNPArr();

            extendProp.GclkFreqM = (byte)newtwelvebit.m;
            extendProp.GclkFreqN = (byte)newtwelvebit.n;
            extendProp.GclkFreqP = (byte)newtwelvebit.p;
        }
        


        /// <summary>
        /// 得到图形实际GCLK的值
        /// </summary>
        /// <returns></returns>
        public float GetActualGclk(ChipTBS2218RGBVExtendProperty extendProp)
        {
            float fTemp;
            if (comboBox_ShiftClock.Items != null
                && comboBox_ShiftClock.SelectedIndex > -1
                && float.TryParse(comboBox_ShiftClock.Text, out fTemp))
            {
                // M, N and P are recomputed on every call from the current DCLK, suggestion and
                // expected GCLK.
                UpdatePMNFromNewTwelveBit(extendProp);

                // The float cast makes this a real division; e.g. M = 40, N = 4, P = 1 give a
                // factor of 10.
                float fN = (float)extendProp.GclkFreqM / (extendProp.GclkFreqN * extendProp.GclkFreqP);

                // Index 0 (1x) scales the DCLK by the PLL factor, e.g. 10 × 6.25 = 62.5; index 1
                // multiplies it by 4 and index 2 by 2, following the item order in InitGrayTime.
                if (numericUpDown_GrayTimeChoice.SelectedIndex == 0)
                {
                    dclkActual = fN * fTemp;
                }
                else if (numericUpDown_GrayTimeChoice.SelectedIndex == 1)
                {
                    dclkActual = 4 * fTemp;
                }
                else // 2x 倍频
                {
                    dclkActual = 2 * fTemp;
                }
            }

            // Without a selected DCLK the last computed value is returned (0 before the first
            // calculation); UpdateCapability ignores values that are not positive.
            return dclkActual;
        }


        /// <summary>
        /// 初始化灰度时间
        /// </summary>
        private void InitGrayTime()
        {
            // Caption comes from _hsTableMain, which is filled by UpdateLanguage, with a Chinese
            // default.
            string str = CustomTransform.GetLanguageStringDefault("checkBox_GclkMutiplier", _hsTableMain, "倍频");

            // The item order 1x, 4x, 2x matters, because GrayTime stores the index and
            // GetActualGclk branches on it.
            numericUpDown_GrayTimeChoice.Items.Clear();
            numericUpDown_GrayTimeChoice.Items.Add(str + " 1x");
            numericUpDown_GrayTimeChoice.Items.Add(str + " 4x");
            numericUpDown_GrayTimeChoice.Items.Add(str + " 2x");

            ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
            if (chipTBS2218RGBVExtendProperty != null)
            {
                ChipTBS2218RGBVExtendProperty extendProp = chipTBS2218RGBVExtendProperty;
                // Both assignments raise their change handlers, which write the same values back
                // and call UpdateCapability.
                numericUpDown_GrayTimeChoice.SelectedIndex = extendProp.GrayTime;
                label_BrightMode.Checked = extendProp.IsOpenHighLightEffectiveMode;
            }
        }

        private void numericUpDown_GrayTimeChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
            if (chipTBS2218RGBVExtendProperty != null)
            {
                // Stores the chosen multiplier index; GetActualGclk turns it into a multiplier.
                chipTBS2218RGBVExtendProperty.GrayTime = (byte)numericUpDown_GrayTimeChoice.SelectedIndex;
            }

            UpdateCapability();
        }

        /// <summary>
        /// 计算建议时钟值(期望值)
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public float GetSuggestiveGclkNumPerScanBaseOpen(ChipTBS2218RGBVExtendProperty extendProp)
        {
            // Time per unit is SepTime + ChnDegTime + ChnPreDrv + 1024 / 2^Subfield − DisTime.
            // E.g. 2 + 3 + 5 + 1024/4 − 0 = 266.
            float OnetimeWithNecessaryElements = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv + (1024 / Math.Pow(2, extendProp.Subfield) - extendProp.DisTime));
            // 计算理论最大单位数
            float fRes = (_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) * _scanBdProperty.DclkUnitCycle / OnetimeWithNecessaryElements;

            return fRes;
        }

        /// <summary>
        /// 计算建议时钟值(期望值)
        /// 关闭高亭度有效率时，使用此函数计算
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public float GetSuggestiveGclkNumPerScanBaseShutDown(ChipTBS2218RGBVExtendProperty extendProp)
        {
            // Same time-per-unit term as the open-mode variant; with Subfield 3 and DisTime 63 the
            // last part is 128 − 63 = 65.
            float OnetimeWithNecessaryElements = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv + (1024 / Math.Pow(2, extendProp.Subfield) - extendProp.DisTime));
            // 计算理论最大单位数
            float fRes = (_scanBdProperty.TotalGclkUnitNumPerScan) * _scanBdProperty.DclkUnitCycle / OnetimeWithNecessaryElements;

            return fRes;
        }

        private void label_BrightMode_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the mode switches both the suggestion formula and the JudgeParameters
            // budget.
            ChipTBS2218RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
            extendProp.IsOpenHighLightEffectiveMode = label_BrightMode.Checked;

            UpdateCapability();
        }

        private void InitSubField()
        {
            comboBox_SubField.Items.Clear();

            // The gray-depth combo holds "11" to "16", so index + 11 is the bit depth shown.
            int index = comBox_GrayDepth.SelectedIndex + 11;
            // A 16-bit depth offers subfields 1, 2, 4 and 8; other depths also offer 16, as index
            // 4. Items are doubles from Math.Pow.
            int maxSubField = index == 16 ? 3 : 4;

            for (int i = 0; i <= maxSubField; ++i)
            {
                comboBox_SubField.Items.Add(Math.Pow(2, i));
            }

            if (index == 16 && comboBox_SubField.Items.Count > 4)
            {
                comboBox_SubField.Items.RemoveAt(4);
            }
            // Detached so the selection below does not run the subfield handler while loading.
            comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);

            // The 16-subfield state is stored as Subfield 3 with DisTime 63, so it maps to combo
            // index Subfield + 1 = 4; other states map to index Subfield.
            if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield == 3
                && ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
            {
                comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
                comboBox_SubField.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield + 1;
                comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
            }
            else
            {
                comboBox_SubField.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield;
            }
            // Repeats the index-4 alignment for the DisTime 63 state.
            UpdateGrayDepthUI();
            // Removing before adding leaves exactly one subscription, whatever the branches above
            // detached.
            comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
        }

        /// <summary>
        /// Reports 16 for the DisTime 63 state, otherwise 2^Subfield, e.g. Subfield 2 → 4.
        /// </summary>
        private int GetSubFileds()
        {
            if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
            {
                return 16;
            }
            else
            {
                return (int)Math.Pow(2, ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield);
            }
        }

        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateICParam first turns the new selection into DisTime/Subfield, then the display
            // refresh recomputes Subfield from the combo.
            UpdateICParam();
            UpdateGrayDepthAndSubFieldDisplay();
            // The item is a double such as 8.0, which converts to the byte 8.
            _scanBdProperty.SubFields = Convert.ToByte(comboBox_SubField.SelectedItem);
            // GrayDepth is recomputed after DisTime changes, since the same displayed depth is
            // encoded differently in the 16-subfield state.
            GrayDepthSubstractOneBaseOnSubFieldEqualsSixTeen();
            Update020001d9BaseOnMGEnableChecked();
            UpdateCapability();
        }

        private void InitGrayControl()
        {
            comBox_GrayDepth.Items.Clear();
            for (int i = 11; i < 17; ++i)
            {
                comBox_GrayDepth.Items.Add(i.ToString());
            }
            // The subfield count decides which GrayDepth encoding is decoded into a combo index
            // below.
            int subfield = GetSubFileds();
           
            comBox_GrayDepth.SelectedIndexChanged -= new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
            // Otherwise index = 5 − GrayDepth, e.g. GrayDepth 2 → index 3 → "14"; values of 6 or
            // more select "16".
            if (subfield < 16)
            {
                comBox_GrayDepth.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth < 6 ? (5 - ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth) : 5;
            }
            else
            {
                // In the 16-subfield state index = 4 − GrayDepth, e.g. GrayDepth 1 → index 3 →
                // "14"; values of 5 or more select "16".
                comBox_GrayDepth.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth < 5 ? (5 - ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth - 1) : 5;
            }
            // Runs while the handler is detached, so the MG checkbox state follows the loaded
            // depth.
            UnableMGCheck();
            comBox_GrayDepth.SelectedIndexChanged += new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
        }

        private void comBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(5 - comBox_GrayDepth.SelectedIndex);
            // GrayDepth is first set to 5 − index, e.g. index 3 → 2;
            // GrayDepthSubstractOneBaseOnSubFieldEqualsSixTeen later rewrites it for the final
            // DisTime.
            UpdateICParam();
            UnableMGCheck();
            UpdateGrayDepthAndSubFieldDisplay();
            Update020001d9BaseOnMGEnableChecked();
            GrayDepthSubstractOneBaseOnSubFieldEqualsSixTeen();
            // The subfield list is rebuilt last because a 16-bit depth offers one option fewer.
            InitSubField();
            UpdateCapability();
        }

        private void UnableMGCheck()
        {
            // With MG off, the checkbox is disabled when GrayDepth decodes to 15 or 16 bits:
            // GrayDepth 0 in either state, or 1 outside the DisTime 63 state.
            if (textBox_OpenMGGrayDepth.Visible == false)
            {
                if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth == 0
                    || ((((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth == 1) && (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime != 63)))
                {
                    checkBox_MGEn.Enabled = false;
                }
                else
                {
                    checkBox_MGEn.Enabled = true;
                }
            }
            else
            {
                // With MG on (its gray-depth box is visible) the checkbox stays enabled.
                checkBox_MGEn.Enabled = true;
            }
        }

        private void SyncMGCheckboxWithRegValue()
        {
            // Detached so that loading the register value does not rerun the MG change chain.
            checkBox_MGEn.CheckedChanged -= new EventHandler(checkBox_MGEn_CheckedChanged);
            bool checkMGEn = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable;
            checkBox_MGEn.Checked = checkMGEn;
            checkBox_MGEn.CheckedChanged += new EventHandler(checkBox_MGEn_CheckedChanged);
        }

        private void checkBox_MGEn_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_MGEn.Checked;
            ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable = check;
            // The subfield list is rebuilt both before and after the registers change, so the
            // final list and selection follow the new DisTime and gray depth.
            InitSubField();
            UpdateICParam();
            UpdateGrayDepthAndSubFieldDisplay();
            GrayDepthSubstractOneBaseOnSubFieldEqualsSixTeen();
            Update020001d9BaseOnMGEnableChecked();
            InitSubField();
            UpdateCapability();
        }

        private void UpdateGrayDepthAndSubFieldDisplay()
        {
            // With MG on, a read-only box at the same position covers the gray-depth combo and
            // shows 16, or 15 when subfield index 4 (16 subfields) is selected.
            if (checkBox_MGEn.Checked == true)
            {
                textBox_OpenMGGrayDepth.Visible = true;
                textBox_OpenMGGrayDepth.BringToFront();
                comBox_GrayDepth.Visible = false;
                comBox_GrayDepth.SendToBack();
                textBox_OpenMGGrayDepth.Text = comboBox_SubField.SelectedIndex != 4 ? "16" : "15";
            }
            else
            {
                textBox_OpenMGGrayDepth.Visible = false;
                textBox_OpenMGGrayDepth.SendToBack();
                comBox_GrayDepth.Visible = true;
                comBox_GrayDepth.BringToFront();
            }
            // The subfield display and the Subfield register are refreshed whenever the gray-depth
            // display is.
            SendSubfield();
        }

        private void UpdateICParam()
        {
            // Convert.ToInt32 turns a missing selection into 0, which leads to the DisTime 0
            // branch below.
            int subfield = Convert.ToInt32(comboBox_SubField.SelectedItem);
            int grayDepth = Convert.ToInt32(comBox_GrayDepth.SelectedItem);
            // An 11-bit depth forces the 16-subfield state.
            if (grayDepth == 11)
            {
                subfield = 16;
            }

            // The 16-subfield state writes GrayDepthEx = 15 − depth (e.g. 14 → 1), Subfield 3 and
            // DisTime 63; any other count clears DisTime to 0.
            if (subfield == 16)
            {
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepthEx = (byte)(16 - (grayDepth) - 1);
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = 3;
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime = 63;
            }
            else
            {
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime = 0;
            }
        }

        private void GrayDepthSubstractOneBaseOnSubFieldEqualsSixTeen()
        {
            comBox_GrayDepth.SelectedIndexChanged -= new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
            // In the DisTime 63 state GrayDepth = 15 − depth, otherwise 16 − depth; e.g. "14"
            // stores 1 or 2. InitGrayControl decodes both forms.
            if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
            {
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)((16 - Convert.ToByte(comBox_GrayDepth.SelectedItem))-1);
            }
            else
            {
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(16 - Convert.ToByte(comBox_GrayDepth.SelectedItem));
            }
            comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
            comBox_GrayDepth.SelectedIndexChanged += new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
        }

        private void SendSubfield()
        {
            // At index 0 ("11" bits) the subfield combo is replaced by a fixed box showing 16,
            // matching the 16-subfield state that UpdateICParam forces for 11 bits.
            if (comBox_GrayDepth.SelectedIndex == 0)
            {
                textBox_OpenMGSubField.Visible = true;
                textBox_OpenMGSubField.BringToFront();
                comboBox_SubField.Visible = false;
                comboBox_SubField.SendToBack();
                textBox_OpenMGSubField.Text = "16";
                ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = 3;
            }
            else
            {
                textBox_OpenMGSubField.Visible = false;
                textBox_OpenMGSubField.SendToBack();
                comboBox_SubField.Visible = true;
                comboBox_SubField.BringToFront();
                // Index 4 (16 subfields) is stored as Subfield 3, and the combo is realigned to
                // Subfield + 1.
                if (comboBox_SubField.SelectedIndex == 4)
                {
                    ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = 3;
                    UpdateGrayDepthUI();
                }
                else
                {
                    ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = (byte)comboBox_SubField.SelectedIndex;
                    // When DisTime is still 63, a lower index is moved to Subfield + 1; e.g. index
                    // 3 gives Subfield 3 and then index 4, and the MG depth box is set to 15.
                    if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
                    {
                        comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
                        comboBox_SubField.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield + 1;
                        SelectOpenMGGrayDepth();
                        comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
                    }
                }
            }

        }

        private void SelectOpenMGGrayDepth()
        {
            // Either the stored MG flag or the checkbox is enough to show 15 in the MG gray-depth
            // box.
            if ((((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable == true) || (checkBox_MGEn.Checked == true))
            {
                comBox_GrayDepth.SelectedIndexChanged -= new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
                textBox_OpenMGGrayDepth.Text = "15";
                comBox_GrayDepth.SelectedIndexChanged += new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
            }
        }

        private void UpdateGrayDepthUI()
        {
            // Only the DisTime 63 state needs realigning, to index 4; the handler is detached so
            // the change does not recurse.
            if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
            {
                comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
                comboBox_SubField.SelectedIndex = ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield + 1;
                comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
            }
        }

        private void Update020001d9BaseOnMGEnableChecked()
        {
            comBox_GrayDepth.SelectedIndexChanged -= new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged -= new EventHandler(comboBox_SubField_SelectedIndexChanged);
            // With MG on, the board's GrayDepth is 15 in the DisTime 63 state and 16 otherwise;
            // with MG off it is the depth number selected in the combo.
            if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable)
            {
                if (((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).DisTime == 63)
                {
                    _scanBdProperty.GrayDepth = 15;
                }
                else
                {
                    _scanBdProperty.GrayDepth = 16;
                }
            }
            else
            {
                _scanBdProperty.GrayDepth = Convert.ToByte(comBox_GrayDepth.SelectedItem);
            }
            comboBox_SubField.SelectedIndexChanged += new EventHandler(comboBox_SubField_SelectedIndexChanged);
            comBox_GrayDepth.SelectedIndexChanged += new EventHandler(comBox_GrayDepth_SelectedIndexChanged);
        }

        /// <summary>
        /// 所得返回值为要设置的M、N和P
        /// </summary>
        /// <returns></returns>
        private PMNUtils.OutputParamMAndNAndP getMNPArr()
        {
            // A blank extend property supplies GclkExpect when ChipPropey is not the TBS2218 type.
            ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = new ChipTBS2218RGBVExtendProperty();
            ChipTBS2218RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
            if (extendProp != null)
            {
                chipTBS2218RGBVExtendProperty = extendProp;
            }

            PMNUtils PMNUtils = new PMNUtils();
            PMNUtils.InputPllParams inputPllParams;
            // These preset M, N and P values are returned unchanged when no DCLK is selected.
            PMNUtils.OutputParamMAndNAndP paramMAndNAndP = new PMNUtils.OutputParamMAndNAndP()
            {
                m = 116,
                n = 5,
                p = 1
            };

            float fTemp;
            if (comboBox_ShiftClock.Items != null
                && comboBox_ShiftClock.SelectedIndex > -1
                && float.TryParse(comboBox_ShiftClock.Text, out fTemp))
                {
                // The PLL search gets the selected DCLK, the current GclkNum suggestion and the
                // expected GCLK, together with fixed configuration values.
                inputPllParams = new PMNUtils.InputPllParams()
                {
                    FgclkMax = 0,
                    ConfigMode = 1,
                    SampleRate = 20,
                    FgclkSuggest = GclkNum,
                    Fdclk = fTemp,
                    FgclkExpect = chipTBS2218RGBVExtendProperty.GclkExpect,
                    PllParam = new int[] { 1, 128, 1, 16, 1, 16, 100, 200 }
                };
                // The preset values are passed by reference along with the inputs; the method's
                // return value is the result used.
                return PMNUtils.GetParaMAndNAndPArr(ref inputPllParams, ref paramMAndNAndP);
            }
            return paramMAndNAndP;
        }

        /// <summary>
        /// The expected GCLK (1 to 200 in the designer) feeds the PLL search, so the capability is
        /// recomputed after saving it.
        /// </summary>
        private void numericUpDown_GclkExpect_ValueChanged(object sender, EventArgs e)
        {
            SaveGclkExpect();
            UpdateCapability();
        }

        private void SaveGclkExpect()
        {
            if (!_bInitControl && _scanBdProperty == null)
                return;

            ((ChipTBS2218RGBVExtendProperty)_scanBdProperty.ChipPropey).GclkExpect = (byte)numericUpDown_GclkExpect.Value;
        }

        private void UpdateGclkExpect()
        {
            ChipTBS2218RGBVExtendProperty chipTBS2218RGBVExtendProperty = new ChipTBS2218RGBVExtendProperty();
            ChipTBS2218RGBVExtendProperty extendProp = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
            if (extendProp != null)
            {
                chipTBS2218RGBVExtendProperty = extendProp;
            }
            // Loads the stored expected GCLK through the base class helper; the blank property is
            // used when the cast fails.
            SetNumericUpDownControlValue(numericUpDown_GclkExpect, chipTBS2218RGBVExtendProperty.GclkExpect);
        }
    }
}
