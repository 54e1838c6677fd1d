using Nova.Control;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using System.Linq;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    #region CapabilityUserControl
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        #region Contants

#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.GclkBlankInit.cs holds fuller
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle;
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle;
#endif

        #endregion

        #region Create and Release
        /// <summary>
        /// 初始化系统刷新率的控件
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            // These three values are only filled by the calculator calls below; the out arguments
            // always overwrite them, so no starting value is needed.
            int gclkNumPerRef, tsclkPeriodForGclk, refreshFreq;
            // Non-16-scan modules and the ICN2053/ICN2050 chips take their refresh rate from the
            // board capability and field rate rather than from the grayscale-clock formula.
            if (_scanBdProperty.StandardLedModuleProp.ScanType != ScanType.Scan_16 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                comboBox_RefreshRate.Visible = false;
                numTextBox_RefreshRate.Visible = true;
                // Without sender data the field rate is unknown, so the text box is left as it was
                // and the chip-specific branches below are skipped.
                if (_senderProperty == null)
                {
                    return;
                }
                // Refresh rate is refresh count per frame times field rate, truncated to an
                // integer; for example 32 refreshes at 60 give "1920".
                string refreshRate =((int) (_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                // This value is always based on 60 regardless of the sender's actual field rate.
                RefreshRate2053 = _scanBdCapability.RefNumPerVs * 60;
                numTextBox_RefreshRate.Text = refreshRate;
            }
            else
            {
                comboBox_RefreshRate.Visible = false;
                numTextBox_RefreshRate.Visible = true;             
                CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                 _scanBdProperty.SubFields, out gclkNumPerRef, out tsclkPeriodForGclk, out refreshFreq);
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                {
                    // MY9373 is worked out again with its GCLK multiplier from the chip extension,
                    // replacing the generic result above. The cast assumes ChipPropey holds a
                    // Chip9373ExtendPropety for this chip type.
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                   _scanBdProperty.SubFields, 0, false, ((SyveTra.GigabitSystem.Common.Chip9373ExtendPropety)_scanBdProperty.ChipPropey).GclkMutiRate, out gclkNumPerRef, out tsclkPeriodForGclk, out refreshFreq);
                }
                bool valid = true;
                // Refresh rate is 125 divided by the GCLK rate, times 1,000,000, then divided by
                // the GCLK period count of one refresh. For example, a GCLK rate of 8 and 1000
                // periods give 125 / 8 * 1,000,000 / 1000 = 15625. A zero GCLK rate or period
                // count would make the float result infinite, and Convert.ToInt32 would then
                // throw.
                numTextBox_RefreshRate.Text = SetRefreshRateLimit(_scanBdProperty.StandardLedModuleProp.DriverChipType, Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 / tsclkPeriodForGclk), out valid);
                // Recomputed here without the limit applied by SetRefreshRateLimit, so this value
                // can differ from the text shown.
                RefreshRate2053 = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 / tsclkPeriodForGclk);
            }

            // The chip-specific branches below run after the general branch and overwrite its
            // text. They also store GCLK count per scan back into the board property.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
            {
                CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields,0,((Chip5353RGBVExtendPropey)_scanBdProperty.ChipPropey).EnableGCLKMutiplier,true, out gclkNumPerRef,
                                                               out tsclkPeriodForGclk, out refreshFreq);
                numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 /
                                                              tsclkPeriodForGclk).ToString();
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
                // MBI5353 returns early so that none of the later chip branches can overwrite its
                // result.
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
            {
                // Only MBI5354 guards against a missing chip extension. Every other branch casts
                // ChipPropey directly and assumes it is present and of the matching type.
                if (_scanBdProperty.ChipPropey != null)
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                        _scanBdProperty.SubFields, 0, ((Chip5354RGBVExtendPropey)_scanBdProperty.ChipPropey).EnableGCLKMutiplier, true, out gclkNumPerRef,
                        out tsclkPeriodForGclk, out refreshFreq);
                    numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 /
                                                                  tsclkPeriodForGclk).ToString();
                    _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
                }
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
            {
                CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                                   _scanBdProperty.SubFields, 0, ((Chip9348RGBVExtendPropey)_scanBdProperty.ChipPropey).DummyGclkEn, true,
                                                                   out gclkNumPerRef, out tsclkPeriodForGclk,
                                                                   out refreshFreq);
                numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 /
                                                              tsclkPeriodForGclk).ToString();
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
            {
                CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields, 0, ((Chip9748RGBVExtendPropey)_scanBdProperty.ChipPropey).DummyGclkEn, true,
                                                               out gclkNumPerRef, out tsclkPeriodForGclk,
                                                               out refreshFreq);
                numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 /
                                                              tsclkPeriodForGclk).ToString();
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)// 5253的G系列芯片  需要根据各传参  根据计算公式计算出GCLK每扫数及GCLK的频率
            {
                // 5253 uses its own calculator, which takes the high-contrast reduction, double
                // refresh, GCLK multiplier and low-grey compensation settings into account.
                CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                _scanBdProperty.SubFields, _scanBdProperty.ReduceHighContrast, ((Chip5253RGBExtendPropety)_scanBdProperty.ChipPropey).EnDoubleRefresh
                , ((Chip5253RGBExtendPropety)_scanBdProperty.ChipPropey).EnGCLKMutiRate, _scanBdProperty.IsOpenLowAshCompensation, out gclkNumPerRef, out tsclkPeriodForGclk, out refreshFreq);


                numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 / tsclkPeriodForGclk).ToString();
                RefreshRate2053 = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 / tsclkPeriodForGclk);
                _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
			{
			    CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
				_scanBdProperty.SubFields, _scanBdProperty.ReduceHighContrast, ((Chip5253BRGBExtendPropety)_scanBdProperty.ChipPropey).EnDoubleRefresh
				, ((Chip5253BRGBExtendPropety)_scanBdProperty.ChipPropey).EnGCLKMutiRate, _scanBdProperty.IsOpenLowAshCompensation, out gclkNumPerRef, out tsclkPeriodForGclk, out refreshFreq);


				numTextBox_RefreshRate.Text = Convert.ToInt32(125F / _scanBdProperty.GCLKRate * 1000000 / tsclkPeriodForGclk).ToString();
				_scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerRef;
			}
        }

        /// <summary>
        /// 初始化时钟频率的控件
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Shift clock is offered as divider cycles from 64 down to 4, or down to 6 when
                // the D signal is used.
                byte minCycle = 4;
                byte maxCycle = 64;
                if (IsUseDSignal)
                {
                    minCycle = 6;
                }
                comboBox_ShiftClock.Items.Clear();
                // The map is static, so it is shared by every instance of this control and is
                // rebuilt each time the list is rebuilt.
                stc_ShiftClockUnitCycle.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                {
                    for (int i = maxCycle; i >= minCycle; i--)
                    {
                        // MBI5354 halves the frequency for each cycle count and shows two
                        // decimals; for example, 64 cycles gives 125 / 128 = 0.98.
                        float uiValue = (float)(125.0 / (i * 2));
                        string stringValue = uiValue.ToString("f2");
                        byte hwValue = (byte)i;
                        bool isExist = false;
                        foreach (ShiftClockMapTable map in stc_ShiftClockUnitCycle)
                        {
                            if (map.Value == hwValue)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            comboBox_ShiftClock.Items.Add(stringValue);

                            ShiftClockMapTable table = new ShiftClockMapTable();
                            table.Value = hwValue;
                            // The stored UI value is parsed back from the rounded string, so
                            // lookups compare against exactly what the user sees.
                            table.UIValue = float.Parse(stringValue);
                            stc_ShiftClockUnitCycle.Add(table);
                        }
                    }
                }
                else
                {
                    for (int i = maxCycle; i >= minCycle; i--)
                    {
                        // Other chips show 125 divided by the cycle count at one decimal.
                        // Neighbouring cycles can round to the same text, for example 64 gives
                        // 1.953 and 63 gives 1.984, both shown as "2.0". Only the first, the
                        // larger cycle count, is kept.
                        float uiValue = (float)(125.0 / i);
                        string stringValue = uiValue.ToString("f1");
                        if (!comboBox_ShiftClock.Items.Contains(stringValue))
                        {
                            comboBox_ShiftClock.Items.Add(stringValue);

                            ShiftClockMapTable table = new ShiftClockMapTable();
                            table.Value = (byte)i;
                            table.UIValue = float.Parse(stringValue);
                            stc_ShiftClockUnitCycle.Add(table);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// 初始化GCLK频率的控件
		/// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.GclkBlankInit.cs holds fuller
		private void InitGclkClockControl()
		{
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;
                byte maxCycle = 32;
                // If the current GCLK rate is not in the list, index 10 is selected, but only when
                // the list has more than 10 items.
                int defaultGclkRateIndex = 10;
                int gclkRateCount = 0;
                switch (_scanBdProperty.StandardLedModuleProp.DriverChipType)
                {
                    case ChipType.Chip_MBI5052:
                    case ChipType.Chip_MBI5053:
                    case ChipType.Chip_MBI5152:
                    case ChipType.Chip_SM16158:
                    case ChipType.Chip_TLC5958:
                    case ChipType.Chip_TLC59581:
                        {
                            // These chips need at least 7 GCLK cycles when more than 2 subfields
                            // are used; the MBI5051/5151 group below needs this from 2 subfields.
                            if (_scanBdProperty.SubFields > 2)
                            {
                                minCycle = 7;
                            }
                            break;
                        }
                    case ChipType.Chip_MBI5051:
                    case ChipType.Chip_MBI5151:
                        {
                            if (_scanBdProperty.SubFields >= 2)
                            {
                                minCycle = 7;
                            }
                            break;
                        }
                }
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int i = maxCycle; i >= minCycle; i--)
                {
                    float uiValue = (float)(125.0 / i);
                    string stringValue = uiValue.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(stringValue))
                    {
                        comboBox_gclkFreq.Items.Add(stringValue);

                        ShiftClockMapTable table = new ShiftClockMapTable();
                        table.Value = (byte)i;
                        table.UIValue = float.Parse(stringValue);
                        stc_GCLKlockUnitCycle.Add(table);
                        if (_scanBdProperty.GCLKRate == i)
                        {
                            defaultGclkRateIndex = gclkRateCount;
                        }
                        
                    }
                    // The counter advances for every cycle count, including ones dropped as
                    // duplicate text, so it counts loop steps rather than list items.
                    gclkRateCount++;
                }
                if (comboBox_gclkFreq.Items.Count > defaultGclkRateIndex)
                {
                    comboBox_gclkFreq.SelectedIndex = defaultGclkRateIndex;
                }
            }
		}

        /// <summary>
        /// 初始化相位的控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Phase choices run from 0 to one less than the shift-clock unit cycle; a zero
                // unit cycle leaves the list empty.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    comboBox_Phase.Items.Add(i.ToString());
                }
                numericUpDown_blankChange.Value = _scanBdProperty.TinyLineFeedMoment;
            }
        }
