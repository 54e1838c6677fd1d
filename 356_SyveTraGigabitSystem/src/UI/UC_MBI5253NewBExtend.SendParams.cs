/*
 * Handles the settings panel for one LED driver chip, which has an ordinary mode and an advanced
 * (expert) mode. It turns gain scroll positions and typed current values into step indexes using
 * `_extendProperty.CurrentGainStepInfo.GainStepMapping`. It copies parameters between the
 * ordinary-mode controls, the advanced register grid and `_extendProperty`, and it sends register
 * bytes to the hardware as broadcast write requests. The bad-point removal runs as a chain of
 * requests. Each request carries a tag, and on success `CompleteRequestDealing` reads that tag to
 * pick and send the next step. Several request builders store their packet bytes in the shared
 * `mask` field, so each step replaces the previous step's bytes.
 */
#region Using Directives

using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipFile;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.NewChip;

using System.ComponentModel.Composition;
using System;
using SyveTra.GigabitSystem.ChipCommon;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5253NewBExtend : UC_ChipExtendBase
    {
        #region Private Methods

        /// <summary>
        /// 获取当前显示
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();//不能去掉
            // Scales the gain by 100 and formats it with two decimals, so 0.125 becomes "12.50".
            string str = (fCurrentGain * 100).ToString("f2");
            return str;
        }


        /// <summary>
        /// 获取当前的数据并发送
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, out float showValue, out ushort sendValue)
        {
            // These defaults stay in the out values whenever the method returns false, so callers
            // always get a usable display value.
            showValue = 0.1250f;
            sendValue = 0;

            if (_extendProperty == null)
                return false;
            // A scroll position past the last mapping index is rejected. With four mapping
            // entries, position 3 is accepted and position 4 returns false.
            if (scrollValue > _extendProperty.CurrentGainStepInfo.GainStepMapping.Count - 1)
                return false;
            // Looks the scroll position up as a dictionary key, so the keys must run 0..Count-1
            // for every in-range position to be found. The step index that is sent is the scroll
            // position itself.
            showValue = _extendProperty.CurrentGainStepInfo.GainStepMapping[scrollValue].CurrentGain;
            sendValue = (ushort)scrollValue;
            return true;
        }




        /// <summary>
        /// Finds the gain step index that best matches a typed current value. Empty text, text that
        /// is not a number, a missing `_extendProperty` and a missing next key all end in false,
        /// because the catch turns those exceptions into a false result.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            if (setCurrent == "")
            {
                return false;
            }
            try
            {
                // `Convert.ToSingle` uses the current culture and throws on text that is not a
                // number; the catch below turns that into false.
                float f = System.Convert.ToSingle(setCurrent);
                float f1 = 0f;
                
                    // The typed value is in the same percent units that `GetCurrentDisplayStr`
                    // shows, so dividing by 100 brings it back to the mapping's scale. For
                    // example, "30" becomes 0.30.
                    f1 = f / 100.0f;
               
                Dictionary<int, RegistorGainMapping> gainStepMapping = _extendProperty.CurrentGainStepInfo.GainStepMapping;
                foreach (int key in gainStepMapping.Keys)
                {
                    RegistorGainMapping value = gainStepMapping[key];
                    RegistorGainMapping gainTemp = new RegistorGainMapping();
                    // Reads the next step so the gap between two neighbouring steps can be tested.
                    // On the last key the default mapping is kept, but the last key always returns
                    // through the first branch before it is used.
                    if (key < gainStepMapping.Count - 1) gainTemp = gainStepMapping[key + 1];

                    // Returns this key on an exact match, on reaching the last key (so values
                    // above every step clamp to the highest index), or on key 0 when the value is
                    // below the first step (so values below every step clamp to 0).
                    if (f1 == value.CurrentGain || key == (gainStepMapping.Count - 1) || (key == 0 && f1 < value.CurrentGain))
                    {
                        currentStepIndex = (byte)key;
                        return true;
                    }
                    else if (f1 > value.CurrentGain && f1 < gainTemp.CurrentGain)
                    {
                        // Picks the nearer of the two neighbouring steps, and an equal distance
                        // goes to the higher one. For example, with steps 0.25 and 0.35 and a
                        // value of 0.32, the distances are 0.07 and 0.03, so key+1 is chosen.
                        int iIndex = Math.Abs(value.CurrentGain - f1) < Math.Abs(gainTemp.CurrentGain - f1) ? key : key + 1;
                        currentStepIndex = (byte)iIndex;
                        return true;
                    }
                }
                // Reached only when the mapping is empty; `currentStepIndex` is still 0.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the register grid header texts and the reset result messages with entries from
        /// the language table. Each current text is kept as the fallback when no entry exists.
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(this.LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(this.LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(this.LanguageTable, "BlueChip", _strRegistor[3]);

            Restoration[0] = GetLangControlText(this.LanguageTable, "ResetSuccessfully", Restoration[0]);
            Restoration[1] = GetLangControlText(this.LanguageTable, "AutomaticResetSuccessfully", Restoration[1]);
            Restoration[2] = GetLangControlText(this.LanguageTable, "AutomaticResetTimeSetSuccessfully", Restoration[2]);
            Restoration[3] = GetLangControlText(this.LanguageTable, "ResetFailed", Restoration[3]);
            Restoration[4] = GetLangControlText(this.LanguageTable, "SettingTheAutomaticResetFailed", Restoration[4]);
            Restoration[5] = GetLangControlText(this.LanguageTable, "SettingTheAutomaticResetTimeFailed", Restoration[5]);
        }

        private string GetLangControlText(Hashtable hasTable, string controlName, string defaultText)
        {
            // Keys are looked up in lower case, so the language table must store lower-case keys.
            // A null table simply yields the default text.
            if (hasTable != null && hasTable.Contains(controlName.ToLower()))
                return (string)hasTable[controlName.ToLower()];

            return defaultText;
        }

        /// <summary>
        /// Switches between the expert panel and the ordinary controls. `_isClick` makes sure
        /// parameters are moved between the two views only on a user-driven switch, so the copy
        /// does not overwrite values on other calls.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string strAdvancedMode = string.Empty;
            if (enable)
            {
                // When the expert panel is shown, the button label names the ordinary mode,
                // because pressing it switches back.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strAdvancedMode))
                {
                    strAdvancedMode = "普通模式";
                }

                crystalButton_Advance.Text = strAdvancedMode;
                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // Copies the ordinary values into `_extendProperty` first, so that
                    // `UpdateRegUIControl` shows the grid from up-to-date properties.
                    GetParamFromOrdinary();
                    UpdateRegUIControl();
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strAdvancedMode))
                {
                    strAdvancedMode = "高级模式";
                }
                panel_Expert.Visible = false;
                // The multi-rate checkbox is hidden in ordinary mode and is not shown again in
                // this method when the expert mode is enabled.
                checkBox_MutiRate.Visible = false;
                crystalButton_Advance.Text = strAdvancedMode;
                if (_isClick)
                {
                    // Reads the edited grid back before the ordinary controls are rebuilt, so
                    // register edits made in expert mode show up in the ordinary view.
                    GetParamFromAdvaced();
                    _isClick = false;
                }
                // Runs on every switch to ordinary mode, including the ones that are not clicks,
                // so the controls always reflect `_extendProperty`.
                IntialOrdinaryUI();
            }
        }

        /// <summary>
        /// 从普通模式中获取参数
        /// </summary>
        private void GetParamFromOrdinary()
        {
            // Each `NumericUpDown` decimal is converted to a byte. The fraction is dropped, and a
            // value outside 0..255 throws `OverflowException`, so the controls' ranges must stay
            // within a byte.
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

            _extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
            _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
            _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;

            // These two flags are shared by the chip as a whole, not set per colour.
            _extendProperty.IsGammaDllMode = checkBox_UsingGamma.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            // The gains come from `_sendGainInfo`, the step indexes held for sending, rather than
            // from the scroll bars. This keeps `_sendGainInfo` the single source for the gain that
            // is sent.
            _extendProperty.RedProperty.CurrentGain = (byte)_sendGainInfo.RedGain;
            _extendProperty.GreenProperty.CurrentGain = (byte)_sendGainInfo.GreenGain;
            _extendProperty.BlueProperty.CurrentGain = (byte)_sendGainInfo.BlueGain;
        }

        /// <summary>
        /// 从高级模式中获取参数
        /// </summary>
        private void GetParamFromAdvaced()
        {
            // Row i of the grid maps to `RegisterArray[i]` of each colour, so the grid must not
            // have more rows than the register arrays have entries.
            if (dataGridView_RegistorList == null)
                return;
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow RegistorRow = dataGridView_RegistorList.Rows[i];
                // Columns 1 to 3 hold the red, green and blue register values as hex text, parsed
                // in base 16 (for example "1A2F" becomes 6703). An empty cell or text that is not
                // hex throws here.
                _extendProperty.RedProperty.RegisterArray[i] = System.Convert.ToUInt16(RegistorRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = System.Convert.ToUInt16(RegistorRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = System.Convert.ToUInt16(RegistorRow.Cells[3].Value.ToString(), 16);
            }

            // Syncs the gamma checkbox back from the property, the reverse direction of the other
            // lines in this method.
            checkBox_UsingGamma.Checked = _extendProperty.IsGammaDllMode;
        }

        /// <summary>
        /// Loads every ordinary-mode control from `_extendProperty`. It mirrors
        /// `GetParamFromOrdinary` field for field, so a parameter added to one method needs the
        /// same line in the other.
        /// </summary>
        private void IntialOrdinaryUI()
        {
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
            checkBox_RGrayHorizontalStripesEliminateLow.Checked = _extendProperty.RedProperty.GrayHorizontalStripesEliminateEn;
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
            SetControlValue(numericUpDown_RDislodgeBadPointsGrade, _extendProperty.RedProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_GDislodgeBadPointsGrade, _extendProperty.GreenProperty.DislodgeBadPointsGrade);
            SetControlValue(numericUpDown_BDislodgeBadPointsGrade, _extendProperty.BlueProperty.DislodgeBadPointsGrade);

            checkBox_UsingGamma.Checked = _extendProperty.IsGammaDllMode;
            checkBox_SetConfig.Checked = _extendProperty.FailureLEDElimination;

            // Assigning `ScrollBar.Value` throws if the stored gain index is outside the bar's
            // Minimum..Maximum range.
            hScrollBar_RGain.Value = _extendProperty.RedProperty.CurrentGain;
            hScrollBar_GGain.Value = _extendProperty.GreenProperty.CurrentGain;
            hScrollBar_BGain.Value = _extendProperty.BlueProperty.CurrentGain;
            // Setting `Value` in code does not raise the Scroll event, so the handlers are called
            // directly with null arguments to recompute whatever they derive from the new
            // position.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);
        }
        #endregion
        #region Event handlers        

        /// <summary>
        /// 去除坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Sends special group 2, then group 3, each to its own register address. A group that
            // returns null is skipped.
            byte[] SetSubBadPoint = _extendProperty.GetMySpecialGroupBytes(2, true);
            if (SetSubBadPoint != null)
            {
                SendSynchronizeCmd(0x1b000010, SetSubBadPoint, "");
            }
            SetSubBadPoint = _extendProperty.GetMySpecialGroupBytes(3, true);
            if (SetSubBadPoint != null)
            {
                SendSynchronizeCmd(0x1b000018, SetSubBadPoint, "");
            }

            // Pauses 50 ms between the group writes and the enable command, which blocks the UI
            // thread for that time.
            System.Threading.Thread.Sleep(50);

            // This is the only write in this handler that carries a non-empty message tag.
            SendSynchronizeCmd(0x0100009e, new byte[1] { 2 }, "RemoveBadPointEn");
        }

        /// <summary>
        /// Thin wrapper that forwards the address, data and message to `SendRegDataToHW`.
        /// </summary>
        private void SendSynchronizeCmd(uint address, byte[] data, string msg)
        {
            SendRegDataToHW(address, data, msg);
        }

        /// <summary>
        /// 设置坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // Stores the checkbox state and enables the removal button only while the feature is
            // checked.
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            // The same group 0 bytes go to two register addresses. Both writes are skipped when
            // the group is null, but the enable flag below is still sent.
            byte[] SetMainBadPoint = _extendProperty.GetMySpecialGroupBytes(0, false);
            if (SetMainBadPoint != null)
            {
                SendSynchronizeCmd(0x0200008d, SetMainBadPoint, "");
                SendSynchronizeCmd(0x1b000000, SetMainBadPoint, "");
            }

            SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }

        private void SendData_FC(byte[] data, string tag)
        {
            // Builds a broadcast write whose completion goes to `CompleteRequestDealing`, so the
            // tag passed in decides what that handler does next in the chain.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetEnSwipErrorPoint(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            tag, false, data, null, CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 把第三组配置寄存器发送到点亮，当进行去除亮点坏点时发送
        /// </summary>
        private void SendThirdRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            if (ServerProxy == null && SelectedPortName != null) { return; }
            //获取第三组配置寄存器（包含RGB三颗）
            byte[] ThirdGroupData = _extendProperty.GetThirdGroupBytes();
            // Packet layout: byte 0 is the driver chip type, bytes 1 and 2 are zero here, and the
            // group data starts at byte 3. The group data must not exceed 8 bytes, or `Array.Copy`
            // throws.
            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            //data组在内存中的起始位置； mask数组的起始位置； 拷贝数据长度
            Array.Copy(ThirdGroupData, 0, mask, 3, ThirdGroupData.Length);

            if (!isrecover)//去除
            {
                mask[1] = 0x00;
                mask[2] = 0x00;
                // Removal clears bit 7 of the group bytes at offsets 1, 3, 5 and 7 (`mask` 4, 6,
                // 8, 10).
                mask[4] &= 0x7f;
                mask[6] &= 0x7f;
                mask[8] &= 0x7f;
                mask[10] &= 0x7f;
            }
            else
            {
                mask[1] = 0x00;
                mask[2] = 0x00;
                // Recovery sets that same bit 7 again, so a removal followed by a recovery
                // restores those bits to 1.
                mask[4] |= 0x80;
                mask[6] |= 0x80;
                mask[8] |= 0x80;
                mask[10] |= 0x80;
            }
            // Only the 8 group-data bytes are sent, without the 3-byte header. Unused positions
            // stay zero if the group is shorter.
            byte[] dataDriver = new byte[8];
            Array.Copy(mask, 3, dataDriver, 0, 8);
            // The bytes are written twice: once directly to a register address, and once as a
            // protocol packet whose completion carries the tag into `CompleteRequestDealing` to
            // continue the chain.
            SendSynchronizeCmd(0x02000071, dataDriver, "SendThirdRgbBadPoint");
            PackageRequestWriteData packageRequest = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            tag, false, dataDriver, null, CompleteRequestDealing);
            ServerProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// 把第四组配置寄存器发送到点亮，当进行去除亮点坏点时发送
        /// </summary>
        private void SendFourRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            if (ServerProxy == null && SelectedPortName != null) { return; }
            //获取第四组配置寄存器（包含RGB三颗）
            byte[] FourGroupData = _extendProperty.GetFourthGroupBytes();
            // Uses the same header layout as the third group, but only 6 data bytes, so bit 7 is
            // toggled at offsets 1, 3 and 5 only.
            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            //data组在内存中的起始位置； mask数组的起始位置； 拷贝数据长度
            Array.Copy(FourGroupData, 0, mask, 3, FourGroupData.Length);

            if (!isrecover)//去除
            {
                mask[1] = 0x00;
                mask[2] = 0x00;
                mask[4] &= 0x7f;
                mask[6] &= 0x7f;
                mask[8] &= 0x7f;
            }
            else
            {
                mask[1] = 0x00;
                mask[2] = 0x00;
                mask[4] |= 0x80;
                mask[6] |= 0x80;
                mask[8] |= 0x80;
            }
            // Copies just the 6 data bytes. Unlike the third group, there is no direct register
            // write, only the protocol packet.
            byte[] dataDriver = new byte[6];
            Array.Copy(mask, 3, dataDriver, 0, 6);

            PackageRequestWriteData packageRequest = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            tag, false, dataDriver, null, CompleteRequestDealing);
            ServerProxy.SendRequestWriteData(packageRequest);
        }


        /// <summary>
        /// 发送专门的寄存器
        /// </summary>
        private void SendSpecialRegistorData()
        {
            // Runs `GetScanBordData` before the special group bytes are read.
            GetScanBordData();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            // The completion callback is null, so this request does not continue the tag chain and
            // reports nothing on its own.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "", false, data, null, null);
            // Sends only when the parser returned a packet; a null packet is skipped without any
            // message.
            if (packageRequest != null)
            {
                ServerProxy.SendRequestWriteData(packageRequest);
            }
        }

        private void SendData(byte[] data, string tag)
        {
            // General register write used by the first-group step; its tag drives the next step in
            // `CompleteRequestDealing`.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            tag, false, data, null, CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(packageRequest);
        }


        /// <summary>
        /// 设置坏点命令回应处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Responses may arrive off the UI thread. The handler runs its body only on the UI
            // thread and otherwise re-invokes itself there through `Invoke`.
            if (!InvokeRequired)
            {
                string strOut = string.Empty;
                // A step counts as successful only if the acknowledgement code is 0 and both the
                // communication result and the package result report success. Any other outcome,
                // for any tag, shows the failure message.
                if (e.Request.AckCode == 0 &&
                            e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                            e.Request.PackResult == PackageResults.ok)
                {
                    // This is the last write of the first-group path, so it only reports success.
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        //去除成功！
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strOut))
                        {
                            strOut = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strOut, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strOut))
                        {
                            strOut = "去坏点执行成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strOut, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // Blocks the UI thread for 50 ms before the first-group packet is built.
                        Thread.Sleep(50);
                        // The flag is cleared first and then set to the checkbox state after the
                        // packet is built, so it ends up matching what was sent.
                        ScanBdProp.IsStarSwipPoint = false;
                        byte[] data = _extendProperty.GetFirstGroupBytes();
                        mask = new byte[11];
                        mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
                        mask[1] = 0x00;
                        // Byte 2 of the header is 0x08 here, whereas the third and fourth group
                        // packets use 0.
                        mask[2] = 0x08;
                        //data组在内存中的起始位置； mask数组的起始位置； 拷贝数据长度
                        Array.Copy(data, 0, mask, 3, data.Length);
                        if (checkBox_SetConfig.Checked)
                        {
                            // When the feature is checked, bit 3 is set in the group bytes at
                            // offsets 1, 3, 5 and 7. When it is unchecked, the bits stay as the
                            // group data had them.
                            mask[4] |= 0x08;
                            mask[6] |= 0x08;
                            mask[8] |= 0x08;
                            mask[10] |= 0x08;
                        }
                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // The message text is still empty at this point; the follow-up step is
                        // handed off to `checkBoxSetConfigCheckedSendData`.
                        checkBoxSetConfigCheckedSendData(strOut);
                    }                    
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPoint")
                    {
                        // Removal chain: after the third group with bit 7 cleared, the fourth
                        // group is sent with bit 7 cleared.
                        SendFourRegValueForEnSwipErrorPoint(false, "SendFourRegValueForEnSwipErrorPoint");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPoint")
                    {
                        // Writes 0x05 through the swipe-error-point command and then calls
                        // `DeadPixels.SendRemoveDeadPixels`. Only the 0x05 write continues the
                        // chain.
                        byte[] temp = new byte[1] { 0x05 };
                        SendData_FC(temp, "SetConfigSwipErrorPointWrite0");
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, ServerProxy);
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Waits 100 ms on the UI thread, then writes 0x00 through the same
                        // command; its completion starts the recovery.
                        Thread.Sleep(100);
                        byte[] temp = new byte[1] { 0x00 };
                        SendData_FC(temp, "SetConfigSwipErrorPointWrite1");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // Recovery writes the third group again with bit 7 set, and then the
                        // fourth group follows.
                        SendThirdRegValueForEnSwipErrorPoint(true, "SendThirdRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPointRecover")
                    {
                        SendFourRegValueForEnSwipErrorPoint(true, "SendFourRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPointRecover")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strOut))
                        {
                            strOut = "去除成功！";
                        }
                        // The final step resends the special register group, waits 100 ms and then
                        // shows the success message. Because the special write has no callback, a
                        // failure of that write is not reported.
                        SendSpecialRegistorData();
                        Thread.Sleep(100);
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strOut, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {

                    // Any failed step stops the chain here, because no further request is sent
                    // after the error message.
                    if (!CustomTransform.GetLanguageString("SetDataFault", LanguageTable, out strOut))
                    {
                        strOut = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strOut, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // The removal button is re-enabled after every response handled on the UI thread,
                // whether it succeeded or failed.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                // Posts the same handler with the original arguments to the UI thread. The call is
                // synchronous, so the worker thread waits until the UI thread finishes.
                CompletePackageRequestEventHandler OperationCompleted = CompleteRequestDealing;
                this.Invoke(OperationCompleted, new object[] { sender, e });
            }
        }

        #endregion

    }
}
