/*
 * Edits the scan board and chip settings for the TBS5266A chip in a WinForms control exported
 * through MEF as a UC_Capability_Base. The settings are data clock frequency, phase, duty cycle,
 * gray depth, subfield, MG enable, high-brightness efficiency mode and expected GCLK. Assigning
 * ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds the lists and loads
 * stored values into the controls, and then UpdateCapability, which recomputes capability,
 * suggested and actual GCLK, refresh rate and brightness efficiency, and raises CapValueChanged.
 * Each user edit is written into _scanBdProperty or its ChipPropey, cast to
 * ChipTBS5266ARGBVExtendProperty, and then calls UpdateCapability. Programmatic updates set
 * _bInitControl or detach event handlers so they are not saved back as user input.
 */
#region Using

using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion Using

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266A芯片扫描板能力界面
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipTBS5266A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// 扫描板属性暂存
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// 芯片信息
        /// </summary>
        private ChipTBS5266AInfo _chipInfo;

        /// <summary>
        /// DCLK计数器
        /// </summary>
        private static System.Collections.Generic.List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new System.Collections.Generic.List<ShiftClockMapTable>();

        private static System.Collections.Generic.List<ShiftClockMapTable> stc_GCLKlockUnitCycle
        {
            get;
            set;
        } = new System.Collections.Generic.List<ShiftClockMapTable>();

        /// <summary>
        /// 消隐模式计数表
        /// </summary>
        private static System.Collections.Generic.List<EliminationModeMapTable> stc_EliminationModeMap
        {
            get;
            set;
        } = new System.Collections.Generic.List<EliminationModeMapTable>();

        /// <summary>
        /// 是否初始化控件，区分用户操作和程序操作
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 语言列表备用
        /// </summary>
        protected System.Collections.Hashtable _hsTableMain;

        /// <summary>
        /// 当前实际频率
        /// </summary>
        private float dclkActual { get; set; }

        /// <summary>
        /// Last suggested GCLK frequency from UpdateSuggestGclk. It is kept between calls, so it is
        /// shown again when there is no valid DCLK selection, and getMNPArr reads it as
        /// FgclkSuggest.
        /// </summary>
        private float GclkNum;

        /// <summary>
        /// Supplies FieldRate. UpdateCapability does nothing while this or _scanBdProperty is null.
        /// </summary>
        private SenderProperty _senderProperty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipTBS5266A()
        {
            // Must run first, because the lines below use uC_CapabilityDecode1, which is created
            // here.
            InitializeComponent();

            // 初始化芯片类型
            base.ChipType = ChipTBS5266AInfo.ConstChipType;
            // Never replaced in this class, so ScanBdCapability always hands out the same
            // capability object, which UpdateCapability refreshes in place.
            _chipInfo = new ChipTBS5266AInfo();
            // _hsTable and _hsProtocalTable come from the base class.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Changes made in the decode control come back here and trigger UpdateCapability.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }

            set
            {
                // Order matters: store the value, give it to the decode control, and then rebuild
                // the UI. UpdateParameters casts ChipPropey directly, so the value must be
                // non-null and its ChipPropey must be a ChipTBS5266ARGBVExtendProperty.
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // 根据接收卡属性，更新UI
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
                // Runs UpdateParameters, which reads ScanBdProperty, so ScanBdProperty must be
                // assigned before this setter is used.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Clock和Phase
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // UpdateDClock reads Clock from this only when the current DclkUnitCycle is missing
            // from the clock map table. In that case it must be set.
            get; set;
        }

        /// <summary>
        /// 取得扫描板相关属性
        /// </summary>
        public bool IsParametersValidate
        {
            get { return true; }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 扫描板属性发生变化时，触发事件
        /// </summary>
        public event EventHandler CapValueChanged;

        /// <summary>
        /// 初始化灰度控制
        /// </summary>
        private void InitGrayControl()
        {
            // Replaces the designer's preset items with "12" to "16" at indices 0 to 4. The
            // register stores 4 minus the index, so register 0 shows "16" and register 4 shows
            // "12".
            comBox_GrayDepth.Items.Clear();
            // 预设灰度级数
            for (int i = 12; i < 17; i++)
            {
                comBox_GrayDepth.Items.Add(i.ToString());
            }

            UpdateGrayDepthDisplay();

            // Disables the MG checkbox for 15 or 16 gray levels.
            MGUnableWhenGrayEqualsFifteenAndSixteen();
        }

        public void UpdatePMNFromNewTwelveBit(ChipTBS5266ARGBVExtendProperty extendProp)
        {
            // Results are truncated to byte when stored into the extended property.
            SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.OutputParamMAndNAndP outputParamMAndNAndP = getMNPArr();
            extendProp.GclkFreqM = (byte)outputParamMAndNAndP.m;
            extendProp.GclkFreqN = (byte)outputParamMAndNAndP.n;
            extendProp.GclkFreqDIV = (byte)outputParamMAndNAndP.p;
        }

        /// <summary>
        /// 初始化数据时钟控制
        /// </summary>
        private void InitDClockControl()
        {
            if (null != _scanBdProperty)
            {
                // Divisors run from 64 down to 4, so the list is filled in order of rising
                // frequency.
                byte bStart = 4;
                int maxMarkValue = 64;
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (int i = maxMarkValue; i >= bStart; i--)
                {
                    // DCLK is 125 divided by twice the divisor. Only divisors 5 to 12 give a value
                    // between 5 and 13 (12.50 down to 5.21). For example, i=8 gives 125/16, shown
                    // as "7.81".
                    float fClock = 125.0f / ((float)i * 2);
                    if (fClock >= 5.0 && fClock <= 13.0)
                    {
                        string strClock = fClock.ToString("f2");
                        // Skips any divisor whose rounded text is already listed, so each shown
                        // frequency maps to one divisor.
                        if (!comboBox_ShiftClock.Items.Contains(strClock))
                        {
                            comboBox_ShiftClock.Items.Add(strClock);

                            ShiftClockMapTable tagEliminationModeMapTable = new ShiftClockMapTable();
                            tagEliminationModeMapTable.Value = (byte)i;
                            // UIValue is parsed back from the two-decimal text rather than taken
                            // from fClock. This lets stcShiftClockUnitCycleSetVal match it exactly
                            // against float.Parse of the combo text.
                            tagEliminationModeMapTable.UIValue = float.Parse(strClock);
                            stc_ShiftClockUnitCycle.Add(tagEliminationModeMapTable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化相位控制
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();

                // Offers one phase per DCLK unit cycle, 0 to DclkUnitCycle-1. A cycle count of 0
                // leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化子场基数
        /// </summary>
        private void InitSubField()
        {
            comboBox_SubField.Items.Clear();

            for (int i = 0; i <= 4; i++)
            {
                // Items are the doubles 1, 2, 4, 8 and 16. The index is the Subfield register
                // value and the item is 2 to that power, so register 3 shows 8.
                comboBox_SubField.Items.Add(Math.Pow(2.0, i));
            }

            UpdateSubfieldDisplay();

            ChipTBS5266ARGBVExtendProperty chip = ScanBdProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty;
            if (null != chip)
            {
                ChipTBS5266ARGBVExtendProperty extendProp = chip;
                // If this changes the checked state, the CheckedChanged handler writes the same
                // value back and calls UpdateCapability.
                label_BrightMode.Checked = extendProp.IsOpenHighLightEffectiveMode;
            }
        }

        /// <summary>
        /// 根据接收卡属性，更新UI
        /// 芯片数据是发送卡属性和扫描板属性共同影响的结果
        /// </summary>
        public void UpdateParameters()
        {
            // Loads the MG checkbox before the gray controls.
            // MGUnableWhenGrayEqualsFifteenAndSixteen, called from InitGrayControl, reads the MG
            // textbox's visibility, which the call below updates only afterwards.
            InitMGCheckboxWithRegValue();
            InitGrayControl();
            InitSubField();
            GrayDepthDisplaySixteenOrFifteenWhenMGCheck();
            // The clock map and phase list must be rebuilt before UpdateDClock and UpdatePhase
            // select values in them.
            InitDClockControl();
            InitPhaseControl();

            // 数据时钟
            UpdateDClock();
            // 相位控制
            UpdatePhase();
            // 占空比控制
            UpdateOccupy();
            UpdateGclkExpect();
            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        private void UpdateGclkExpect()
        {
            // Falls back to a new default property when ChipPropey is of another type, so the
            // control still receives a value.
            ChipTBS5266ARGBVExtendProperty chipTBS5266RGBVExtendProperty = new ChipTBS5266ARGBVExtendProperty();
            ChipTBS5266ARGBVExtendProperty chip = ScanBdProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty;
            if (null != chip)
            {
                chipTBS5266RGBVExtendProperty = chip;
            }

            SetNumericUpDownControlValue(numericUpDown_GclkExpect, chipTBS5266RGBVExtendProperty.GclkExpect);
        }

        /// <summary>
        /// 修改能力UI
        /// </summary>
        public void UpdateCapability()
        {
            // The default object stands in when ChipPropey is not the extended type, so later
            // reads see default values instead of null.
            ChipTBS5266ARGBVExtendProperty chipTBS5266RGBVExtendProperty = new ChipTBS5266ARGBVExtendProperty();
            if (null != _scanBdProperty && null != _senderProperty)
            {
                ChipTBS5266ARGBVExtendProperty chip = ScanBdProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty;
                if (null != chip)
                {
                    chipTBS5266RGBVExtendProperty = chip;
                }
                /// 根据接收卡属性，更新芯片扫描板能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Must run before GetActualGclk, because getMNPArr passes GclkNum to the PLL
                // parameter search.
                GclkNum = UpdateSuggestGclk();
                float gclk = GetActualGclk(chipTBS5266RGBVExtendProperty);

                // Skips a zero or negative GCLK. Otherwise GclkUnitCycle = 125/gclk, for example
                // 62.5 MHz gives 2.
                if (gclk > 0)
                {
                    (_chipInfo.ScanBdCap as ChipTBS5266AScannerCapability).GclkUnitCycle = (float)(125d / gclk);
                }
                /// 根据外部传入的属性，更新芯片扫描板能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Raised after the first two capability updates, but before the text boxes below
                // are refreshed.
                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }

                // Visual refresh rate is refreshes per frame times field rate, for example 16 × 60
                // = 960 Hz.
                textBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();
                // 像素时钟控件的suggestGclk
                if (null != comboBox_ShiftClock.SelectedItem)
                {
                    // When a DCLK is selected, GCLKRate is given the DCLK unit cycle count.
                    _scanBdProperty.GCLKRate = _scanBdProperty.DclkUnitCycle;
                }

                // Shows the actual GCLK value that GetActualGclk stored in dclkActual.
                textBox_GclkFreq.Text = dclkActual.ToString("0.00");
                textBox_suggestGclk.Text = GclkNum.ToString("0.00");

                // Negative efficiency is shown as 0. A value of 0.8734 displays as "87.34%".
                float dBrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                lb_BrightEcyValue.Text = (dBrightEfficiency * 100f).ToString("f2") + "%";
                JudgeBrightnessEffective(dBrightEfficiency);
                JudgeParameters(chipTBS5266RGBVExtendProperty);
            }
        }

        /// <summary>
        /// 计算建议灰度时钟频率
        /// </summary>
        /// <returns></returns>
        private float UpdateSuggestGclk()
        {
            float fValue;
            // Needs a selected DCLK item with numeric text. Otherwise the previous GclkNum is
            // returned unchanged.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && float.TryParse(comboBox_ShiftClock.Text, out fValue))
            {
                ChipTBS5266ARGBVExtendProperty chip = ScanBdProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty;
                if (null != chip)
                {
                    ChipTBS5266ARGBVExtendProperty tagRGBVExtendProp = chip;
                    float gclkUnitNum = 0;

                    #region 建议时钟频率
                    // High-brightness mode adds the blank units per scan to the numerator of the
                    // formula.
                    if (tagRGBVExtendProp.IsOpenHighLightEffectiveMode)
                    {
                        gclkUnitNum = GetSuggestiveGclkNumPerScanBaseOpen(tagRGBVExtendProp);
                    }
                    else
                    {
                        gclkUnitNum = GetSuggestiveGclkNumPerScanBaseShutDown(tagRGBVExtendProp);
                    }

                    // Converts units into MHz as 125 over the result. A result of 40 gives 3.125,
                    // and a result of 0 gives infinity under floating-point division rather than
                    // an exception.
                    GclkNum = (float)(125d / gclkUnitNum);
                    #endregion
                }
            }
            return GclkNum;
        }

        public float GetActualGclk(ChipTBS5266ARGBVExtendProperty extendProp)
        {
            // 实际灰度时钟
            float value1;
            // Without a valid DCLK selection, the last stored dclkActual is returned.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && float.TryParse(comboBox_ShiftClock.Text, out value1))
            {
                // Recomputes M, N and P and writes them into extendProp before they are read
                // below.
                UpdatePMNFromNewTwelveBit(extendProp);
                // Actual GCLK is M/(N×DIV) times DCLK. For example, M=48, N=5 and DIV=2 at 12.50
                // MHz gives 4.8 × 12.5 = 60.
                float chipFgclkCoff = ((float)extendProp.GclkFreqM) / (extendProp.GclkFreqN * extendProp.GclkFreqDIV);
                dclkActual = chipFgclkCoff * value1;
            }
            return dclkActual;
        }

        /// <summary>
        /// 更新相位显示
        /// </summary>
        private void UpdatePhase()
        {
            // Setting Text fires the phase handler. The flag makes SavePhase ignore it, but
            // UpdateCapability still runs.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新数据时钟显示
        /// </summary>
        private void UpdateDClock()
        {
            // Same guard as in UpdatePhase, so SaveShiftClock skips the change event this method
            // causes.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // 先从MAP表中查找
                bool bFind = false;

                // Finds the frequency text for the stored divisor. For example, DclkUnitCycle 8
                // shows "7.81".
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFind = true;
                        break;
                    }
                }

                // For a divisor outside the 5 to 12 table, the frequency is taken from
                // ClkAndPhase.Clock instead.
                if (!bFind)
                {
                    // 如果MAP表查找失败，使用时钟和计数器求出结果
                    float fDClock = ClkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;

                    comboBox_ShiftClock.Text = fDClock.ToString("f2");
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更改显示语言
        /// </summary>
        /// <param name="lanFileName">UI语言文件名</param>
        /// <param name="proxyLangFileName">后台语言文件名</param>
        /// <returns></returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // Base tables are loaded first. Then the "Form_LEDScreenConfig" section is read into
            // _hsTableMain.
            bool bSuccess = base.UpdateLanguage(lanFileName, proxyLangFileName);

            // 根据文件名读取语言配置文件里的参数
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig", out _hsTableMain);

            return bSuccess;
        }

        /// <summary>
        /// 保存界面数据
        /// </summary>
        public void SaveParameter()
        {
            // Order matters. SaveShiftClock can change DclkUnitCycle and reset the phase list, and
            // SaveOccupy uses the new cycle count to compute DclkHigh.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 保存相位数据
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && null != _scanBdProperty)
            {
                // With no selection, the -1 index becomes 255 under C#'s default unchecked
                // conversion.
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 保存数据时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Without a selected frequency, nothing is saved.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    float result;
                    // 保存数据到扫描板能力类
                    if (null != _scanBdProperty && float.TryParse(comboBox_ShiftClock.Text, out result))
                    {
                        // 修改DCLK数后，初始化相位
                        stcShiftClockUnitCycleSetVal(result);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while saving is shown to the user instead of propagating.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        public void stcShiftClockUnitCycleSetVal(float fValue)
        {
            // Exact float comparison works because UIValue and fValue both come from parsing the
            // same two-decimal text. If nothing matches, DclkUnitCycle stays unchanged.
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].UIValue == fValue)
                {
                    _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                    break;
                }
            }

            // 记录当前的点，改变DCLK后，尽量保留原来的点
            int icbxPhaseSlctdInx = comboBox_Phase.SelectedIndex;
            // 重置相位控制的选项
            InitPhaseControl();

            // Keeps the old phase if it still fits. Otherwise the last phase is chosen: old phase
            // 9 with a new cycle count of 8 selects 7.
            if (icbxPhaseSlctdInx >= _scanBdProperty.DclkUnitCycle)
            {
                comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
            }
            else
            {
                // Setting SelectedIndex fires cb_Phase_SelectedIndexChanged, which also saves the
                // phase and refreshes capability.
                comboBox_Phase.SelectedIndex = icbxPhaseSlctdInx;
            }

            // 0正常，1相位超频
            _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
        }

        /// <summary>
        /// 修改占空比显示
        /// </summary>
        private void UpdateOccupy()
        {
            // comboBox_Occupy is editable, so setting Text fires TextChanged. The flag stops
            // SaveOccupy from writing the value back.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // 使用扫描板中协议特有部分进行显示
                int iValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iValue.ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存占空比数据
        /// </summary>
        private void SaveOccupy()
        {
            // Skipped while the control is loading values.
            if (!_bInitControl)
            {
                try
                {
                    // 占空比控制
                    float fOccupy;
                    // 检查是否为浮点数
                    if (float.TryParse(comboBox_Occupy.Text, out fOccupy))
                    {
                        // Values outside 25 to 75 are replaced by 75, not moved to the nearer
                        // bound, so 10 becomes 75. If parsing fails, TryParse leaves 0, and 0 is
                        // what gets saved.
                        fOccupy = fOccupy > 75 || fOccupy < 25 ? 75 : fOccupy;
                    }

                    if (null != _scanBdProperty)
                    {
                        // 保存占空比到协议特有部分
                        _scanBdProperty.DclkHighRatio = (byte)fOccupy;
                        // 根据占空比计算DCLK高电平的电信时钟周期数
                        byte bDCLKHigh = System.Convert.ToByte((float)(fOccupy * _scanBdProperty.DclkUnitCycle) / 100);
                        // Caps the high time at one less than the cycle. For example, 75% of 2
                        // rounds to 2 and is capped to 1.
                        bDCLKHigh = (byte)Math.Min(bDCLKHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = bDCLKHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void SaveGclkExpect()
        {
            // Returns early only when not loading and no scan board property exists. In every
            // other case the value is written.
            if (!_bInitControl && null == _scanBdProperty)
            {
                return;
            }

            ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GclkExpect = (byte)numericUpDown_GclkExpect.Value;
        }

        #region Event handle

        /// <summary>
        /// 相位控制更改时响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so that capability is computed from the new phase.
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the register subfield index. It then refreshes the gray display and resends
            // gray depth to both the register and the scan card before storing the subfield value.
            SendSubfieldToReg();

            GrayDepthDisplaySixteenOrFifteenWhenMGCheck();
            
            SendGrayDepthToReg();

            SendGrayDepthToScanCard();

            SendSubfieldToScanCard();

            UpdateCapability();
        }

        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After saving and recomputing, the decode control's parameter ranges are refreshed
            // for the new DCLK.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Routes typed text through the same save path, so edits apply immediately.
            // cb_Occupy_Validating separately rejects values when focus leaves.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// 检查占空比控制是否非法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            // 占空比控制
            int iValue;
            // Cancelling keeps focus in the box until the text is an integer from 25 to 75.
            // Messages come from _hsTable, with built-in text as a fallback.
            if (!int.TryParse(comboBox_Occupy.Text, out iValue))
            {
                e.Cancel = true;
                string sLanguage;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out sLanguage))
                {
                    sLanguage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (iValue < 25 || iValue > 75)
            {
                e.Cancel = true;
                string sLanguage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out sLanguage))
                {
                    sLanguage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, sLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the register first so the MG check below sees the new gray depth.
            SendGrayDepthToReg();

            MGUnableWhenGrayEqualsFifteenAndSixteen();

            GrayDepthDisplaySixteenOrFifteenWhenMGCheck();

            SendGrayDepthToScanCard();

            UpdateCapability();
        }

        /// <summary>
        /// Casts ChipPropey directly, so the scan board property must carry the extended chip
        /// property.
        /// </summary>
        private void label_BrightMode_CheckedChanged_1(object sender, EventArgs e)
        {
            ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).IsOpenHighLightEffectiveMode = label_BrightMode.Checked;
            UpdateCapability();
        }
        private void numericUpDown_GclkExpect_ValueChanged(object sender, EventArgs e)
        {
            // Saves the expected GCLK, which getMNPArr passes to the PLL search as FgclkExpect.
            SaveGclkExpect();

            UpdateCapability();
        }

        private void checkBox_MGEn_CheckedChanged(object sender, EventArgs e)
        {
            // Register first, then the display swap and scan card gray depth, which both read the
            // register's MGEnable.
            SendMGEnableToReg();

            GrayDepthDisplaySixteenOrFifteenWhenMGCheck();

            SendGrayDepthToScanCard();

            UpdateCapability();
        }
        #endregion

        #region Method

        public float GetSuggestiveGclkNumPerScanBaseOpen(ChipTBS5266ARGBVExtendProperty extendProp)
        {
            // Units per scan = SepTime + ChnDegTime + ChnPreDrv + 1024/2^(4×bit14 + bits9-8) −
            // DisTime. For example, bit14=0 and bits9-8=2 give a 256 term.
            float gclkUnitNumPerScan = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv
                            + ((1024 / Math.Pow(2, ((extendProp.RegFourteenBitFourteen * 4)
                            + extendProp.RegZeroBitNineToEight))) - extendProp.DisTime));
            // With total 1000, blank 0, DclkUnitCycle 10 and 250 units per scan, the result is 40.
            // UpdateSuggestGclk turns that into 125/40 = 3.125 MHz.
            return ((_scanBdProperty.TotalGclkUnitNumPerScan) + _scanBdProperty.BlankUnitNumPerScan) * _scanBdProperty.DclkUnitCycle / gclkUnitNumPerScan;
        }

        /// <summary>
        /// Same denominator as the open-mode formula, but blank units per scan are left out of the
        /// numerator.
        /// </summary>
        public float GetSuggestiveGclkNumPerScanBaseShutDown(ChipTBS5266ARGBVExtendProperty extendProp)
        {
            float gclkUnitNumPerScan = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv
                            + ((1024 / Math.Pow(2, ((extendProp.RegFourteenBitFourteen * 4)
                            + extendProp.RegZeroBitNineToEight))) - extendProp.DisTime));
            return (_scanBdProperty.TotalGclkUnitNumPerScan * _scanBdProperty.DclkUnitCycle / gclkUnitNumPerScan);
        }

        /// <summary>
        /// Assigned to the decode control in the constructor.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        private SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.OutputParamMAndNAndP getMNPArr()
        {
            ChipTBS5266ARGBVExtendProperty chipTBS5266RGBVExtendProperty = new ChipTBS5266ARGBVExtendProperty();
            ChipTBS5266ARGBVExtendProperty chip = ScanBdProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty;
            if (null != chip)
            {
                chipTBS5266RGBVExtendProperty = chip;
            }

            SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils pmn = new SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils();
            // Default M, N and P, returned unchanged when no valid DCLK is selected.
            SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.OutputParamMAndNAndP outputParamMAndNAndP = new SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.OutputParamMAndNAndP() { m = 0x74, n = 0x5, p = 0x1 };

            // 实际灰度时钟
            float value1;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && float.TryParse(comboBox_ShiftClock.Text, out value1))
            {
                // Fourth PllParam entry is DCLK/5 truncated, so 12.50 gives 2 and 6.25 gives 1.
                // FgclkSuggest uses GclkNum, so UpdateSuggestGclk must run first.
                SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.InputPllParams InputPllParams = new SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils.PMNUtils.InputPllParams()
                {
                    FgclkMax = 0,
                    ConfigMode = 1,
                    SampleRate = 20,
                    FgclkSuggest = GclkNum,
                    Fdclk = value1,
                    FgclkExpect = chipTBS5266RGBVExtendProperty.GclkExpect,
                    PllParam = new int[] { 0x1, 0x80, 0x1, (int)(value1 / 5), 0x1, 0x10, 0x64, 0xc8 }
                };
                return pmn.GetParaMAndNAndPArr(ref InputPllParams, ref outputParamMAndNAndP);
            }
            return outputParamMAndNAndP;
        }

        private void UpdateGrayDepthDisplay()
        {
            // Detaching stops this programmatic selection from writing back to registers and the
            // scan card.
            comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            // Register 0 to 4 maps to index 4 to 0, and 5 or more maps to index 4. For example,
            // register 2 selects "14".
            comBox_GrayDepth.SelectedIndex = ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth < 5 ? (4 - ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth) : 4;
            comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
        }

        private void GrayDepthDisplaySixteenOrFifteenWhenMGCheck()
        {
            // With MG on, a disabled textbox fixed at "16" replaces the combo at the same
            // position. With MG off, the combo returns and is reselected from the register.
            if (((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable)
            {
                textBox_OpenMGGrayDepth.Visible = true;
                textBox_OpenMGGrayDepth.BringToFront();
                comBox_GrayDepth.Visible = false;
                comBox_GrayDepth.SendToBack();

                comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
                textBox_OpenMGGrayDepth.Text = "16";
                comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            }
            else
            {
                textBox_OpenMGGrayDepth.Visible = false;
                textBox_OpenMGGrayDepth.SendToBack();
                comBox_GrayDepth.Visible = true;
                comBox_GrayDepth.BringToFront();

                comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
                UpdateGrayDepthDisplay();
                comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            }
        }

        private void UpdateSubfieldDisplay()
        {
            comboBox_SubField.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // Register value is used as the index, so it must be 0 to 4, the range of the list
            // built in InitSubField.
            comboBox_SubField.SelectedIndex = ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield;
            comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
        }

        private void MGUnableWhenGrayEqualsFifteenAndSixteen()
        {
            // Only while the combo is showing, gray depth register 0 or 1 (16 or 15 levels)
            // disables MG. Otherwise MG stays enabled so it can be switched off.
            if (false == textBox_OpenMGGrayDepth.Visible)
            {
                if (((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth == 0
                || ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth == 1)
                {
                    checkBox_MGEn.Enabled = false;
                    return;
                }
            }

            checkBox_MGEn.Enabled = true;
        }

        private void SendSubfieldToReg()
        {
            ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).Subfield = (byte)comboBox_SubField.SelectedIndex;
        }

        private void SendGrayDepthToReg()
        {
            comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);

            ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepth = (byte)(4 - comBox_GrayDepth.SelectedIndex);
            comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);

        }

        private void SendMGEnableToReg()
        {
            bool mGEnable = checkBox_MGEn.Checked;
            ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable = mGEnable;
        }

        private void SendSubfieldToScanCard()
        {
            comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);

            // 保存灰阶数对应的子场基数到扫描板属性
            _scanBdProperty.SubFields = Convert.ToByte(comboBox_SubField.SelectedItem);

            comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
        }

        private void SendGrayDepthToScanCard()
        {
            comBox_GrayDepth.SelectedIndexChanged -= new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            comboBox_SubField.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);

            // MG on forces 16 levels regardless of the combo. Otherwise the item text, such as
            // "14", is converted to 14.
            if (((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable)
            {
                _scanBdProperty.GrayDepth = 16;
            }
            else
            {
                // 保存灰阶数到扫描板属性
                _scanBdProperty.GrayDepth = Convert.ToByte(comBox_GrayDepth.SelectedItem);
            }

            comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
        }

        private void InitMGCheckboxWithRegValue()
        {
            // Detached so loading the register value does not trigger the handler, which would
            // write it back and push it to the scan card.
            checkBox_MGEn.CheckedChanged -= new System.EventHandler(this.checkBox_MGEn_CheckedChanged);
            bool chipTBS5266RGBVMGEnableResult = ((ChipTBS5266ARGBVExtendProperty)_scanBdProperty.ChipPropey).MGEnable;
            checkBox_MGEn.Checked = chipTBS5266RGBVMGEnableResult;
            checkBox_MGEn.CheckedChanged += new System.EventHandler(this.checkBox_MGEn_CheckedChanged);
        }

        #region Local Func
        /// <summary>
        /// 判断灰度时钟数是否在合适的范围，并设置子场控件的有效状态
        /// </summary>
        /// <param name="chipTBS5266RGBVExtendProperty">芯片扩展属性</param>
        private void JudgeParameters(ChipTBS5266ARGBVExtendProperty chipTBS5266RGBVExtendProperty)
        {
            bool bElemRes;
            // A zero total GCLK unit count per scan is always treated as invalid.
            bool bGrayRes = _scanBdProperty.TotalGclkUnitNumPerScan != 0;

            // Example: total 900, blank 100 and GclkNumPerScan 950 is valid with high-brightness
            // mode on but invalid with it off.
            if (chipTBS5266RGBVExtendProperty.IsOpenHighLightEffectiveMode)
            {
                bElemRes = _scanBdProperty.GclkNumPerScan <= (_scanBdProperty.TotalGclkUnitNumPerScan + _scanBdProperty.BlankUnitNumPerScan);
            }
            else
            {
                bElemRes = _scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan;
            }

            // 一个控件 对应= 一个
            SetParametesValid(SBCapNameType.Subfield, comboBox_SubField, bElemRes && bGrayRes);
        }

        private void JudgeBrightnessEffective(float brightEffect)
        {
            bool bEffectRes;
            // Efficiency above 1 (100%) is marked invalid. Exactly 1 is still valid.
            if (brightEffect > 1)
            {
                bEffectRes = false;
            }
            else
            {
                bEffectRes = true;
            }
            SetParametesValid(SBCapNameType.BrightEffect, lb_BrightEcyValue, bEffectRes);
        }

        #endregion Local Func

        #endregion Method
    }
}