#endif

        private void ShowtoolTipBlankTime()
        {
            string tipString;
            if (!CustomTransform.GetLanguageString("BlankTimeTip", _hsTable, out tipString))
            {
                // This fallback text is used when no localized string is found.
                tipString = "提升亮度率有效率，可将此参数减小至0.3~0.7us";
            }

            // Existing tips are cleared first so that repeated calls do not stack tips on the
            // picture box.
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(pictureBox_blankImage, tipString);
            
        }

        /// <summary>
        /// 初始化各个与消隐相关控件的范围、值等
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.GclkBlankInit.cs holds fuller
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            ShowtoolTipBlankTime();
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_16)
            {
                bool isValidated = true;
                // Sixteen-scan modules use fixed blanking, control end point and row change values
                // (5, 4, 3). The matching controls are then disabled so that the user cannot
                // change them.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(_scanBdProperty, 5, ref isValidated);
                // In DMX mode the control end point and row change controls are not set.
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.DT_DMXMode)
                {
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValidated);
                    SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValidated);
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                {
                    if (_scanBdProperty.StandardLedModuleProp.DecType==DecodeType.AB_CD_16 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EF_GH_16)
                    {
                        // For these chips with AB_CD_16 or EF_GH_16 decoding, the fine-tuning
                        // controls are forced to 0.
                        SetValidateControl(numericUpDown_ctrlEndPoint1, 0, 0, 0, ref isValidated);
                        SetValidateControl(numericUpDown_lineOccation1, 0, 0, 0, ref isValidated);
                    }
                }
                _scanBdProperty.BlankUnitNumPerScan = 5;
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                numericUpDown_lineOccation1.Enabled = true;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                if (_scanBdProperty != null)
                {
                    bool isValidated = false;
                    // The validation result is stored before the value is assigned, so an
                    // out-of-range stored blanking value is flagged rather than silently clamped.
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidated);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValidated);
                    numericUpDown_lineBlank.Value = _scanBdProperty.BlankUnitNumPerScan;

                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348 ||
                        _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                    {
                        // For MY9348/MY9748 the maximum is one above the control's current value,
                        // not derived from blanking.
                        numericUpDown_ctrlEndPoint.Maximum = numericUpDown_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum + ")";
                    }
                    else
                    {
                        // The control end point must lie inside blanking: with 5 blanking units
                        // the range is 1 to 4.
                        label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                        numericUpDown_ctrlEndPoint.Maximum = _scanBdProperty.BlankUnitNumPerScan - 1;
                    }
                    if (_scanBdProperty.CtrlEndPoint > numericUpDown_ctrlEndPoint.Maximum ||
                        _scanBdProperty.CtrlEndPoint < numericUpDown_ctrlEndPoint.Minimum)
                    {
                        // A stored end point outside the range is shown as the maximum, but the
                        // board property keeps the old value.
                        numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                    }
                    else
                    {
                        numericUpDown_ctrlEndPoint.Value = _scanBdProperty.CtrlEndPoint;
                    }
                    label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
                    if (ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType) &&
                           (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AB_CD_16 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EF_GH_16))
                    {
                        // The fine range is the blanking left after the control end point, counted
                        // in GCLK duty units. For example, blanking 10, end point 6 and duty 4
                        // give 40 - 24 = 16.
                        label_ctrlEndPointMax1.Text = "(0~" + ((_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty) -
                                                           (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty)) + ")";
                        label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty) +
                                                        _scanBdProperty.TinyAfterglowMoment -
                                                        (_scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty)) + ")";
                    }
                    else if (!ChipInherentProperty.IsPWMChip(_scanBdProperty.StandardLedModuleProp.DriverChipType) &&
                       (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.AB_CD_16 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.EF_GH_16))
                    {
                        // Non-PWM chips use the same formula counted in shift-clock unit cycles
                        // instead of GCLK duty.
                        label_ctrlEndPointMax1.Text = "(0~" + ((_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) -
                                                           (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle)) + ")";
                        label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) +
                                                        _scanBdProperty.TinyAfterglowMoment -
                                                        (_scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle)) + ")";
                    }
                }
            }
            {
                // This block runs for every scan type after the branch above, so the DTM modes
                // override the ranges set there.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT_DTMMode)
                {
                    SetLineBlankValueRange();                    
                    SetCtrEndPointRange();
                    InitialLineMomentRange();
                }
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DT_DTMDoubleMode)
                {
                    bool isValidated = false;
                    // In DTM double mode, line blanking is limited to 3 to 511.
                    SetControlValueRange(numericUpDown_lineBlank, 3, 511, _scanBdProperty.BlankUnitNumPerScan, ref isValidated);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_lineBlank, isValidated);
                }
            }
        }
