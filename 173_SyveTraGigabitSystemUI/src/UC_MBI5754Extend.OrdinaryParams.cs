/*
 * Moves MBI5754 per-color settings between the ordinary controls, the advanced register grid and
 * the shared _extendProperty, switches between those two views, and broadcasts the resulting
 * register groups and gamma tables to all scan boards. The mode button sets _isClick before
 * calling EnabledControl, which pulls data out of the view being left only while that flag is set.
 * Every send first runs GetScanBordData, so _extendProperty and _scanBdProp match the visible view
 * before byte groups are built. The failed-LED checkbox and button drive a separate third-group
 * write that clears or sets bit 7 of alternate register bytes.
 */
using System.ComponentModel.Composition;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipAccessor.MBI5754;
#region 导入国际化相关的命名空间 显示当前本地化语言的名称


#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI5754芯片的专属参数界面
    /// </summary>
    public partial class UC_MBI5754Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 设置当前增益值
        /// </summary> 
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            // Preset to 0 so every early exit, including the false returns, leaves a defined
            // index.
            currentStepIndex = 0;

            // Only the empty string is rejected here; a null string reaches Convert.ToSingle,
            // which returns 0 for null, so it selects step 0 when step 0 has a positive gain.
            if (setCurrent == "")
            {
                return false;
            }

            // Any parse failure, a missing key in stepMap, or any other exception inside the
            // search makes the method return false.
            try
            {
                // Parsed with the current culture, so the decimal separator follows the machine's
                // regional settings.
                float refValue = Convert.ToSingle(setCurrent);

                float setValue = 0;

                //设置当前值修改为当前设置的恒流值/100
                setValue = refValue / 100;

                // The search assumes the keys run 0..Count-1 without gaps; a gap makes
                // stepMap[step + 1] throw, which the catch turns into false.
                Dictionary<int, RegistorGainMapping> stepMap = _extendProperty.CurrentGainStepInfo.GainStepMapping;

                RegistorGainMapping current;

                RegistorGainMapping next;

                // Keys are visited in the dictionary's enumeration order, and each iteration
                // compares against the following key's gain. If no branch ever breaks, for example
                // on an empty map, the index stays 0 and the method still returns true.
                foreach (int step in stepMap.Keys)
                {
                    current = stepMap[step];

                    // A default mapping stands in for the last step, which has no successor; the
                    // first branch catches that step before next is read.
                    next = new RegistorGainMapping();

                    // Only keys below the last one look up a successor, which keeps stepMap[step +
                    // 1] inside the map.
                    if (step < stepMap.Count - 1)
                    {
                        next = stepMap[step + 1];
                    }

                    //判断当前值是否为第0档或者最后一档
                    if ((setValue == current.CurrentGain) || (step == stepMap.Count - 1)
                        || ((step == 0) && (setValue < current.CurrentGain)))
                    {
                        // Chosen on an exact gain match, on reaching the last step, or at step 0
                        // when the value is below the smallest gain. Values above the top gain
                        // fall through to the last step.
                        currentStepIndex = (byte)step;

                        break;
                    }

                    //判断当前值是否在两者之间
                    else if (setValue > current.CurrentGain && setValue < next.CurrentGain)
                    {
                        // Picks the nearer neighbour; an exact tie goes to step + 1. Example:
                        // "150" gives 1.5, with step 1 at 1.2 and step 2 at 1.6; the distances are
                        // 0.3 and 0.1, so the index is 2.
                        int index = Math.Abs(current.CurrentGain - setValue) < Math.Abs(next.CurrentGain - setValue) ? step : step + 1;

                        // The cast to byte keeps only the low 8 bits of the key.
                        currentStepIndex = (byte)(index);

                        break;
                    }
                }
            }
            catch
            {
                // Reached for any exception in the try block, so callers cannot tell a bad number
                // from a bad mapping.
                return false;
            }

            return true;
        }
        #region 改为传入多个字符串来实现国际化

        /// <summary>
        /// Replaces the register grid headers and the six reset/auto-reset status messages with
        /// localized text. Each entry keeps its current text when LanguageTable has no matching
        /// key, so the built-in strings act as defaults.
        /// </summary>
        private void Translate()
        {
            // Slots 0..3 line up with the grid's ID column and its red, green and blue register
            // columns.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);

            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);

            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);

            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            // Restoration slots 0..2 hold the success messages and 3..5 the matching failure
            // messages, in the same order.
            Restoration[0] = GetLangControlText(LanguageTable, "ResetSuccessfully", Restoration[0]);

            Restoration[1] = GetLangControlText(LanguageTable, "AutomaticResetSuccessfully", Restoration[1]);

            Restoration[2] = GetLangControlText(LanguageTable, "AutomaticResetTimeSetSuccessfully", Restoration[2]);

            Restoration[3] = GetLangControlText(LanguageTable, "ResetFailed", Restoration[3]);

            Restoration[4] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetFailed", Restoration[4]);

            Restoration[5] = GetLangControlText(LanguageTable, "SettingTheAutomaticResetTimeFailed", Restoration[5]);
        }
        /// <summary>
        /// Looks up the lower-cased control name, so table keys must be stored in lower case. A
        /// null table or a missing key returns defaultText; a value that is not a string throws
        /// InvalidCastException.
        /// </summary>
        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
            {
                return (string)hasTable[controlName.ToLower()];
            }
            return defaultText;
        }

        #endregion
        /// <summary>
        /// 控制界面
        /// </summary>
        private void EnabledControl(bool enable,bool isInital)
        {
            // enable is the new IsAdvancedMode value: true shows the register panel, false shows
            // the ordinary controls.
            string info = string.Empty;
            if (enable)
            {
                // In advanced mode the button shows the ordinary-mode label, because pressing it
                // switches back; the hard-coded text is used only when no translation is found.
                if (CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out info) == false)
                {
                    info = "普通模式";
                }
                #region 使用多语言修改按键字符串

                crystalButton_expert.Text = info;

                #endregion

                // _isClick is true only when the mode button led here. Other callers therefore
                // switch views without copying control values into _extendProperty.
                panel_expert.Visible = true;

                if (_isClick)
                {
                    // The ordinary controls are written into _extendProperty first, so
                    // UpdateRegUIControl rebuilds the grid from the values the user just left.
                    GetParamFromOrdinary();

                    UpdateRegUIControl();

                    // Cleared so a later call without a button press does not copy data again.
                    _isClick = false;
                }

                // Returning here keeps the advanced path from running IntialOrdinaryUI below.
                return;
            }

            if (CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out info) == false)
            {
                info = "高级模式";
            }
            panel_expert.Visible = false;
            // The multi-rate checkbox is hidden only on the ordinary path; the advanced path
            // leaves its visibility unchanged.
            checkBox_MutiRate.Visible = false;
            #region 使用多语言修改按键字符串

            crystalButton_expert.Text = info;

            #endregion
            if (_isClick)
            {
                // Grid cells go into the register arrays before IntialOrdinaryUI reads
                // _extendProperty, so the refill uses the just-read register arrays.
                GetParamFromAdvaced();
                _isClick = false;
            }

            // Runs on every switch to ordinary mode, clicked or not, so the controls always
            // reflect _extendProperty.
            IntialOrdinaryUI();
           
        }

        /// <summary>
        /// 更新寄存器UI
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // Each decimal Value is cast to byte, which drops any fraction and throws
            // OverflowException outside 0..255. The control ranges must stay within a byte.
            _extendProperty.RedProperty.DarkBlockCompensationOne = (byte)numericUpDown_RTextGhostElimination.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationOne = (byte)numericUpDown_GTextGhostElimination.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationOne = (byte)numericUpDown_BTextGhostElimination.Value;
            
            _extendProperty.RedProperty.DarkBlockCompensationTwo = (byte)numericUpDown_RCrossCouplingOptimization.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationTwo = (byte)numericUpDown_GCrossCouplingOptimization.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationTwo = (byte)numericUpDown_BCrossCouplingOptimization.Value;
           
            _extendProperty.RedProperty.DarkBlockCompensationThree = (byte)numericUpDown_RFirstSweepBiasElimination.Value;
            _extendProperty.GreenProperty.DarkBlockCompensationThree = (byte)numericUpDown_GFirstSweepBiasElimination.Value;
            _extendProperty.BlueProperty.DarkBlockCompensationThree = (byte)numericUpDown_BFirstSweepBiasElimination.Value;
            
            _extendProperty.RedProperty.FirstSweepElimination = (byte)numericUpDown_redFirstSweepDimFirst.Value;
            _extendProperty.GreenProperty.FirstSweepElimination = (byte)numericUpDown_greenFirstSweepDimFirst.Value;
            _extendProperty.BlueProperty.FirstSweepElimination = (byte)numericUpDown_blueFirstSweepDimFirst.Value;
            
            _extendProperty.RedProperty.UnderEliminateGhost = (byte)numericUpDown_RUnderEliminateGhost.Value;
            _extendProperty.GreenProperty.UnderEliminateGhost = (byte)numericUpDown_GUnderEliminateGhost.Value;
            _extendProperty.BlueProperty.UnderEliminateGhost = (byte)numericUpDown_BUnderEliminateGhost.Value;
            
            // Checkbox states map one-to-one onto boolean fields; there is no byte conversion
            // here.
            _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn = checkBox_RGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn = checkBox_GGrayHorizontalStripesEliminateLow.Checked;
            _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn = checkBox_BGrayHorizontalStripesEliminateLow.Checked;
            
            _extendProperty.RedProperty.LowAshColorCastCompensation = (byte)numericUpDown_RLowAshColorCastCompensation.Value;
            _extendProperty.GreenProperty.LowAshColorCastCompensation = (byte)numericUpDown_GLowAshColorCastCompensation.Value;
            _extendProperty.BlueProperty.LowAshColorCastCompensation = (byte)numericUpDown_BLowAshColorCastCompensation.Value;
            
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value;
            
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation2.Value;
            _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_RAdvancedRLowAshColorCastCompensation3.Value;
            _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_GAdvancedRLowAshColorCastCompensation3.Value;
            _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3 = (byte)numericUpDown_BAdvancedRLowAshColorCastCompensation3.Value;
            _extendProperty.RedProperty.GradientCompensation = (byte)numericUpDown_RGradientCompensation.Value;
            _extendProperty.GreenProperty.GradientCompensation = (byte)numericUpDown_GGradientCompensation.Value;
            _extendProperty.BlueProperty.GradientCompensation = (byte)numericUpDown_BGradientCompensation.Value;
            
            _extendProperty.RedProperty.GradientCompensation1 = (byte)numericUpDown_RGradientCompensationOne.Value;
            _extendProperty.GreenProperty.GradientCompensation1 = (byte)numericUpDown_GGradientCompensationOne.Value;
            _extendProperty.BlueProperty.GradientCompensation1 = (byte)numericUpDown_BGradientCompensationOne.Value;
            _extendProperty.RedProperty.DislodgeBadPointsGrade=(byte)numericUpDown_RDislodgeBadPointsGrade.Value;
            _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
            _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;
            // FailureLEDElimination is a single flag shared by all three colors and is taken from
            // the failed-LED checkbox.
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            // Gains come from _sendGainInfo rather than from the gain scrollbars, so whatever last
            // updated _sendGainInfo decides what is stored.
            _extendProperty.RedProperty.CurrentGain = (byte)_sendGainInfo.RedGain;
            _extendProperty.GreenProperty.CurrentGain = (byte)_sendGainInfo.GreenGain;
            _extendProperty.BlueProperty.CurrentGain = (byte)_sendGainInfo.BlueGain;
        }

        /// <summary>
        /// 从高级更这些界面参数
        /// </summary>
        private void GetParamFromAdvaced()
        {
            // Guards against a grid that has not been created yet; nothing in _extendProperty
            // changes in that case.
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Row i fills index i of each color's RegisterArray. The grid must not have more rows
            // than the arrays hold, or the assignment throws IndexOutOfRangeException.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow dataRow = dataGridView_RegistorList.Rows[i];

                // Columns 1, 2 and 3 hold red, green and blue as hexadecimal text, e.g. "1A3"
                // parses to 419. Non-hex text throws FormatException, a null cell throws
                // NullReferenceException, and values over FFFF throw OverflowException.
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(dataRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i]  = Convert.ToUInt16(dataRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i]  = Convert.ToUInt16(dataRow.Cells[3].Value.ToString(), 16);

            }
        }
       
        /// <summary>
        ///  IntialOrdinaryUI
        /// </summary>
        private void IntialOrdinaryUI()
        {
            // Mirror of GetParamFromOrdinary: each field read there is written back to its control
            // here, so a field added to one method needs the same line in the other.
            SetControlValue(numericUpDown_RTextGhostElimination, _extendProperty.RedProperty.DarkBlockCompensationOne);
            SetControlValue(numericUpDown_GTextGhostElimination, _extendProperty.GreenProperty.DarkBlockCompensationOne);
            SetControlValue(numericUpDown_BTextGhostElimination, _extendProperty.BlueProperty.DarkBlockCompensationOne);
            
            SetControlValue(numericUpDown_RCrossCouplingOptimization, _extendProperty.RedProperty.DarkBlockCompensationTwo);
            SetControlValue(numericUpDown_GCrossCouplingOptimization, _extendProperty.GreenProperty.DarkBlockCompensationTwo);
            SetControlValue(numericUpDown_BCrossCouplingOptimization, _extendProperty.BlueProperty.DarkBlockCompensationTwo);
            
            SetControlValue(numericUpDown_RFirstSweepBiasElimination, _extendProperty.RedProperty.DarkBlockCompensationThree);
            SetControlValue(numericUpDown_GFirstSweepBiasElimination, _extendProperty.GreenProperty.DarkBlockCompensationThree);
            SetControlValue(numericUpDown_BFirstSweepBiasElimination, _extendProperty.BlueProperty.DarkBlockCompensationThree);
            
            SetControlValue(numericUpDown_redFirstSweepDimFirst, _extendProperty.RedProperty.FirstSweepElimination);
            SetControlValue(numericUpDown_greenFirstSweepDimFirst, _extendProperty.GreenProperty.FirstSweepElimination);
            SetControlValue(numericUpDown_blueFirstSweepDimFirst, _extendProperty.BlueProperty.FirstSweepElimination);
            
            SetControlValue(numericUpDown_RUnderEliminateGhost, _extendProperty.RedProperty.UnderEliminateGhost);
            SetControlValue(numericUpDown_GUnderEliminateGhost, _extendProperty.GreenProperty.UnderEliminateGhost);
            SetControlValue(numericUpDown_BUnderEliminateGhost, _extendProperty.BlueProperty.UnderEliminateGhost);
            
            // Checkboxes are assigned directly, unlike the numeric controls, which go through
            // SetControlValue.
            checkBox_RGrayHorizontalStripesEliminateLow.Checked=_extendProperty.RedProperty.GrayHorizontalStripesEliminateEn;
            checkBox_GGrayHorizontalStripesEliminateLow.Checked = _extendProperty.GreenProperty.GrayHorizontalStripesEliminateEn;
            checkBox_BGrayHorizontalStripesEliminateLow.Checked = _extendProperty.BlueProperty.GrayHorizontalStripesEliminateEn;
            
            SetControlValue(numericUpDown_RLowAshColorCastCompensation, _extendProperty.RedProperty.LowAshColorCastCompensation);
            SetControlValue(numericUpDown_GLowAshColorCastCompensation, _extendProperty.GreenProperty.LowAshColorCastCompensation);
            SetControlValue(numericUpDown_BLowAshColorCastCompensation, _extendProperty.BlueProperty.LowAshColorCastCompensation);
            
            SetControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation1, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation1);
            SetControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation1, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation1);
            SetControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation1, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation1);
            
            SetControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation2, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation2);
            SetControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation2, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation2);
            SetControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation2, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation2);

            SetControlValue(numericUpDown_RAdvancedRLowAshColorCastCompensation3, _extendProperty.RedProperty.AdvancedRLowAshColorCastCompensation3);
            SetControlValue(numericUpDown_GAdvancedRLowAshColorCastCompensation3, _extendProperty.GreenProperty.AdvancedRLowAshColorCastCompensation3);
            SetControlValue(numericUpDown_BAdvancedRLowAshColorCastCompensation3, _extendProperty.BlueProperty.AdvancedRLowAshColorCastCompensation3);
            
            SetControlValue(numericUpDown_RGradientCompensation, _extendProperty.RedProperty.GradientCompensation);
            SetControlValue(numericUpDown_GGradientCompensation, _extendProperty.GreenProperty.GradientCompensation);
            SetControlValue(numericUpDown_BGradientCompensation, _extendProperty.BlueProperty.GradientCompensation);
            
            SetControlValue(numericUpDown_RGradientCompensationOne, _extendProperty.RedProperty.GradientCompensation1);
            SetControlValue(numericUpDown_GGradientCompensationOne, _extendProperty.GreenProperty.GradientCompensation1);
            SetControlValue(numericUpDown_BGradientCompensationOne, _extendProperty.BlueProperty.GradientCompensation1);
            SetControlValue(numericUpDown_RDislodgeBadPointsGrade,_extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_GDislodgeBadPointsGrade,_extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_BDislodgeBadPointsGrade,_extendProperty.BlueProperty.DislodgeBadPointsGrade);
            checkBox_SetConfig.Checked = _extendProperty.FailureLEDElimination;
            // ScrollBar.Value throws ArgumentOutOfRangeException when the stored gain lies outside
            // the bar's Minimum..Maximum.
            hScrollBar_RGain.Value = _extendProperty.RedProperty.CurrentGain;
            hScrollBar_GGain.Value = _extendProperty.GreenProperty.CurrentGain;
            hScrollBar_BGain.Value = _extendProperty.BlueProperty.CurrentGain;

            // Setting Value in code does not raise the Scroll event, so each handler is called
            // directly with null arguments to refresh what depends on the bar. Those handlers must
            // accept a null sender and null args.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }
        
        /// <summary>
        /// 设置行切换
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            // Without scan board properties there is nothing to seed the dialog with or to write
            // back to, so the click does nothing.
            if(_scanBdProp == null)
            {
                return;
            }

            // The using block disposes the dialog on every exit, including the early return on
            // cancel.
            using (Frm_SetTime frmSetTime = new Frm_SetTime())
            {
                frmSetTime.LineOccation = _scanBdProp.RowChangePoint;
                frmSetTime.DHT = _scanBdProp.MBI515xDhT;

                // CtrlEndPoint is shown in the dialog but is not read back after OK.
                frmSetTime.CtrlEndPoint = _scanBdProp.CtrlEndPoint;

                frmSetTime.StartPosition = FormStartPosition.CenterScreen;

                // Any result other than OK leaves _scanBdProp unchanged. This handler stores
                // values only and sends nothing to hardware.
                if (frmSetTime.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                _scanBdProp.RowChangePoint = frmSetTime.LineOccation;
                // DHT is narrowed to a byte, keeping only its low 8 bits.
                _scanBdProp.MBI515xDhT = (byte)frmSetTime.DHT;
            }
        }

        /// <summary>
        /// 高级模式跟普通模式的转换
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Must be set before EnabledControl runs, because that method transfers data out of
            // the old view only while this flag is true.
            _isClick = true;

            // Toggles the mode first, so EnabledControl receives the mode being entered.
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;

            EnabledControl(ExtendProperty.IsAdvancedMode,false);
        }
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb=(CheckBox)sender;
            // The gradual-transition checkbox is forced to follow this one, and the scan board
            // flag is then read from that mirrored box.
            checkBox_GradualTransitionOptimization.Checked = cb.Checked;
            ScanBdProp.IsOpenLowAshCompensation = checkBox_GradualTransitionOptimization.Checked;
            
        }
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Marks a user-started send for the duration of SendExtendData; the flag is cleared at
            // that method's end.
            _isSendData = true;

            SendExtendData();
        }
        private void SendExtendData() 
        {
            // Must run first: it refreshes _extendProperty from the visible view and copies it to
            // the scan board chip property before any group bytes are built.
            GetScanBordData();

            byte[] firstGroupData = null;
            byte[] thirdGroupData = null;
            byte[] fourthGroupData = null;

            // All four register groups are serialized up front from the same _extendProperty
            // snapshot.
            byte[] specialGoup= _extendProperty.GetSpecialGroupBytes();

            firstGroupData = _extendProperty.GetFirstGroupBytes();
            thirdGroupData = _extendProperty.GetThirdGroupBytes();
            fourthGroupData = _extendProperty.GetFourthGroupBytes();


           
            // Every request goes to the broadcast addresses for sender, port and scan board, so
            // all connected boards receive the same data. Each request names
            // CompleteRequestSendExtendData as its callback.
            PackageRequestWriteData requestData = TGProtocolParser.WriteFirstGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
                      false, firstGroupData,
                      null, this.CompleteRequestSendExtendData
                      );
            
            // Requests are handed to ServerProxy in this order: first, third, fourth, then the
            // special group.
            ServerProxy.SendRequestWriteData(requestData);



            requestData = TGProtocolParser.WriteThirdGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_1", false, thirdGroupData,
                      null, this.CompleteRequestSendExtendData
                      );
            
            ServerProxy.SendRequestWriteData(requestData);

            requestData = TGProtocolParser.WriteFourthGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false, fourthGroupData,
                      null, this.CompleteRequestSendExtendData
                      );
            
            ServerProxy.SendRequestWriteData(requestData);

            // The special group is sent through the SetConfigRegisterFor2200 builder rather than a
            // group-numbered one.
            requestData = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_1", false, specialGoup,
                      null, this.CompleteRequestSendExtendData
                      ); 
            ServerProxy.SendRequestWriteData(requestData);
            //每个颜色获取灰度表
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // One gamma table, _gammaTable, is written to all three color temp files, so red,
            // green and blue receive identical curves.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

            //红色的gamma表
            PackageRequestWriteFile fGamma = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable",
                      false, ConstValue.TEMP_GAMMA_FILE, 0,
                      null, this.CompleteRequestSendExtendData
                       );
            
            // The red table is sent from the file saved above, so the files must be written before
            // these requests are built.
            ServerProxy.SendRequestWriteFile(fGamma);


            //绿色的gamma表
            fGamma = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable",
                      false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0,
                      null, this.CompleteRequestSendExtendData
                       );
   
            ServerProxy.SendRequestWriteFile(fGamma);



            //蓝色的gamma表
            fGamma = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                      SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable",
                      false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0,
                      null, this.CompleteRequestSendExtendData
                       );
            
            ServerProxy.SendRequestWriteFile(fGamma);

            // The scan board gains are updated from _sendGainInfo only after all requests have
            // been handed to ServerProxy.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;

            // Cleared here; an exception thrown anywhere above would leave it set.
            _isSendData = false;

        }
 
        /// <summary>
        /// 获取
        /// </summary>
        private void GetScanBordData()
        {
            // The mode decides which view is the source of truth: the register grid in advanced
            // mode, the individual controls otherwise.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced();
            }

            else
            {
                GetParamFromOrdinary();

            }
            // The multi-GCLK settings and scan board timing fields are refreshed on every call,
            // whichever view supplied the color data.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkAddedNumer = _addedGclkNum;

            _extendProperty.SubField = (byte)_scanBdProp.SubFields;

            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;

            // ScanType is narrowed to a byte for the chip property.
            _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

            // The as-cast yields null when ChipPropey is some other chip's property type.
            ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5754RGBVExtendProperty);
        }
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The prompt label and the send button both follow the checkbox, so the button can
            // only be pressed while failed-LED elimination is checked.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            // The copy into ScanBdProp happens before FailureLEDElimination is updated on the next
            // line.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5754RGBVExtendProperty);
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            SendDataToHW();
        }

        /// <summary>
        /// 失效LED
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The button is disabled after a press, so another send needs the checkbox to be
            // toggled again, which re-enables it.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = false;
            // An unchecked box only updates the label and flag; no third-group write is sent.
            if (checkBox_SetConfig.Checked)
            {
                SendDataToHW_FC();
            }
        }
        #region MBI5754下传第三组寄存器来检测LED点
        /// <summary>
        /// sendDataToHW_FC
        /// </summary>
        private void SendDataToHW_FC()
        {
            // This returns whenever ServerProxy is null, whether or not a port name is set.
            if (ServerProxy == null)
                return;

            // The scan board flag is set before the write, and false is passed so bit 7 is cleared
            // in the sent register bytes.
            ScanBdProp.IsStarSwipPoint = true;

            SendThirdRegValueForEnSwipErrorPoint(false, ("SendThirdRegValueForEnSwipErrorPoint"));
        }

        private void SendData_FC(byte[] data, string tag)
        {
            // Builds an EnSwipErrorPoint write with the same broadcast addressing as the other
            // requests, with CompleteRequestDealing as its callback.
            PackageRequestWriteData requestData =
                TGProtocolParser.SetEnSwipErrorPoint(SelectedPortName,
                                                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                     SystemAddress.PORT_BROADCAST_ADDRESS,
                                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, (tag), false, data,
                                                     null, this.CompleteRequestDealing
                    );
            ServerProxy.SendRequestWriteData(requestData);
        }
        
        /// <summary>
        /// 设置第三组寄存器
        /// </summary>
        /// <param name="isrecover">isrecover</param>
        /// <param name="tag">tag</param>
        private void SendThirdRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            // Without ServerProxy no buffer is built and nothing is sent.
            if (ServerProxy == null)
                return;

            // The third group is placed at offset 3 of an 11-byte buffer, so it may be at most 8
            // bytes; a longer group makes Array.Copy throw ArgumentException, and a shorter one
            // leaves the trailing bytes zero.
            byte[] data = _extendProperty.GetThirdGroupBytes();
            mask = new byte[11];
            // Bytes 0..2 hold the driver chip type and two zero bytes; they stay in the mask field
            // but are not sent.
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            Array.Copy(data, 0, mask, 3, data.Length);

            if (!isrecover)
            {
                mask[1] = 0;
                mask[2] = 0;

                // Offsets 4, 6, 8 and 10 are group bytes 1, 3, 5 and 7; clearing bit 7 turns 0xC5
                // into 0x45 while leaving the other bits alone.
                mask[4] = (byte)(mask[4] & 0x7f);
                mask[6] = (byte)(mask[6] & 0x7f);
                mask[8] = (byte)(mask[8] & 0x7f);
                mask[10] = (byte)(mask[10] & 0x7f);
            }
            else
            {
                mask[1] = 0;
                mask[2] = 0;

                // The recover path sets the same bit instead, so 0x45 becomes 0xC5; sending the
                // group again with true undoes the false case.
                mask[4] = (byte)(mask[4] | 0x80);
                mask[6] = (byte)(mask[6] | 0x80);
                mask[8] = (byte)(mask[8] | 0x80);
                mask[10] = (byte)(mask[10] | 0x80);
            }

            byte[] Regiter = new byte[8];
            // Only the 8 group bytes starting at offset 3 are sent, which puts the modified bits
            // back in their original group positions.
            Array.Copy(mask, 3, Regiter, 0, 8);
            PackageRequestWriteData requestData =
                TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                     SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, Regiter,
                     null, this.CompleteRequestDealing
                     );
            // The request reports to CompleteRequestDealing rather than the extend-data callback
            // used by SendExtendData.
            ServerProxy.SendRequestWriteData(requestData);
        }

        #endregion
    }
}
