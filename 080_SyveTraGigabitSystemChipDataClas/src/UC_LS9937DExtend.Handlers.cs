/*
 * Handles the control events of a chip settings panel. Most handlers read the current red, green
 * and blue values from the form and pass them to the shared _extendProperty object, which performs
 * the parameter update. Almost every handler first returns when _extendProperty is null or
 * _isChangeValue is set, so code that fills the controls programmatically can raise the flag to
 * keep those writes from being sent back. UpdateUcVisible and SetVisible decide which controls
 * show for a given DecodeType. The gain scroll bars and their text boxes keep each other in sync
 * before all three gains are sent together.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9937DExtend : UC_LSExtend
    {
        /// <summary>
        /// Shows the total-number row only for decode types in the two visible groups, and sets
        /// that row's range and hint label per group. Any DecodeType not named in a case keeps
        /// isVisible at false, so the row is hidden.
        /// </summary>
        private void UpdateUcVisible(DecodeType decodeType)
        {
            bool isVisible = false;
            string text;
            switch (decodeType)
            {
                // This group and the second hidden group further down give the same result. Both
                // leave the total-number row hidden and its range untouched.
                case DecodeType.DecodeTypeUnknown:
                case DecodeType.DecodeType5536:
                case DecodeType.DecodeType5327B:
                case DecodeType.DecodeTypeSTi6326:
                case DecodeType.DecodeType5711FF:
                case DecodeType.DecodeType5700:
                case DecodeType.DecodeTypeLS9929D:
                case DecodeType.DecodeTypeLS9943:
                case DecodeType.DecodeType5711JL:
                case DecodeType.DecodeTypeSuperLS9929D:
                case DecodeType.DecodeTypeLS5203:
                case DecodeType.DecodeTypeOver8000gray:
                    isVisible = false;
                    break;
                case DecodeType.DecodeType16P12E:
                case DecodeType.DecodeTypeLS5058:
                case DecodeType.DecodeTypeLS5062:
                case DecodeType.DecodeTypeLS2258:
                case DecodeType.DecodeTypeLS2673:
                case DecodeType.DecodeType16P22E:
                    isVisible = true;
                    // Changing Minimum or Maximum pulls an out-of-range Value into range, which
                    // raises ValueChanged. numericUpDown_TotalNumber_ValueChanged then forwards
                    // that clamped value unless _isChangeValue or _isIntial is set.
                    numericUpDown_TotalNumber.Minimum = 0;
                    numericUpDown_TotalNumber.Maximum = 65535;
                    // Looks up the localized hint text. When the key is missing from
                    // LanguageTable, the built-in literal is used instead, and either way the text
                    // is wrapped in parentheses.
                    if (!CustomTransform.GetLanguageString("MultipleOfScan", LanguageTable, out text))
                    {
                        text = "扫描的倍数";
                    }
                    label_ScanTimes.Text = "(" + text + ")";
                    break;
                case DecodeType.DecodeType5711:
                case DecodeType.DecodeType5806:
                case DecodeType.DecodeType5812:
                case DecodeType.DecodeType5921L:
                case DecodeType.DecodeTypeLS9931E:
                case DecodeType.DecodeTypeLS9936T:
                case DecodeType.DecodeTypeLS9937D:
                case DecodeType.DecodeTypeLS5960:
                case DecodeType.DecodeTypeLS9931TSOP20:
                case DecodeType.DecodeTypeLS9738:
                case DecodeType.DecodeTypeFM6124:
                case DecodeType.DecodeTypeLS5994:
                    isVisible = false;
                    break;
                case DecodeType.DecodeTypeBackLoad:
                    isVisible = true;
                    // For back-load the range is 1 to 512 and the hint label spells out the same
                    // range as literal text, so the two must be changed together.
                    numericUpDown_TotalNumber.Minimum = 1;
                    numericUpDown_TotalNumber.Maximum = 512;
                    label_ScanTimes.Text = "(1~512)";
                    break;
            }
            // The chained assignment gives the caption, the hint label and the numeric box the
            // same visibility in one statement.
            label_TotalNumber.Visible = (label_ScanTimes.Visible = (numericUpDown_TotalNumber.Visible = isVisible));
            // SetVisible runs after every decode-type change, so the controls it hides stay hidden
            // whichever branch was taken above.
            SetVisible();
        }

        /// <summary>
        /// Hides a fixed set of controls on every call, whatever the decode type. Among them are
        /// the first-line boxes and the maxBrightValue box, which other handlers here still write
        /// to; hiding a control does not stop those writes.
        /// </summary>
        private void SetVisible()
        {
            label_FirstCompsation.Visible = false;
            numericUpDown_FirstLineRed.Visible = false;
            numericUpDown_FirstLineGreen.Visible = false;
            numericUpDown_FirstLineBlue.Visible = false;
            label_FirstLineRedL.Visible = false;
            label_UnderEliminateGhosting.Visible = false;
            numericUpDown_ColUpVoltateOne.Visible = false;
            numericUpDown_ColUpVoltateTwo.Visible = false;
            numericUpDown_ColUpVoltateThree.Visible = false;
            label__ColUpVoltateLimit.Visible = false;
            label_EliminateTheWordGhost.Visible = false;
            numericUpDown_ColEliminateUpPointOne.Visible = false;
            numericUpDown_ColEliminateUpPointTwo.Visible = false;
            numericUpDown_ColEliminateUpPointThree.Visible = false;
            label_ColEliminateUpPointLimit.Visible = false;

            label_maxBrightValue.Visible = false;
            numericUpDown_maxBrightValue.Visible = false;
            label14.Visible = false;
            panel1.Visible = false;
            label_ROScale.Visible = false;
            numericUpDown_ROScale.Visible = false;
            label_ROScaleRange.Visible = false;
            label_PrePullParameter.Visible = false;
            numericUpDownVal0.Visible = false;
            numericUpDownVal1.Visible = false;
            numericUpDownVal2.Visible = false;
            label_PrePullParameterArange.Visible = false;
            label_16To16.Visible = false;
            comboBox_16To16.Visible = false;
            checkBox_32Port9929.Visible = false;
            checkBox_IsNewPcbVersion.Visible = false;
            label_LineDutyCycle.Visible = false;
            comboBoxWithTooltip_LineDutyCycle.Visible = false;
            label_LineDutyCycleLimit.Visible = false;
            groupBox_Gain.Visible = false;  //9937D不需要增益
        }

        /// <summary>
        /// Only this handler also checks _isIntial, so total-line edits are ignored during
        /// initialisation as well as during programmatic updates.
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue || _isIntial)
            {
                return;
            }
            // The old count is captured before the update so it can be restored on rejection. For
            // example, with TotalNumber 32 and a user entry of 40, a nonzero return puts both the
            // property and the box back to 32 and shows the out-of-range message.
            int oldValue = _extendProperty.TotalNumber;
            int newValue = (int)numericUpDown_TotalNumber.Value;
            // Any nonzero return is treated as rejection of the new total, and zero as acceptance.
            if (_extendProperty.UpdateTotalLine(newValue) != 0)
            {
                _extendProperty.TotalNumber = oldValue;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_TotalNumber, oldValue);

                string text;
                // Fallback text is used when LanguageTable has no entry for the key.
                if (!CustomTransform.GetLanguageString("TotalLineOutOfRange", LanguageTable, out text))
                {
                    text = "总行数超出范围！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                // After an accepted total, the compensation box is refreshed from CompensateValue.
                // _isChangeValue is raised around the write so handlers that check the flag do not
                // send that value back.
                _isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }

        /// <summary>
        /// Lets the user pick a file and passes its path to LoadTestMode. Closing the dialog
        /// without OK changes nothing.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The using block disposes the dialog after its path has been handed to LoadTestMode
            // or after a cancel.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                string deviceProfileFilter = "";
                openFileDialog.Filter = deviceProfileFilter + "(*.txt)|*.txt";
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                string fileName = openFileDialog.FileName;
                _extendProperty.LoadTestMode(fileName);
            }
        }

        private void numericUpDown_PictureOptimization_ValueChanged(object sender, EventArgs e)
        {
            SetTakePicturesOptimization();
        }

        /// <summary>
        /// Sends only this one box's value, unlike the channel groups below, which send three
        /// values per call.
        /// </summary>
        private void SetTakePicturesOptimization()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            _extendProperty.SetTakePicturesOptimization((int)numericUpDown_PictureOptimization.Value);
        }

        private void numericUpDown_RTimeDivisionOpen_ValueChanged(object sender, EventArgs e)
        {
            SetTimeDivisionOpen();
        }

        /// <summary>
        /// Reads all three channel boxes on every call, so whichever channel changed, the full R,
        /// G, B triple goes out in one SetTimeDivisionOpen call.
        /// </summary>
        private void SetTimeDivisionOpen()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RTimeDivisionOpen.Value;
            int greenIndex = (int)numericUpDown_GTimeDivisionOpen.Value;
            int blueIndex = (int)numericUpDown_BTimeDivisionOpen.Value;
            _extendProperty.SetTimeDivisionOpen(redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_RCaterpillarOptimization_ValueChanged(object sender, EventArgs e)
        {
            SetCaterpillarOptimization();
        }

        /// <summary>
        /// SetParamByIndex takes a parameter slot followed by an R, G, B triple. This file uses
        /// slots 0 through 13, one per parameter group, so each group's slot number must stay
        /// distinct from the others.
        /// </summary>
        private void SetCaterpillarOptimization()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RCaterpillarOptimization.Value;
            int greenIndex = (int)numericUpDown_GCaterpillarOptimization.Value;
            int blueIndex = (int)numericUpDown_BCaterpillarOptimization.Value;
            // Slot 0 carries the caterpillar optimization triple.
            _extendProperty.SetParamByIndex(0, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_RCouplingOptimizationOne_ValueChanged(object sender, EventArgs e)
        {
            SetCouplingOptimizationOne();
        }

        private void SetCouplingOptimizationOne()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RCouplingOptimizationOne.Value;
            int greenIndex = (int)numericUpDown_GCouplingOptimizationOne.Value;
            int blueIndex = (int)numericUpDown_BCouplingOptimizationOne.Value;
            // Slot 1 carries the first coupling optimization triple.
            _extendProperty.SetParamByIndex(1, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_RBlankingLevel_ValueChanged(object sender, EventArgs e)
        {
            SetBlankingLevel();
        }

        private void SetBlankingLevel()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RBlankingLevel.Value;
            int greenIndex = (int)numericUpDown_GBlankingLevel.Value;
            int blueIndex = (int)numericUpDown_BBlankingLevel.Value;
            // Slot 2 carries the blanking level triple.
            _extendProperty.SetParamByIndex(2, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_RVC1_ValueChanged(object sender, EventArgs e)
        {
            SetVC1();
        }

        private void SetVC1()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RVC1.Value;
            int greenIndex = (int)numericUpDown_GVC1.Value;
            int blueIndex = (int)numericUpDown_BVC1.Value;
            _extendProperty.SetParamByIndex(3, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_SlowOpen1R_ValueChanged(object sender, EventArgs e)
        {
            SetSlowOpen1();
        }

        private void SetSlowOpen1()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_SlowOpen1R.Value;
            int greenIndex = (int)numericUpDown_SlowOpen1G.Value;
            int blueIndex = (int)numericUpDown_SlowOpen1B.Value;
            // Slots 4, 5 and 6 carry the three slow-open triples in order.
            _extendProperty.SetParamByIndex(4, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_SlowOpen2R_ValueChanged(object sender, EventArgs e)
        {
            SetSlowOpen2();
        }

        private void SetSlowOpen2()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_SlowOpen2R.Value;
            int greenIndex = (int)numericUpDown_SlowOpen2G.Value;
            int blueIndex = (int)numericUpDown_SlowOpen2B.Value;
            _extendProperty.SetParamByIndex(5, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_SlowOpen3R_ValueChanged(object sender, EventArgs e)
        {
            SetSlowOpen3();
        }

        private void SetSlowOpen3()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_SlowOpen3R.Value;
            int greenIndex = (int)numericUpDown_SlowOpen3G.Value;
            int blueIndex = (int)numericUpDown_SlowOpen3B.Value;
            _extendProperty.SetParamByIndex(6, redIndex, greenIndex, blueIndex);
        }

        /// <summary>
        /// From here the handlers do the guard and the send inline rather than through a separate
        /// Set method. The pattern is the same, with slots 7 to 13 in sequence.
        /// </summary>
        private void numericUpDown_LowAshClampSwitchR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_LowAshClampSwitchR.Value;
            int greenIndex = (int)numericUpDown_LowAshClampSwitchG.Value;
            int blueIndex = (int)numericUpDown_LowAshClampSwitchB.Value;
            _extendProperty.SetParamByIndex(7, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_LowAshClampOpenPositionR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_LowAshClampOpenPositionR.Value;
            int greenIndex = (int)numericUpDown_LowAshClampOpenPositionG.Value;
            int blueIndex = (int)numericUpDown_LowAshClampOpenPositionB.Value;
            _extendProperty.SetParamByIndex(8, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_LowAshClampClosePositionR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_LowAshClampClosePositionR.Value;
            int greenIndex = (int)numericUpDown_LowAshClampClosePositionG.Value;
            int blueIndex = (int)numericUpDown_LowAshClampClosePositionB.Value;
            _extendProperty.SetParamByIndex(9, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_MREFR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_MREFR.Value;
            int greenIndex = (int)numericUpDown_MREFG.Value;
            int blueIndex = (int)numericUpDown_MREFB.Value;
            // Slot 10 carries the MREF triple.
            _extendProperty.SetParamByIndex(10, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_SV_DETR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_SV_DETR.Value;
            int greenIndex = (int)numericUpDown_SV_DETG.Value;
            int blueIndex = (int)numericUpDown_SV_DETB.Value;
            _extendProperty.SetParamByIndex(11, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_V_DET1_OPEN_R_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_V_DET1_OPEN_R.Value;
            int greenIndex = (int)numericUpDown_V_DET1_OPEN_G.Value;
            int blueIndex = (int)numericUpDown_V_DET1_OPEN_B.Value;
            _extendProperty.SetParamByIndex(12, redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_V_DET2_OPEN_R_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_V_DET2_OPEN_R.Value;
            int greenIndex = (int)numericUpDown_V_DET2_OPEN_G.Value;
            int blueIndex = (int)numericUpDown_V_DET2_OPEN_B.Value;
            _extendProperty.SetParamByIndex(13, redIndex, greenIndex, blueIndex);
        }

        /// <summary>
        /// Sends the check box state directly, with no conversion to a number.
        /// </summary>
        private void checkBox_CorrectionEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            _extendProperty.SetCorrectionState(checkBox_CorrectionEnable.Checked);
        }

        /// <summary>
        /// WinForms raises Scroll only when the user moves the bar, not when Value is set in code.
        /// That is why the text-box handlers below call this method directly after assigning Value.
        /// </summary>
        private void hScrollBar_RCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            CaculatorShowAndSendGainInfo(hScrollBar_RCurrentGain.Value);
        }

        private void hScrollBar_GCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            CaculatorShowAndSendGainInfo(hScrollBar_GCurrentGain.Value);
        }

        private void hScrollBar_BCurrentGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            CaculatorShowAndSendGainInfo(hScrollBar_BCurrentGain.Value);
        }

        /// <summary>
        /// When white balance is checked, the moved bar's value is copied to all three bars;
        /// dragging red to 120 sets green and blue to 120 too. Setting Value here raises no Scroll
        /// events, so this does not recurse. The text boxes are then rewritten from the bars, and
        /// the three bar values are sent together.
        /// </summary>
        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            if (checkBox_WhiteBalance.Checked)
            {
                hScrollBar_RCurrentGain.Value = operHcrollBarValue;
                hScrollBar_GCurrentGain.Value = operHcrollBarValue;
                hScrollBar_BCurrentGain.Value = operHcrollBarValue;
            }

            floatNumberTextbox_RCurrentGain.Text = hScrollBar_RCurrentGain.Value.ToString();
            floatNumberTextbox_GCurrentGain.Text = hScrollBar_GCurrentGain.Value.ToString();
            floatNumberTextbox_BCurrentGain.Text = hScrollBar_BCurrentGain.Value.ToString();

            int redIndex = hScrollBar_RCurrentGain.Value;
            int greenIndex = hScrollBar_GCurrentGain.Value;
            int blueIndex = hScrollBar_BCurrentGain.Value;

            if (_extendProperty != null)
            {
                _extendProperty.UpdateCurrent(redIndex, greenIndex, blueIndex);
            }
        }

        /// <summary>
        /// Enter applies the typed gain. The clamped value is put on the bar, then the scroll
        /// handler is called with null arguments, which it never reads, so display and sending
        /// follow the same path as a drag.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // The HScrollBar Value setter throws ArgumentOutOfRangeException for values outside
            // the bar's Minimum and Maximum, so the clamp in UpdateCurrentGain has to stay within
            // that range.
            hScrollBar_RCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_RCurrentGain, hScrollBar_RCurrentGain);
            hScrollBar_RCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_GCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_GCurrentGain, hScrollBar_GCurrentGain);
            hScrollBar_GCurrentGain_Scroll(null, null);
        }

        private void floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            hScrollBar_BCurrentGain.Value = UpdateCurrentGain(floatNumberTextbox_BCurrentGain, hScrollBar_BCurrentGain);
            hScrollBar_BCurrentGain_Scroll(null, null);
        }

        /// <summary>
        /// Clamps the typed gain to 0..200. For example, "250" becomes 200 and "-5" becomes 0.
        /// Empty or unparsable text keeps the bar's current value.
        /// </summary>
        private int UpdateCurrentGain(Nova.Control.FloatNumberTextbox textbox, HScrollBar bar)
        {
            double parsed;
            // NaN is rejected explicitly because both comparisons below are false for NaN, so it
            // would otherwise pass through the clamps unchanged.
            if (!double.TryParse(textbox.Text, out parsed) || double.IsNaN(parsed))
            {
                // Falling back to the bar's own value leaves the bar where it was. The scroll path
                // then rewrites the text box from the bar, which replaces the bad entry.
                parsed = bar.Value;
            }
            parsed = parsed < 0 ? 0 : parsed;
            parsed = parsed > 200 ? 200 : parsed;
            // The cast truncates toward zero, so "12.9" gives 12.
            int value = (int)parsed;
            return value;
        }

        /// <summary>
        /// Leaving the text box applies the entry exactly as pressing Enter does. The Enter handler
        /// never reads the null arguments it receives here.
        /// </summary>
        private void floatNumberTextbox_RCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_RCurrentGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_GCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_GCurrentGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_BCurrentGain_LostFocus(object sender, EventArgs e)
        {
            floatNumberTextbox_BCurrentGain_EnterKeyDownEvent(null, null);
        }

        private void numericUpDown_RLowGrayColorCompensation_ValueChanged(object sender, EventArgs e)
        {
            SetLowGrayColorCompensation();
        }

        /// <summary>
        /// Reads all three channel boxes whichever one fired, and sends them as one triple.
        /// </summary>
        private void SetLowGrayColorCompensation()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RLowGrayColorCompensation.Value;
            int greenIndex = (int)numericUpDown_GLowGrayColorCompensation.Value;
            int blueIndex = (int)numericUpDown_BLowGrayColorCompensation.Value;
            _extendProperty.SetLowGrayColorCompensation(redIndex, greenIndex, blueIndex);
        }

        private void numericUpDown_JumpGrayCompensationOne_ValueChanged(object sender, EventArgs e)
        {
            SetParamAboutGray(0);
            // UpdataGamma runs after SetParamAboutGray even when that method returned early on its
            // guard. Of the three gray handlers, only this one refreshes gamma.
            base.UpdataGamma();
        }

        private void numericUpDown_GMiddleGrayColorCompensation_ValueChanged(object sender, EventArgs e)
        {
            SetParamAboutGray(1);
        }

        private void numericUpDown_JumpGrayCompensationTwo_ValueChanged(object sender, EventArgs e)
        {
            SetParamAboutGray(2);
        }

        /// <summary>
        /// 设置与灰度有关的参数
        /// </summary>
        /// <param name="index">0:红 1:绿 2：蓝</param>
        private void SetParamAboutGray(int index)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // Values not set by the chosen case stay 0. Index 1 sends no jump compensation, and
            // maxCurrent is 0 for every index. An index outside 0 to 2 sends zeros for all four
            // values.
            float jumpGrayCompensation = 0;
            int middleGreyColorCorrection = 0;
            int highGraySacleCompensation = 0;
            int maxCurrent = 0;
            switch (index)
            {
                case 0:
                    jumpGrayCompensation = Convert.ToSingle(numericUpDown_JumpGrayCompensationOne.Value);
                    middleGreyColorCorrection = (int)numericUpDown_RMiddleGrayColorCompensation.Value;
                    highGraySacleCompensation = (int)numericUpDown_RHighGraySacleCompensation.Value;
                    break;
                case 1:
                    middleGreyColorCorrection = (int)numericUpDown_GMiddleGrayColorCompensation.Value;
                    highGraySacleCompensation = (int)numericUpDown_GHighGraySacleCompensation.Value;
                    break;
                case 2:
                    jumpGrayCompensation = Convert.ToSingle(numericUpDown_JumpGrayCompensationTwo.Value);
                    middleGreyColorCorrection = (int)numericUpDown_BMiddleGrayColorCompensation.Value;
                    highGraySacleCompensation = (int)numericUpDown_BHighGraySacleCompensation.Value;
                    break;
                default:
                    break;
            }
            _extendProperty.SetParamAboutGray(index, jumpGrayCompensation, middleGreyColorCorrection, highGraySacleCompensation, maxCurrent);
        }

        private void numericUpDown_RTheFirstScanDarkCompensation_ValueChanged(object sender, EventArgs e)
        {
            UpdateTheFirstScanDarkCompensation();
        }

        /// <summary>
        /// Copies the three first-scan values into the first-line boxes before sending. Each
        /// assignment throws ArgumentOutOfRangeException if a value lies outside the target box's
        /// Minimum and Maximum, and raises that box's ValueChanged when the value differs.
        /// </summary>
        private void UpdateTheFirstScanDarkCompensation()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            numericUpDown_FirstLineRed.Value = numericUpDown_RTheFirstScanDarkCompensation.Value;
            numericUpDown_FirstLineGreen.Value = numericUpDown_GTheFirstScanDarkCompensation.Value;
            numericUpDown_FirstLineBlue.Value = numericUpDown_BTheFirstScanDarkCompensation.Value;

            int redIndex = (int)numericUpDown_RTheFirstScanDarkCompensation.Value;
            int greenIndex = (int)numericUpDown_GTheFirstScanDarkCompensation.Value;
            int blueIndex = (int)numericUpDown_BTheFirstScanDarkCompensation.Value;

            // The first-line triple is sent before UpdateCompsentionAndGamma is called with the
            // same _extendProperty object.
            _extendProperty.UpdateFirstLine(redIndex, greenIndex, blueIndex);
            UpdateCompsentionAndGamma(_extendProperty);
        }

        private void numericUpDown_RColumnClampSwitch_ValueChanged(object sender, EventArgs e)
        {
            SetColumnClampSwitch();
        }

        private void SetColumnClampSwitch()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int redIndex = (int)numericUpDown_RColumnClampSwitch.Value;
            int greenIndex = (int)numericUpDown_GColumnClampSwitch.Value;
            int blueIndex = (int)numericUpDown_BColumnClampSwitch.Value;
            _extendProperty.SetColumnClampSwitch(redIndex, greenIndex, blueIndex);
        }

        private void comboBox_RColumnBlankingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColumnBlankingMode();
        }

        private void SetColumnBlankingMode()
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // SelectedIndex is -1 for a combo box with no selection, and that -1 is passed through
            // unchanged.
            int redIndex = comboBox_RColumnBlankingMode.SelectedIndex;
            int greenIndex = comboBox_GColumnBlankingMode.SelectedIndex;
            int blueIndex = comboBox_BColumnBlankingMode.SelectedIndex;

            _extendProperty.SetColumnBlankingMode(redIndex, greenIndex, blueIndex);

        }

        private void numericUpDown_MinPWM_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The minimum PWM value is sent on its own through UpdateMinPlus.
            int value = (int)numericUpDown_MinPWM.Value;
            _extendProperty.UpdateMinPlus(value);
        }

        private void numericUpDown_CommunicationPWMHigh_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_CommunicationPWMHigh.Value;
            // SetRange runs only after the new high level has been stored. The low-level handler
            // below follows the same order.
            _extendProperty.UpdateOEHiLevel(value);
            SetRange();
        }

        private void numericUpDown_CommunicationPWMLow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_CommunicationPWMLow.Value;
            _extendProperty.UpdateOELoLevel(value);
            SetRange();
        }

        private void numericUpDown_BrightnessMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // The value is mirrored into the hidden maxBrightValue box before it is sent. That
            // assignment throws if the box's range cannot hold the value.
            numericUpDown_maxBrightValue.Value = numericUpDown_BrightnessMaximum.Value;
            int value = (int)numericUpDown_BrightnessMaximum.Value;
            _extendProperty.UpdateMaxBright(value);
        }

        private void numericUpDown_Fieldfreqency_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_Fieldfreqency.Value;
            // Compares against the stored FriedFreuquance so that an unchanged value triggers
            // nothing. On a real change, Initilize reloads the panel from _extendProperty.
            if (value != _extendProperty.FriedFreuquance)
            {
                _extendProperty.UpdateFieldFrequency(value);
                Initilize(_extendProperty);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // Checked maps to 1 and unchecked to 0. HighFrequenceStatus is set to whatever
            // UpdateHighFrequenceStatus returns, not to the requested value.
            int value = checkBox1.Checked ? 1 : 0;
            _extendProperty.HighFrequenceStatus = _extendProperty.UpdateHighFrequenceStatus(value);
        }

        private void numericUpDown_GearCurrentR_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            // The gear current triple is sent through UpdateResistance.
            int red = (int)numericUpDown_GearCurrentR.Value;
            int green = (int)numericUpDown_GearCurrentG.Value;
            int blue = (int)numericUpDown_GearCurrentB.Value;
            _extendProperty.UpdateResistance(red, green, blue);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true, and base.Dispose
            // is called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
