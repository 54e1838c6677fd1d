/*
 * A WinForms user control that edits the data-clock, gray-clock and gray-scale settings of a scan
 * board for one chip type and shows the figures derived from them. Setting ScanBdProperty or
 * SenderProperty runs UpdateParameters, which rebuilds the combo lists from the scan-board
 * property and selects the stored values. It then runs UpdateCapability, which recomputes the
 * capability, raises CapValueChanged, fills the read-only boxes and marks invalid inputs. Control
 * event handlers write the user's choices back into the same ScanBdProperty object and its
 * ChipPropey, then call UpdateCapability again. While the Update* methods push values into
 * controls, _bInitControl is true so that the Save* methods skip writing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using ChipType = SyveTra.GigabitSystem.Common.ChipType;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Most members cast _scanBdProperty.ChipPropey directly to ChipTBS5266BRGBVExtendProperty, so
    /// they need _scanBdProperty to be set and to carry that extended property; otherwise the cast
    /// or the member access throws.
    /// </summary>
    public class UC_Capability_ChipTBS5266B : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Held by reference, not copied: the Save* methods and handlers change this object in
        /// place, so the caller sees every edit.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Created once in the constructor; its ScanBdCap is recomputed by UpdateCapability and
        /// exposed through ScanBdCapability.
        /// </summary>
        private ChipTBS5266BInfo _chipInfo = null;

        #region override field

        /// <summary>
        /// True only inside UpdatePhase, UpdateDClock and UpdateOccupy, so the change events fired
        /// by setting control text do not save the value straight back.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Filled by UpdateLanguage from the "Form_LEDScreenConfig" section of the language file.
        /// </summary>
        protected System.Collections.Hashtable _hsTableMain = null;
        /// <summary>
        /// Its FieldRate feeds both the capability update and the refresh-rate text box.
        /// </summary>
        private SenderProperty _senderProperty = null;//发送卡属性

        #endregion
        
        /// <summary>
        /// GCLK实际频率
        /// </summary>
        private float dclkActual { get; set; }

        public UC_Capability_ChipTBS5266B()
        {
            // Must run first, because the following lines use uC_CapabilityDecode1 and the other
            // designer controls it creates.
            InitializeComponent();
            ChipType = ChipTBS5266BInfo.ConstChipType;
            _chipInfo = new ChipTBS5266BInfo();
            // Passes the base class language tables (_hsTable, _hsProtocalTable) to the embedded
            // decode control.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;
            // Any change made in the decode control triggers a full capability recomputation
            // through OnDecodeValueChanged.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }

        #region Public Property
        /// <summary>
        /// 扫描板能力集
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Reflects the last UpdateCapability run; it is not recomputed on read.
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// 扫描板属性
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
                // The decode control gets the new property before UpdateParameters, which calls
                // uC_CapabilityDecode1.UpdateParameters and relies on it.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // UpdateParameters returns at once on null; UpdateCapability does nothing unless
                // the sender property is also set.
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }

            set
            {
                // Setting this before ScanBdProperty is allowed: both methods return early until
                // the scan-board property exists.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public ClockAndPhaseValue ClkAndPhase { get; set; }
        public event EventHandler CapValueChanged;
        /// <summary>
        /// 参数是否合法标志
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Always reports valid; per-field validity is shown on the controls through
                // SetParametesValid instead.
                return true;
            }
        }
        #endregion


        #region Private Method
        #region Init
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        /// <summary>
        /// 灰度
        /// </summary>
        private void InitGrayControl()
        {
            // Replaces the designer's placeholder items with "12" to "16", index 0 to 4.
            comBox_GrayDepth.Items.Clear();
            for (int i = 12; i < 17; i++)
            {
                comBox_GrayDepth.Items.Add(i.ToString());
            }
            // The stored GrayDepth runs in reverse of the list: 0 selects index 4 ("16") and 4
            // selects index 0 ("12"). Values outside 0 to 4 give an invalid index. Because Clear
            // left the index at -1, this assignment raises comBox_GrayDepth_SelectedIndexChanged,
            // which writes the same values back and recomputes.
            comBox_GrayDepth.SelectedIndex = 4 - (((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth);
        }
        private void InitDIV()
        {
            comboBox_DVI.Items.Clear();
            for (int i = 0; i <= 4; i++)
            {
                // i = 0 gives 1, otherwise 2i, so the list is 1, 2, 4, 6, 8.
                int vdiv = i == 0 ? 1 : 2 * i;
                comboBox_DVI.Items.Add(vdiv);
            }
            // The stored divider is selected by its text, for example GclkFreqDIV 6 selects "6".
            comboBox_DVI.Text = ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqDIV.ToString();
        }
        /// <summary>
        /// 初始化移位时钟
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte unitCycleLow = 4;
                int unitCycleHigh = 64;
                //mainshiftclk加载项
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Walks unit cycles from 64 down to 4, so the list ends up ordered from the lowest
                // to the highest frequency.
                for (int i = unitCycleHigh; i >= unitCycleLow; i--)
                {
                    float.TryParse("125", out var dclkReq);  //系统主时钟
                    var _uMaxClockMhz = 13f;
                    var _uMinClockMhz = 5f;

                    // Shift clock = 125 / (2 × unit cycle). For example, i = 10 gives 6.25 and i =
                    // 5 gives 12.50. Only i = 5 to 12 land in the 5 to 13 MHz window: i = 13 gives
                    // 4.81 and i = 4 gives 15.63.
                    var clock = dclkReq / (i * 2);
                    if (clock >= _uMinClockMhz && clock <= _uMaxClockMhz)
                    {
                        // The two-decimal text is both the list entry and the key used later to
                        // map a selection back to a unit cycle.
                        string value = clock.ToString("f2");

                        //不重复显示
                        if (!this.comboBox_ShiftClock.Items.Contains(value))
                        {
                            this.comboBox_ShiftClock.Items.Add(value);
                            ShiftClockMapTable clockInfo = new ShiftClockMapTable();
                            // Value keeps the unit cycle and UIValue keeps the rounded frequency
                            // parsed from the same text. stcShiftClockUnitCycleSetVal relies on
                            // this when it compares exact float values.
                            clockInfo.Value = (byte)i;
                            clockInfo.UIValue = float.Parse(value);
                            stc_ShiftClockUnitCycle.Add(clockInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // One phase per unit cycle of the shift clock: a unit cycle of 8 gives phases 0 to
                // 7.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 初始化SubField
        /// </summary>
        private void InitSubField()
        {
            comboBox_SubField.Items.Clear();
            for (int i = 0; i <= 4; i++)
            {
                // Entries are the doubles 1, 2, 4, 8 and 16, so the list index equals the stored
                // Subfield exponent.
                comboBox_SubField.Items.Add(Math.Pow(2, i));
            }
            // Changing the index raises comboBox_SubField_SelectedIndexChanged, which recomputes
            // SubFields as 2^index.
            comboBox_SubField.SelectedIndex = ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield;
            //高亮度有效率模式
            if (ScanBdProperty.ChipPropey is ChipTBS5266BRGBVExtendProperty ExtProperty)
            {
                ChipTBS5266BRGBVExtendProperty property = ExtProperty;
                label_BrightMode.Checked = property.IsOpenHighLightEffectiveMode;
            }
        }
        #endregion


        /// <summary>
        /// 根据参数计算能力集并更新Chip界面
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty == null)
                return;
            // The Init* methods must run before the Update* methods, because UpdateDClock looks up
            // stc_ShiftClockUnitCycle and the list filled by InitDClockControl.
            InitGrayControl();
            InitDClockControl();
            InitPhaseControl();
            InitSubField();
            InitDIV();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateNumericUpDown();
            // The decode control refreshes after this control's lists are rebuilt; the final
            // UpdateCapability then shows results for the complete state.
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        private void UpdateNumericUpDown()
        {
            // A default instance stands in when ChipPropey is another type, so the M and N boxes
            // still get values.
            ChipTBS5266BRGBVExtendProperty tbBB = new ChipTBS5266BRGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipTBS5266BRGBVExtendProperty Extended)
            {
                tbBB = Extended;
            }
            // Changing these values raises the ValueChanged handlers, which save M or N and
            // recompute.
            SetNumericUpDownControlValue(numericUpDown_M, tbBB.GclkFreqM);
            SetNumericUpDownControlValue(numericUpDown_N, tbBB.GclkFreqN);
        }
        /// <summary>
        /// 更新能力集
        /// </summary>
        public void UpdateCapability()
        {
            ChipTBS5266BRGBVExtendProperty chipTBS5266RGBVExtendProperty = new ChipTBS5266BRGBVExtendProperty();
            // Both properties are needed, since the capability uses the sender's FieldRate; with
            // either one null nothing is updated.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                if (_scanBdProperty.ChipPropey is ChipTBS5266BRGBVExtendProperty Extended)
                {
                    chipTBS5266RGBVExtendProperty = Extended;
                }
                // The capability is recomputed before the event, so handlers of CapValueChanged
                // read the new figures.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);

                //触发事件
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //显示GCLK频率
                ((ChipTBS5266BScannerCapability)_chipInfo.ScanBdCap).GclkUnitCycle =
                        (float) (125.0d / UpdateRByNMP());

                // 更新UI的刷新率
                textBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();

                // Copies DclkUnitCycle into GCLKRate only while a shift clock is selected.
                if (comboBox_ShiftClock.SelectedItem != null)
                {
                    _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                }

                // A negative efficiency is shown as 0. For example, 0.8534 shows "85.34%".
                float value = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0f;
                lb_BrightEcyValue.Text = (value * 100).ToString("f2") + "%";
                JudgeBrightnessEffective(value);
                // This uses the extended property found above, or a default instance if ChipPropey
                // is another type.
                JudgeParameters(chipTBS5266RGBVExtendProperty);
                JudgeGclkFreq(chipTBS5266RGBVExtendProperty);
                this.Update18BitUI();
            }
        }

        /// <summary>
        /// In 18-bit mode the read-only text box replaces the combo, which sits at the same place
        /// on the form.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    this.textBox_GrayDepth.Visible = true;
                    this.comBox_GrayDepth.Visible = false;
                    // Shows GrayDepth + 2, capped at 16: 12 shows "14", and 14 or 15 shows "16".
                    this.textBox_GrayDepth.Text = ((_scanBdProperty.GrayDepth + 2) > 16) ? "16" : (_scanBdProperty.GrayDepth + 2).ToString();
                }
                else
                {
                    this.textBox_GrayDepth.Visible = false;
                    this.comBox_GrayDepth.Visible = true;
                    this.comBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();
                    
                }
            }
        }
        /// <summary>
        /// Subfield是否可用
        /// </summary>
        /// <param name="chipTBS5266RGBVExtendProperty"></param>
        private void JudgeParameters(ChipTBS5266BRGBVExtendProperty chipTBS5266RGBVExtendProperty)
        {
            bool check;
            // A total of zero marks the subfield setting invalid whatever the comparison below
            // gives.
            bool isScanTime = _scanBdProperty.TotalGclkUnitNumPerScan != 0;
            if (chipTBS5266RGBVExtendProperty.IsOpenHighLightEffectiveMode)
            {
                // With the high-light-effective mode on, blank units count toward the budget. For
                // example, 1000 GCLKs against total 900 plus blank 200 passes, but fails with the
                // mode off.
                check = (_scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan
                    + _scanBdProperty.BlankUnitNumPerScan);
            }
            else
            {
                check = (_scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan);
            }
            SetParametesValid(SBCapNameType.Key_SubField, comboBox_SubField, check&& isScanTime);
        }

        private void JudgeBrightnessEffective(float brightEffect)
        {
            // Efficiency above 100% is flagged.
            bool check = brightEffect <= 1.0f;
            SetParametesValid(SBCapNameType.Key_BrightEfficiency, lb_BrightEcyValue, check);
        }

        private void JudgeGclkFreq(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            float dclk;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                if (float.TryParse(comboBox_ShiftClock.Text, out dclk))
                {
                    // Checks dclk × M / N against 40 to 100 MHz. For example, 12.5 × 25 / 4 = 78.1
                    // passes. GclkFreqDIV is not part of this check.
                    float gclkFreq = dclk * extendProp.GclkFreqM / extendProp.GclkFreqN;
                    bool IsOk = gclkFreq >= 40f && gclkFreq <= 100f;
                    SetParametesValid(SBCapNameType.Key_BrightEfficiency, textBox_GclkFreq, IsOk);
                }
            }
        }

        /// <summary>
        /// 根据当前语言加载控件
        /// </summary>
        /// <param name="lanFileName">资源文件名</param>
        /// <param name="proxyLangFileName">代理语言资源名</param>
        /// <returns>成功、失败标记</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The base tables load first; the extra section goes into _hsTableMain. The result
            // reported is the base class's, whatever the extra read does.
            bool ret = base.UpdateLanguage(lanFileName, proxyLangFileName);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig", out _hsTableMain);
            return ret;
        }

        /// <summary>
        /// Returns the actual GCLK frequency and, as a side effect, fills the actual and suggested
        /// text boxes.
        /// </summary>
        private float UpdateRByNMP()
        {
            float dclk;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                if (float.TryParse(comboBox_ShiftClock.Text, out dclk))
                {
                    if (_scanBdProperty.ChipPropey is ChipTBS5266BRGBVExtendProperty chipTBS5266RGBVExtendProperty)
                    {
                        ChipTBS5266BRGBVExtendProperty extendProp = chipTBS5266RGBVExtendProperty;
                        // Multiplier = M / (DIV × N). For example, M 25, DIV 2 and N 2 give 6.25,
                        // so a 12.5 MHz shift clock shows "78.13".
                        float GV_DIVX = extendProp.GclkFreqM / (float)(extendProp.GclkFreqDIV * extendProp.GclkFreqN);
                        float getSuggestiveGclkNumPerScan = 0f;
                        if (extendProp.IsOpenHighLightEffectiveMode)
                        {
                            getSuggestiveGclkNumPerScan = GetSuggestiveGclkNumPerScanBaseOpen(extendProp);
                        }
                        else
                        {
                            getSuggestiveGclkNumPerScan = GetSuggestiveGclkNumPerScanBaseShutDown(extendProp);
                        }
                        // The suggested frequency is 125 divided by the suggested GCLK count from
                        // the mode-specific method.
                        float gclkSuggest = (float)(125d / getSuggestiveGclkNumPerScan);
                        dclkActual = GV_DIVX * dclk;
                        textBox_GclkFreq.Text = dclkActual.ToString("0.00");
                        textBox_suggestGclk.Text = gclkSuggest.ToString("0.00");
                    }
                }
            }
            // With no shift clock selected, the previous dclkActual is returned unchanged (0
            // before the first calculation).
            return dclkActual;
        }
        /// <summary>
        /// 根据当前相位更新UI
        /// </summary>
        private void UpdatePhase()
        {
            // Setting the text raises cb_Phase_SelectedIndexChanged; the flag keeps SavePhase from
            // writing it back.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 根据当前移位时钟更新UI
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Finds the list entry whose unit cycle matches the stored one and shows its
                    // two-decimal text.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    // For a unit cycle with no entry in the 5 to 13 MHz list, the text is computed
                    // from ClkAndPhase.Clock instead, so ClkAndPhase must be set in that case.
                    float value = (float)ClkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = value.ToString("f2");
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first, because it can change DclkUnitCycle and reselect the
            // phase; SaveOccupy then computes DclkHigh from the new unit cycle.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存移位时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With nothing selected, the stored unit cycle stays as it was.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;
                    if (_scanBdProperty != null)
                    {
                        float iVal;
                        //调节移位时钟会导致相位错误,故调节后根据当前移位时钟调节相位
                        if (float.TryParse(this.comboBox_ShiftClock.Text, out iVal))
                        {
                            stcShiftClockUnitCycleSetVal(iVal);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while saving is shown to the user instead of being passed on.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        //去掉下拉菜单框中的非法相位
        public void stcShiftClockUnitCycleSetVal(float fValue)
        {
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                // Exact float equality works here because UIValue was parsed from the same "f2"
                // text shown in the list.
                if (stc_ShiftClockUnitCycle[i].UIValue == fValue)
                {
                    _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                    break;
                }
            }
            var oldIndex = this.comboBox_Phase.SelectedIndex;
            // The phase list is rebuilt for the new unit cycle. The old phase is kept if it still
            // fits; otherwise the last phase is chosen. For example, phase 9 becomes 7 when the
            // unit cycle drops to 8.
            InitPhaseControl();
            if (oldIndex < 0 || oldIndex >= _scanBdProperty.DclkUnitCycle)
            {
                this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
            }
            else
            {
                this.comboBox_Phase.SelectedIndex = oldIndex;
            }
            // Written directly, without the _bInitControl check that SavePhase uses.
            _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
        }

        /// <summary>
        /// 初始化占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The stored value is a whole percent, shown as typed text (the combo allows free
                // input).
                int value = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = value.ToString();
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float iVal;
                    if (float.TryParse(this.comboBox_Occupy.Text, out iVal))
                    {
                        // Values outside 25 to 75 are replaced by 75, not rejected. If the text
                        // does not parse, nothing is stored.
                        iVal = iVal > 75 || iVal < 25 ? 75 : iVal;    //避免让用户随便输入一个
                    }
                    else
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The duty cycle is kept as a percent, and DclkHigh gets the same share of
                        // the unit cycle in whole cycles.
                        _scanBdProperty.DclkHighRatio = (byte)iVal;
                        // Convert.ToByte rounds to the nearest whole value, with halves going to
                        // even. For example, 50% of 12 gives 6, and 50% of 5 gives 2.5, which
                        // becomes 2.
                        byte high = Convert.ToByte(iVal * _scanBdProperty.DclkUnitCycle / 100);
                        // Capped one below the unit cycle: 75% of 4 gives 3, which already equals
                        // 4 − 1.
                        high = (byte)Math.Min(high, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = high;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 控件值保持M值
        /// </summary>
        private void SaveM()
        {
            // Returns only when _bInitControl is false and _scanBdProperty is null.
            if (!_bInitControl && _scanBdProperty == null)
                return;
            // The designer limits M to 1 through 32, so the byte cast keeps the value.
            byte value = (byte)numericUpDown_M.Value;
            ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqM = value;
        }
        /// <summary>
        /// 控件值绑定N值
        /// </summary>
        private void SaveN()
        {
            if (!_bInitControl && _scanBdProperty == null) return;
            // The designer limits N to 1 through 8, so the divisor in the GCLK formulas is at
            // least 1.
            var value = (byte)numericUpDown_N.Value;
            ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).GclkFreqN = value;
        }
        #endregion

        #region 品质改进
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the phase unless the change came from UpdatePhase, then recomputes.
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = (byte)(comboBox_SubField.SelectedIndex);
            // SubFields is 2 raised to the chosen index: index 3 gives 8.
            _scanBdProperty.SubFields = (int)Math.Pow(2, ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield);
            UpdateCapability();
        }

        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // The decode control's ranges are refreshed after the new unit cycle and capability
            // are in place.
            uC_CapabilityDecode1.UpdateParamsRange();
        }
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed text follows the same save-and-recompute path as a list choice, so
            // SaveOccupy's clamp applies on each keystroke.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int iValue;
            if (!int.TryParse(this.comboBox_Occupy.Text, out iValue))
            {
                // Cancelling keeps focus in the box until the text is a whole number.
                e.Cancel = true;
                string strMessage;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMessage))
                {
                    // The built-in text is used when the language table has no entry for the key.
                    strMessage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK,
                                                      MessageBoxIconType.Warning);
                return;
            }
            // Only 25 to 75 is accepted when leaving the box, matching the clamp in SaveOccupy.
            if (iValue < 25 || iValue > 75)
            {
                e.Cancel = true;
                string strMessage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMessage))
                {
                    strMessage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMessage, "", MessageBoxButtons.OK,
                                                      MessageBoxIconType.Warning);
            }
        }

        #region 灰度模式与SubField互斥
        private void comBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ChipTBS5266BRGBVExtendProperty) _scanBdProperty.ChipPropey).GrayDepth =
                (byte) (4 - comBox_GrayDepth.SelectedIndex);
            // The scan board receives the level itself, for example "14" becomes 14, while
            // ChipPropey keeps the reversed index (14 becomes 2).
            _scanBdProperty.GrayDepth = Convert.ToByte(comBox_GrayDepth.SelectedItem);
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// 保存M与对应值域
        /// </summary>
        private void numericUpDown_M_ValueChanged(object sender, EventArgs e)
        {
            SaveM();
            UpdateCapability();
        }
        /// <summary>
        /// 保存N与对应值域
        /// </summary>
        private void numericUpDown_N_ValueChanged(object sender, EventArgs e)
        {
            SaveN();
            UpdateCapability();
        }

        /// <summary>
        /// DIV改变设置Gclk
        /// </summary>
        private void comboBox_DVI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one checks the type before writing, so another
            // ChipPropey type only triggers a recompute.
            if (ScanBdProperty.ChipPropey is ChipTBS5266BRGBVExtendProperty extProp)
            {
                // The divider is read from the item text, for example "6", which is one of 1, 2,
                // 4, 6 or 8.
                extProp.GclkFreqDIV = Convert.ToByte(comboBox_DVI.Text);
            }
            UpdateCapability();
        }
        private void label_BrightMode_CheckedChanged_1(object sender, EventArgs e)
        {
            ((ChipTBS5266BRGBVExtendProperty)_scanBdProperty.ChipPropey).IsOpenHighLightEffectiveMode = label_BrightMode.Checked;
            UpdateCapability();
        }
        #endregion
        #region GetSuggestiveGclkNumPerScan
        /// <summary>
        /// 开启高亮度有效率模式的建议值
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public float GetSuggestiveGclkNumPerScanBaseOpen(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            // RefreshTime = SepTime + ChnDegTime + ChnPreDrv + 1024 / 2^(RegFourteenBitFourteen ×
            // 4 + RegZeroBitNineToEight) − DisTime. For example, register values 0 and 1 give a
            // middle term of 512, and 1 and 0 give 64.
            float RefreshTime = extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv
                                + (float)(1024 / Math.Pow(2, extendProp.RegFourteenBitFourteen * 4 +
                                                           extendProp.RegZeroBitNineToEight) - extendProp.DisTime);
            // With the mode on, blank units are counted. For example, (1000 + 200) × 10 / 600 =
            // 20, which UpdateRByNMP turns into a suggestion of 125 / 20 = 6.25.
            return (_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan) *
                   _scanBdProperty.DclkUnitCycle / RefreshTime;
        }
        /// <summary>
        /// 关闭高亮度有效率模式的建议值
        /// </summary>
        public float GetSuggestiveGclkNumPerScanBaseShutDown(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            float RefreshTime = extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv
                                + (float)(1024 / Math.Pow(2, extendProp.RegFourteenBitFourteen * 4 + extendProp.RegZeroBitNineToEight) - extendProp.DisTime);
            // The same as above without blank units: 1000 × 10 / 600 ≈ 16.67, giving a suggestion
            // of 7.50.
            return (_scanBdProperty.TotalGclkUnitNumPerScan * _scanBdProperty.DclkUnitCycle) / RefreshTime;
        }
        #endregion

        #region Field
        /// <summary>
        /// 移位时钟显示格式
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Static, and declared with new to hide the base members, so every instance shares the
        /// same list.
        /// </summary>
        new private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle { get; set; } = new List<ShiftClockMapTable>();
        new private static List<EliminationModeMapTable> stc_EliminationModeMap { get; set; } = new List<EliminationModeMapTable>();
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose; the base then
            // releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_BrightMode = new System.Windows.Forms.CheckBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.comBox_GrayDepth = new System.Windows.Forms.ComboBox();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ37 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_DVI = new System.Windows.Forms.ComboBox();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.label_DVI = new System.Windows.Forms.Label();
            this.label_N = new System.Windows.Forms.Label();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_GCLKMHZ42 = new System.Windows.Forms.Label();
            this.textBox_suggestGclk = new System.Windows.Forms.TextBox();
            this.label_suggestGclk = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label_dclkActual = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.comBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ37);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 114);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(352, 159);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            //             
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(149, 48);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(81, 21);
            this.textBox_GrayDepth.TabIndex = 624;
            label_BrightMode.AutoSize = true;
            label_BrightMode.Location = new System.Drawing.Point(7, 104);
            label_BrightMode.Name = "label_BrightMode";
            label_BrightMode.Size = new System.Drawing.Size(120, 16);
            label_BrightMode.TabIndex = 623;
            label_BrightMode.Text = "高亮度有效率模式";
            label_BrightMode.UseVisualStyleBackColor = true;
            this.label_BrightMode.CheckedChanged += new System.EventHandler(this.label_BrightMode_CheckedChanged_1);
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(146, 134);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 622;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comBox_GrayDepth
            // 
            this.comBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_GrayDepth.FormattingEnabled = true;
            this.comBox_GrayDepth.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.comBox_GrayDepth.Location = new System.Drawing.Point(148, 48);
            this.comBox_GrayDepth.Name = "comBox_GrayDepth";
            this.comBox_GrayDepth.Size = new System.Drawing.Size(81, 20);
            this.comBox_GrayDepth.TabIndex = 285;
            this.comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(7, 132);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(120, 16);
            this.label_BrightEfficiency50.TabIndex = 621;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(147, 19);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 282;
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoEllipsis = true;
            this.label_HZ37.Location = new System.Drawing.Point(236, 20);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(51, 20);
            this.label_HZ37.TabIndex = 284;
            this.label_HZ37.Text = "Hz";
            this.label_HZ37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(7, 20);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(127, 20);
            this.label_LEDRefreshRate50.TabIndex = 283;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(7, 74);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 156;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(148, 74);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 155;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(7, 47);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(236, 72);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(146, 72);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(146, 45);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(238, 21);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(146, 19);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(353, 101);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType =null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(362, 159);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(364, 117);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_DVI);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_N);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_M);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ42);
            this.groupBox_GrayClock.Controls.Add(this.textBox_suggestGclk);
            this.groupBox_GrayClock.Controls.Add(this.label_suggestGclk);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_dclkActual);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(369, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(353, 161);
            this.groupBox_GrayClock.TabIndex = 359;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_DVI
            // 
            this.comboBox_DVI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DVI.FormattingEnabled = true;
            this.comboBox_DVI.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.comboBox_DVI.Location = new System.Drawing.Point(156, 135);
            this.comboBox_DVI.Name = "comboBox_DVI";
            this.comboBox_DVI.Size = new System.Drawing.Size(81, 20);
            this.comboBox_DVI.TabIndex = 626;
            this.comboBox_DVI.SelectedIndexChanged += new System.EventHandler(this.comboBox_DVI_SelectedIndexChanged);
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(156, 104);
            this.numericUpDown_N.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_N.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_N.Name = "numericUpDown_N";
            this.numericUpDown_N.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_N.TabIndex = 696;
            this.numericUpDown_N.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_N.ValueChanged += new System.EventHandler(this.numericUpDown_N_ValueChanged);
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(156, 74);
            this.numericUpDown_M.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_M.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_M.TabIndex = 695;
            this.numericUpDown_M.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // label_DVI
            // 
            this.label_DVI.AutoEllipsis = true;
            this.label_DVI.Location = new System.Drawing.Point(9, 131);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(80, 20);
            this.label_DVI.TabIndex = 694;
            this.label_DVI.Text = "Div:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N
            // 
            this.label_N.AutoEllipsis = true;
            this.label_N.Location = new System.Drawing.Point(9, 101);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(80, 20);
            this.label_N.TabIndex = 692;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoSize = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(246, 48);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ50.TabIndex = 690;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // label_GCLKMHZ42
            // 
            this.label_GCLKMHZ42.AutoSize = true;
            this.label_GCLKMHZ42.Location = new System.Drawing.Point(246, 22);
            this.label_GCLKMHZ42.Name = "label_GCLKMHZ42";
            this.label_GCLKMHZ42.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ42.TabIndex = 689;
            this.label_GCLKMHZ42.Text = "MHz";
            // 
            // textBox_suggestGclk
            // 
            this.textBox_suggestGclk.Enabled = false;
            this.textBox_suggestGclk.Location = new System.Drawing.Point(156, 47);
            this.textBox_suggestGclk.Name = "textBox_suggestGclk";
            this.textBox_suggestGclk.Size = new System.Drawing.Size(82, 21);
            this.textBox_suggestGclk.TabIndex = 359;
            // 
            // label_suggestGclk
            // 
            this.label_suggestGclk.AutoEllipsis = true;
            this.label_suggestGclk.Location = new System.Drawing.Point(9, 48);
            this.label_suggestGclk.Name = "label_suggestGclk";
            this.label_suggestGclk.Size = new System.Drawing.Size(47, 12);
            this.label_suggestGclk.TabIndex = 688;
            this.label_suggestGclk.Text = "建议值:";
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(11, 72);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(80, 20);
            this.label_M.TabIndex = 287;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(156, 18);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // label_dclkActual
            // 
            this.label_dclkActual.AutoEllipsis = true;
            this.label_dclkActual.Location = new System.Drawing.Point(9, 18);
            this.label_dclkActual.Name = "label_dclkActual";
            this.label_dclkActual.Size = new System.Drawing.Size(80, 20);
            this.label_dclkActual.TabIndex = 133;
            this.label_dclkActual.Text = "实际值:";
            this.label_dclkActual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipTBS5266B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipTBS5266B";
            this.Size = new System.Drawing.Size(735, 278);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_SubField;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ37;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        /// <summary>
        /// Its designer items are replaced by "12" to "16" in InitGrayControl.
        /// </summary>
        private System.Windows.Forms.ComboBox comBox_GrayDepth;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private System.Windows.Forms.Label label_GCLKMHZ42;
        private System.Windows.Forms.TextBox textBox_suggestGclk;
        private System.Windows.Forms.Label label_suggestGclk;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label_dclkActual;
        private System.Windows.Forms.CheckBox label_BrightMode;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label label_N;
        /// <summary>
        /// Its designer items are replaced by the divider values in InitDIV.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_DVI;
        /// <summary>
        /// Shares its position with comBox_GrayDepth; Update18BitUI shows only one of the two.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        #endregion

        #region IC
        /// <summary>
        /// Explicit interface member that reads and writes the base class's IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get { return base.IsUseDSignal; } set { base.IsUseDSignal = value; } }
        #endregion
    }
}
