using System;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Line-scan controls exist only for the RUN decode type. For other types they are hidden
        /// and LineScanTime is left as it is.
        /// </summary>
        private void UpdateLineScanTime()
        {
            //行扫时间，消影延时
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_RUN)
            {
                this.label_LineScanTime1.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                this.label_TDelayNum.Visible = true;

                // Upper bound for line-scan time. With BlankUnitNumPerScan 10, DclkUnitCycle 16
                // and (int)ScanType % 8 equal to 4: 160 - 63 - 16 × 4 = 33.
                int maxLineScanTime = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63
                    - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                // A remainder of 0 would subtract 16 × 8 = 128, so that case drops the scan term
                // and keeps only the - 63.
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxLineScanTime = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }

                // The bound is forced into 1..64 before it reaches the control. A raw 97 becomes
                // 64, and a negative result becomes 1.
                if (maxLineScanTime < 1)
                {
                    maxLineScanTime = 1;
                }

                if (maxLineScanTime > 64)
                {
                    maxLineScanTime = 64;
                }

                // Lowering Maximum below the control's current Value makes NumericUpDown pull
                // Value down to the new Maximum.
                numericUpDown_TDelayNum.Maximum = maxLineScanTime;
                // The label's lower bound is the literal 1, not numericUpDown_TDelayNum.Minimum.
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ')';

                // Only an in-range value is written to the control, because assigning Value
                // outside Minimum..Maximum throws ArgumentOutOfRangeException. An out-of-range
                // value is first clamped on _scanBdProperty.
                if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    _scanBdProperty.LineScanTime = (int) numericUpDown_TDelayNum.Maximum;
                }
                else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int) numericUpDown_TDelayNum.Minimum;
                }
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
            else
            {
                this.label_LineScanTime1.Visible = false;
                this.numericUpDown_TDelayNum.Visible = false;
                this.label_TDelayNum.Visible = false;
            }
        }

        /// <summary>
        /// Only RUN_Plus1 and SHIFT_Plus1 show the second set of line-change and end-point
        /// controls. Visible and Enabled are switched together.
        /// </summary>
        private void InitTinyAfterglowMomentAndTinyLineFeedMoment()
        {

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_RUN_Plus1 ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_SHIFT_Plus1)
            {
                this.label_ctrlEndPoint1.Visible = true;
                this.label_lineCP51.Visible = true;
                this.numericUpDown_lineOccation1.Visible = true;
                this.numericUpDown_ctrlEndPoint1.Visible = true;
                this.label_lineCPCount501.Visible = true;
                this.label_ctrlEndPointMax1.Visible = true;
                this.numericUpDown_lineOccation1.Enabled = true;
                this.numericUpDown_ctrlEndPoint1.Enabled = true;
                this.label_lineCPCount501.Enabled = true;
                this.label_ctrlEndPointMax1.Enabled = true;
            }
            else
            {
                this.label_ctrlEndPoint1.Visible = false;
                this.label_lineCP51.Visible = false;
                this.numericUpDown_lineOccation1.Visible = false;
                this.numericUpDown_ctrlEndPoint1.Visible = false;
                this.label_lineCPCount501.Visible = false;
                this.label_ctrlEndPointMax1.Visible = false;
                this.numericUpDown_lineOccation1.Enabled = false;
                this.numericUpDown_ctrlEndPoint1.Enabled = false;
                this.label_lineCPCount501.Enabled = false;
                this.label_ctrlEndPointMax1.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the capability object for the current driver chip and refreshes every derived
        /// display. It does nothing when either property is null.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Several chips share one capability class, such as TLC5958 and TLC59581. Any chip
                // not listed falls back to the SUM2030 capability.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2030)
                    _scanBdCapability = new ScannerCapabilitySUM2030();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9268)
                    _scanBdCapability = new ScannerCapabilityMY9268();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9266)
                    _scanBdCapability = new ScannerCapabilityMY9266();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9366)
                    _scanBdCapability = new ScannerCapabilityMY9366();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9269)
                    _scanBdCapability = new ScannerCapabilityMY9269();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5051)
                    _scanBdCapability = new ScannerCapability5051();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5052)
                    _scanBdCapability = new ScannerCapability5052();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16158)
                    _scanBdCapability = new ScannerCapability16158();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5053)
                    _scanBdCapability = new ScannerCapability5053();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5958 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC59581)
                    _scanBdCapability = new ScannerCapability5958();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5152)
                    _scanBdCapability = new ScannerCapability5152();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5151)
                    _scanBdCapability = new ScannerCapability5151();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2130 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135)
                    _scanBdCapability = new ScannerCapabilitySUM2033();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2032)
                    _scanBdCapability = new ScannerCapabilitySUM2032();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                    _scanBdCapability = new ScannerCapability5353();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                    _scanBdCapability = new ScannerCapability5354();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                    _scanBdCapability = new ScannerCapabilityMY9348();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                    _scanBdCapability = new ScannerCapabilityMY9748();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                    _scanBdCapability = new ScannerCapability5253();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                    _scanBdCapability = new ScannerCapability5253B();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                    _scanBdCapability = new ScannerCapabilityICN2053();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153)
                    _scanBdCapability = new ScannerCapability5153();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                    _scanBdCapability = new ScannerCapabilityMY9373();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155)
                    _scanBdCapability = new ScannerCapability5155();
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16359)
                    _scanBdCapability = new ScanBoardCapability16359();
                else
                    _scanBdCapability = new ScannerCapabilitySUM2030();

                // Parameters are updated before CapValueChanged is raised, so handlers read the
                // new capability values.
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                string grayScaleString = GrayScaleToString();
                numTextBox_GrayScale.Text = grayScaleString;

                //亮点工作以后都显示正数
                float brightEcy = _scanBdCapability.BrightEfficiency >= 0f ? _scanBdCapability.BrightEfficiency : 0f;
                label_BrightEcyValue.Text = (brightEcy*100f).ToString("f2") + "%";

                int gclkNumPerScan;
                int gclkRate;
                int refreshRate;

                // This generic call makes sure the three out values always hold something. It is
                // also what the MBI5354 branch leaves in place when its chip extension is null.
                CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                           _scanBdProperty.SubFields,
                                                           out gclkNumPerScan, out gclkRate, out refreshRate);

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9373)
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields, 0, false,
                                                               ((Chip9373ExtendPropety)
                                                                (_scanBdProperty.ChipPropey)).GclkMutiRate,
                                                               out gclkNumPerScan, out gclkRate, out refreshRate);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields, 0,
                                                               ((Chip5353RGBVExtendPropey)
                                                                (_scanBdProperty.ChipPropey)).EnableGCLKMutiplier, true,
                                                               out gclkNumPerScan, out gclkRate, out refreshRate);
                    // MBI5353, MBI5354, MY9348, MY9748, MBI5253 and MBI5253B write the computed
                    // GCLK count back to the property; MY9373 and the SUM branches do not. The
                    // ushort cast keeps only the low 16 bits of larger values.
                    _scanBdProperty.GclkNumPerScan = (ushort) gclkNumPerScan;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                {
                    // A direct cast passes null through, so this check only catches a missing
                    // extension. An extension of another type still throws InvalidCastException.
                    Chip5354RGBVExtendPropey chip = ((Chip5354RGBVExtendPropey) (_scanBdProperty.ChipPropey));
                    if (null != chip)
                    {
                        CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                                   _scanBdProperty.SubFields, 0,
                                                                   chip.EnableGCLKMutiplier, true,
                                                                   out gclkNumPerScan, out gclkRate, out refreshRate);
                        _scanBdProperty.GclkNumPerScan = (ushort) gclkNumPerScan;
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                {
                    var chip = ((Chip9348RGBVExtendPropey) (_scanBdProperty.ChipPropey));
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields, 0, chip.DummyGclkEn, true,
                                                               out gclkNumPerScan, out gclkRate, out refreshRate);
                    _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                {
                    var chip = ((Chip9748RGBVExtendPropey)(_scanBdProperty.ChipPropey));
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields, 0, chip.DummyGclkEn, true,
                                                               out gclkNumPerScan, out gclkRate, out refreshRate);
                    _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                {
                    CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                                   _scanBdProperty.SubFields,
                                                                   _scanBdProperty.ReduceHighContrast,
                                                                   ((Chip5253RGBExtendPropety)
                                                                    (_scanBdProperty.ChipPropey)).EnDoubleRefresh,
                                                                   ((Chip5253RGBExtendPropety)
                                                                    (_scanBdProperty.ChipPropey)).EnGCLKMutiRate,
                                                                   _scanBdProperty.IsOpenLowAshCompensation,
                                                                   out gclkNumPerScan, out gclkRate, out refreshRate
                        );
                    _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                                   _scanBdProperty.SubFields,
                                                                   _scanBdProperty.ReduceHighContrast,
                                                                   ((Chip5253BRGBExtendPropety)
                                                                    (_scanBdProperty.ChipPropey)).EnDoubleRefresh,
                                                                   ((Chip5253BRGBExtendPropety)
                                                                    (_scanBdProperty.ChipPropey)).EnGCLKMutiRate,
                                                                   _scanBdProperty.IsOpenLowAshCompensation,
                                                                   out gclkNumPerScan, out gclkRate, out refreshRate
                        );
                    _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
                }
                else if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2131)||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2035) ||
                         (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2135))
                {
                    // SUM2033, SUM2131, SUM2035 and SUM2135 use the overload that reads the whole
                    // property. SUM2130 shares their capability class but takes the generic call
                    // below.
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty,
                                                             out gclkNumPerScan, out gclkRate, out refreshRate);
                }
                else
                {
                    CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                               _scanBdProperty.SubFields,
                                                               out gclkNumPerScan, out gclkRate, out refreshRate);
                }

                //NormalPWM
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanType_NormalPWM &&
                    (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICN2053 &&
                     _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICN2050))
                {
                    // Refresh rate here comes from the clock settings instead of RefNumPerVs. With
                    // GCLKRate 5 and gclkRate 10000: 125/5 = 25, × 1,000,000 = 25,000,000, ÷ 10000
                    // = 2500. If GCLKRate is 0 the float result is infinite and Convert.ToInt32
                    // throws OverflowException.
                    var refreshRate_ = Convert.ToInt32(125f/_scanBdProperty.GCLKRate*1000000f/gclkRate);
                    // Integer division rounds the rate down to a whole multiple of the field rate.
                    // At 60 Hz, 2500 becomes 41 × 60 = 2460. A field rate that casts to 0 throws
                    // DivideByZeroException.
                    string refreshRateString =
                        ((refreshRate_/(int) _senderProperty.FieldRate)*(int) _senderProperty.FieldRate).ToString();

                    // RefreshRate2053 scales the same multiple to 60 instead of the real field
                    // rate. At 50 Hz, 2500 gives 50 × 60 = 3000, while the text box shows 2500.
                    RefreshRate2053 = (refreshRate_/(int) _senderProperty.FieldRate)*60;

                    numTextBox_RefreshRate.Text = refreshRateString;
                }
                else
                {
                    // The cast truncates the product. RefNumPerVs 16 at 60 Hz shows 960, and
                    // RefreshRate2053 is 16 × 60 = 960.
                    string refreshRateString = ((int) (_scanBdCapability.RefNumPerVs*_senderProperty.FieldRate)).ToString();

                    RefreshRate2053 = _scanBdCapability.RefNumPerVs*60;

                    numTextBox_RefreshRate.Text = refreshRateString;
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
                {
                    // For ICN2053 and ICN2050 the gamma limits use RefNumPerVs and GclkNumPerScan
                    // as stored on _scanBdProperty. Max2053Gamma is stored as a percentage, hence
                    // the × 100.
                    _scanBdProperty.MaxGammaValue =
                        CommonCaculator.GetMaxGammaValue(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                                                         _scanBdProperty.RefNumPerVs,
                                                          _scanBdProperty.GclkNumPerScan);
                    _scanBdProperty.Max2053Gamma = CommonCaculator.GetBrightPrecent(_scanBdProperty.RefNumPerVs,
                                                                                    _scanBdProperty.RedGammaTable)*100f;
                }

                //动态行译码时，动态UI处理移动到计算结果之后
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecType_DynamicRun)
                {
                    // This check runs after the capability is recomputed, so it sees current
                    // DclkUnitCycle values. The arithmetic is decimal, so ctrlEndPoint/2 keeps
                    // halves. Example: lineOccation 2, DclkUnitCycle 2, blankChange 0,
                    // ctrlEndPoint 11 gives 4 ≥ 4 and (5.5 - 2) × 2 = 7 ≥ 4.
                    Boolean blLineOcc = numericUpDown_lineOccation.Value*_scanBdProperty.DclkUnitCycle +
                                        numericUpDown_blankChange.Value >= 4;
                    Boolean blBlankTime = (numericUpDown_ctrlEndPoint.Value/2 - numericUpDown_lineOccation.Value)*
                                          _scanBdProperty.DclkUnitCycle - numericUpDown_blankChange.Value >= 4;

                    // Both controls get the combined result, so either failed condition marks both
                    // as invalid.
                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, blLineOcc && blBlankTime);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_ctrlEndPoint, blLineOcc && blBlankTime);
                }

                // Blanking time in microseconds is GCLKRate × BlankUnitNumPerScan × 8 / 1000. With
                // 5 and 10 that is 400 / 1000, shown as "(=0.40us)".
                label_blankTimeUnit.Text = "(=" +
                                           (_scanBdProperty.GCLKRate*_scanBdProperty.BlankUnitNumPerScan*8/1000.0f).ToString(
                                               "f2") + "us)";

                // This runs last so the line-scan range uses the BlankUnitNumPerScan just used for
                // the blanking label.
                UpdateLineScanTime();
            }
        }

        /// <summary>
        /// This only acts for MBI5253B. SubFields is 1-based and the combo index 0-based, so a
        /// SubFields of 0 leaves the selection unchanged.
        /// </summary>
        public void UpdateControlState()
        {
            if ((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B))
            {
                checkBox_GclkMutiplier.Checked =
                    ((Chip5253BRGBExtendPropety) (_scanBdProperty.ChipPropey)).EnGCLKMutiRate;

                if (this._scanBdProperty.SubFields > 0)
                {
                    this.comboBox_partNumPerRef.SelectedIndex = _scanBdProperty.SubFields - 1;
                }
            }
        }

        private void Initia9868ChipExtend()
        {
            // Only TLC5958 shows the exchange option; TLC59581 hides it. When hidden, the box is
            // also unchecked.
            if (_scanBdProperty != null &&
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5958)
            {
                checkBox_OpenExchange.Checked = _scanBdProperty.IsOpen5958Exchange;
                checkBox_OpenExchange.Visible = true;
                label_IsOpenExchanged.Visible = true;
            }
            else
            {
                checkBox_OpenExchange.Checked = false;
                checkBox_OpenExchange.Visible = false;
                label_IsOpenExchanged.Visible = false;
            }
        }

        private void InitMultiFreqMBI5051BValue()
        {
            // The extension is read through Chip5051BRGBVExtendPropey and then cast to
            // Chip5152ExtendProperty, so a null or mismatched extension makes chip null here.
            var chip = (Chip5152ExtendProperty) (_scanBdProperty.ChipPropey as Chip5051BRGBVExtendPropey);
            // The displayed multiplier is the field from RedRegValueConfigFirst shifted left one
            // bit, ORed with the field from RedRegValueConfigSecond, plus one, capped at 8.
            // Fields 1 and 1 give 3 and display 4.
            ushort blackVal = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(chip.RedRegValueConfigFirst, 7, 6);
            ushort StartVal = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(chip.RedRegValueConfigSecond, 10, 10);
            var MultipleVal = (blackVal << 1) | StartVal;
            numericUpDown_MultiFreq_MBI5051B.Value = ((MultipleVal + 1) > 8 ? 8 : MultipleVal + 1);
        }

        /// <summary>
        /// Shows and fills the GCLK multiplier and double-refresh check boxes from the chip
        /// extension. When the property, module or extension is null, only the multiplier box is
        /// hidden.
        /// </summary>
        private void Initia5353ChipExtend()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp != null && _scanBdProperty.ChipPropey != null)
            {
                if (_scanBdProperty.ChipPropey == null)
                {
                    return;
                }
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5353)
                {
                    checkBox_GclkMutiplier.Checked =
                        ((Chip5353RGBVExtendPropey) (_scanBdProperty.ChipPropey)).EnableGCLKMutiplier;
                    checkBox_GclkMutiplier.Visible = true;
                    checkBox_EnDoubleRefresh.Visible = false;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5354)
                {
                    checkBox_GclkMutiplier.Checked =
                        ((Chip5354RGBVExtendPropey) (_scanBdProperty.ChipPropey)).EnableGCLKMutiplier;
                    checkBox_GclkMutiplier.Visible = true;
                    checkBox_EnDoubleRefresh.Visible = false;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
                {
                    // The type test means an MBI5253 with some other extension leaves both check
                    // boxes as they were.
                    if (_scanBdProperty.ChipPropey is Chip5253RGBExtendPropety)
                    {
                        checkBox_GclkMutiplier.Checked =
                            ((Chip5253RGBExtendPropety) (_scanBdProperty.ChipPropey)).EnGCLKMutiRate;
                        checkBox_GclkMutiplier.Visible = true;

                        checkBox_EnDoubleRefresh.Checked =
                            ((Chip5253RGBExtendPropety)(_scanBdProperty.ChipPropey)).EnDoubleRefresh;
                        checkBox_EnDoubleRefresh.Visible = true;
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                {
                    checkBox_GclkMutiplier.Checked =
                        ((Chip9348RGBVExtendPropey)(_scanBdProperty.ChipPropey)).DummyGclkEn;
                    checkBox_GclkMutiplier.Visible = true;
                    checkBox_EnDoubleRefresh.Visible = false;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
                {
                    checkBox_GclkMutiplier.Checked =
                        ((Chip9748RGBVExtendPropey)(_scanBdProperty.ChipPropey)).DummyGclkEn;
                    checkBox_GclkMutiplier.Visible = true;
                    checkBox_EnDoubleRefresh.Visible = false;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
                {
                    checkBox_GclkMutiplier.Checked =
                        ((Chip5253BRGBExtendPropety)(_scanBdProperty.ChipPropey)).EnGCLKMutiRate;
                    checkBox_GclkMutiplier.Visible = true;

                    // MBI5253B shows the multiplier but never the double-refresh option.
                    checkBox_EnDoubleRefresh.Visible = false;
                }
                else
                {
                    checkBox_GclkMutiplier.Visible = false;
                    checkBox_EnDoubleRefresh.Visible = false;
                }
            }
            else
            {
                checkBox_GclkMutiplier.Visible = false;
            }
        }

        /// <summary>
        /// MY9348 and MY9748 lock the line-change and blanking inputs. Any other chip, or no
        /// property at all, leaves them editable.
        /// </summary>
        private void Initia9348ChipExtend()
        {
            if (_scanBdProperty == null)
            {
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
            {
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
            }
        }

        /// <summary>
        /// Returns RefreshRate unchanged as text and always sets IsSend to true; chiptype is not
        /// read.
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.GclkBlankInit.Designer.cs holds fuller
        public string SetRefreshRateLimit(ChipType chiptype, int RefreshRate, out bool IsSend)
        {
            var refreshRateString = RefreshRate.ToString();
            IsSend = true;
            return refreshRateString;
        }
#endif
    }
}
