/*
 * Builds the NT27052 chip settings panel: data clock frequency, phase and duty cycle, the PLL and
 * GCLK_ADD/SUB_ADD values, gray depth, subfield count and TB1. It then shows the figures derived
 * from them: gray clock, refresh rate, gray depth and brightness efficiency. Setting
 * ScanBdProperty or SenderProperty triggers UpdateParameters, which fills each control's list
 * before selecting the stored value, and then calls UpdateCapability to recompute the derived
 * figures. User edits go through Save* methods or handlers that write into the scan board property
 * and its ChipNT27052RGBVExtendProperty, then call UpdateCapability again. The _bInitControl flag
 * keeps the clock, phase and duty-cycle selections that Update* makes from being written back as
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Windows = Nova.Windows;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipNT27052 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Pairs each displayed DCLK frequency with its unit-cycle value. The list is static, so
        /// every instance of this control shares it and InitDClockControl rebuilds it.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
        static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        private ScanBoardProperty _scanBdProperty;
        private ChipNT27052Info _chipInfo;

        /// <summary>
        /// Set to true only while UpdateDClock, UpdatePhase and UpdateOccupy write control text.
        /// SaveShiftClock, SavePhase and SaveOccupy return early while it is set, so the values
        /// loaded into the controls are not saved back as if the user had chosen them.
        /// </summary>
        private bool _bInitControl = false;
        private bool _flag = false;
        private SenderProperty _senderProperty;
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Explicit interface member that reads and writes the inherited IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return IsUseDSignal; }
            set { IsUseDSignal = value; }
        }

        /// <summary>
        /// Creates the chip info, passes the language tables and the PWM flag to the decode
        /// sub-control, and sets it to call back here whenever a decode value changes.
        /// </summary>
        public UC_Capability_ChipNT27052()
        {
            InitializeComponent();

            ChipType = new ChipType(310, false);
            _chipInfo = new ChipNT27052Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            DoubleBuffered = true;
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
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
                // The decode control gets the new property before UpdateParameters runs, because
                // UpdateParameters ends by calling the decode control's own UpdateParameters.
                _scanBdProperty = value;
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }


        /// <summary>
        /// Valid only when the checks in this panel (IsAllParasValid, fed by SetParametesValid) and
        /// the decode control's checks both pass.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }


        public event EventHandler CapValueChanged;
        /// <summary>
        /// Callback from the decode control, so that decode edits also refresh the derived figures.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// Saves the DCLK frequency first, because SaveShiftClock rebuilds the phase list for the
        /// new unit cycle before the phase and the duty cycle are saved.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();

            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// Order matters. Every Init* call fills a list before the matching Update* call selects
        /// the stored value in it. The DCLK list is also built before the phase list, which has one
        /// entry per unit cycle.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();

            InitGray();
            InitSufield();
            InitLineScanGamma();

            InitTB3();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// Does nothing until both the scan board and sender properties are set. When ChipPropey is
        /// not an NT27052 property, a default one supplies the PLL, gray-scale values.
        /// </summary>
        public void UpdateCapability()
        {
            ChipNT27052RGBVExtendProperty rgb = new ChipNT27052RGBVExtendProperty();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipNT27052RGBVExtendProperty aa = _scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty;
                if (aa != null)
                {
                    rgb = aa;
                }

                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

               // A zero PLL field counts as 1, so the division below can never divide by zero.
               int PLL_M = rgb.Pll_M != 0 ? rgb.Pll_M : 1;
               float PLL_N = rgb.Pll_N != 0 ? rgb.Pll_N : 1;
               float PLL_P = rgb.Pll_P != 0 ? rgb.Pll_P: 1;


               // M is an int but N is a float, so this is float division. Example: M=10, N=4, P=1
               // gives 2.5, and a DCLK of 15.6 then shows a GCLK of 39.0.
               float rgbfreq = (PLL_M / PLL_N) / PLL_P;


                if (rgbfreq == 0)
                {
                    rgbfreq = 1;
                }

                int iResult;

                if (comboBox_ShiftClock.SelectedItem != null)
                {
                    float ClkrgbfreqNumUnit = Convert.ToSingle(comboBox_ShiftClock.SelectedItem.ToString()) * rgbfreq;

                    numTextBox_gclkFreq.Text = ClkrgbfreqNumUnit.ToString("f1");
                }

                // Listeners are notified at this point, after the GCLK text is set but before the
                // refresh rate, gray depth and efficiency are updated below.
                if (CapValueChanged!=null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                //视频刷新次数
                iResult = (int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate);
                // Example: 64 subfields per frame at a field rate of 60 gives 3840.
                textBox_RefreshRate.Text = iResult.ToString();

                //灰度级数
                _scanBdProperty.GrayDepth = (byte)(16 - rgb.GrayScale);
                iResult = _scanBdProperty.GrayDepth;

                // GrayScale 0..3 maps to depth 16..13, the reverse of the index InitGray uses. The
                // computed depth is also written back into _scanBdProperty.GrayDepth.
                comboBoxWithTooltip_GrayDepth.Text = iResult.ToString();


                //亮度有效率
                float effRatio = _chipInfo.ScanBdCap.BrightEfficiency * _senderProperty.FieldRate < 0 ? 0 : _chipInfo.ScanBdCap.BrightEfficiency * _senderProperty.FieldRate;
                // A negative product shows as 0%. Values of 1 or more (100% and above) mark the
                // label as invalid.
                lb_BrightEcyValue.Text = ((effRatio) * 100).ToString("f2") + "%"; ;
                SetParametesValid(SBCapNameType.互锁视频帧率互锁视频帧率, lb_BrightEcyValue, effRatio < 1);

                // The decode control is marked invalid when a scan has fewer GCLK units than one
                // refresh needs.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < _chipInfo.ScanBdCap.GclkNumPerRef)
                {
                    uC_CapabilityDecode1.SetUCValid(false);
                }
                else
                {
                    uC_CapabilityDecode1.SetUCValid(true);
                }
               
                Update18BitUI();
            }
        }

        /// <summary>
        /// In 18-bit mode a read-only text box replaces the gray depth combo box.
        /// </summary>
        public override void Update18BitUI()
        {

            if (_scanBdProperty == null)
            {
                return;
            }
            textBox_GrayDepth.Visible = _scanBdProperty.Enable18BitModel;
            comboBoxWithTooltip_GrayDepth.Visible = !_scanBdProperty.Enable18BitModel;
            // 18bit接收卡有20bit，在接收卡里面屏蔽了最高2bit，所以灰度加起来为18bit
            int multi = _scanBdProperty.Enable18BitModel ? 2 : 0;
            // Adds 2 and caps the result at 16. For example, depth 13 shows 15, and depth 15 shows
            // 16 rather than 17.
            textBox_GrayDepth.Text = (_scanBdProperty.GrayDepth + multi > 16 ? 16 : _scanBdProperty.GrayDepth + multi).ToString();
        }

        #region DClock & Phase

        /// <summary>
        /// Lists DCLK frequencies for unit cycles 64 down to 4, each as 125/(2*i) MHz rounded to
        /// one decimal.
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minShiftClockCycle = 4;

                byte sCMax = 64;

                comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();


                for (byte i = sCMax; i >= minShiftClockCycle; i--)
                {
                    //规则同asic，125f/(2*i) 相等
                    float freq = 125f / (2 * i);
                    string freqstr = freq.ToString("f1");
                    // Neighbouring cycles can round to the same text. For example, i=64 and i=63
                    // both give "1.0". Only the first one met, the larger cycle, is kept, so each
                    // displayed frequency maps to exactly one cycle.
                    if (!comboBox_ShiftClock.Items.Contains(freqstr))
                    {
                        comboBox_ShiftClock.Items.Add(freqstr);
                        ShiftClockMapTable stc_ShiftClockUnit = new ShiftClockMapTable();
                        stc_ShiftClockUnit.Value = i;
                        stc_ShiftClockUnit.UIValue = float.Parse(freqstr);
                        stc_ShiftClockUnitCycle.Add(stc_ShiftClockUnit);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the frequency for the stored DclkUnitCycle. Setting Text can still raise
        /// SelectedIndexChanged, and the flag makes that handler skip saving.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                //如果没有找到单位周期对应的有效框值，则强制设置为理论值
                if (bFind == false)
                {
                    // When no list entry matches the stored cycle, the text shows Clock divided by
                    // that cycle instead, even though that value is not in the list.
                    float theoryValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = theoryValue.ToString("f1");
                }            
            }

            _bInitControl = false;
        }

        /// <summary>
        /// After saving, asks the decode control to recompute its ranges, because they depend on
        /// the new DCLK.
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();

            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Returns without saving when nothing is selected or while controls are being loaded. Any
        /// exception is shown in a message box rather than thrown.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The text is parsed the same way as the UIValue entries were built, so
                        // the float equality test matches the entry that was selected.
                        float uiValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase list depends on the unit cycle, so it is rebuilt here. The old
                        // phase is kept if it is still below the new cycle. Otherwise the last
                        // phase is used. Example: phase 6 with a new cycle of 4 becomes phase 3.
                        // Setting SelectedIndex can raise the phase handler as well.
                        int nOldPhase = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();

                        if (nOldPhase < 0 || nOldPhase >= _scanBdProperty.DclkUnitCycle )
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = nOldPhase;
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    }
                }
                catch (Exception err)
                {
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, err.Message);
                }
            }
        }

        /// <summary>
        /// Adds one phase entry for each unit cycle, 0 to DclkUnitCycle-1. A cycle of 0 leaves the
        /// list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle ; ++i)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Selects the stored phase by its text while the init flag suppresses saving.
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }
            _bInitControl = false;
        }

        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Shows the stored DclkHighRatio, a duty-cycle percentage, without saving it back.
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyCycle = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyCycle.ToString();
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Typed text and list picks both follow the same save-and-refresh path.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the duty-cycle percentage and converts it to a count of high cycles within one
        /// DCLK unit cycle.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    // A number outside 25..75 becomes 75. When the text is not a number, TryParse
                    // leaves occupy at 0.
                    if (float.TryParse(comboBox_Occupy.Text, out occupy))
                    {
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = 75;
                        }
                    }

                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)occupy;
                        // Convert.ToByte rounds, and the result is capped at cycle-1. Example: 75%
                        // of 5 gives 3.75, which rounds to 4 and stays 4. 50% of 8 gives 4.
                        byte nDclk =  Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100);
                        nDclk = (byte)Math.Min(nDclk, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = nDclk;
                    }
                }
                catch (Exception err)
                {
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, err.Message);
                }
            }
        }

        /// <summary>
        /// Keeps focus in the box until the text is an integer from 25 to 75. Each error shows a
        /// message from the language table, or the built-in Chinese text when the table has no
        /// entry.
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int tmp = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out tmp))
            {
                e.Cancel = true;

                string text;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out text))
                {
                    text = "占空比必须为整数！";
                }
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(
                    ParentForm, text,
                    "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                return;
            }
            if (tmp < 25 || tmp > 75)
            {
                e.Cancel = true;
                string rangeMessage = @"";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out rangeMessage))
                {
                    rangeMessage = "占空比必须在25-75之间！";
                }
                Windows.Forms.CustomMessageBox.ShowCustomMessageBox(
                    ParentForm, rangeMessage,
                    "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                return;
            }
        }

        #endregion

        #region LineScan & Gamma
        /// <summary>
        /// Loads the PLL M/N/P values and GCLK_ADD/SUB_ADD into the numeric boxes. The values come
        /// from the chip property, or from defaults when it is not an NT27052 property.
        /// </summary>
        private void InitLineScanGamma()
        {
            ChipNT27052RGBVExtendProperty rgb = new ChipNT27052RGBVExtendProperty();
            ChipNT27052RGBVExtendProperty a = _scanBdProperty != null ? _scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty : null;
            if (a != null)
            {
                rgb = a;
            }
            if (_scanBdProperty != null)
            {
                SetNumericUpDownControlValue(numericUpDown_PLLM, rgb.Pll_M);
                SetNumericUpDownControlValue(numericUpDown_PLLN, rgb.Pll_N);
                SetNumericUpDownControlValue(numericUpDown_PLLP, rgb.Pll_P);

                SetNumericUpDownControlValue(numericUpDown_GCLK_ADD, rgb.GCLK_ADD);
                SetNumericUpDownControlValue(numericUpDown_SUB_ADD, rgb.SUB_ADD);
            }

        }

        /// <summary>
        /// These handlers cast ChipPropey straight to the NT27052 property, so they assume the scan
        /// board property and a matching chip property are set. None of them checks _bInitControl.
        /// </summary>
        private void numericUpDown_PLLM_ValueChanged(object sender, EventArgs e)
        {
          (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).Pll_M = (byte)this.numericUpDown_PLLM.Value;
           UpdateCapability();
        }

        private void numericUpDown_PLLN_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).Pll_N = (byte)numericUpDown_PLLN.Value;
            UpdateCapability();
        }

        private void numericUpDown_PLLP_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).Pll_P = (byte)numericUpDown_PLLP.Value;
            UpdateCapability();
        }

        private void numericUpDown_GCLK_ADD_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).GCLK_ADD = (ushort)numericUpDown_GCLK_ADD.Value;
            UpdateCapability();
        }

        private void numericUpDown_SUB_ADD_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).SUB_ADD = (ushort)numericUpDown_SUB_ADD.Value;
            UpdateCapability();
        }
        #endregion

        #region Sufield

        /// <summary>
        /// Subfield index 0..3 stands for 16, 32, 64 or 128 refreshes per frame.
        /// </summary>
        private void InitSufield()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_SubField.Items.Clear();

            comboBox_SubField.Items.Add(16);
            comboBox_SubField.Items.Add(32);
            comboBox_SubField.Items.Add(64);
            comboBox_SubField.Items.Add(128);

            // Changing SelectedIndex here raises the handler below, which writes Subfiled and
            // RefNumPerVs back into the property.
            comboBox_SubField.SelectedIndex = (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).Subfiled;
        }

        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).Subfiled = (byte)comboBox_SubField.SelectedIndex;
            // The items are boxed ints, so the cast returns the count itself. For example, index 2
            // sets RefNumPerVs to 64.
            _scanBdProperty.RefNumPerVs = (int)comboBox_SubField.SelectedItem;
            UpdateCapability();
        }
        #endregion

        #region TB3
        /// <summary>
        /// Offers gray depths 13..16.
        /// </summary>
        private void InitGray()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBoxWithTooltip_GrayDepth.Items.Clear();
            for (int i = 13; i <= 16;++i )
            {
                comboBoxWithTooltip_GrayDepth.Items.Add(i);
            }

            // Index is 3 - GrayScale, so GrayScale 0 selects 16 and GrayScale 3 selects 13.
            comboBoxWithTooltip_GrayDepth.SelectedIndex = 3 - (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).GrayScale;
        }

        private void comboBoxWithTooltip_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).GrayScale = (byte)(3-comboBoxWithTooltip_GrayDepth.SelectedIndex );
    
            UpdateCapability();
        }
        #endregion
        #region TB3
        /// <summary>
        /// Fills the TB1 list with eight fixed values. DisplayTime stores only the index into this
        /// list, not the value.
        /// </summary>
        private void InitTB3()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            ComboBox Tb3RedcomboBox = comboBox_TB1R;
            Tb3RedcomboBox.Items.Clear();
            Tb3RedcomboBox.Items.Add(90);
            Tb3RedcomboBox.Items.Add(110);
            Tb3RedcomboBox.Items.Add(270);
            Tb3RedcomboBox.Items.Add(410);
            Tb3RedcomboBox.Items.Add(570);
            Tb3RedcomboBox.Items.Add(710);
            Tb3RedcomboBox.Items.Add(870);
            Tb3RedcomboBox.Items.Add(1010);

            // DisplayTime must be 0..7 to select an entry in this list.
            Tb3RedcomboBox.SelectedIndex = (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).DisplayTime ;
        }

        private void comboBox_TB3R_SelectedIndexChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipNT27052RGBVExtendProperty).DisplayTime = (byte)comboBox_TB1R.SelectedIndex;
            
            UpdateCapability();
        }



        #endregion
    }
}
