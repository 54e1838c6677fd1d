/*
 * Edits the scan-board settings for one LED driver chip type inside a shared capability panel: the
 * data clock (DCLK frequency, phase, duty), the gray clock chain (M multiplier, G divider, extra
 * GCLK count) and the refresh and gray-depth options, stored in the ChipMBI5756RGBVExtendProperty
 * held by ScanBoardProperty.ChipPropey. Setting ScanBdProperty or SenderProperty runs
 * UpdateParameters, which rebuilds the drop-down lists, copies stored values into the controls and
 * ends in UpdateCapability. Each control handler writes its value back into those properties and
 * calls UpdateCapability, which recomputes the derived frequencies, brightness efficiency and GCLK
 * overflow and raises CapValueChanged. The _bInitControl flag is raised while values are pushed
 * into controls, so that their change events do not write back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// UC_Capability_ChipMBI5756
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipMBI5756 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Null until the host assigns ScanBdProperty; most handlers return early while it is null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;   //扫描板属性
        /// <summary>
        /// True only while UpdateDClock, UpdatePhase, UpdateOccupy or UpdateComboBox set control
        /// values in code; every Save method and handler, and UpdateCapability, skip their work
        /// while it is set.
        /// </summary>
        private bool _bInitControl = false;                 //是否初始化界面
        /// <summary>
        /// Needed together with _scanBdProperty before UpdateCapability does anything, because it
        /// supplies the field rate.
        /// </summary>
        private SenderProperty _senderProperty;             //发送卡属性
        /// <summary>
        /// Three refresh-mode display names, indexed by RefFrameDataMode (0, 1, 2); Translate
        /// overwrites them with localized text before InitComboBox fills the refresh-mode list.
        /// </summary>
        private string[] _frameRateMode
        {
            get;
            set;
        } = new string[] { "单一帧显示", "无限重复帧显示", "有限重复帧显示" };

        /// <summary>
        /// Static, so it is shared by every instance; InitDClockControl clears and rebuilds it, and
        /// it pairs each listed DCLK text with the unit-cycle count it came from.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap { get; set; } = 
            new List<EliminationModeMapTable>();  

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipMBI5756()
        {
            // Must run first so that the designer controls exist before the decode control is
            // configured below.
            InitializeComponent();

            // Identifies this panel's chip to the base class; the arguments are passed as they
            // stand.
            ChipType = new ChipType(392, false);
            // Supplies the fixed chip facts, including ScanBdCap, which computes brightness
            // efficiency and the total GCLK budget.
            _chipInherentPro = new ChipMBI5756InherentProperties();

            // Gives the embedded decode control the same language tables this panel uses.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInherentPro.IsPWMChip;
            // Any change inside the decode control recomputes this panel's capability figures
            // through OnDecodeValueChanged.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;
        }

        #region ICapabilityControl成员
        /// <summary>
        /// 芯片固定属性
        /// </summary>
        private ChipMBI5756InherentProperties _chipInherentPro
        {
            get;
            set;
        }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Exposes the capability calculator that UpdateCapability refreshes on every
                // change.
                return _chipInherentPro.ScanBdCap;
            }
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
                // The decode control receives the new property before UpdateParameters calls its
                // own UpdateParameters, so it never works on the previous board.
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // UpdateParameters already ends in UpdateCapability, so the capability is computed
                // twice here; both runs do nothing until SenderProperty is also set.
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
                // Refreshing the controls here lets the refresh-rate text pick up the new field
                // rate.
                _senderProperty = value;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 时钟和相位值类
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Its Clock value is used by UpdateDClock to show a frequency when the stored unit
            // cycle has no matching entry in the list.
            get;
            set;
        }

        /// <summary>
        /// 参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // Valid only when this panel's own checks and the decode control's checks both
                // pass.
                return (IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        /// <summary>
        /// 能力值改变事件
        /// </summary>
        public event EventHandler CapValueChanged;
        #endregion

        #region 解码值改变事件
        /// <summary>
        /// Called by the decode control after any of its values change, so the figures on this
        /// panel stay current.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region ICapabilityControl成员
        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Phase is saved after the shift clock because SaveShiftClock rebuilds the phase list
            // for the new cycle count.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新UC上的参数
        /// </summary>
        public void UpdateParameters()
        {
            // Runs first so the refresh-mode names are localized before InitComboBox copies them
            // into the list.
            Translate();

            // The lists are rebuilt before the Update methods below select items in them; the
            // phase list depends on the current DclkUnitCycle.
            InitDClockControl();
            InitPhaseControl();
            InitComboBox();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdateComboBox();
            UpdateNumericUpDown();

            // Comes after UpdateComboBox because it reads the refresh-mode SelectedIndex that
            // UpdateComboBox has just set.
            SetControlDisable();

            uC_CapabilityDecode1.UpdateParameters();

            // Final recompute so the derived text boxes match the values just loaded.
            UpdateCapability();
        }

        /// <summary>
        /// 语言转化和初始化对照表
        /// </summary>
        private void Translate()
        {
            string strTemp = string.Empty;

            // Each lookup falls back to the built-in text when the language table has no entry for
            // the key.
            if (!CustomTransform.GetLanguageString(@"OneFrameRateMode", _hsTable, out strTemp))
            {
                strTemp = @"单一帧显示"; ;
            }
            _frameRateMode[0] = strTemp;

            if (!CustomTransform.GetLanguageString(@"NoFrameRateMode", _hsTable, out strTemp))
            {
                strTemp = @"无限重复帧显示"; ;
            }
            _frameRateMode[1] = strTemp;

            if (!CustomTransform.GetLanguageString(@"LimiteFrameRateMode", _hsTable, out strTemp))
            {
                strTemp = @"有限重复帧显示"; ;
            }
            _frameRateMode[2] = strTemp;
        }

        /// <summary>
        /// 更新能力值
        /// </summary>
        public void UpdateCapability()
        {
            // Skipped while controls are being filled in code, and until both the scan board and
            // the sender card are known.
            if (!_bInitControl && _scanBdProperty != null && _senderProperty != null)
            {
                // The calculator must be updated before BrightEfficiency and
                // TotalGclkUnitNumPerScan are read further down.
                _chipInherentPro.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                //刷新频率
                string RefreshRateValue = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();                                   //刷新频率
                // Refresh rate is refreshes per frame times field rate, cut to an integer: 16
                // refreshes at 60 Hz gives "960".
                textBox_RefreshRate.Text = RefreshRateValue;

                // DLL frequency is the DCLK MHz times M: 12.5 MHz with M = 20 gives 250.0;
                // DLLRange becomes true only above 250, so 250.0 itself leaves it false. DclkRange
                // is true when 125 divided by the unit cycle exceeds 14, so a cycle of 8 gives
                // true and a cycle of 9 gives false.
                float temp = Convert.ToSingle(comboBox_ShiftClock.Text) * Convert.ToSingle(ComboBox_CoefficientM.Text);
                textBox_DLL.Text = temp.ToString("f1");

                ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).DLLRange = temp > 250 ? true:false;

                ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).DclkRange = 125 / _scanBdProperty.DclkUnitCycle > 14 ? true : false;

                // GCLK frequency is the DLL frequency divided by G: 250.0 / 3 shows "83.3".
                float tempGclk = temp / (int)(numericUpDown_G.Value);
                textBox_GclkFreq.Text = tempGclk.ToString("f1");

                // Recommended GCLK scales the current GCLK by the ratio of GCLK units needed per
                // scan to units available, rounded down: needing 58 of 100 units at 83.3 MHz gives
                // 48.
                textBox_GclkRecommend.Text = decimal.Floor((decimal)(GetGclkUnitNumPerScan() / (float)_scanBdProperty.TotalGclkUnitNumPerScan * tempGclk)).ToString();

                // The read-only box always shows the first mode name; it is visible only when
                // advanced mode is off.
                textBox_RefershMode.Text = _frameRateMode[0];

                textBox_grayDepth.Text = _scanBdProperty.GrayDepth.ToString();
                // Re-derives GrayDepth and GrayDepthReg from the gray-depth spinner, so the two
                // stay in step with the enhance flag.
                UpdateGrayDepth();

                comboBoxWithTooltip_RefershMode.Visible = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).AdvanceFunction;
                textBox_RefershMode.Visible = (!((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).AdvanceFunction);

                // In gray-enhance mode the editable spinner is hidden behind the read-only box,
                // which shows the derived GrayDepth.
                numericUpDown_grayDepth.Visible = (!((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayScaleEnhanceMode);
                textBox_grayDepth.Visible = (((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayScaleEnhanceMode);

                //亮度有效率
                float BrightValue = (_chipInherentPro.ScanBdCap.BrightEfficiency >= 0) ? _chipInherentPro.ScanBdCap.BrightEfficiency : (float)0.00;
                // Negative efficiency is shown as 0.00%; 0.875 shows as "87.50%".
                lb_BrightEcyValue.Text = (BrightValue * 100).ToString("f2") + @"%";

                // With no GCLK units per scan, the decode control is marked not valid.
                if (_chipInherentPro.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }

                // SetControlRed returns false on overflow, and the same result marks all the
                // listed inputs.
                JudgeParameters(SetControlRed());
            }
        }

        /// <summary>
        /// 获取Gclk每行扫描共用几个时钟
        /// </summary>
        /// <returns>int</returns>
        private int GetGclkUnitNumPerScan()
        {
            // Each term below is a GCLK count read from the chip extension property, except G and
            // M, which scale the sum.
            int NShadowTime = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).ShadowEliminationTime;
            int NTransTime = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).GradientTransTime;
            int NWriteGclkTime = GetGclkNum();
            int NSwitchScanTime = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).NWaitSwitchSyncTime;
            int NGclkTime = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).ExtraGclkCount;
            int G = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).G;
            int M = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).CoefficientM;

            // Sums the five counts, scales by G/M and rounds up: 3 + 3 + 3 + 256 + 3 = 268, times
            // 3, over 14, is 57.43, giving 58.
            return (int)Math.Ceiling((NShadowTime + NTransTime + NGclkTime + NWriteGclkTime + NSwitchScanTime) * G / (double)M);
        }

        /// <summary>
        /// 获取每次刷新需要的Gclk个数
        /// </summary>
        private int GetGclkNum()
        {
            int NWriteGclkTime;
            byte GrayDepthReg = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepthReg;
            bool DoubleRefresh = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).DoubleRefresh == 1;

            // Counts per refresh double with each gray-depth register step from 13 to 15, 16
            // shares the value of 15, and double refresh halves each one: register 14 gives 512,
            // or 256 with double refresh.
            switch (GrayDepthReg)
            {
                case 13:
                    NWriteGclkTime = DoubleRefresh ? 128 : 256;
                    break;
                case 14:
                    NWriteGclkTime = DoubleRefresh ? 256 : 512;
                    break;
                case 15:
                case 16:
                    NWriteGclkTime = DoubleRefresh ? 512 : 1024;
                    break;
                default:
                    // Any register outside 13 to 16 falls back to 256, whatever the double-refresh
                    // setting.
                    NWriteGclkTime = 256;
                    break;
            }

            return NWriteGclkTime;
        }

        /// <summary>
        /// 设置控件是否变红
        /// </summary>
        private bool SetControlRed()
        {
            //判断Gclk是否溢出
            if (GetGclkUnitNumPerScan() > _scanBdProperty.TotalGclkUnitNumPerScan)
            {
                // The GCLK units one scan needs exceed what the scan provides.
                return false;
            }

            //亮度有效率判断
            if (_chipInherentPro.ScanBdCap.BrightEfficiency > 1)
            {
                // Efficiency above 100% is also treated as out of range.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断扫描板属性参数是否合法
        /// </summary>
        private void JudgeParameters(bool isVisable)
        {
            // Every GCLK-related input gets the same flag, since each one feeds the per-scan GCLK
            // total.
            SetParametesValid(SBCapNameType.GrayLevel, textBox_grayDepth, isVisable);
            SetParametesValid(SBCapNameType.GrayDepth, numericUpDown_grayDepth, isVisable);
            SetParametesValid(SBCapNameType.ChangeScanWaitTime, numericUpDown_ChangeScanWaitTime, isVisable);
            SetParametesValid(SBCapNameType.PerFrameOriginWaitTime, NumericUpDown_PerFrameOriginWaitTime, isVisable);
            SetParametesValid(SBCapNameType.ShadowEliminationTime, numericUpDown_ShadowEliminationTime, isVisable);
            SetParametesValid(SBCapNameType.G, numericUpDown_G, isVisable);
            SetParametesValid(SBCapNameType.M, ComboBox_CoefficientM, isVisable);
            SetParametesValid(SBCapNameType.ExtraGclkCount, numericUpDown_ExtraGclkNum, isVisable);
        }

        /// <summary>
        /// 控件使能设置
        /// </summary>
        private void SetControlDisable()
        {
            // The editable refresh-mode list and the read-only text box occupy nearly the same
            // spot, so exactly one is shown.
            comboBoxWithTooltip_RefershMode.Visible = ((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).AdvanceFunction;
            textBox_RefershMode.Visible = (!((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).AdvanceFunction);

            if (((ChipMBI5756RGBVExtendProperty)_scanBdProperty.ChipPropey).AdvanceFunction)
            {
                numericUpDown_RefreshAuTo.Enabled = true;
                // In advanced mode the extra-refresh count applies only to mode index 1, and the
                // limited-repeat count to any mode except index 0.
                numericUpDown_RefreshExtra.Enabled = (comboBoxWithTooltip_RefershMode.SelectedIndex == 1);
                numericUpDown_RefreshLimited.Enabled = (comboBoxWithTooltip_RefershMode.SelectedIndex != 0);
            }
            else
            {
                numericUpDown_RefreshAuTo.Enabled = false;
                numericUpDown_RefreshExtra.Enabled = false;
                numericUpDown_RefreshLimited.Enabled = false;
            }
            // The adaptive refresh count cannot exceed the refreshes per frame.
            numericUpDown_RefreshAuTo.Maximum = _scanBdProperty.RefNumPerVs;
        }
        #endregion

        #region 更新UC上的控件
        #region 数据时钟
        /// <summary>
        /// 初始化DClock控件
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty == null) return;

            // DCLK choices are 125 MHz divided by unit cycles from 64 down to 8, so the list runs
            // from about 2.0 MHz up to 15.6 MHz.
            byte MinShiftValue = 8;
            int MaxShiftValue = 64;

            comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();

            float clock;
            string clockStr;
            for (int i = MaxShiftValue; i >= MinShiftValue; i--)
            {
                clock = (float)125.0 / i;
                clockStr = clock.ToString(@"f1");
                // Cycles whose text rounds to a value already listed are skipped, so the largest
                // cycle keeps the entry: 125/64, 125/63 and 125/62 all show "2.0", and "2.0" maps
                // to 64.
                if (!comboBox_ShiftClock.Items.Contains(clockStr))
                {
                    comboBox_ShiftClock.Items.Add(clockStr);

                    ShiftClockMapTable tempValue = new ShiftClockMapTable();
                    tempValue.Value = (byte)i;
                    // Parsed back from the same one-decimal text, so SaveShiftClock's equality
                    // test against the parsed combo text can match exactly.
                    tempValue.UIValue = float.Parse(clockStr);

                    stc_ShiftClockUnitCycle.Add(tempValue);
                }
            }
        }

        /// <summary>
        /// 更新DClock控件
        /// </summary>
        private void UpdateDClock()
        {
            // Stops the combo's change events from saving while the stored cycle is being shown.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }

                // The stored cycle is not in the list, so the frequency comes from the controller
                // clock instead and the box is marked invalid.
                if (!isFind)
                {
                    //如果与时钟周期对应的不是标准的数据时钟(Mhz)，将时钟周期设置为由主控提供的PLL配置的主控发送时钟.
                    float dClock = (ClkAndPhase.Clock / ((float)_scanBdProperty.DclkUnitCycle));
                    comboBox_ShiftClock.Text = dClock.ToString("f1");

                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        #region 保存数据

        /// <summary>
        /// 保存数据时钟值
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes after saving, then lets the decode control refresh its ranges for the new
            // cycle.
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }

            //数据时钟
            try
            {
                // Typed text that is not an item in the list is ignored here.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty == null)
                {
                    return;
                }

                float curClk = float.Parse(comboBox_ShiftClock.Text);
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Exact float equality works because both sides are parsed from the same
                    // one-decimal text.
                    if (stc_ShiftClockUnitCycle[i].UIValue == curClk)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }

                //保存选择的相位
                int iSelectedIndex = comboBox_Phase.SelectedIndex;

                // Rebuilding the phase list clears the selection, so the index is captured first.
                InitPhaseControl();

                //根据数据时钟重新调整相位值
                if (iSelectedIndex >= _scanBdProperty.DclkUnitCycle)
                {
                    // Phases run from 0 to cycle - 1, so an old phase beyond the new range is
                    // clamped to the last one: phase 12 with a 10-cycle clock becomes 9.
                    comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    comboBox_Phase.SelectedIndex = iSelectedIndex;
                }

                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
            }
            catch (Exception err)
            {
                SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);

                // Any parse or property error is reported to the user and the clock box is marked
                // invalid.
                CustomMessageBox.ShowCustomMessageBox(ParentForm, err.Message);
            }

        }
        #endregion

        /// <summary>
        /// 初始化相位控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();

                // One phase entry per DCLK unit cycle, labelled 0 to cycle - 1.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 更新相位控件
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // Phases at or past the cycle count have no entry in the list and are flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        #region 保存数据
        /// <summary>
        /// 相位改变
        /// </summary>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void SavePhase()
        {
            //相位
            if (!_bInitControl && _scanBdProperty != null)
            {
                // The list index is the phase value itself, since entries are 0, 1, 2 and so on.
                _scanBdProperty.DclkPhase = (byte)(comboBox_Phase.SelectedIndex);
            }
        }
        #endregion

        /// <summary>
        /// 更新占空比控件
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int itemp = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = itemp.ToString();
                // Duty ratios outside 25 to 75 percent are shown as they are but flagged invalid.
                if (itemp > 75 || itemp < 25)
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        #region 保存数据
        /// <summary>
        /// The occupy box is editable, so typed text goes through the same save path as a chosen
        /// item.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            //占空比
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float fOccupyTemp;
                if (float.TryParse(comboBox_Occupy.Text, out fOccupyTemp))
                {
                    // An out-of-range number is replaced by 75 before saving and the box is marked
                    // invalid.
                    if (fOccupyTemp > 75 || fOccupyTemp < 25)
                    {
                        fOccupyTemp = 75f;
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, true);
                    }
                }
                else
                {
                    // Text that is not a number is flagged and nothing is stored.
                    SetParametesValid(SBCapNameType.Occupy, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)fOccupyTemp;

                    // High time in unit cycles is the duty percent of the cycle count, capped at
                    // one less than the cycle: 50% of 10 gives 5. Convert.ToByte rounds halves to
                    // even, so 50% of 9 gives 4.
                    byte dclkHigh = Convert.ToByte(fOccupyTemp * _scanBdProperty.DclkUnitCycle / 100);
                    dclkHigh = (byte)Math.Min(dclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception err)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, err.Message);
            }

        }

        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int occupy;

            //检查占空比是否为整数。
            if (!int.TryParse(comboBox_Occupy.Text, out occupy))
            {
                // Cancelling keeps focus in the box until a whole number from 25 to 75 is entered.
                e.Cancel = true;

                string strHT;
                if (!CustomTransform.GetLanguageString(@"OccupyMustBeInt", _hsTable, out strHT))
                {
                    strHT = @"占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strHT, @"", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }

            //检查占空比范围是否合法。
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;

                string strHT;
                if (!CustomTransform.GetLanguageString(@"OccupyMustBe20T75", _hsTable, out strHT))
                {
                    strHT = @"占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strHT, @"", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #endregion
        #endregion

        private void InitComboBox()
        {
            comboBoxWithTooltip_EnDoubleRefresh.Items.Clear();
            comboBoxWithTooltip_EnDoubleRefresh.Items.Add(@"x1");
            comboBoxWithTooltip_EnDoubleRefresh.Items.Add(@"x2");

            comboBoxWithTooltip_RefershMode.Items.Clear();
            comboBoxWithTooltip_RefershMode.Items.Add(_frameRateMode[0]);
            comboBoxWithTooltip_RefershMode.Items.Add(_frameRateMode[1]);
            comboBoxWithTooltip_RefershMode.Items.Add(_frameRateMode[2]);

            ComboBox_CoefficientM.Items.Clear();
            // M choices are 12, 14, 16, 18 and 20, in that order; SaveCoefficientM relies on this
            // order to turn an index back into M.
            for (int i = 12; i <= 20; i += 2)
            {
                ComboBox_CoefficientM.Items.Add(i);
            }
        }

        private void UpdateComboBox()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Raised so the SelectedIndex and Checked assignments below do not fire the save
            // handlers.
            this._bInitControl = true;

            ChipMBI5756RGBVExtendProperty endChipPro = new ChipMBI5756RGBVExtendProperty();

            // When ChipPropey is not this chip's extension type, a fresh default object supplies
            // the values, so the controls still get filled.
            ChipMBI5756RGBVExtendProperty TempChipPro = _scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty;
            if (TempChipPro != null)
            {
                endChipPro = TempChipPro;
            }
            //双倍刷新
            comboBoxWithTooltip_EnDoubleRefresh.SelectedIndex = endChipPro.DoubleRefresh;

            comboBoxWithTooltip_RefershMode.SelectedIndex = endChipPro.RefFrameDataMode;

            // A stored M with no list match selects the first item, 12.
            ComboBox_CoefficientM.SelectedIndex = ComboBox_CoefficientM.FindString(endChipPro.CoefficientM.ToString()) != -1 ? ComboBox_CoefficientM.FindString(endChipPro.CoefficientM.ToString()) : 0;

            //灰阶增强
            checkBox_GrayEhanced.Checked = endChipPro.GrayScaleEnhanceMode;

            checkBox_AdvanceFunction.Checked = endChipPro.AdvanceFunction;

            this._bInitControl = false;
        }

        private void UpdateNumericUpDown()
        {
            // Same default-object fallback as UpdateComboBox; _bInitControl is not raised here, so
            // the spinners' ValueChanged handlers run as their values are set.
            ChipMBI5756RGBVExtendProperty endChipPro = new ChipMBI5756RGBVExtendProperty();

            ChipMBI5756RGBVExtendProperty TempChipPro = _scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty;
            if (TempChipPro != null)
            {
                endChipPro = TempChipPro;
            }

            SetNumericUpDownControlValue(numericUpDown_grayDepth, endChipPro.GrayDepthReg);

            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationTime, endChipPro.ShadowEliminationTime);

            SetNumericUpDownControlValue(NumericUpDown_PerFrameOriginWaitTime, endChipPro.GradientTransTime);

            SetNumericUpDownControlValue(numericUpDown_ChangeScanWaitTime, endChipPro.NWaitSwitchSyncTime);

            SetNumericUpDownControlValue(numericUpDown_RefreshLimited, endChipPro.NTimesRefreshFun);

            SetNumericUpDownControlValue(numericUpDown_RefreshAuTo, endChipPro.RefreshAdaptive);

            SetNumericUpDownControlValue(numericUpDown_RefreshExtra, endChipPro.NaddScr);

            SetNumericUpDownControlValue(numericUpDown_G, endChipPro.G);

            SetNumericUpDownControlValue(numericUpDown_ExtraGclkNum, endChipPro.ExtraGclkCount);

        }

        #region 保存数据
        private void SaveCoefficientM()
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }
            if (ComboBox_CoefficientM.SelectedIndex != -1)
            {
                // Maps the list index back to M: index 0 gives (0 + 1) * 2 + 10 = 12, and index 4
                // gives 20.
                int rate = (ComboBox_CoefficientM.SelectedIndex + 1) * 2 + 10;
                (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).CoefficientM = Convert.ToByte(rate);
            }
        }

        private void ComboBox_CoefficientM_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveCoefficientM();
            UpdateCapability();
        }

        private void NumericUpDown_PerFrameOriginWaitTime_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).GradientTransTime = (int)NumericUpDown_PerFrameOriginWaitTime.Value;
            // Every handler from here on stores one control value in the chip extension property
            // and then recomputes.
            UpdateCapability();
        }

        private void numericUpDown_AdvanceLowGrayscaleUniformityOptimization_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).ShadowEliminationTime = (int)numericUpDown_ShadowEliminationTime.Value;
            UpdateCapability();
        }

        private void numericUpDown_grayDepth_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            // GrayDepthReg is written inside UpdateGrayDepth rather than here.
            UpdateGrayDepth();

            UpdateCapability();
        }

        private void checkBox_GrayEhanced_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).GrayScaleEnhanceMode = checkBox_GrayEhanced.Checked;

            UpdateGrayDepth();

            UpdateCapability();
        }

        private void UpdateGrayDepth()
        {
            // With gray enhance on, registers 14 and 15 give a GrayDepth one higher, so 15 gives
            // 16; otherwise the two are equal, and GrayDepthReg always holds the spinner value.
            if ((_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).GrayScaleEnhanceMode &&
        (numericUpDown_grayDepth.Value==15 ||
        numericUpDown_grayDepth.Value == 14))
            {
                _scanBdProperty.GrayDepth = (byte)((int)numericUpDown_grayDepth.Value + 1);
            }
            else
            {
                _scanBdProperty.GrayDepth = (byte)(numericUpDown_grayDepth.Value);
            }
            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).GrayDepthReg = (byte)numericUpDown_grayDepth.Value;
        }

        private void comboBoxWithTooltip_EnDoubleRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).DoubleRefresh = comboBoxWithTooltip_EnDoubleRefresh.SelectedIndex;

            UpdateCapability();
        }

        private void numericUpDown_ChangeScanWaitTime_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).NWaitSwitchSyncTime = (int)numericUpDown_ChangeScanWaitTime.Value;

            UpdateCapability();
        }

        private void comboBoxWithTooltip_RefershMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).RefFrameDataMode = (byte)comboBoxWithTooltip_RefershMode.SelectedIndex;

            // Changing the mode changes which refresh-count spinners are enabled.
            SetControlDisable();

            UpdateCapability();
        }

        private void checkBox_AdvanceFunction_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).AdvanceFunction = checkBox_AdvanceFunction.Checked;

            // Turning advanced mode on or off swaps the mode list for the read-only box and
            // toggles all three refresh spinners.
            SetControlDisable();

            UpdateCapability();
        }

        private void numericUpDown_RefreshLimited_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).NTimesRefreshFun = (int)numericUpDown_RefreshLimited.Value;

            UpdateCapability();
        }

        private void numericUpDown_RefreshAuTo_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).RefreshAdaptive = (int)numericUpDown_RefreshAuTo.Value;

            UpdateCapability();
        }

        private void numericUpDown_RefreshExtra_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).NaddScr = (int)numericUpDown_RefreshExtra.Value;

            UpdateCapability();
        }

        private void numericUpDown_G_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).G = (int)numericUpDown_G.Value;

            UpdateCapability();
        }

        private void numericUpDown_ExtraGclkNum_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipMBI5756RGBVExtendProperty).ExtraGclkCount = (int)numericUpDown_ExtraGclkNum.Value;

            UpdateCapability();
        }
        #endregion

        #endregion

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Explicit interface implementation that passes straight through to the base class
                // value.
                return base.IsUseDSignal;
            }

            set
            {
                base.IsUseDSignal = value;
            }
        }
    }
}
