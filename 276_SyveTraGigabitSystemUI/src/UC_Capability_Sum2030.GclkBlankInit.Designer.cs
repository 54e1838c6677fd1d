using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Sum Chip 2030 control Class.
    /// </summary>
    partial class UC_Capability_Sum2030
    {
        /// <summary>
        /// 更新LineScanTime.
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.cs holds fuller (its InitTinyAfterglowMomentAndTinyLineFeedMoment names the DecodeType members that exist: RUN_Plus1/SHIFT_Plus1)
        private void UpdateLineScanTime()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Normal_SM5266EC)
            {
                this.label_LineScanTime1.Visible = true;
                this.numericUpDown_TDelayNum.Visible = true;
                this.label_TDelayNum.Visible = true;

                int tempDclkUnitNum = (int)(_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8) - 63);
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    tempDclkUnitNum = (int)(_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle  - 63);
                }

                if (tempDclkUnitNum < 1)
                {
                    tempDclkUnitNum = 1;
                }

                if (tempDclkUnitNum > 64)
                {
                    tempDclkUnitNum = 64;
                }

                numericUpDown_TDelayNum.Maximum = tempDclkUnitNum;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";

                if ((decimal)_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Maximum;
                }
                else if ((decimal)_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                {
                    _scanBdProperty.LineScanTime = (int)numericUpDown_TDelayNum.Minimum;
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
        /// Initialize Tiny afterglow moment and tiny line feed moment at first.
        /// </summary>
        private void InitTinyAfterglowMomentAndTinyLineFeedMoment()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Normal_SG5266
                || _scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Normal_SM5266)
            {
                label_ctrlEndPoint1.Visible = true;
                label_lineCP51.Visible = true;
                numericUpDown_lineOccation1.Visible = true;
                numericUpDown_ctrlEndPoint1.Visible = true;
                label_lineCPCount501.Visible = true;
                label_ctrlEndPointMax1.Visible = true;

                numericUpDown_lineOccation1.Enabled = true ;
                numericUpDown_ctrlEndPoint1.Enabled = true;
                label_lineCPCount501.Enabled = true;
                label_ctrlEndPointMax1.Enabled = true;
            }
            else
            {
                label_ctrlEndPoint1.Visible = false;
                label_lineCP51.Visible = false;
                numericUpDown_lineOccation1.Visible = false;
                numericUpDown_ctrlEndPoint1.Visible = false;
                label_lineCPCount501.Visible = false;
                label_ctrlEndPointMax1.Visible = false;

                numericUpDown_lineOccation1.Enabled = false;
                numericUpDown_ctrlEndPoint1.Enabled = false;
                label_lineCPCount501.Enabled = false;
                label_ctrlEndPointMax1.Enabled = false;
            }
        }

        /// <summary>
        /// 更新Capability.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SUM2030)
                {
                    _scanBdCapability = new SyveTra.GigabitSystem.Common.ScannerCapabilitySUM2030();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9268)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9268();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9266)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9266();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9366)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9366();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9269)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9269();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5051)
                {
                    _scanBdCapability = new Common.ScannerCapability5051();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5052)
                {
                    _scanBdCapability = new Common.ScannerCapability5052();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16158)
                {
                    _scanBdCapability = new Common.ScannerCapability16158();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5053)
                {
                    _scanBdCapability = new Common.ScannerCapability5053();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_TLC5958 || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_TLC59581)
                {
                    _scanBdCapability = new Common.ScannerCapability5958();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5152)
                {
                    _scanBdCapability = new Common.ScannerCapability5152();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5151)
                {
                    _scanBdCapability = new Common.ScannerCapability5151();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2033 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2035 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2130 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2131 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2135)
                {
                    _scanBdCapability = new Common.ScannerCapabilitySUM2033();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2032)
                {
                    _scanBdCapability = new Common.ScannerCapabilitySUM2032();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5353)
                {
                    _scanBdCapability = new Common.ScannerCapability5353();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5354)
                {
                    _scanBdCapability = new Common.ScannerCapability5354();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9348();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9748)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9748();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253)
                {
                    _scanBdCapability = new Common.ScannerCapability5253();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253B)
                {
                    _scanBdCapability = new Common.ScannerCapability5253B();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2053
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_VOD5153
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICND2163
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2050)

                {
                    _scanBdCapability = new Common.ScannerCapabilityICN2053();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16159
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16169S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5153)
                {
                    _scanBdCapability = new Common.ScannerCapability5153();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9373)
                {
                    _scanBdCapability = new Common.ScannerCapabilityMY9373();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5155)
                {
                    _scanBdCapability = new Common.ScannerCapability5155();
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SM16359)
                {
                    _scanBdCapability = new Common.ScanBoardCapability16359();
                }
                else 
                {
                    _scanBdCapability = new SyveTra.GigabitSystem.Common.ScannerCapabilitySUM2030();
                }

                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }

                string strGrayScale = GrayScaleToString();
                numTextBox_GrayScale.Text = strGrayScale;
                float brightEfficiency = _scanBdCapability.BrightEfficiency < 0 ? 0 : _scanBdCapability.BrightEfficiency;
                label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                ///{ 刷新率控件更新
                int tempDspNumPerSubfield, tempRefGclkCnt, tempGclkNumPerScan;
                Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                ///{ 同步时钟乘系数更新            
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9373)
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, 0,
                        false, (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip9373ExtendPropety).GclkMutiRate, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5353)
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, 0,
                        (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5353RGBVExtendPropey).EnableGCLKMutiplier, true, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                    _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                }

                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5354)
                {
                    if (_scanBdProperty.ChipPropey != null)
                    {
                        Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, 0,
                            (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5354RGBVExtendPropey).EnableGCLKMutiplier, true, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                        _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                    }

                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348)
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, 0,
                       (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip9348RGBVExtendPropey).DummyGclkEn, true, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                    _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                }

                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9748)
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, 0,
                     (_scanBdProperty.ChipPropey as Common.Chip9748RGBVExtendPropey).DummyGclkEn, true, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                    _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                }

                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253)
                {
                    Common.CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, (int)_scanBdProperty.ReduceHighContrast
                        , (_scanBdProperty.ChipPropey as Common.Chip5253RGBExtendPropety).EnDoubleRefresh, (_scanBdProperty.ChipPropey as Common.Chip5253RGBExtendPropety).EnGCLKMutiRate, 
                        _scanBdProperty.IsOpenLowAshCompensation, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                    _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253B)
                {
                    Common.CommonCaculator.Get5253GclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, (int)_scanBdProperty.ReduceHighContrast
                        , (_scanBdProperty.ChipPropey as Common.Chip5253BRGBExtendPropety).EnDoubleRefresh, (_scanBdProperty.ChipPropey as Common.Chip5253BRGBExtendPropety).EnGCLKMutiRate, _scanBdProperty.IsOpenLowAshCompensation,
                        out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                    _scanBdProperty.GclkNumPerScan = (ushort)tempDspNumPerSubfield;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2033 ||
                   _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2131 ||
                   _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2035 ||
                   _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_SUM2135)
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);                 
                }

                else
                {
                    Common.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty.StandardLedModuleProp.DriverChipType, _scanBdProperty.SubFields, out tempDspNumPerSubfield, out tempRefGclkCnt, out tempGclkNumPerScan);
                }

                if (_scanBdProperty.StandardLedModuleProp.ScanType == Common.ScanType._1_N && _scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_ICN2053
                        && _scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_ICN2050)
                {
                    int tempRate = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000f / tempRefGclkCnt);
                    string strRate = ((tempRate / (int)_senderProperty.FieldRate) * (int)_senderProperty.FieldRate).ToString();
                    RefreshRate2053 = (tempRate / (int) _senderProperty.FieldRate) * 60;
                    numTextBox_RefreshRate.Text = strRate;
                }
                else
                {
                    string strRate = ((int)(_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    RefreshRate2053 = _scanBdCapability.RefNumPerVs * 60; 
                    numTextBox_RefreshRate.Text = strRate;
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2053
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_ICN2050)
                {
                    _scanBdProperty.MaxGammaValue = Common.CommonCaculator.GetMaxGammaValue(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                        _scanBdProperty.RefNumPerVs, (int)_scanBdProperty.GclkNumPerScan);
                    _scanBdProperty.Max2053Gamma = Common.CommonCaculator.GetBrightPrecent(_scanBdProperty.RefNumPerVs, _scanBdProperty.RedGammaTable) * 100;
                }

                if (_scanBdProperty.StandardLedModuleProp.DecType == Common.DecodeType.Normal_SG5266EC)
                {
                    bool beValid1 = (numericUpDown_lineOccation.Value * (decimal) (_scanBdProperty.DclkUnitCycle) + numericUpDown_blankChange.Value >= 4);
                    bool beValid2 = ((numericUpDown_ctrlEndPoint.Value / 2 - numericUpDown_lineOccation.Value) * (decimal) (_scanBdProperty.DclkUnitCycle) - numericUpDown_blankChange.Value >= 4);

                    SetParametesValid(SBCapNameType.LineChangeTime, numericUpDown_lineOccation, beValid1 && beValid2);
                    SetParametesValid(SBCapNameType.BlankTime, numericUpDown_ctrlEndPoint, beValid1 && beValid2);
                }

                label_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate) * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
                UpdateLineScanTime();
            }
        }

        /// <summary>
        /// Update controls status.
        /// </summary>
        public void UpdateControlState()
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253B)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253BRGBExtendPropety).EnGCLKMutiRate;
                if (_scanBdProperty.SubFields > 0)
                {
                    comboBox_partNumPerRef.SelectedIndex = _scanBdProperty.SubFields - 1;
                }
            }
          
        }

        /// <summary>
        /// 初始化9868芯片.
        /// </summary>
        private void Initia9868ChipExtend()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_TLC5958)
            {
                this.checkBox_OpenExchange.Checked = _scanBdProperty.IsOpen5958Exchange;
                this.checkBox_OpenExchange.Visible = true;
                this.label_IsOpenExchanged.Visible = true;
            }
            else
            {
                this.checkBox_OpenExchange.Checked = false;
                this.checkBox_OpenExchange.Visible = false;
                this.label_IsOpenExchanged.Visible = false;
            }
        }

        /// <summary>
        /// 5051B的倍频设置.
        /// </summary>
        private void InitMultiFreqMBI5051BValue()
        {
            Common.Chip5152ExtendProperty chipProperty = (Common.Chip5152ExtendProperty)(_scanBdProperty.ChipPropey as Common.Chip5051BRGBVExtendPropey);
            ushort tempMfv = Common.UShortOperation.GetBitsValue(chipProperty.RedRegValueConfigFirst, 7, 6);
            ushort tempMfd = Common.UShortOperation.GetBitsValue(chipProperty.RedRegValueConfigSecond, 10, 10);
            int multiPreq = (tempMfv << 1 | tempMfd);

            numericUpDown_MultiFreq_MBI5051B.Value = multiPreq + 1;
        }

        /// <summary>
        /// 5353芯片.
        /// </summary>
        private void Initia5353ChipExtend()
        {
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp == null || _scanBdProperty.ChipPropey == null)
            {
                this.checkBox_GclkMutiplier.Visible = false;
                return;
            }
            if (_scanBdProperty.ChipPropey == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5353)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5353RGBVExtendPropey).EnableGCLKMutiplier;
                checkBox_GclkMutiplier.Visible = true;
                checkBox_EnDoubleRefresh.Visible = false;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5354)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5354RGBVExtendPropey).EnableGCLKMutiplier;
                checkBox_GclkMutiplier.Visible = true;
                checkBox_EnDoubleRefresh.Visible = false;
            }

            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253)
            {
                if (_scanBdProperty.ChipPropey is SyveTra.GigabitSystem.Common.Chip5253RGBExtendPropety)
                {
                    checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253RGBExtendPropety).EnGCLKMutiRate;
                    checkBox_GclkMutiplier.Visible = true;
                    this.checkBox_EnDoubleRefresh.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253RGBExtendPropety).EnDoubleRefresh;
                    this.checkBox_EnDoubleRefresh.Visible = true;
                }
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip9348RGBVExtendPropey).DummyGclkEn;
                checkBox_GclkMutiplier.Visible = true;
                checkBox_EnDoubleRefresh.Visible = false;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9748)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip9748RGBVExtendPropey).DummyGclkEn;
                checkBox_GclkMutiplier.Visible = true;
                checkBox_EnDoubleRefresh.Visible = false;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MBI5253B)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.Chip5253BRGBExtendPropety).EnGCLKMutiRate;
                checkBox_GclkMutiplier.Visible = true;
                this.checkBox_EnDoubleRefresh.Visible = false;
            }
            else
            {
                checkBox_GclkMutiplier.Visible = false;
                checkBox_EnDoubleRefresh.Visible = false;
            }
        }

        /// <summary>
        /// Init 9348 chip extend.
        /// </summary>
        private void Initia9348ChipExtend()
        {
            if (_scanBdProperty == null)
            {
                numericUpDown_lineOccation.Enabled = true;;
                numericUpDown_ctrlEndPoint.Enabled = true;;
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9748)
            {
                numericUpDown_lineOccation.Enabled = false;;
                numericUpDown_ctrlEndPoint.Enabled = false;;
            }
            else
            {
                numericUpDown_lineOccation.Enabled = true;;
                numericUpDown_ctrlEndPoint.Enabled = true;;
            }
        }
#endif
        
        /// <summary>
        /// Set refresh rate limit.
        /// </summary>
        /// <param name="chiptype">Scan board driver chip type.</param>
        /// <param name="RefreshRate">Refresh rate value.</param>
        /// <param name="IsSend">Out the flag whether is needed down send.</param>
        /// <returns>refresh rate caption</returns>
        public string SetRefreshRateLimit(SyveTra.GigabitSystem.Common.ChipType chiptype, int RefreshRate, out bool IsSend)
        {
            string strRefresh = RefreshRate.ToString();
            bool IsNeedSend = true;

            IsSend = IsNeedSend;
            return strRefresh;
        }
    }
}
