/*
 * A WinForms control edits the chip-specific scan-board settings (GCLK frequency divisor, GCLK
 * phase and duty, refresh sub-field count, gray-scale doubling) and shows the capability derived
 * from them. Setting ScanBdProperty calls UpdateParameters, which fills the lists, loads stored
 * values into the controls and then calls UpdateCapability. UpdateParameters does nothing until
 * SenderProperty has also been set, so SenderProperty must be assigned first. Each control's
 * change handler writes its value back into the ScanBoardProperty and usually recomputes the
 * capability. _bInitControl is set while values are loaded, so the save methods skip write-back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 能力参数界面
    /// </summary>
    public partial class UC_Capability_ChipSM16318 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 字段
        /// <summary>
        /// Supplies ScanBdCap (brightness efficiency, GCLK units per scan) and CommonCaculator,
        /// both read in UpdateCapability.
        /// </summary>
        private ChipSM16318Info _chipInfo = null;

        /// <summary>
        /// 是否是界面初始化阶段
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 选中的扫描板属性对象
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Its FieldRate feeds the refresh-rate display and the bandwidth check in IsValid.
        /// </summary>
        private SenderProperty _senderProperty = null;

        ClockAndPhaseValue _clkAndPhase;

        #endregion

        #region 属性

        //用于记录ChipSM16318支持的GCLK时钟
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle =
            new List<ShiftClockMapTable>();

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Holds whatever ScanBdCap.UpdateParameters last computed in UpdateCapability.
                return _chipInfo.ScanBdCap;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;

                // Later methods cast ChipPropey to ChipSM16318RGBVExtendProperty, so a missing one
                // is replaced with a default before anything reads it.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipSM16318RGBVExtendProperty();
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Only recomputes capability; the GCLK and sub-field lists are filled only by
                // UpdateParameters.
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            get
            {
                // Both this control's own marks and the embedded decode control must be valid.
                return (IsAllParasValid()
                && uC_CapabilityDecode1.IsParametersValidate);
            }
        }

        /// <summary>
        /// Raised from UpdateCapability after the gray depth is updated, before brightness and
        /// refresh rate are read.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipSM16318()
        {
            InitializeComponent();

            ChipType = new ChipType(279);
            _chipInfo = new ChipSM16318Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Any change in the decode control recomputes this control's capability through
            // OnDecodeValueChanged.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;
        }

        #endregion

        #region 实现接口的函数

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        public void UpdateParameters()
        {
            if (_scanBdProperty != null
                && _senderProperty != null)
            {
                // The lists must exist before the Update calls below select items in them.
                // Selecting an item here fires comboBox_gclkFreq_SelectedIndexChanged while
                // _bInitControl is false, so the chosen divisor is saved back and capability
                // recomputed.
                InitGclkClockControl();
                InitPartNumPerRef();
                
                
                UpdateGclk();
                UpdateGrayScaleFrequencyDoubling();
                UpdatePatrNumPerRef();

                uC_CapabilityDecode1.UpdateParameters();

                // Runs last, so it sees every value loaded above.
                UpdateCapability();//能力和校验放在后面
            }
        }

        public void SaveParameter()
        {
            // Phase, duty and doubling are written only by their change handlers, not here.
            SaveGclkClock();
            SavePatrNumPerRef();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新相关控件属性
        /// </summary>
        public void UpdateCapability()
        {
            // Only walks this control's direct children; controls inside the group boxes are not
            // reached.
            UpdateNumberUpDownText();

            if (_scanBdProperty != null
                && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty,
                    _senderProperty.FieldRate);

                // 改变灰度级数
                
                if (((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepthEn)
                {
                    // Increments the property's own GrayDepth, e.g. 14 becomes 15. The raised
                    // value is the one shown and checked against 16.
                    _scanBdProperty.GrayDepth++;
                }
               
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

                if (_scanBdProperty.GrayDepth > 16) // 扫描板的灰度超出:FAIL
                {
                    SetParametesValid(SBCapNameType.GrayScale, numTextBox_GrayScale, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayScale, numTextBox_GrayScale, true);
                }

                // 需要先计算配置寄存器，因为部分计算需要参考配置寄存器的值
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }


                // A negative efficiency shows as zero; 0.8765 shows as "87.65%".
                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

                // 刷新率
                int iLmod, iTsPerLine, iTs1Per125Mhz;
                // Only iTsPerLine is used below.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out iLmod, out iTsPerLine, out iTs1Per125Mhz);

                // 刷新率按照倍频的刷新率算, 倍频的刷新率 = 125MHZ / GCLK分频系数 / 每行时隙数
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.DoubleScan)
                {
                    // GCLKRate is a divisor of 125 MHz, so with divisor 8 and 4000 slots per line:
                    // 15,625,000 / 4000 = 3906.25 → 3906. With FieldRate 60, integer division
                    // gives 3906 / 60 * 60 = 3900, the nearest multiple of the field rate below.
                    int iLineLoadTotal = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000f / iTsPerLine);
                    string strRefreshRate = (iLineLoadTotal / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                    numTextBox_RefreshRate.Text = strRefreshRate;
                }
                else
                {
                    // Otherwise refreshes per frame times field rate, truncated to an integer.
                    string strRefreshRate  = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = strRefreshRate;
                }

                // Fewer than one GCLK unit per scan marks the decode control invalid.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }

                SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, IsValid());
            }
        }

        /// <summary>
        /// Fails when nothing is selected, or when the estimated data rate exceeds the selected
        /// GCLK frequency in Hz.
        /// </summary>
        private bool IsValid()
        {
            if (_scanBdProperty == null || 
                comboBox_gclkFreq.Items.Count == 0 ||
                comboBox_gclkFreq.Text == "")
            {
                return false;
            }
            else
            {
                //小块数据量
                float fOneModuleData = 6 * (int)_scanBdProperty.StandardLedModuleProp.ScanType * 16 * _senderProperty.FieldRate * _scanBdProperty.ICNumber * 6f;
                // For example, if (int)ScanType is 16, FieldRate 60 and ICNumber 10, the estimate
                // is 6·16·16·60·10·6 = 5,529,600. "4.0" (4,000,000 Hz) then fails and "5.7"
                // passes.
                float fGclk = 1000 * 1000 * float.Parse(comboBox_gclkFreq.Text);

                if (fOneModuleData > fGclk)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 更新所有的数字按键的ccontrol的显示值
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            // Traverse all
            for (int i = 0; i < Controls.Count; ++i)
            {
                NumericUpDown nud = this.Controls[i] as NumericUpDown;
                if (nud != null)
                {
                    nud.Text = nud.Value.ToString();
                }
            }
        }

        #endregion

        #region 控件函数

        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.Enable18BitModel)
            {
                // In 18-bit mode two bits are added to the shown depth, e.g. 14 shows as "16Bit".
                // UpdateCapability writes the bare number without a suffix.
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + 2 + "Bit";
            }
            else
            {
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        }

        #region 灰度时钟配置并显示

        private void InitGclkClockControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // If GCLKRate matches no divisor, index 10 stays selected. With no skipped entries,
            // that is divisor 22 ("5.7").
            int iSelectIndex = 10;
            int iCount = 0;

            byte bytSm16318MinGclk = 4;
            byte bytSm16318MaxGlck = 32;
            
            comboBox_gclkFreq.Items.Clear();
            // The table is static, so rebuilding it replaces the one every instance of this
            // control uses.
            stc_GCLKlockUnitCycle.Clear();

            float fGclk;
            string strGclk;

            // Divisors run from 32 down to 4, giving 125/32 = "3.9" up to 125/4 = "31.3" MHz, so
            // list index and divisor run in opposite directions.
            for (int i = bytSm16318MaxGlck; i >= bytSm16318MinGclk; i--)
            {
                fGclk = (125.0f / i);
                strGclk = fGclk.ToString("f1");

                //找不到相同的
                if (!comboBox_gclkFreq.Items.Contains(strGclk))
                {
                    comboBox_gclkFreq.Items.Add(strGclk);

                    ShiftClockMapTable item = new ShiftClockMapTable();
                    item.Value = (byte)i;
                    // UIValue is parsed from the same one-decimal text shown in the list, so
                    // SaveGclkClock can match the parsed text exactly.
                    item.UIValue = float.Parse(strGclk);
                    stc_GCLKlockUnitCycle.Add(item);

                    // GCLKRate stores the divisor itself, not the frequency.
                    if (_scanBdProperty.GCLKRate == i)
                    {
                        iSelectIndex = iCount;
                    }
                }
                iCount++;
            }

            if (comboBox_gclkFreq.Items.Count > iSelectIndex)
            {
                comboBox_gclkFreq.SelectedIndex = iSelectIndex;
            }
        }
        #endregion


        #region 每个刷新周期

        /// <summary>
        /// The index, not the text, is stored. SavePatrNumPerRef turns index k into 2^(k+1), which
        /// reproduces these four texts.
        /// </summary>
        private void InitPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add("2");
            this.comboBox_partNumPerRef.Items.Add("4");
            this.comboBox_partNumPerRef.Items.Add("8");
            this.comboBox_partNumPerRef.Items.Add("16");
        }

        // 灰阶倍频

        private void UpdateGrayScaleFrequencyDoubling()
        {
            // Keeps SaveGrayScaleFrequencyDoubling from writing back while the checkbox is loaded;
            // the handler still calls UpdateCapability.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                this.checkBox_GrayScaleFrequencyDoubling.Checked = ((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepthEn;
            }

            _bInitControl = false; 
        }
        private void UpdatePatrNumPerRef()
        {
            _bInitControl = true;

            if (_scanBdProperty == null)
            {
                return;
            }

            // ComboBox throws ArgumentOutOfRangeException if the stored index is outside 0..3.
            comboBox_partNumPerRef.SelectedIndex =
                ((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFields;

            _bInitControl = false;
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        // 灰阶倍频

        private void checkBox_GrayScaleFrequencyDoubling_CheckedChanged(object sender, EventArgs e)
        {
            SaveGrayScaleFrequencyDoubling();
            UpdateCapability();
        }


        #endregion

        #region 保存控件值
        /// <summary>
        /// Maps the displayed frequency back to its divisor through the static table. If no entry
        /// matches, GCLKRate is left unchanged. A parse failure marks the list invalid and shows
        /// the exception message.
        /// </summary>
        private void SaveGclkClock()
        {
            if (_bInitControl)
            {
                ////不用保存
                return;
            }

            try
            {
                if (_scanBdProperty != null)
                {
                    float fGclk = float.Parse(comboBox_gclkFreq.Text);
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == fGclk)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }
                }

                SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, true);
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.GCLK, comboBox_gclkFreq, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
            }
        }

        private void SavePatrNumPerRef()
        {
            if (_bInitControl)
            {
                //不用保存
                return;
            }

            if (_scanBdProperty == null)
            {
                return;
            }

            ((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFields = (byte)comboBox_partNumPerRef.SelectedIndex;
            // Index 2 gives 2^3 = 8 sub-fields; index 0 gives 2.
            _scanBdProperty.SubFields = (int)Math.Pow(2, ((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).SubFields + 1);
        }

        private void SaveGrayScaleFrequencyDoubling()
        {
            if (_bInitControl)
            {
                //不用保存
                return;
            }

            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.ChipPropey is ChipSM16318RGBVExtendProperty)
            {
                ((ChipSM16318RGBVExtendProperty)_scanBdProperty.ChipPropey).GrayDepthEn = checkBox_GrayScaleFrequencyDoubling.Checked;
            }
        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        private void SaveGCLKPhase()
        {
            if (_bInitControl)
            {
                //不用保存
                return;
            }

            if (_scanBdProperty != null)
            {
                // The NumericUpDown limits the value to 0..9, so the byte cast cannot overflow.
                _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
            }
        }

        /// <summary>
        /// Stores the duty as a share of the divisor, e.g. 50% of divisor 8 is 4.
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (_bInitControl)
            {
                //不用保存
                return;
            }

            if (_scanBdProperty != null)
            {
                float dutyValue;
                // Unparsable text leaves 0, which falls outside 25..75 and is marked invalid.
                float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out dutyValue);

                if (dutyValue > 75 || dutyValue < 25)
                {
                    SetParametesValid(SBCapNameType.GCLKPhase, comboBoxWithTooltip_GCLKOccupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GCLKPhase, comboBoxWithTooltip_GCLKOccupy, true);
                    // Convert.ToByte rounds half to even, so 25% of divisor 22 (5.5) becomes 6 and
                    // 75% (16.5) becomes 16.
                    byte byGclkDuty = Convert.ToByte(dutyValue * _scanBdProperty.GCLKRate / 100);
                    _scanBdProperty.GCLKDuty = byGclkDuty;
                }
            }
        }
        #endregion

        private void UpdateGclk()
        {
            // Setting the phase and duty controls below fires their change handlers; this flag
            // makes those handlers skip saving.
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int iGclkPhase = _scanBdProperty.GCLKPhase;

                // NumericUpDown rejects values outside 0..9, so a stored phase out of range is
                // shown as 5 instead.
                if (iGclkPhase < 0 || iGclkPhase > 9)
                {
                    iGclkPhase = 5;
                }

                numericUpDown_GCLKPhase.Value = iGclkPhase;

                // GCLK占空比

                int iByteValue = _scanBdProperty.GCLKDuty;
                // Reverses SaveGclkOccupy: duty 6 with divisor 22 gives 27 after truncation.
                int iIntValue = (int)((float)iByteValue / _scanBdProperty.GCLKRate * 100);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    // An exact match through the same rounding as SaveGclkOccupy overrides the
                    // truncated value; 25% of 22 rounds to 6, so duty 6 shows as 25.
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == iByteValue)
                    {
                        iIntValue = v;
                    }
                }

                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(iIntValue).ToString();
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 数值(之前独立配置的时候是用的增加控件的方式得到的值，而增加控件是具有减侧功能的，下面是为了还原之前的数据)
        /// </summary>
        /// <param name="occupy"></param>
        /// <returns></returns>
        private int GetRealValue(int occupy)
        {
            // Snaps a percentage to the list values: 74–76 → 75, 49–51 → 50, 24–26 → 25, anything
            // else → 50. For example, 27 becomes 50 and 74 becomes 75.
            int realValue = 50;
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

        //当使用DCLK时，需禁用灰度时钟控件
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Forwards the interface property to the base class's value.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        #endregion
    }
}
