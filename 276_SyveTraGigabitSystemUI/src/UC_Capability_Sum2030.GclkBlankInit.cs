using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control;
using System.Drawing.Drawing2D;
using Nova.Control.ModuleCabinetControl;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Static, so every instance of this control shares one list. Each Init call clears and
        /// rebuilds it, and its order matches the combo box items, so a combo index maps to the
        /// divider at the same position.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.RefreshClockInit.cs holds fuller
        private void InitRefreshRateControl(int partNum)
        {
            if ((_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.DoubleScan) &&
                _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICN2053 &&
                _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICN2050)
            {
                this.comboBox_RefreshRate.Visible = false;
                this.numTextBox_RefreshRate.Visible = true;
                int gclkNum, gclkRate, refratedata;
                CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                    this._scanBdProperty.SubFields, out gclkNum, out gclkRate, out refratedata);
                if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                {
                    // This call replaces the outputs of the call above with the multiplier-aware
                    // figures. ChipPropey must be a Chip9373ExtendPropety here, otherwise the as
                    // cast yields null and reading GclkMutiRate throws.
                    CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, 0, false, (_scanBdProperty.ChipPropey as Chip9373ExtendPropety).GclkMutiRate, out gclkNum, out gclkRate, out refratedata);
                }
                Boolean isVaild = true;
                // Refresh rate is (125 / GCLKRate) MHz divided by the GCLK count per refresh.
                // Example: GCLKRate 10 and gclkRate 4096 give 12.5e6 / 4096 = 3051.76, shown as
                // 3052. A zero divisor makes the float quotient infinite, and Convert.ToInt32 then
                // throws OverflowException.
                this.numTextBox_RefreshRate.Text = SetRefreshRateLimit(this._scanBdProperty.StandardLedModuleProp.DriverChipType, Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate), out isVaild);
                RefreshRate2053 = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate);
            }
            else
            {
                this.comboBox_RefreshRate.Visible = false;
                this.numTextBox_RefreshRate.Visible = true;
                if (this._senderProperty == null)
                {
                    // Returning here also skips the chip-specific recalculation below, so the text
                    // box keeps whatever it showed before.
                    return;
                }
                // The shown rate follows the sender's field rate, but RefreshRate2053 is always
                // based on 60. Example: RefNumPerVs 32 at 50 Hz shows 1600 while RefreshRate2053
                // becomes 1920.
                string refreshRateText = ((int)(this._scanBdCapability.RefNumPerVs * this._senderProperty.FieldRate)).ToString();
                RefreshRate2053 = this._scanBdCapability.RefNumPerVs * 60;
                this.numTextBox_RefreshRate.Text = refreshRateText;
            }
            // These branches run after the generic calculation above and overwrite its text. Each
            // one needs ChipPropey to be the matching extended property type for its as cast.
            if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
            {
                int gclkNum, gclkRate, refratedata;

                CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, 0, (_scanBdProperty.ChipPropey as Chip5353RGBVExtendPropey).EnableGCLKMutiplier
                        , true, out gclkNum, out gclkRate, out refratedata);
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                // The GCLK count is cast to UInt16, so a value above 65535 wraps in the default
                // unchecked context.
                this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
            }
            else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
            {
                // With no chip property the MBI5354 keeps the text and GclkNumPerScan set earlier.
                if (_scanBdProperty.ChipPropey != null)
                {
                    int gclkNum, gclkRate, refratedata;
                    CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, 0, (_scanBdProperty.ChipPropey as Chip5354RGBVExtendPropey).EnableGCLKMutiplier
                        , true, out gclkNum, out gclkRate, out refratedata);
                    this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                    this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
                }
            }
            else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
            {
                int gclkNum, gclkRate, refratedata;
                CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, 0, (_scanBdProperty.ChipPropey as Chip9348RGBVExtendPropey).DummyGclkEn
                        , true, out gclkNum, out gclkRate, out refratedata);
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
            }
            else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
            {
                int gclkNum, gclkRate, refratedata;
                CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, 0, (_scanBdProperty.ChipPropey as Chip9748RGBVExtendPropey).DummyGclkEn
                        , true, out gclkNum, out gclkRate, out refratedata);
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
            }
            else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
            {
                int gclkNum, gclkRate, refratedata;
                CommonCaculator.Get5253GclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, (int)_scanBdProperty.ReduceHighContrast, (_scanBdProperty.ChipPropey as Chip5253RGBExtendPropety).EnDoubleRefresh,
                        (_scanBdProperty.ChipPropey as Chip5253RGBExtendPropety).EnGCLKMutiRate, _scanBdProperty.IsOpenLowAshCompensation, out gclkNum, out gclkRate, out refratedata);
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                RefreshRate2053 = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate);
                this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
                if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                        this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
                         this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
                        this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty,
                        out gclkNum, out gclkRate, out refratedata);
                }
                else
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, out gclkNum, out gclkRate, out refratedata);
                }
                // Only the text is replaced here. RefreshRate2053 and GclkNumPerScan keep the
                // figures from the Get5253GclkInfoByPartNumPerRef call.
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
            }
            else if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                int gclkNum, gclkRate, refratedata;
                CommonCaculator.Get5253GclkInfoByPartNumPerRef(this._scanBdProperty.StandardLedModuleProp.DriverChipType,
                        this._scanBdProperty.SubFields, (int)_scanBdProperty.ReduceHighContrast, (_scanBdProperty.ChipPropey as Chip5253BRGBExtendPropety).EnDoubleRefresh,
                        (_scanBdProperty.ChipPropey as Chip5253BRGBExtendPropety).EnGCLKMutiRate, _scanBdProperty.IsOpenLowAshCompensation, out gclkNum, out gclkRate, out refratedata);
                this.numTextBox_RefreshRate.Text = Convert.ToInt32(125.0f / this._scanBdProperty.GCLKRate * 1000000.0f / (float)gclkRate).ToString();
                this._scanBdProperty.GclkNumPerScan = (UInt16)gclkNum;
            }
        }

        private void InitClockControl()
        {
            if (this._scanBdProperty != null)
            {
                byte temp = 4;
                byte maxValue = 64;
                if (IsUseDSignal)
                {
                    temp = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                float f;
                string S1;
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                {
                    // For this chip each shift clock divider counts double, with two decimals.
                    // Example: 64 gives 125 / 128, shown as "0.98".
                    for (int i = maxValue; i >= temp; i--)
                    {
                        f = (125f / (i * 2));
                        S1 = f.ToString("f2");
                        byte k = (byte)i;
                        bool isIn = false;
                        foreach (ShiftClockMapTable tmp in stc_ShiftClockUnitCycle)
                        {
                            if (tmp.Value == k)
                            {
                                isIn = true;
                                break;
                            }
                        }
                        if (!isIn)
                        {
                            this.comboBox_ShiftClock.Items.Add(S1);
                            ShiftClockMapTable Mappingtemp = new ShiftClockMapTable();
                            Mappingtemp.Value = k;
                            Mappingtemp.UIValue = float.Parse(S1);
                            stc_ShiftClockUnitCycle.Add(Mappingtemp);
                        }
                    }
                }
                else
                {
                    // Dividers run from largest to smallest, so items go from the lowest to the
                    // highest frequency. When two dividers round to the same text, only the first
                    // one, the larger divider, is kept. Example: 64 gives 1.953, shown as "2.0",
                    // and 63 gives 1.984, also "2.0", so 63 is skipped.
                    for (int i = maxValue; i >= temp; i--)
                    {
                        f = (125f / i);
                        S1 = f.ToString("f1");
                        if(!this.comboBox_ShiftClock.Items.Contains(S1))
                        {
                           this.comboBox_ShiftClock.Items.Add(S1);
                           ShiftClockMapTable Mappingtemp = new ShiftClockMapTable();
                           Mappingtemp.Value = (byte)i;
                           // UIValue is the rounded text parsed back, not the exact quotient.
                           // ToString and float.Parse both use the current culture, so they
                           // round-trip.
                           Mappingtemp.UIValue = float.Parse(S1);
                           stc_ShiftClockUnitCycle.Add(Mappingtemp);
                        }
                    }
                }
            }
        }
#endif

        private void InitGclkClockControl()
        {
            if (this._scanBdProperty != null)
            {
                byte temp = 4;
                //初始化模组自刷新频率控件
                int defIndex = 10;
                int index = 0;
                temp = 4;
                int maxValue = 32;
                switch ((OldChipType)(int)this._scanBdProperty.StandardLedModuleProp.DriverChipType)
                {
                    case OldChipType.Chip_MBI5052:
                    case OldChipType.Chip_MBI5053:
                    case OldChipType.Chip_SM16158:
                    case OldChipType.Chip_TLC5958:
                    case OldChipType.Chip_TLC59581:
                    case OldChipType.Chip_MBI5152:
                        {
                            // With more subfields these chips cannot use dividers below 7, which
                            // caps the GCLK at 125 / 7, shown as "17.9".
                            if (this._scanBdProperty.SubFields > 2)
                            {
                                temp = 7;
                            }
                            break;
                        }
                    case OldChipType.Chip_MBI5051:
                    case OldChipType.Chip_MBI5151:
                        {
                            if (this._scanBdProperty.SubFields >= 2)
                            {
                                temp = 7;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                // No two dividers from 32 down to 4 round to the same text, so index stays equal
                // to the combo position. The fallback index 10 is divider 22, shown as "5.7".
                for (int i = maxValue; i >= temp; i--)
                {
                    float f = (125f / (i));
                    string S1 = f.ToString("f1");
                    if (!this.comboBox_gclkFreq.Items.Contains(S1))
                    {
                        this.comboBox_gclkFreq.Items.Add(S1);
                        ShiftClockMapTable Mappingtemp = new ShiftClockMapTable();
                        Mappingtemp.Value = (byte)i;
                        Mappingtemp.UIValue = float.Parse(S1);
                        stc_GCLKlockUnitCycle.Add(Mappingtemp);
                        // The current GCLKRate is preselected only when it lies in the listed
                        // range. Otherwise the fallback index applies, for example a rate of 5
                        // when the lower bound is 7.
                        if (this._scanBdProperty.GCLKRate == i)
                        {
                            defIndex = index;
                        }
                    }

                    index += 1;
                }
                if (this.comboBox_gclkFreq.Items.Count > defIndex)
                {
                    this.comboBox_gclkFreq.SelectedIndex = defIndex;
                }
            }
        }

        private void InitPhaseControl()
        {
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                // One phase entry per DCLK unit cycle, from 0 to DclkUnitCycle - 1. A cycle count
                // of zero leaves the list empty.
                for (byte i = 0; i < this._scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
                // Assigning a Value outside the control's Minimum..Maximum throws
                // ArgumentOutOfRangeException.
                this.numericUpDown_blankChange.Value = _scanBdProperty.TinyLineFeedMoment;
            }



        }

#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.RefreshClockInit.cs holds fuller
        private void ShowtoolTipBlankTime()
        {
            string moveInfoTips = null;
            if (!CustomTransform.GetLanguageString("BlankTimeTip", ro, out moveInfoTips))
            {
                // This fallback text is used when the language table has no entry.
                moveInfoTips = "提升亮度率有效率，可将此参数减小至0.3~0.7us";
            }
            // RemoveAll clears every tip on toolTip1, not just the blank-time one, so any other
            // tip must be set after this call.
            this.toolTip1.RemoveAll();
            this.toolTip1.SetToolTip(this.pictureBox_blankImage, moveInfoTips);

        }
#endif
        private void InitLinkBlankControl()
        {
            if (null == this._scanBdProperty)
            {
                return;
            }
            ShowtoolTipBlankTime();


            if (ScanType.DoubleScan == this._scanBdProperty.StandardLedModuleProp.ScanType)
            {
                Boolean isvalid = true;
                // Dual scan forces blank 5, control end 4 and row change 3, then locks every
                // related control.
                this._scanBdProperty.BlankUnitNumPerScan = 5;
                this._scanBdProperty.CtrlEndPoint = 4;
                this._scanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(this._scanBdProperty, 5, ref isvalid);
                if (DecodeType.dec_1_24_62 != this._scanBdProperty.StandardLedModuleProp.DecType)
                {
                    SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, 4, 4, ref isvalid);
                    SetValidateControl(this.numericUpDown_lineOccation, 0, 3, 3, ref isvalid);
                }

                if ((this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124 ||
                       this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038 ||
                        this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                     this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                       this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050 ||
                       this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                    && (DecodeType.dec_1_32_84 == this._scanBdProperty.StandardLedModuleProp.DecType
                    || DecodeType.dec_1_16_62 == this._scanBdProperty.StandardLedModuleProp.DecType))
                {
                    // These chips in these decoding modes pin the secondary end point and row
                    // change controls to 0.
                    SetValidateControl(this.numericUpDown_ctrlEndPoint1, 0, 0, 0, ref isvalid);
                    SetValidateControl(this.numericUpDown_lineOccation1, 0, 0, 0, ref isvalid);
                }

                this._scanBdProperty.BlankUnitNumPerScan = 5;
                this.numericUpDown_lineBlank.Enabled = false;
                this.numericUpDown_lineOccation.Enabled = false;
                this.numericUpDown_ctrlEndPoint.Enabled = false;
                this.numericUpDown_lineOccation1.Enabled = false;
                this.numericUpDown_ctrlEndPoint1.Enabled = false;
            }
            else
            {
                this.numericUpDown_lineBlank.Enabled = true;
                this.numericUpDown_lineOccation.Enabled = true;
                this.numericUpDown_ctrlEndPoint.Enabled = true;
                this.numericUpDown_lineOccation1.Enabled = true;
                this.numericUpDown_ctrlEndPoint1.Enabled = true;
                if (null != this._scanBdProperty)
                {
                    Boolean isvalid = false;
                    SetValidateBlinkTime(this._scanBdProperty, this._scanBdProperty.BlankUnitNumPerScan, ref isvalid);
                    SetParametesValid(SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isvalid);
                    this.numericUpDown_lineBlank.Value = this._scanBdProperty.BlankUnitNumPerScan;
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348
                        || this._scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                    {
                        // The upper limit is taken from the control's current value, not from the
                        // property, so it depends on what the control held before this call.
                        this.numericUpDown_ctrlEndPoint.Maximum = this.numericUpDown_ctrlEndPoint.Value + 1;
                        this.label_ctrlEndPointMax.Text = "(1~" + this.numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        // Control end must stay below the blank count. Example: blank 5 gives a
                        // range of 1~4.
                        this.label_ctrlEndPointMax.Text = "(1~" + (this._scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                        this.numericUpDown_ctrlEndPoint.Maximum = this._scanBdProperty.BlankUnitNumPerScan - 1;

                    }


                    if (this._scanBdProperty.CtrlEndPoint > this.numericUpDown_ctrlEndPoint.Maximum
                       || this._scanBdProperty.CtrlEndPoint < this.numericUpDown_ctrlEndPoint.Minimum)
                    {
                        // Only the control is clamped. _scanBdProperty.CtrlEndPoint keeps its old
                        // value, and the labels below are built from it.
                        this.numericUpDown_ctrlEndPoint.Value = this.numericUpDown_ctrlEndPoint.Maximum;
                    }
                    else
                    {
                        this.numericUpDown_ctrlEndPoint.Value = this._scanBdProperty.CtrlEndPoint;
                    }

                    // Row change must come before control end. Example: CtrlEndPoint 4 gives 0~3.
                    this.label_lineCPCount50.Text = "(0~" + (this._scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

                    if (ChipInherentProperty.IsPWMChip(this._scanBdProperty.StandardLedModuleProp.DriverChipType)
                        && (DecodeType.dec_1_32_84 == this._scanBdProperty.StandardLedModuleProp.DecType
                        || DecodeType.dec_1_16_62 == this._scanBdProperty.StandardLedModuleProp.DecType))
                    {
                        // PWM chips count in GCLK units. Example: blank 8, control end 6 and
                        // GCLKDuty 4 give 0~8. With TinyAfterglowMoment 2 and row change 3, the
                        // second label reads 6*4 + 2 - 3*4, which is 0~14.
                        this.label_ctrlEndPointMax1.Text = "(0~" + (this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.GCLKDuty
                            - this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty).ToString() + ")";
                        this.label_lineCPCount501.Text = "(0~" + (this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.GCLKDuty
                            + this._scanBdProperty.TinyAfterglowMoment - this._scanBdProperty.RowChangePoint * this._scanBdProperty.GCLKDuty).ToString() + ")";
                    }

                    if (!ChipInherentProperty.IsPWMChip(this._scanBdProperty.StandardLedModuleProp.DriverChipType)
                         && (DecodeType.dec_1_32_84 == this._scanBdProperty.StandardLedModuleProp.DecType
                        || DecodeType.dec_1_16_62 == this._scanBdProperty.StandardLedModuleProp.DecType))
                    {
                        // Non-PWM chips use the same formulas in DCLK units (DclkUnitCycle).
                        this.label_ctrlEndPointMax1.Text = "(0~" + (this._scanBdProperty.BlankUnitNumPerScan * this._scanBdProperty.DclkUnitCycle
                            - this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.DclkUnitCycle).ToString() + ")";
                        this.label_lineCPCount501.Text = "(0~" + (this._scanBdProperty.CtrlEndPoint * this._scanBdProperty.DclkUnitCycle
                            + this._scanBdProperty.TinyAfterglowMoment - this._scanBdProperty.RowChangePoint * this._scanBdProperty.DclkUnitCycle).ToString() + ")";
                    }
                }
            }

            // This runs after the generic ranges above, so its limits replace them for this
            // decoding mode.
            if (DecodeType.dec_1_48_86 == this._scanBdProperty.StandardLedModuleProp.DecType)
            {
                this.SetLineBlankValueRange();
                this.SetCtrEndPointRange();
                InitialLineMomentRange();
            }

            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.dec_1_48_90)
            {
                Boolean isvalid = false;
                // This decoding mode allows a blank count from 3 to 511.
                this.SetControlValueRange(this.numericUpDown_lineBlank, 3, 511, this._scanBdProperty.BlankUnitNumPerScan, ref isvalid);
                this.SetParametesValid(SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isvalid);
            }
        }
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.RefreshClockInit.cs holds fuller
        private void InitialLineMomentRange()
        {
            if (null == this._scanBdProperty)
            {
                return;
            }
            Int32 minValue = 0;
            // Integer arithmetic throughout, so each division truncates. Example: GCLKRate 10 and
            // LineScanTime 100 give (1024 + 122 * 8) / 8 / 10 = 2000 / 8 / 10 = 25. A GCLKRate of
            // zero throws DivideByZeroException.
            int sclkOne = (1024 + (2 * this._scanBdProperty.GCLKRate + this._scanBdProperty.LineScanTime + 2) * 8) / 8 / this._scanBdProperty.GCLKRate;
            // The row change point must fall at least sclkOne units before the control end point.
            // With CtrlEndPoint 40 and the numbers above, the range is 0~15.
            Int32 maxValue = this._scanBdProperty.CtrlEndPoint - sclkOne;
            Boolean isvalid = false;
            SetControlValueRange(this.numericUpDown_lineOccation, minValue, maxValue, this._scanBdProperty.RowChangePoint, ref isvalid);
            this.label_lineCPCount50.Text = "(" + this.numericUpDown_lineOccation.Minimum.ToString() + "~" + this.numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            // An out-of-range RowChangePoint is reset to the minimum and written back to the
            // property, so the stored value always matches what the control shows.
            if (this._scanBdProperty.RowChangePoint > this.numericUpDown_lineOccation.Maximum
               || this._scanBdProperty.RowChangePoint < this.numericUpDown_lineOccation.Minimum)
            {
                this.numericUpDown_lineOccation.Value = this.numericUpDown_lineOccation.Minimum;
                this._scanBdProperty.RowChangePoint = (Int32)this.numericUpDown_lineOccation.Value;
            }
            else
            {
                this.numericUpDown_lineOccation.Value = this._scanBdProperty.RowChangePoint;
            }
        }
#endif
    }
}
