/*
 * A WinForms panel for editing the capability parameters of one LED driver chip type. It edits the
 * data clock, phase, duty cycle, grayscale clock chain, gray depth and timing values, and writes
 * them into the shared scan board property and its chip-specific property object. Callers must set
 * ScanBdProperty and SenderProperty; each setter reloads every control through UpdateParameters.
 * Each control handler then saves its value and calls UpdateCapability, which recomputes the
 * derived frequencies, times and efficiency and flags out-of-range values. The _bInitControl flag
 * stops those saves while the code is filling controls itself, so loading values never writes them
 * back half-built.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a UC_Capability_Base so the host can discover it; it also carries an
    /// embedded decode sub-control that gets the same scan board property and reports changes back
    /// through OnDecodeValueChanged.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipMBI5762A : UC_Capability_Base, ICapabilityUserControl
    {
        #region 属性
        /// <summary>
        /// 扫描板性能
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            // Read from the chip inherent properties created in the constructor; UpdateCapability
            // refreshes its values before this is read for display.
            get { return _chipInherentPro.ScanBdCap; }
        }

        /// <summary>
        /// Explicit interface implementation that only forwards to the base class flag, so both
        /// views share one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 时钟和相位值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { set { _clkAndPhase = value; } }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The decode sub-control must receive the property before UpdateParameters runs,
            // because UpdateParameters ends by asking that sub-control to reload its own values.
            set
            {
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
            get { return _scanBdProperty; }
        }

        public SenderProperty SenderProperty
        {
            // Only the field rate is read from the sender property, both for the capability
            // recalculation and for the displayed refresh rate.
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            // Valid only when this panel's own checks and the decode sub-control's checks both
            // pass.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// Raised from UpdateCapability after the scan board capability has been recomputed, before
        /// this panel's own display fields are refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region 变量
        /// <summary>
        /// 时钟和相位值
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// DCLK频率表
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// GCLK频率表
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle
        {
            get;
            set;
        } = new List<ShiftClockMapTable>();

        private static List<EliminationModeMapTable> stc_EliminationModeMap
        {
            get;
            set;
        } = new List<EliminationModeMapTable>();

        /// <summary>
        /// MBI5762A芯片参数
        /// </summary>
        private ChipMBI5762AInherentProperties _chipInherentPro
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Set true while code writes into controls; every Save method and UpdateCapability do
        /// nothing while it is set, which keeps programmatic selection changes from being saved
        /// back or recomputed half-way.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// Display texts for the N-times refresh combo; index 0 means off and index 1 on, and
        /// Translate replaces them from the language table.
        /// </summary>
        private string[] _strNTimesRefreshFun
        {
            get;
            set;
        } = new string[] { "关闭", "开启" };

        private string[] _strGrayScaleEnhanceMode
        {
            get;
            set;
        } = new string[] { "关闭", "开启" };

        /// <summary>
        /// Fixed labels for the DLL range combo; they are not translated, and the selected index 1
        /// is saved as true.
        /// </summary>
        private string[] _strDLLRange
        {
            get;
            set;
        } = new string[] { "0-249", "250-400" };
        /// <summary>
        /// 发送卡属性
        /// </summary>
        private SenderProperty _senderProperty = null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 公有函数

        /// <summary>
        /// The ChipType arguments are passed as given; the decode sub-control receives the language
        /// tables and the PWM flag of this chip before any property is set.
        /// </summary>
        public UC_Capability_ChipMBI5762A()
        {
            InitializeComponent();

            this.ChipType = new ChipType(346, false);
            this._chipInherentPro = new ChipMBI5762AInherentProperties();

            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInherentPro.IsPWMChip;
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Called by the decode sub-control whenever one of its values changes, so the derived
        /// values here stay in step with it.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }

        /// <summary>
        /// Writes the data clock values that are not saved by a combo handler of their own; shift
        /// clock goes first because it rebuilds the phase list that SavePhase then reads.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// Order matters: Translate fills the label arrays that InitComboBox copies, the Init
        /// methods rebuild item lists, and the Update methods then select stored values in those
        /// lists. UpdateCapability runs again at the end so derived values reflect what the decode
        /// sub-control loaded.
        /// </summary>
        public void UpdateParameters()
        {
            Translate();
            InitDClockControl();
            InitPhaseControl();
            InitComboBox();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateComboBox();
            UpdateCapability();
            UpdateNumericUpDown();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Each lookup falls back to the built-in literal when the key is missing, so the
            // combos always get two items.
            string str = string.Empty;

            if (!CustomTransform.GetLanguageString("Close", _hsTable, out str))
            {
                str = "关闭";
            }
            _strNTimesRefreshFun[0] = str;
            if (!CustomTransform.GetLanguageString("OpenMode", _hsTable, out str))
            {
                str = "开启";
            }
            _strNTimesRefreshFun[1] = str;

            if (!CustomTransform.GetLanguageString("Close", _hsTable, out str))
            {
                str = "关闭";
            }
            _strGrayScaleEnhanceMode[0] = str;
            if (!CustomTransform.GetLanguageString("OpenMode", _hsTable, out str))
            {
                str = "开启";
            }
            _strGrayScaleEnhanceMode[1] = str;
        }

        /// <summary>
        /// 重新计算扫描板性能
        /// </summary>
        public void UpdateCapability()
        {
            // Skipped while controls are being filled or before both properties are set, so no
            // derived value is shown for a partial setup.
            if (_bInitControl == false && null != _scanBdProperty && null != _senderProperty)
            {
                _chipInherentPro.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // Refresh rate = refresh count per frame × field rate, cut to an integer; for
                // example 16 × 60 gives 960.
                float refreshRate = _scanBdProperty.RefNumPerVs * _senderProperty.FieldRate;
                string displayRate = ((int)(refreshRate)).ToString();
                textBox_RefreshRate.Text = displayRate;
                // DLL frequency = DCLK × M. For example, 15.6 MHz × 16 = 249.6 MHz. When the shift
                // clock combo holds no number, DCLK is taken from the stored unit cycle.
                float dclk;
                // The shift clock combo normally holds text such as "15.6"; if it cannot be
                // parsed, DCLK is computed from the stored unit cycle with the same 125 / (2 ×
                // cycle) rule used to build the list.
                if (!float.TryParse(comboBox_ShiftClock.Text, out dclk))
                {
                    dclk = 125.0f / (2 * _scanBdProperty.DclkUnitCycle);
                }
                float Gclk = dclk * Convert.ToSingle(ComboBox_CoefficientM.Text);
                textBox_DLL.Text = Gclk.ToString("f1");
                // GCLK = DLL / DIV; for example a DLL of 249.6 with DIV 2 gives 124.8.
                float GclkDIV = Gclk / Convert.ToSingle(ComboBox_DIV.Text);
                textBox_GclkFreq.Text = GclkDIV.ToString("f1");
                // Converts a count of GCLK cycles to nanoseconds: count / MHz × 1000. For example,
                // 3 cycles at 124.8 MHz gives 24.04, shown as "= 24ns".
                string strNumericUpDown1Time = ((Convert.ToInt32(NumericUpDown_GradientTransitionOptimizationTime.Value) / GclkDIV) * 1000).ToString("f0");
                label_GradientTransitionOptimizationTimeUnit.Text = "= " + strNumericUpDown1Time + "ns";
                string strNumericUpDown2Time = ((Convert.ToInt32(NumericUpDown_BlankingTime.Value) / GclkDIV) * 1000).ToString("f0");
                label_BlankingTimeUnit.Text = "= " + strNumericUpDown2Time + "ns";
                // A negative efficiency is shown as 0 %; otherwise the fraction is shown as a
                // percentage with two decimals.
                float brightEfficiency = _chipInherentPro.ScanBdCap.BrightEfficiency >= 0 ? _chipInherentPro.ScanBdCap.BrightEfficiency : 0;
                this.lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                // The decode sub-control is marked invalid when less than one GCLK unit per scan
                // is available.
                if (_chipInherentPro.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
                // These checks read values written above, such as the GCLK text, so they must stay
                // after the display updates.
                GclkRestrictiveCondition(Gclk);
                JudgeParameters();
                SetlinkageBetweenSubFieldAndAdvanceLow();
                this.Update18BitUI();
            }
        }

        /// <summary>
        /// DLL频率范围校验
        /// </summary>
        private void GclkRestrictiveCondition(float DLLFreq)
        {

            // The DLL frequency is accepted only inside 60 to 400 MHz inclusive; the 249.6 example
            // passes.
            bool bValid = DLLFreq >= 60 && DLLFreq <= 400;
            SetParametesValid(SBCapNameType.DLLFrequency, textBox_DLL, bValid);
        }

        /// <summary>
        /// Works out the gray depth shown and the depth written to the scan board property from the
        /// chip depth, the enhance mode and the 18-bit model flag.
        /// </summary>
        public override void Update18BitUI()
        {
            // Needs the chip property object; when it is missing, the display is left as it was.
            if (null == _scanBdProperty || null == _scanBdProperty.ChipPropey)
            {
                return;
            }
            ChipMBI5762ARGBVExtendPropertyDao property = _scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
            byte srcGrayDepth = property.GrayDepth;
            bool is18BitModel = _scanBdProperty.Enable18BitModel;
            bool isEnhanceMode = property.GrayScaleEnhanceMode;
            // Enhance mode can be chosen only for chip depths below 16.
            ComboBox_GrayScaleEnhanceMode.Enabled = srcGrayDepth < 16;
            if (srcGrayDepth > 15)
            {
                // Forces enhance mode off for depth 16. If the index really changes, the combo
                // handler saves false into the chip property, which is why the flag is read again
                // on the next line.
                ComboBox_GrayScaleEnhanceMode.SelectedIndex = 0;
                isEnhanceMode = property.GrayScaleEnhanceMode;
            }

            // With either extension active, the computed depth is shown in the read-only text box
            // instead of the depth combo.
            bool bExtendGrayDepth = isEnhanceMode || is18BitModel;
            textBox_GrayDepth.Visible = bExtendGrayDepth;
            ComboBox_GrayDepth.Visible = !bExtendGrayDepth;

            if (isEnhanceMode)
            {
                // Enhance mode adds one bit and the 18-bit model adds two, capped at 16; for
                // example 14 with both gives 17, shown as "16Bit".
                int resultBits = is18BitModel ?
                    CapGrayDepthDisplayBits(srcGrayDepth + 1 + 2) :
                    CapGrayDepthDisplayBits(srcGrayDepth + 1);
                textBox_GrayDepth.Text = FormatGrayDepthDisplayText(resultBits);


                // With enhance mode the scan board depth is one more than the chip depth; in the
                // other branches it equals the chip depth.
                _scanBdProperty.GrayDepth = (byte)(srcGrayDepth + 1);
            }
            else if (is18BitModel)
            {
                textBox_GrayDepth.Text = FormatGrayDepthDisplayText(CapGrayDepthDisplayBits(srcGrayDepth + 2));

                _scanBdProperty.GrayDepth = srcGrayDepth;
            }
            else
            {
                _scanBdProperty.GrayDepth = srcGrayDepth;
            }
        }

        #region 灰度级数显示（协议为u8，展开位数可能 > 16 的保护）
        /// <summary>
        /// The display never goes above 16 bits, whatever the sum of source depth and extensions.
        /// </summary>
        private static int CapGrayDepthDisplayBits(int bits)
        {
            return bits > 16 ? 16 : bits;
        }

        private static string FormatGrayDepthDisplayText(int bits)
        {
            return bits + "Bit";
        }
        #endregion

        #endregion

        #region 私有函数

        /// <summary>
        /// 参数预警
        /// </summary>
        private void JudgeParameters()
        {
            // One comparison drives three warnings: the GCLK count needed per scan must not exceed
            // the GCLK units available.
            bool bPara = (_scanBdProperty.GclkNumPerScan <= _scanBdProperty.TotalGclkUnitNumPerScan);
            this.SetParametesValid(SBCapNameType.RefreshRateRange, textBox_RefreshRate, bPara);
            this.SetParametesValid(SBCapNameType.GclkFrequency, textBox_GclkFreq, bPara);
            this.SetParametesValid(SBCapNameType.DotClockPhase, ComboBox_SubField, bPara);
            // Blanking time plus frame start wait must reach at least 0.6 × the GCLK MHz shown.
            // For example, at 124.8 MHz the sum must be at least 74.88, so the default 3 + 3 is
            // flagged.
            bPara = ((_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).BlankingTime +
                  (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).PerFrameOriginWaitTime) >= (Convert.ToDouble(textBox_GclkFreq.Text) * 0.6f);//GCLK时钟*0.6
            this.SetParametesValid(SBCapNameType.DotClockPhase, NumericUpDown_PerFrameOriginWaitTime, bPara);
            this.SetParametesValid(SBCapNameType.DotClockPhase, NumericUpDown_BlankingTime, bPara);
        }
        /// <summary>
        /// 初始化DCLK控件
        /// </summary>
        private void InitDClockControl()
        {
            // Builds the DCLK list only once a scan board property is set.
            if (null != _scanBdProperty)
            {
                byte low = 4;
                byte high = 64;
                this.comboBox_ShiftClock.Items.Clear();
                // The table is static, so every instance of this control shares it, and each
                // rebuild replaces it for all of them.
                stc_ShiftClockUnitCycle.Clear();

                float freqvalue;
                string freqstring;
                // Runs from cycle 64 down to 4, so frequencies rise from about 1.0 to 15.6 MHz.
                // Cycles whose one-decimal text repeats are skipped, so the first, larger cycle is
                // kept; 64 to 60 all give "1.0" and only 64 is stored.
                for (int i = high; i >= low; i--)
                {
                    freqvalue = 125.0f / (2 * i);
                    freqstring = freqvalue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(freqstring))
                    {
                        this.comboBox_ShiftClock.Items.Add(freqstring);
                        ShiftClockMapTable table = new ShiftClockMapTable();
                        table.Value = (byte)i;
                        // UIValue is parsed back from the same text shown, so SaveShiftClock's
                        // exact float comparison of parsed combo text finds the entry.
                        table.UIValue = float.Parse(freqstring);
                        stc_ShiftClockUnitCycle.Add(table);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitComboBox()
        {
            ComboBox_GrayDepth.Items.Clear();
            // Gray depth choices are 13 to 16 bits.
            for (int i = 13; i <= 16; i++)
            {
                ComboBox_GrayDepth.Items.Add(i);
            }
            ComboBox_SubField.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Refresh multiple choices are 1, 2, 4 and 8.
                ComboBox_SubField.Items.Add(Convert.ToInt32(Math.Pow(2, i)));
            }
            ComboBox_GrayScaleEnhanceMode.Items.Clear();
            ComboBox_GrayScaleEnhanceMode.Items.Add(_strGrayScaleEnhanceMode[0]);
            ComboBox_GrayScaleEnhanceMode.Items.Add(_strGrayScaleEnhanceMode[1]);

            ComboBox_DIV.Items.Clear();
            ComboBox_NTimesRefreshNumber.Items.Clear();
            for (int i = 1; i <= 4; i++)
            {
                ComboBox_DIV.Items.Add(i);
                ComboBox_NTimesRefreshNumber.Items.Add(i);
            }
            ComboBox_DLLRange.Items.Clear();
            ComboBox_DLLRange.Items.Add(_strDLLRange[0]);
            ComboBox_DLLRange.Items.Add(_strDLLRange[1]);
            ComboBox_NTimesRefreshFun.Items.Clear();
            ComboBox_NTimesRefreshFun.Items.Add(_strNTimesRefreshFun[0]);
            ComboBox_NTimesRefreshFun.Items.Add(_strNTimesRefreshFun[1]);
            ComboBox_CoefficientM.Items.Clear();
            // Coefficient M choices are 12, 14, 16, 18 and 20; SaveCoefficientM stores the
            // selected index, not the value.
            for (int i = 12; i <= 20; i += 2)
            {
                ComboBox_CoefficientM.Items.Add(i);
            }
        }

        /// <summary>
        /// 刷新DCLK界面
        /// </summary>
        private void UpdateDClock()
        {
            // Guarded so that setting the combo text does not save a value back while the stored
            // one is being loaded.
            _bInitControl = true;

            if (null != _scanBdProperty)
            {
                for (int index = 0; index < stc_ShiftClockUnitCycle.Count; ++index)
                {
                    // When the stored unit cycle was dropped as a duplicate, or is outside 4 to
                    // 64, nothing is selected and the combo keeps its previous text.
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f1");
                        break;
                    }
                }
            }

            _bInitControl = false;
        }
        private void UpdateComboBox()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            _bInitControl = true;
            // Falls back to a new default property object when the chip property is missing or of
            // another type, so the combos still get a selection.
            ChipMBI5762ARGBVExtendPropertyDao par = new
                 ChipMBI5762ARGBVExtendPropertyDao();
            ChipMBI5762ARGBVExtendPropertyDao par1 = _scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
            if (null != par1)
            {
                par = par1;
            }

            byte mode = par.GrayDepth;
            // Keeps the scan board depth equal to the chip depth here; Update18BitUI may later
            // raise it for enhance mode.
            _scanBdProperty.GrayDepth = mode;
            int subfieldmode = par.SubField;
            bool isEnhanceMode = par.GrayScaleEnhanceMode;
            bool isOpen = par.NTimesRefreshFun;
            int NTimes = par.NTimesRefreshNumber;
            int CoefficientM = par.GetCoefficientMValue;
            int div = par.DIV;
            bool isDLLRange = par.DLLRange;
            // FindString matches by prefix and returns -1 when nothing matches; in that case the
            // first item is selected.
            int icount = ComboBox_GrayDepth.FindString(mode.ToString());
            ComboBox_GrayDepth.SelectedIndex = icount != -1 ? icount : 0;

            ComboBox_GrayScaleEnhanceMode.SelectedIndex = isEnhanceMode ? 1 : 0;

            icount = ComboBox_SubField.FindString(subfieldmode.ToString());
            ComboBox_SubField.SelectedIndex = icount != -1 ? icount : 0;

            ComboBox_NTimesRefreshFun.SelectedIndex = isOpen ? 1 : 0;

            icount = ComboBox_NTimesRefreshNumber.FindString(NTimes.ToString());
            ComboBox_NTimesRefreshNumber.SelectedIndex = icount != -1 ? icount : 0;
            icount = ComboBox_CoefficientM.FindString(CoefficientM.ToString());
            ComboBox_CoefficientM.SelectedIndex = icount != -1 ? icount : 0;
            icount = ComboBox_DIV.FindString(div.ToString());
            ComboBox_DIV.SelectedIndex = icount != -1 ? icount : 0;
            ComboBox_DLLRange.SelectedIndex = isDLLRange ? 1 : 0;
            _bInitControl = false;

        }
        /// <summary>
        /// Loads the four numeric values from the chip property, with the same default-object
        /// fallback; unlike the combo loader it does not set _bInitControl.
        /// </summary>
        private void UpdateNumericUpDown()
        {
            ChipMBI5762ARGBVExtendPropertyDao par = new
                 ChipMBI5762ARGBVExtendPropertyDao();
            ChipMBI5762ARGBVExtendPropertyDao par1 = _scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
            if (null != par1)
            {
                par = par1;
            }
            SetNumericUpDownControlValue(NumericUpDown_BlankingTime, par.BlankingTime);
            SetNumericUpDownControlValue(NumericUpDown_GradientTransitionOptimizationTime, par.GradientTransitionOptimizationTime);
            SetNumericUpDownControlValue(NumericUpDown_PerFrameOriginWaitTime, par.PerFrameOriginWaitTime);
            SetNumericUpDownControlValue(numericUpDown_AdvanceLowGrayscaleUniformityOptimization, par.AdvanceLowGrayscaleUniformityOptimization);
        }

        /// <summary>
        /// 子场与进阶低灰均匀性优化联动校验
        /// </summary>
        public void SetlinkageBetweenSubFieldAndAdvanceLow()
        {
            // Uses the same fallback so the check can run without a chip property of this type.
            ChipMBI5762ARGBVExtendPropertyDao par = new
                ChipMBI5762ARGBVExtendPropertyDao();
            ChipMBI5762ARGBVExtendPropertyDao par1 = _scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao;
            if (null != par1)
            {
                par = par1;
            }
            // Valid only while refresh multiple × 16 is greater than the optimization value; for
            // example multiple 4 allows up to 63. Both controls get the same flag.
            bool bValid = par.SubField * 16 > par.AdvanceLowGrayscaleUniformityOptimization;
            SetParametesValid(SBCapNameType.RefreshRateRange, numericUpDown_AdvanceLowGrayscaleUniformityOptimization, bValid);
            SetParametesValid(SBCapNameType.RefreshRateRange, ComboBox_SubField, bValid);
        }

        /// <summary>
        /// 灰阶深度
        /// </summary>
        private void SaveGrayDepth()
        {
            // Each Save method below has the same guard: nothing is written while controls are
            // being filled or before a scan board property is set.
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            if (ComboBox_GrayDepth.SelectedIndex != -1)
            {
                // The combo items are boxed ints, so the cast reads the chosen depth directly.
                int mode = (int)ComboBox_GrayDepth.SelectedItem;
                // Writes both the scan board depth and the chip depth, so they match until
                // Update18BitUI adjusts the scan board value.
                _scanBdProperty.GrayDepth = (byte)mode;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).GrayDepth = (byte)mode;
            }
        }

        private void SaveGrayScaleEnhanceMode()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            if (ComboBox_GrayScaleEnhanceMode.SelectedIndex != -1)
            {
                int mode = ComboBox_GrayScaleEnhanceMode.SelectedIndex;
                // Index 1 is on, index 0 off, matching the order InitComboBox uses.
                bool flag = mode == 1 ? true : false;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).GrayScaleEnhanceMode = flag;
            }
        }


        /// <summary>
        /// 刷新倍率
        /// </summary>
        private void SaveSubField()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_SubField.SelectedIndex != -1)
            {
                // Stores the multiple itself (1, 2, 4 or 8), not the index.
                int mode = (int)ComboBox_SubField.SelectedItem;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).SubField = (byte)mode;
            }
        }

        /// <summary>
        /// N倍刷新功能
        /// </summary>
        private void SaveNTimesRefreshFun()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_NTimesRefreshFun.SelectedIndex != -1)
            {
                int mode = ComboBox_NTimesRefreshFun.SelectedIndex;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).NTimesRefreshFun = mode == 1 ? true : false;
            }
        }

        /// <summary>
        /// N倍刷新次数
        /// </summary>
        private void SaveNTimesRefreshNumber()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_NTimesRefreshNumber.SelectedIndex != -1)
            {
                // Stores the count itself (1 to 4).
                int mode = (int)ComboBox_NTimesRefreshNumber.SelectedItem;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).NTimesRefreshNumber = (byte)mode;
            }
        }
        /// <summary>
        /// M倍
        /// </summary>
        private void SaveCoefficientM()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_CoefficientM.SelectedIndex != -1)
            {
                // Index 0 to 3 is stored as is, for values 12 to 18; index 4, for value 20, is
                // stored as 7.
                int mode = ComboBox_CoefficientM.SelectedIndex;
                if (mode == 4)
                {
                    mode = 7;
                }
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).CoefficientM = (byte)mode;
            }
        }
        /// <summary>
        /// Div
        /// </summary>
        private void SaveDIV()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_DIV.SelectedIndex != -1)
            {
                // Stores the divider itself (1 to 4).
                int mode = (int)ComboBox_DIV.SelectedItem;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).DIV = (byte)mode;
            }
        }
        private void SaveDLLRange()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }

            if (ComboBox_DLLRange.SelectedIndex != -1)
            {
                int mode = ComboBox_DLLRange.SelectedIndex;
                (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).DLLRange = mode == 1 ? true : false;
            }
        }
        /// <summary>
        /// 渐变过渡优化
        /// </summary>
        private void SaveGradientTransitionOptimizationTime()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            // The NumericUpDown limits keep the cast in range: 3 to 257 here.
            ushort mode = (ushort)NumericUpDown_GradientTransitionOptimizationTime.Value;
            ((_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).GradientTransitionOptimizationTime) = mode;
        }

        /// <summary>
        /// 消影时间
        /// </summary>
        private void SaveBlankingnTime()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            // Limited to 3 to 1025 by the control.
            ushort mode = (ushort)NumericUpDown_BlankingTime.Value;
            ((_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).BlankingTime) = mode;
        }

        /// <summary>
        /// 每帧起始等待时间
        /// </summary>
        private void SavePerFrameOriginWaitTime()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            // Limited to 0 to 1023 by the control.
            ushort mode = (ushort)NumericUpDown_PerFrameOriginWaitTime.Value;
            ((_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).PerFrameOriginWaitTime) = mode;
        }

        /// <summary>
        /// Limited to 0 to 127 by the control, so the byte cast keeps the value.
        /// </summary>
        private void SaveAdvanceLowGrayscaleUniformityOptimization()
        {
            if (_bInitControl || null == _scanBdProperty)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipMBI5762ARGBVExtendPropertyDao).AdvanceLowGrayscaleUniformityOptimization = (byte)numericUpDown_AdvanceLowGrayscaleUniformityOptimization.Value;
        }
        #endregion

        #region 事件
        /// <summary>
        /// DCLK频率
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save runs before the recalculation so UpdateCapability sees the new unit cycle; the
            // decode sub-control then refreshes its ranges, which depend on the data clock.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    // Returns when nothing is selected, leaving the stored cycle and phase
                    // unchanged.
                    if (-1 == this.comboBox_ShiftClock.SelectedIndex)
                    {
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        float newValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int index = 0; index < stc_ShiftClockUnitCycle.Count; ++index)
                        {
                            // Looks up the unit cycle whose displayed frequency equals the chosen
                            // text; when none matches, the old cycle stays.
                            if (stc_ShiftClockUnitCycle[index].UIValue == newValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                                break;
                            }
                        }
                        // The old phase is kept when it is still below the new cycle; otherwise
                        // the last phase is chosen. For example, with cycle 4 the phases are 0 to
                        // 3, and an old phase of 5 becomes 3.
                        int phase = comboBox_Phase.SelectedIndex;
                        // Rebuilding the list clears the selection, so the index must be read
                        // first.
                        InitPhaseControl();
                        if (phase < 0 || phase >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = phase;
                        }

                        // Setting the phase index above can raise the phase handler; the value is
                        // written again here so the phase always matches the final selection.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        this.SetParametesValid(SBCapNameType.DotClockFrequency, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.DotClockFrequency, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 初始化相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();
                // Offers one phase per DCLK unit cycle, from 0 to cycle − 1.
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; ++index)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }
        /// <summary>
        /// 刷新相位
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                // Marked invalid when the stored phase is not below the unit cycle, since no list
                // item exists for it.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DotClockPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DotClockPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 相位
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false && null != _scanBdProperty)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 刷新占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                int iDotClockHighRatio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iDotClockHighRatio.ToString();

                // Duty cycles outside 25 to 75 percent are only flagged here; the stored value is
                // not changed.
                if (iDotClockHighRatio > 75 || iDotClockHighRatio <
                    25)
                {
                    SetParametesValid(SBCapNameType.DotClockHighRatio, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DotClockHighRatio, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // The occupy combo is editable, so typed text goes through the same save path as a
            // picked item, one keystroke at a time.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    //保存占空比
                    float newDotClockHighRatio;
                    if (float.TryParse(comboBox_Occupy.Text, out newDotClockHighRatio))
                    {
                        // An out-of-range number is replaced by 75 for storage and the control is
                        // still flagged invalid; text that is not a number saves nothing.
                        if (newDotClockHighRatio > 75 || newDotClockHighRatio <
                            25)
                        {
                            newDotClockHighRatio = 75;
                            SetParametesValid(SBCapNameType.DotClockHighRatio, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DotClockHighRatio, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DotClockHighRatio, comboBox_Occupy, false);
                        return;
                    }
                    if (null != _scanBdProperty)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)newDotClockHighRatio;
                        // Count of high unit cycles = ratio × cycle / 100, rounded by
                        // Convert.ToByte; for example 50 % of 8 gives 4.
                        byte newDotClockHigh = Convert.ToByte(newDotClockHighRatio *
                            _scanBdProperty.DclkUnitCycle / 100.0f);
                        // Capped at cycle − 1 so at least one low cycle remains; for example 75 %
                        // of 2 rounds to 2 and is cut to 1.
                        newDotClockHigh = (byte)Math.Min(newDotClockHigh,
                            _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = newDotClockHigh;
                    }

                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int newDotClockHighRatio;
            if (!int.TryParse(this.comboBox_Occupy.Text, out newDotClockHighRatio))
            {
                // Cancelling keeps focus in the combo until the text is an integer.
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))
                    str = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str,
                    "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (newDotClockHighRatio < 25 || newDotClockHighRatio > 75)
            {
                // Whole numbers outside 25 to 75 are also rejected, with a translated warning when
                // the key exists.
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))
                    str = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str,
                    "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Each handler below saves its own value first and then recomputes, so the derived fields
        /// and warnings reflect the new value.
        /// </summary>
        private void ComboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            UpdateCapability();
        }
        private void ComboBox_GrayScaleEnhanceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayScaleEnhanceMode();
            UpdateCapability();
        }
        private void ComboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSubField();
            UpdateCapability();
        }
        private void ComboBox_NTimesRefreshFun_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveNTimesRefreshFun();
            UpdateCapability();
        }
        private void ComboBox_NTimesRefreshNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveNTimesRefreshNumber();
            UpdateCapability();
        }
        private void ComboBox_CoefficientM_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveCoefficientM();
            UpdateCapability();
        }
        private void ComboBox_DIV_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveDIV();
            UpdateCapability();
        }
        private void ComboBox_DLLRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveDLLRange();
            UpdateCapability();
        }
        private void NumericUpDown_GradientTransitionOptimizationTime_ValueChanged(object sender, EventArgs e)
        {
            SaveGradientTransitionOptimizationTime();
            UpdateCapability();
        }

        private void NumericUpDown_BlankingTime_ValueChanged(object sender, EventArgs e)
        {
            SaveBlankingnTime();
            UpdateCapability();
        }

        private void NumericUpDown_PerFrameOriginWaitTime_ValueChanged(object sender, EventArgs e)
        {
            SavePerFrameOriginWaitTime();
            UpdateCapability();
        }
        private void numericUpDown_AdvanceLowGrayscaleUniformityOptimization_ValueChanged(object sender, EventArgs e)
        {
            SaveAdvanceLowGrayscaleUniformityOptimization();
            UpdateCapability();
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// Disposes the designer component container, which owns the tooltip, before the base
        /// control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes and the decode sub-control and wires every change handler.
        /// It also sets the numeric limits that the Save methods rely on for their casts, and fills
        /// the editable duty cycle combo with 25, 50 and 75.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound = new System.Windows.Forms.Label();
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.label_FrameStartTime = new System.Windows.Forms.Label();
            this.label_PerFrameOriginWaitTimeRange = new System.Windows.Forms.Label();
            this.NumericUpDown_PerFrameOriginWaitTime = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_GrayScaleEnhanceMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_EnhanceType = new System.Windows.Forms.Label();
            this.ComboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_NMulFreshTime = new System.Windows.Forms.Label();
            this.ComboBox_NTimesRefreshFun = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.ComboBox_NTimesRefreshNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_RefreshFrequency = new System.Windows.Forms.Label();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.labelDLLRangeUnit = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label_GradualTransitionOptimizationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.ComboBox_DLLRange = new Nova.Control.ComboBoxWithTooltip();
            this.label_BlankingTimeUnit = new System.Windows.Forms.Label();
            this.textBox_DLL = new System.Windows.Forms.TextBox();
            this.NumericUpDown_BlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_DLLFreRange = new System.Windows.Forms.Label();
            this.label_DLLMHZ = new System.Windows.Forms.Label();
            this.label_GradientTransitionOptimizationTimeUnit = new System.Windows.Forms.Label();
            this.label_Gclk_DLLMode = new System.Windows.Forms.Label();
            this.NumericUpDown_GradientTransitionOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_DIV = new Nova.Control.ComboBoxWithTooltip();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_DVI = new System.Windows.Forms.Label();
            this.ComboBox_CoefficientM = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PerFrameOriginWaitTime)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_BlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_GradientTransitionOptimizationTime)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_AdvanceLowGrayscaleUniformityOptimizationBound);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_FrameStartTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_PerFrameOriginWaitTimeRange);
            this.groupBox_PerformanceParameter.Controls.Add(this.NumericUpDown_PerFrameOriginWaitTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_GrayScaleEnhanceMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_EnhanceType);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_NMulFreshTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_NTimesRefreshFun);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_NTimesRefreshNumber);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshFrequency);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple36);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(7, 107);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(332, 254);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_AdvanceLowGrayscaleUniformityOptimizationBound
            // 
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.AutoEllipsis = true;
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Location = new System.Drawing.Point(239, 201);
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Name = "label_AdvanceLowGrayscaleUniformityOptimizationBound";
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Size = new System.Drawing.Size(61, 21);
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.TabIndex = 299;
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Text = "(0-127)";
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Visible = false;
            // 
            // numericUpDown_AdvanceLowGrayscaleUniformityOptimization
            // 
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.Location = new System.Drawing.Point(151, 199);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.Name = "numericUpDown_AdvanceLowGrayscaleUniformityOptimization";
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.TabIndex = 298;
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization.ValueChanged += new System.EventHandler(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(4, 199);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(126, 20);
            this.label_lowGrayCompensation.TabIndex = 297;
            this.label_lowGrayCompensation.Text = "进阶低灰均匀性优化:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FrameStartTime
            // 
            this.label_FrameStartTime.AutoEllipsis = true;
            this.label_FrameStartTime.Location = new System.Drawing.Point(6, 177);
            this.label_FrameStartTime.Name = "label_FrameStartTime";
            this.label_FrameStartTime.Size = new System.Drawing.Size(127, 19);
            this.label_FrameStartTime.TabIndex = 295;
            this.label_FrameStartTime.Text = "每帧起始等待时间:";
            // 
            // label_PerFrameOriginWaitTimeRange
            // 
            this.label_PerFrameOriginWaitTimeRange.AutoEllipsis = true;
            this.label_PerFrameOriginWaitTimeRange.Location = new System.Drawing.Point(239, 179);
            this.label_PerFrameOriginWaitTimeRange.Name = "label_PerFrameOriginWaitTimeRange";
            this.label_PerFrameOriginWaitTimeRange.Size = new System.Drawing.Size(61, 21);
            this.label_PerFrameOriginWaitTimeRange.TabIndex = 294;
            this.label_PerFrameOriginWaitTimeRange.Text = "(0-1023)";
            // 
            // NumericUpDown_PerFrameOriginWaitTime
            // 
            this.NumericUpDown_PerFrameOriginWaitTime.Location = new System.Drawing.Point(151, 174);
            this.NumericUpDown_PerFrameOriginWaitTime.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.NumericUpDown_PerFrameOriginWaitTime.Name = "NumericUpDown_PerFrameOriginWaitTime";
            this.NumericUpDown_PerFrameOriginWaitTime.Size = new System.Drawing.Size(82, 21);
            this.NumericUpDown_PerFrameOriginWaitTime.TabIndex = 293;
            this.NumericUpDown_PerFrameOriginWaitTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_PerFrameOriginWaitTime.ValueChanged += new System.EventHandler(this.NumericUpDown_PerFrameOriginWaitTime_ValueChanged);
            // 
            // ComboBox_GrayScaleEnhanceMode
            // 
            this.ComboBox_GrayScaleEnhanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GrayScaleEnhanceMode.FormattingEnabled = true;
            this.ComboBox_GrayScaleEnhanceMode.Location = new System.Drawing.Point(151, 148);
            this.ComboBox_GrayScaleEnhanceMode.Name = "ComboBox_GrayScaleEnhanceMode";
            this.ComboBox_GrayScaleEnhanceMode.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_GrayScaleEnhanceMode.TabIndex = 292;
            this.ComboBox_GrayScaleEnhanceMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_GrayScaleEnhanceMode_SelectedIndexChanged);
            // 
            // label_EnhanceType
            // 
            this.label_EnhanceType.AutoEllipsis = true;
            this.label_EnhanceType.Location = new System.Drawing.Point(6, 149);
            this.label_EnhanceType.Name = "label_EnhanceType";
            this.label_EnhanceType.Size = new System.Drawing.Size(94, 20);
            this.label_EnhanceType.TabIndex = 291;
            this.label_EnhanceType.Text = "灰阶增强模式:";
            this.label_EnhanceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBox_GrayDepth
            // 
            this.ComboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GrayDepth.FormattingEnabled = true;
            this.ComboBox_GrayDepth.Location = new System.Drawing.Point(151, 44);
            this.ComboBox_GrayDepth.Name = "ComboBox_GrayDepth";
            this.ComboBox_GrayDepth.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_GrayDepth.TabIndex = 282;
            this.ComboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.ComboBox_GrayDepth_SelectedIndexChanged);
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(6, 19);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(127, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(149, 223);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(239, 18);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(151, 17);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(4, 219);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NMulFreshTime
            // 
            this.label_NMulFreshTime.AutoEllipsis = true;
            this.label_NMulFreshTime.Location = new System.Drawing.Point(6, 97);
            this.label_NMulFreshTime.Name = "label_NMulFreshTime";
            this.label_NMulFreshTime.Size = new System.Drawing.Size(77, 20);
            this.label_NMulFreshTime.TabIndex = 287;
            this.label_NMulFreshTime.Text = "N倍刷新功能:";
            this.label_NMulFreshTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBox_NTimesRefreshFun
            // 
            this.ComboBox_NTimesRefreshFun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_NTimesRefreshFun.FormattingEnabled = true;
            this.ComboBox_NTimesRefreshFun.Location = new System.Drawing.Point(151, 96);
            this.ComboBox_NTimesRefreshFun.Name = "ComboBox_NTimesRefreshFun";
            this.ComboBox_NTimesRefreshFun.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_NTimesRefreshFun.TabIndex = 288;
            this.ComboBox_NTimesRefreshFun.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NTimesRefreshFun_SelectedIndexChanged);
            // 
            // ComboBox_SubField
            // 
            this.ComboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SubField.FormattingEnabled = true;
            this.ComboBox_SubField.Location = new System.Drawing.Point(151, 70);
            this.ComboBox_SubField.Name = "ComboBox_SubField";
            this.ComboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_SubField.TabIndex = 278;
            this.ComboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SubField_SelectedIndexChanged);
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(6, 45);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(77, 20);
            this.label_GrayDepth.TabIndex = 145;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBox_NTimesRefreshNumber
            // 
            this.ComboBox_NTimesRefreshNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_NTimesRefreshNumber.FormattingEnabled = true;
            this.ComboBox_NTimesRefreshNumber.Location = new System.Drawing.Point(151, 122);
            this.ComboBox_NTimesRefreshNumber.Name = "ComboBox_NTimesRefreshNumber";
            this.ComboBox_NTimesRefreshNumber.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_NTimesRefreshNumber.TabIndex = 290;
            this.ComboBox_NTimesRefreshNumber.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NTimesRefreshNumber_SelectedIndexChanged);
            // 
            // label_RefreshFrequency
            // 
            this.label_RefreshFrequency.AutoEllipsis = true;
            this.label_RefreshFrequency.Location = new System.Drawing.Point(6, 123);
            this.label_RefreshFrequency.Name = "label_RefreshFrequency";
            this.label_RefreshFrequency.Size = new System.Drawing.Size(77, 20);
            this.label_RefreshFrequency.TabIndex = 289;
            this.label_RefreshFrequency.Text = "N倍刷新次数:";
            this.label_RefreshFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(6, 70);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(77, 20);
            this.label_lineMultiple36.TabIndex = 277;
            this.label_lineMultiple36.Text = "刷新倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(151, 44);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 300;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(7, 43);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(7, 69);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(151, 43);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            this.comboBox_Occupy.Location = new System.Drawing.Point(151, 70);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(241, 70);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(7, 19);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.labelDLLRangeUnit);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GradualTransitionOptimizationTime);
            this.groupBox_GrayClock.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_GrayClock.Controls.Add(this.ComboBox_DLLRange);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_BlankingTimeUnit);
            this.groupBox_GrayClock.Controls.Add(this.textBox_DLL);
            this.groupBox_GrayClock.Controls.Add(this.NumericUpDown_BlankingTime);
            this.groupBox_GrayClock.Controls.Add(this.label_DLLFreRange);
            this.groupBox_GrayClock.Controls.Add(this.label_DLLMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_GradientTransitionOptimizationTimeUnit);
            this.groupBox_GrayClock.Controls.Add(this.label_Gclk_DLLMode);
            this.groupBox_GrayClock.Controls.Add(this.NumericUpDown_GradientTransitionOptimizationTime);
            this.groupBox_GrayClock.Controls.Add(this.ComboBox_DIV);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.ComboBox_CoefficientM);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(345, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(324, 205);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // labelDLLRangeUnit
            // 
            this.labelDLLRangeUnit.AutoEllipsis = true;
            this.labelDLLRangeUnit.Location = new System.Drawing.Point(240, 128);
            this.labelDLLRangeUnit.Name = "labelDLLRangeUnit";
            this.labelDLLRangeUnit.Size = new System.Drawing.Size(65, 18);
            this.labelDLLRangeUnit.TabIndex = 293;
            this.labelDLLRangeUnit.Text = "MHz";
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(152, 16);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // label_GradualTransitionOptimizationTime
            // 
            this.label_GradualTransitionOptimizationTime.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationTime.Location = new System.Drawing.Point(7, 153);
            this.label_GradualTransitionOptimizationTime.Name = "label_GradualTransitionOptimizationTime";
            this.label_GradualTransitionOptimizationTime.Size = new System.Drawing.Size(117, 19);
            this.label_GradualTransitionOptimizationTime.TabIndex = 224;
            this.label_GradualTransitionOptimizationTime.Text = "渐变过渡优化时间:";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 180);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(117, 19);
            this.label_ShadowEliminationTime.TabIndex = 224;
            this.label_ShadowEliminationTime.Text = "消影时间:";
            // 
            // ComboBox_DLLRange
            // 
            this.ComboBox_DLLRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_DLLRange.FormattingEnabled = true;
            this.ComboBox_DLLRange.Location = new System.Drawing.Point(152, 125);
            this.ComboBox_DLLRange.Name = "ComboBox_DLLRange";
            this.ComboBox_DLLRange.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_DLLRange.TabIndex = 292;
            this.ComboBox_DLLRange.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DLLRange_SelectedIndexChanged);
            // 
            // label_BlankingTimeUnit
            // 
            this.label_BlankingTimeUnit.AutoEllipsis = true;
            this.label_BlankingTimeUnit.Location = new System.Drawing.Point(240, 182);
            this.label_BlankingTimeUnit.Name = "label_BlankingTimeUnit";
            this.label_BlankingTimeUnit.Size = new System.Drawing.Size(68, 21);
            this.label_BlankingTimeUnit.TabIndex = 221;
            this.label_BlankingTimeUnit.Text = "(3-1025)";
            // 
            // textBox_DLL
            // 
            this.textBox_DLL.Enabled = false;
            this.textBox_DLL.Location = new System.Drawing.Point(152, 43);
            this.textBox_DLL.Name = "textBox_DLL";
            this.textBox_DLL.Size = new System.Drawing.Size(82, 21);
            this.textBox_DLL.TabIndex = 281;
            // 
            // NumericUpDown_BlankingTime
            // 
            this.NumericUpDown_BlankingTime.Location = new System.Drawing.Point(152, 178);
            this.NumericUpDown_BlankingTime.Maximum = new decimal(new int[] { 1025, 0, 0, 0 });
            this.NumericUpDown_BlankingTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_BlankingTime.Name = "NumericUpDown_BlankingTime";
            this.NumericUpDown_BlankingTime.Size = new System.Drawing.Size(82, 21);
            this.NumericUpDown_BlankingTime.TabIndex = 220;
            this.NumericUpDown_BlankingTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_BlankingTime.ValueChanged += new System.EventHandler(this.NumericUpDown_BlankingTime_ValueChanged);
            // 
            // label_DLLFreRange
            // 
            this.label_DLLFreRange.AutoEllipsis = true;
            this.label_DLLFreRange.Location = new System.Drawing.Point(7, 126);
            this.label_DLLFreRange.Name = "label_DLLFreRange";
            this.label_DLLFreRange.Size = new System.Drawing.Size(117, 20);
            this.label_DLLFreRange.TabIndex = 291;
            this.label_DLLFreRange.Text = "DLL频率范围:";
            this.label_DLLFreRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DLLMHZ
            // 
            this.label_DLLMHZ.AutoEllipsis = true;
            this.label_DLLMHZ.Location = new System.Drawing.Point(240, 46);
            this.label_DLLMHZ.Name = "label_DLLMHZ";
            this.label_DLLMHZ.Size = new System.Drawing.Size(65, 18);
            this.label_DLLMHZ.TabIndex = 280;
            this.label_DLLMHZ.Text = "MHz";
            // 
            // label_GradientTransitionOptimizationTimeUnit
            // 
            this.label_GradientTransitionOptimizationTimeUnit.AutoEllipsis = true;
            this.label_GradientTransitionOptimizationTimeUnit.Location = new System.Drawing.Point(240, 156);
            this.label_GradientTransitionOptimizationTimeUnit.Name = "label_GradientTransitionOptimizationTimeUnit";
            this.label_GradientTransitionOptimizationTimeUnit.Size = new System.Drawing.Size(68, 22);
            this.label_GradientTransitionOptimizationTimeUnit.TabIndex = 215;
            this.label_GradientTransitionOptimizationTimeUnit.Text = "(3-257)";
            // 
            // label_Gclk_DLLMode
            // 
            this.label_Gclk_DLLMode.AutoEllipsis = true;
            this.label_Gclk_DLLMode.Location = new System.Drawing.Point(7, 46);
            this.label_Gclk_DLLMode.Name = "label_Gclk_DLLMode";
            this.label_Gclk_DLLMode.Size = new System.Drawing.Size(80, 20);
            this.label_Gclk_DLLMode.TabIndex = 279;
            this.label_Gclk_DLLMode.Text = "DLL频率:";
            this.label_Gclk_DLLMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumericUpDown_GradientTransitionOptimizationTime
            // 
            this.NumericUpDown_GradientTransitionOptimizationTime.Location = new System.Drawing.Point(152, 151);
            this.NumericUpDown_GradientTransitionOptimizationTime.Maximum = new decimal(new int[] { 257, 0, 0, 0 });
            this.NumericUpDown_GradientTransitionOptimizationTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_GradientTransitionOptimizationTime.Name = "NumericUpDown_GradientTransitionOptimizationTime";
            this.NumericUpDown_GradientTransitionOptimizationTime.Size = new System.Drawing.Size(82, 21);
            this.NumericUpDown_GradientTransitionOptimizationTime.TabIndex = 214;
            this.NumericUpDown_GradientTransitionOptimizationTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_GradientTransitionOptimizationTime.ValueChanged += new System.EventHandler(this.NumericUpDown_GradientTransitionOptimizationTime_ValueChanged);
            // 
            // ComboBox_DIV
            // 
            this.ComboBox_DIV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_DIV.FormattingEnabled = true;
            this.ComboBox_DIV.Location = new System.Drawing.Point(152, 99);
            this.ComboBox_DIV.Name = "ComboBox_DIV";
            this.ComboBox_DIV.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_DIV.TabIndex = 286;
            this.ComboBox_DIV.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DIV_SelectedIndexChanged);
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(240, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_DVI
            // 
            this.label_DVI.AutoEllipsis = true;
            this.label_DVI.Location = new System.Drawing.Point(7, 100);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(104, 20);
            this.label_DVI.TabIndex = 285;
            this.label_DVI.Text = "DIV:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBox_CoefficientM
            // 
            this.ComboBox_CoefficientM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_CoefficientM.FormattingEnabled = true;
            this.ComboBox_CoefficientM.Location = new System.Drawing.Point(152, 69);
            this.ComboBox_CoefficientM.Name = "ComboBox_CoefficientM";
            this.ComboBox_CoefficientM.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_CoefficientM.TabIndex = 284;
            this.ComboBox_CoefficientM.SelectedIndexChanged += new System.EventHandler(this.ComboBox_CoefficientM_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(7, 70);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(92, 20);
            this.label_ICLKDIVNum.TabIndex = 283;
            this.label_ICLKDIVNum.Text = "分频系数M:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(239, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(151, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(7, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(7, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(332, 94);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(340, 220);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 117);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipMBI5762A
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5762A";
            this.Size = new System.Drawing.Size(687, 381);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PerFrameOriginWaitTime)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_BlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_GradientTransitionOptimizationTime)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        /// <summary>
        /// The nested decode control; this panel passes it the scan board property, validity and
        /// language tables, and it calls back through DecodeValueChanged.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label_GradientTransitionOptimizationTimeUnit;
        private System.Windows.Forms.NumericUpDown NumericUpDown_GradientTransitionOptimizationTime;
        private System.Windows.Forms.Label label_BlankingTimeUnit;
        private System.Windows.Forms.NumericUpDown NumericUpDown_BlankingTime;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private Nova.Control.ComboBoxWithTooltip ComboBox_SubField;
        private System.Windows.Forms.Label label_lineMultiple36;
        private Nova.Control.ComboBoxWithTooltip ComboBox_DLLRange;
        private System.Windows.Forms.TextBox textBox_DLL;
        private System.Windows.Forms.Label label_DLLFreRange;
        private System.Windows.Forms.Label label_DLLMHZ;
        private System.Windows.Forms.Label label_Gclk_DLLMode;
        private Nova.Control.ComboBoxWithTooltip ComboBox_DIV;
        private System.Windows.Forms.Label label_DVI;
        private Nova.Control.ComboBoxWithTooltip ComboBox_CoefficientM;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GrayDepth;
        private Nova.Control.ComboBoxWithTooltip ComboBox_NTimesRefreshNumber;
        private System.Windows.Forms.Label label_RefreshFrequency;
        private Nova.Control.ComboBoxWithTooltip ComboBox_NTimesRefreshFun;
        private System.Windows.Forms.Label label_NMulFreshTime;
        private System.Windows.Forms.Label labelDLLRangeUnit;
        private System.Windows.Forms.Label label_FrameStartTime;
        private System.Windows.Forms.Label label_PerFrameOriginWaitTimeRange;
        private System.Windows.Forms.NumericUpDown NumericUpDown_PerFrameOriginWaitTime;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GrayScaleEnhanceMode;
        private System.Windows.Forms.Label label_EnhanceType;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.Label label_AdvanceLowGrayscaleUniformityOptimizationBound;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayscaleUniformityOptimization;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        #endregion
    }
}