#endif

        void InitialLineMomentRange()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            int lineMinRefNum = 0;
            // Integer division throughout. For example, GCLK rate 4 and line scan time 30 give
            // (1024 + 40 * 8) / 8 / 4 = 42. A zero GCLK rate throws DivideByZeroException.
            int maxCtrlEndPoint = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;//最大控制点数量
            // The upper limit for the row change point is the control end point minus that count.
            int lineMaxRefNum = _scanBdProperty.CtrlEndPoint - maxCtrlEndPoint;
            bool isValidated = false;
            SetControlValueRange(numericUpDown_lineOccation, lineMinRefNum, lineMaxRefNum,
                _scanBdProperty.RowChangePoint, ref isValidated);
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum + "~" +
                                      numericUpDown_lineOccation.Maximum + ")";

            if (_scanBdProperty.RowChangePoint > numericUpDown_lineOccation.Maximum ||
                _scanBdProperty.RowChangePoint < numericUpDown_lineOccation.Minimum)
            {
                // An out-of-range row change point is reset to the minimum and written back to the
                // board property, unlike the control end point, which is only corrected in the
                // control.
                numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            }
            else
            {
                numericUpDown_lineOccation.Value = _scanBdProperty.RowChangePoint;
            }
        }


        

        #endregion 
    #endregion 
}
}
