/*
 * These are the event handlers of a WinForms control for editing LS9926 chip settings. Most
 * handlers return early when _ls9926Secial is null or _isChangeValue is set. Otherwise they copy
 * the control's value into _ls9926Secial.ls9926Data and call the matching Update or Set method on
 * _ls9926Secial. _isChangeValue is raised while the code writes boxes itself, so the writes do not
 * feed back through the change handlers that check it. Bank preset, leakage and gray changes copy
 * the data into _scanBdProp.LS9926Data and call initilize() to reload the control. The send button
 * runs SendData on a thread-pool thread, which broadcasts the data to all scan boards through
 * _serverProxy.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.Message.Common;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;


namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// LS9926芯片的特殊控制
    /// </summary>
    public partial class UC_LS9926Extend : SyveTra.GigabitSystem.UI.ExtendCapability.UC_ChipExtendBase
    {
        #region 相关事件

        /// <summary>
        /// 行下拉时间
        ///  Row drop time
        /// </summary> 
        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three row-clamp boxes runs the same two calls, so it does not matter
            // which one changed. The clamp values are always applied before the bank preset is
            // recomputed.
            SetRowDownClamp();  //Row drop time 
            SetBankPreset();
        }

        /// <summary>
        /// Same pair of calls as the first clamp box.
        /// </summary>
        private void numericUpDown_RowDownClampTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp(); //Row drop time 
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

        /// <summary>
        /// The four start-colour boxes share this pattern: the start colour is set, then the bank
        /// preset.
        /// </summary>
        private void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// The four start-scan boxes share this pattern: the start scan is set, then the bank
        /// preset.
        /// </summary>
        private void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// Text that does not parse yet, such as an empty box or a lone minus sign, is ignored. The
        /// flag tells SetErrorRed which box was edited: 0 for Two, 1 for Three, 2 for Four.
        /// </summary>
        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;
            if (!double.TryParse(textBox_redJumpTwo.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorRed(0);
        }

        /// <summary>
        /// Reads all four red jump boxes, stores them in ls9926Data and passes them, with the
        /// edited-box flag, to UpdateSetError. It then refreshes the gamma boxes and the Two boxes
        /// of every colour from the resulting data.
        /// </summary>
        private void SetErrorRed(int flag)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Only the box that raised the event was checked with TryParse; while one of the other
            // three does not parse yet, nothing is updated.
            double hsRedJumpOne, hsRedJumpTwo, hsRedJumpThree, hsRedJumpFour;
            if (!double.TryParse(textBox_redJumpOne.Text, out hsRedJumpOne) ||
                !double.TryParse(textBox_redJumpTwo.Text, out hsRedJumpTwo) ||
                !double.TryParse(textBox_redJumpThree.Text, out hsRedJumpThree) ||
                !double.TryParse(textBox_redJumpFour.Text, out hsRedJumpFour))
            {
                return;
            }

            if (_ls9926Secial != null)
            {
                _ls9926Secial.ls9926Data.RedJumpOne = hsRedJumpOne;
                _ls9926Secial.ls9926Data.RedJumpTwo = hsRedJumpTwo;
                _ls9926Secial.ls9926Data.RedJumpThree = hsRedJumpThree;
                _ls9926Secial.ls9926Data.RedJumpFour = hsRedJumpFour;
                // flag is 0, 1 or 2 for the Two, Three or Four box, as passed by the TextChanged
                // handlers below.
                _ls9926Secial.UpdateSetError(flag, hsRedJumpOne, hsRedJumpTwo, hsRedJumpThree, hsRedJumpFour);
                // Setting the gamma boxes raises their own handlers below, which do not check
                // _isChangeValue, so the start value and shift are written back through
                // UpdateGammaStartValue and UpdateGammaLengthValue. UpdateLowGrayCompsetion then
                // raises _isChangeValue before rewriting the jump boxes, so their handlers stop at
                // the guard and do not recurse.
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9926Secial.ls9926Data);
            }
        }

        /// <summary>
        /// Green counterpart of SetErrorRed, with the same flag meaning and refresh order.
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            double hsGreenJumpOne, hsGreenJumpTwo, hsGreenJumpThree, hsGreenJumpFour;
            if (!double.TryParse(textBox_greenJumpOne.Text, out hsGreenJumpOne) ||
                !double.TryParse(textBox_greenJumpTwo.Text, out hsGreenJumpTwo) ||
                !double.TryParse(textBox_greenJumpThree.Text, out hsGreenJumpThree) ||
                !double.TryParse(textBox_greenJumpFour.Text, out hsGreenJumpFour))
            {
                return;
            }
            if (_ls9926Secial != null)
            {
                _ls9926Secial.ls9926Data.GreenJumpOne = hsGreenJumpOne;
                _ls9926Secial.ls9926Data.GreenJumpTwo = hsGreenJumpTwo;
                _ls9926Secial.ls9926Data.GreenJumpThree = hsGreenJumpThree;
                _ls9926Secial.ls9926Data.GreenJumpFour = hsGreenJumpFour;
                _ls9926Secial.UpdateSetError(flag, hsGreenJumpOne, hsGreenJumpTwo, hsGreenJumpThree, hsGreenJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9926Secial.ls9926Data);
            }
        }

        /// <summary>
        /// Blue counterpart of SetErrorRed, with the same flag meaning and refresh order.
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            double hsBlueJumpOne, hsBlueJumpTwo, hsBlueJumpThree, hsBlueJumpFour;
            if (!double.TryParse(textBox_blueJumpOne.Text, out hsBlueJumpOne) ||
                !double.TryParse(textBox_blueJumpTwo.Text, out hsBlueJumpTwo) ||
                !double.TryParse(textBox_blueJumpThree.Text, out hsBlueJumpThree) ||
                !double.TryParse(textBox_blueJumpFour.Text, out hsBlueJumpFour))
            {
                return;
            }

            if (_ls9926Secial != null)
            {
                _ls9926Secial.ls9926Data.BlueJumpOne = hsBlueJumpOne;
                _ls9926Secial.ls9926Data.BlueJumpTwo = hsBlueJumpTwo;
                _ls9926Secial.ls9926Data.BlueJumpThree = hsBlueJumpThree;
                _ls9926Secial.ls9926Data.BlueJumpFour = hsBlueJumpFour;
                _ls9926Secial.UpdateSetError(flag, hsBlueJumpOne, hsBlueJumpTwo, hsBlueJumpThree, hsBlueJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9926Secial.ls9926Data);
            }
        }

        /// <summary>
        /// Shows only the Two value of each colour, as held in the data after UpdateSetError. Null
        /// data leaves the boxes unchanged.
        /// </summary>
        private void UpdateLowGrayCompsetion(LS9926Data lsData)
        {
            if (lsData == null)
            {
                return;
            }
            // Held true for the three writes, so the jump TextChanged handlers reach SetErrorRed,
            // SetErrorGreen or SetErrorBlue and return at the guard.
            _isChangeValue = true;
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            _isChangeValue = false;
        }


        /// <summary>
        /// Skipped while _isChangeValue is set, so it does nothing when called inside another
        /// programmatic refresh.
        /// </summary>
        private void UpdateGammaParam()
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            textBox_minGama.Text = _ls9926Secial.ls9926Data.GammaStartValue.ToString();
            textBox_MaxGama.Text = _ls9926Secial.ls9926Data.GammaMaxValue.ToString();
            textBox_contrast.Text = _ls9926Secial.ls9926Data.ContrastValue.ToString();
            textBox_GammaStep.Value = _ls9926Secial.ls9926Data.GammaShift;
        }

        /// <summary>
        /// Flag 1 marks the Three box as the edited one.
        /// </summary>
        private void textBox_redJumpThree_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_redJumpThree.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorRed(1);
        }

        /// <summary>
        /// Flag 2 marks the Four box as the edited one.
        /// </summary>
        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_redJumpFour.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorRed(2);
        }

        /// <summary>
        /// Green Two box, flag 0.
        /// </summary>
        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_greenJumpTwo.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorGreen(0);

        }

        /// <summary>
        /// Green Three box, flag 1.
        /// </summary>
        private void textBox_greenJumpThree_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_greenJumpThree.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorGreen(1);
        }

        /// <summary>
        /// Green Four box, flag 2.
        /// </summary>
        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_greenJumpFour.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorGreen(2);
        }

        /// <summary>
        /// Blue Two box, flag 0.
        /// </summary>
        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_blueJumpTwo.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorBlue(0);
        }

        /// <summary>
        /// Blue Three box, flag 1.
        /// </summary>
        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_blueJumpThree.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorBlue(1);
        }

        /// <summary>
        /// Blue Four box, flag 2.
        /// </summary>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            double hsTextDouble = 0;

            if (!double.TryParse(textBox_blueJumpFour.Text, out hsTextDouble))
            {
                return;
            }
            SetErrorBlue(2);
        }

        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            //占空比
            int hsDutyRatio = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            // The list position, not the item text, is what gets stored and sent as the duty
            // ratio.
            _ls9926Secial.ls9926Data.DutyRation = hsDutyRatio;
            _ls9926Secial.UpdateDutyRation(hsDutyRatio);
        }

        /// <summary>
        /// Stores both the index and the displayed text of the preset. It then recomputes the
        /// default compensation, reinitialises _ls9926Secial and copies its data into
        /// _scanBdProp.LS9926Data. initilize() reloads the control from that copy, so the copy must
        /// happen first.
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            //BankPreset
            int hsBankPreset = comboBoxWithTooltip_BankPreset.SelectedIndex;
            string hsBankPresetStr = comboBoxWithTooltip_BankPreset.Text;
            _ls9926Secial.ls9926Data.BankPreset = hsBankPreset;
            _ls9926Secial.ls9926Data.BankPresetStr = hsBankPresetStr;
            _ls9926Secial.UpdateBankPreset(hsBankPresetStr, hsBankPreset);
            // Runs while _isChangeValue is still false, so the compensation is written into the
            // data and its box before Initailize and the copy.
            GetDefaultConpensate();
            _ls9926Secial.Initailize(true);
            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);

            initilize();
        }

        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Sent straight through UpdateRowMergeMode. Unlike most handlers here, it does not set
            // a field in ls9926Data.
            int rowMergeMode = (int)numericUpDown_RowMergeMode.Value;
            _ls9926Secial.UpdateRowMergeMode(rowMergeMode);
        }

        /// <summary>
        /// Builds the hint labels from the OE high and low levels, with the upper pulse limit fixed
        /// at 63. Example: valHight 3 and valLow 2 give "(2~63)", "( &gt;=10)" for the shadow,
        /// charge and error labels, and "( &gt;=4)" for the pre-pull label.
        /// </summary>
        private void SetminPulseLimit(int valHight, int valLow)
        {
            label_minPulseL.Text = "(" + valLow.ToString() + "~" + 63 + ")";
            label_lowGrayOffsetCompsentionRange.Text = "(" + valLow.ToString() + "~" + 63 + ")";
            //row vs row OE height pulre width
            label_LineShadowLimit.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            //row drop time parameter
            label_LineCharge9929.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";

            label_ErrorBegin.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            label_PrePullParameterArange.Text = "( >=" + (valHight + 1).ToString() + ")";
            //shadow row interval
            label_shadowArange.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            //row drop time parameteres
            if (_ls9926Secial != null)
            {
                // When SelectRowSwitch is 0, the row-charge hint is replaced by a fixed 0 to 7
                // range.
                if (_ls9926Secial.ls9926Data != null)
                {
                    if (_ls9926Secial.ls9926Data.SelectRowSwitch == 0)
                    {
                        label_LineCharge9929.Text = "(0" + "~" + 7 + ")";
                    }
                }
            }
        }

        private void SetMinErrorBegin()
        {

            // Example: OEHiLevel 3 and OELoLevel 2 give a minimum of 5. It reads
            // _ls9926Secial.ls9926Data without a null check, so both must already exist.
            int numerOEHight = _ls9926Secial.ls9926Data.OEHiLevel + _ls9926Secial.ls9926Data.OELoLevel;
            this.numericUpDown_ErrorBegin.Minimum = numerOEHight;
        }

        private void SetMinnumericUpDownVal()
        {
            // Reads the OE high level from _scanBdProp.LS9926Data rather than from _ls9926Secial.
            // All three shadow zero boxes get the same floor.
            int hsVal = _scanBdProp.LS9926Data.OEHiLevel;
            numericUpDownVal0.Minimum = hsVal;
            numericUpDownVal1.Minimum = hsVal;
            numericUpDownVal2.Minimum = hsVal;
        }
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Stored and sent. The default button below only writes values from 0 to 63 into this
            // box.
            int phaseClock = (int)numericUpDown_LineClockPhase.Value;
            _ls9926Secial.ls9926Data.LineClockPhase = phaseClock;
            _ls9926Secial.UpdateLineClockPhase(phaseClock);

        }

        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {

            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Stored in LineOutPutDalay and sent through UpdateRowOEDelay.
            int rowOuPutDelay = (int)numericUpDown_LineOutPutDalay.Value;
            _ls9926Secial.ls9926Data.LineOutPutDalay = rowOuPutDelay;
            _ls9926Secial.UpdateRowOEDelay(rowOuPutDelay);

        }

        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Also ignored while _isIntial is set, so loading the control does not send a
            // total-line update.
            if (_ls9926Secial == null || _isChangeValue || _isIntial)
            {
                return;
            }
            int totalRowNum = (int)numericUpDown_TotalNumber.Value;

            _ls9926Secial.ls9926Data.TotalNumber = totalRowNum;
            _ls9926Secial.UpdateTotalLine(totalRowNum);

        }

        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // As with the duty cycle, the list index is the value stored and sent.
            int hsLineDutyRatio = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;

            _ls9926Secial.ls9926Data.LineDutyCycle = hsLineDutyRatio;

            _ls9926Secial.UpdateLineDutyRation(hsLineDutyRatio);

        }

        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Both the red and green boxes are read, whichever one changed.
            UpdateRGBPhase();
        }

        /// <summary>
        /// The third phase argument is always 0; only the red and green boxes feed the call. There
        /// is no null check here, so callers must check _ls9926Secial first.
        /// </summary>
        private void UpdateRGBPhase()
        {
            int redData = (int)numericUpDown_RedDataPhase.Value;
            int greenData = (int)numericUpDown_GreenDataPhase.Value;

            _ls9926Secial.UpdateDataPhase(redData, greenData, 0);
        }

        /// <summary>
        /// Cancels validation when the trimmed text does not convert to a double, including empty
        /// or whitespace-only text. In WinForms this keeps focus in the box. The formatted string
        /// is not written back.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox tp = (TextBox)sender;
            string strValue = string.Empty;

            try
            {
                strValue = Convert.ToDouble(tp.Text.Trim()).ToString("0.0");
            }
            catch (Exception ex)
            {
                string temp = ex.ToString();
                e.Cancel = true;
            }
        }

        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // Same calls as UpdateRGBPhase, inlined.
            int redData = (int)numericUpDown_RedDataPhase.Value;
            int greenData = (int)numericUpDown_GreenDataPhase.Value;

            _ls9926Secial.UpdateDataPhase(redData, greenData, 0);
        }

        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            // The checkbox is stored and sent as 1 when checked and 0 otherwise.
            int check = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                check = 1;
            }
            _ls9926Secial.ls9926Data.RowJiangPing = check;

            _ls9926Secial.UpdateRowJiangPing(check);
        }

        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            GetDefaultConpensate();
        }

        /// <summary>
        /// Asks _ls9926Secial for the default compensation, then stores it in the data and shows
        /// it. It does nothing during a programmatic refresh.
        /// </summary>
        private void GetDefaultConpensate()
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }

            double value = _ls9926Secial.GetDefaultConpensate();
            _ls9926Secial.ls9926Data.CompensateValue = value;
            textBox_Conpensate.Text = value.ToString();
        }

        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }

            // A default outside 0 to 63 is dropped. Writing the box raises its ValueChanged
            // handler, which stores and sends the phase when the value differs.
            int value = _ls9926Secial.GetRowDefaultClock();
            if (value >= 0 && value <= 63)
            {
                numericUpDown_LineClockPhase.Value = value;
            }
        }

        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _isChangeValue)
            {
                return;
            }

            // The shadow zone is sent first, then the bank preset is recomputed, and the
            // compensation and 3D range are redisplayed from the data.
            int hsShadowZone = (int)numericUpDown_shadow.Value;
            _ls9926Secial.ls9926Data.ShadowZone = hsShadowZone;
            _ls9926Secial.UpdateShadowZone(hsShadowZone);
            SetBankPreset();
            UpdateCompsentionAnd3D(_ls9926Secial.ls9926Data);
        }

        /// <summary>
        /// Shows the compensation and resets the 3D box range to 0 through Value3DMax. A stored
        /// Value3D outside that range is shown as the maximum. Example: Value3DMax 20 with Value3D
        /// 25 shows 20, and the label reads "0~20".
        /// </summary>
        private void UpdateCompsentionAnd3D(LS9926Data lsData)
        {
            _isChangeValue = true;

            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            numericUpDown_3DParam.Minimum = 0;
            numericUpDown_3DParam.Maximum = lsData.Value3DMax;

            // The 3D ValueChanged handler below has no _isChangeValue check, so a changed Value
            // here still reaches UpDate3DParam and rewrites the compensation box.
            if (lsData.Value3D < numericUpDown_3DParam.Minimum || lsData.Value3D > numericUpDown_3DParam.Maximum)
            {
                numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
            }
            else
            {
                numericUpDown_3DParam.Value = lsData.Value3D;
            }
            label_3dRange.Text = "0~" + lsData.Value3DMax;

            _isChangeValue = false;
        }

        /// <summary>
        /// Shared by the three zero boxes. All three values are read, stored and sent together,
        /// whichever one changed. It has no _isChangeValue or null check, so programmatic changes
        /// are sent too.
        /// </summary>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            int zero0 = (int)numericUpDownVal0.Value;
            int zero1 = (int)numericUpDownVal1.Value;
            int zero2 = (int)numericUpDownVal2.Value;

            _ls9926Secial.ls9926Data.ShadowZeroVal0 = zero0;
            _ls9926Secial.ls9926Data.ShadowZeroVal1 = zero1;
            _ls9926Secial.ls9926Data.ShadowZeroVal2 = zero2;
            _ls9926Secial.UpDateShadowZoneVal(zero0, zero1, zero2);

        }

        private void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            // The value is stored first and then sent from the stored field.
            _ls9926Secial.ls9926Data.IsNewPcbVersion = checkBox_IsNewPcbVersion.Checked;

            _ls9926Secial.SetNewPcbVersion(_ls9926Secial.ls9926Data.IsNewPcbVersion);
        }

        /// <summary>
        /// Acts only when the list closes, and only if the chosen entry's Data differs from the
        /// current index, so picking the same entry again does nothing. The casts expect a
        /// ComboBoxDataSet item holding an int.
        /// </summary>
        private void comboBox_LeakageTotal_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet cds = (ComboBoxDataSet)comboBox_LeakageTotal.SelectedItem;
            if (cds != null)
            {
                int value = (int)cds.Data;
                if (value != _ls9926Secial.ls9926Data.CurLeakageIndex)
                {
                    _ls9926Secial.ls9926Data.CurLeakageIndex = value;
                    _ls9926Secial.SetCurLeakageIndex(value);
                    // The chip data is copied into the scan-board properties before initilize()
                    // reloads the control from them.
                    _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);

                    initilize();
                }
            }
        }

        /// <summary>
        /// Same flow as the leakage list, for the gray index.
        /// </summary>
        private void comboBox_GraySelect_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet cds = (ComboBoxDataSet)comboBox_GraySelect.SelectedItem;
            if (cds != null)
            {
                int value = (int)cds.Data;
                if (value != _ls9926Secial.ls9926Data.CurGrayIndex)
                {
                    _ls9926Secial.ls9926Data.CurGrayIndex = value;
                    _ls9926Secial.SetCurGrayIndex(value);
                    _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
                    initilize();
                }
            }
        }

        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            // Shows CompensateValue after the call, so the box reflects whatever UpDate3DParam
            // left in the data.
            int hsValue = (int)numericUpDown_3DParam.Value;
            _ls9926Secial.UpDate3DParam(hsValue);
            textBox_Conpensate.Text = _ls9926Secial.ls9926Data.CompensateValue.ToString();
        }

        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // An empty box is left alone so the user can clear it and type again.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (_scanBdProp == null || _ls9926Secial == null || _isChangeValue)
            {
                return;
            }
            int hsResult = 0;
            // Text that is not an integer is replaced with "60". That write raises this handler
            // again, which then stores and sends 60.
            if (!int.TryParse(textBox_Frame.Text, out hsResult))
            {
                textBox_Frame.Text = "60";
                return;
            }
            // Frequencies below 30 are neither stored nor sent. Example: "45" is sent as 45, while
            // "20" is ignored.
            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                _ls9926Secial.ls9926Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                _ls9926Secial.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            }
        }

        /// <summary>
        /// There is no _isChangeValue check, so programmatic writes from UpdateGammaParam and
        /// UpdataGamma are also stored and sent.
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }
            int hsResult = 0;
            // Text that is not an integer is replaced with "2", which re-enters this handler and
            // sends 2. No range is enforced here.
            if (!int.TryParse(textBox_minGama.Text, out hsResult))
            {
                textBox_minGama.Text = "2";
                return;
            }
            _ls9926Secial.ls9926Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9926Secial.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
        }

        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _ls9926Secial.ls9926Data == null)
            {
                return;
            }
            // Convert.ToInt32 rounds a fractional decimal Value to the nearest integer, with ties
            // to even.
            _ls9926Secial.ls9926Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9926Secial.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
        }

        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_ls9926Secial == null || _ls9926Secial.ls9926Data == null)
            {

                return;
            }
            UpdataGamma();
        }

        /// <summary>
        /// Writes the defaults into the two gamma boxes only. Their change handlers are what store
        /// the defaults in the data and send them.
        /// </summary>
        private void UpdataGamma()
        {
            int defaultGammaStartCount = 0;
            int defaultGammaSturct = 0;
            _ls9926Secial.GetGammaDefaultClock(out defaultGammaStartCount, out defaultGammaSturct);
            textBox_minGama.Text = defaultGammaStartCount.ToString();
            textBox_GammaStep.Value = defaultGammaSturct;

        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {

            if (_ls9926Secial != null)
            {
                // The work item starts on a pool thread and may begin before the progress form is
                // shown. The passed state is not read by the callback, which uses the field again.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), _ls9926Secial);/*调用参数*/
                string message;
                // When the language table has no entry, the built-in Chinese message is used.
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out message))
                {
                    message = "正在发送数据，请稍后...";
                }
                ShowProcessForm(message, true);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. The parameters are recomputed and applied before SendData
        /// builds the requests from them.
        /// </summary>
        private void SendDataThreadCabllBack(Object state/*接收参数*/)
        {

            if (_ls9926Secial != null)
            {
                _ls9926Secial.UpdateParamaters(false);
                ApplyData();

                SendData();
            }
        }

        /// <summary>
        /// Sends the requests in a fixed order: PM, the three DM blocks, clock phase and high, sub
        /// fields, refs per Vs, OE, then the gamma file. Each goes to the broadcast sender, port
        /// and scan-board addresses. Only the DM, OE and gamma requests carry
        /// OnWriteCompleteRequest.
        /// </summary>
        private void SendData()
        {
            // This runs off the UI thread, so the form is closed through BeginInvoke.
            if (_serverProxy == null || SelectedPortName == null || _ls9926Secial.ls9926Data == null)
            {
                // No completion callback fires, so the progress form opened by the click is closed here.
                this.BeginInvoke((MethodInvoker)delegate { CloseProcessForm(); });
                return;
            }
            PackageRequestWriteData req;

            // The PM block is sent without a completion callback.
            if (_ls9926Secial.ls9926Data.PmData != null)
            {
                req = TGProtocolParser.SetScanner_DMSecond(
                     SelectedPortName,
                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                     SystemAddress.PORT_BROADCAST_ADDRESS,
                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     @"Send9926PmData", false,
                     _ls9926Secial.ls9926Data.PmData,
                     null,
                     null
                     );

                _serverProxy.SendRequestWriteData(req);
            }

            // DmFirstData is sent with SetScanner_DMWSP.
            if (_ls9926Secial.ls9926Data.DmFirstData != null)
            {
                req = TGProtocolParser.SetScanner_DMWSP(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    @"SetScanner_DMWSP", false,
                    _ls9926Secial.ls9926Data.DmFirstData,
                    null,
                    OnWriteCompleteRequest
                    );

                _serverProxy.SendRequestWriteData(req);
            }

            // DmSecondData is sent with SetScanner_DMThird.
            if (_ls9926Secial.ls9926Data.DmSecondData != null)
            {
                req = TGProtocolParser.SetScanner_DMThird(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    @"SetScanner_DMThird", false,
                    _ls9926Secial.ls9926Data.DmSecondData,
                     null,
                     OnWriteCompleteRequest
                    );

                _serverProxy.SendRequestWriteData(req);




            }

            // DmThridData is sent with SetScanner_DMFirst.
            if (_ls9926Secial.ls9926Data.DmThridData != null)
            {

                req = TGProtocolParser.SetScanner_DMFirst(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    @"SetScanner_DMFirst", false,
                     _ls9926Secial.ls9926Data.DmThridData,
                    null,
                    OnWriteCompleteRequest
                  );

                _serverProxy.SendRequestWriteData(req);

            }
            //刷新各种参数
            if (_ls9926Secial != null)
            {
                // The clock phase request carries PositiveScan, and the clock high request carries
                // NegetiveScan. These four requests are sent on every call.
                req = TGProtocolParser.SetGclkPhase(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 "", false,
                 _ls9926Secial.ls9926Data.PositiveScan,
                 null,
                 null
                );
                _serverProxy.SendRequestWriteData(req);

                req = TGProtocolParser.SetGclkHigh(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 @"", false,
                 _ls9926Secial.ls9926Data.NegetiveScan,
                 null,
                 null
                );

                _serverProxy.SendRequestWriteData(req);

                // The sub-field and refs-per-Vs values come from _scanBdProp, not from the chip
                // data.
                req = TGProtocolParser.SetSubField(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 @"", false,
                 _scanBdProp.SubFields,
                 _scanBdProp.SubFieldPart,
                 null,
                 null
                );
                _serverProxy.SendRequestWriteData(req);

                req = TGProtocolParser.SetRefNumPerVs(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                 @"", false,
                 _scanBdProp.RefNumPerVs,
                 null,
                 null
                );
                _serverProxy.SendRequestWriteData(req);

                // The OE block is sent only when it exists.
                if (_ls9926Secial.ls9926Data.LS9926OEData != null)
                {
                    req = TGProtocolParser.SetScanner_OE(
                         SelectedPortName,
                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                         SystemAddress.PORT_BROADCAST_ADDRESS,
                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          @"SetScanner_OE", false,
                          _ls9926Secial.ls9926Data.LS9926OEData,
                          null,
                          OnWriteCompleteRequest
                          );

                    _serverProxy.SendRequestWriteData(req);
                }

                if (_ls9926Secial.ls9926Data.GameTable != null)
                {
                    PackageRequestWriteFile reqFile;
                    // When GammaValue is 0xfe, the red table overwrites GameTable from index 0 for
                    // the red table's length. GameTable must be at least that long, or Array.Copy
                    // throws.
                    if (_scanBdProp.GammaValue == 0xfe)
                    {
                        Array.Copy(_scanBdProp.RedGammaTable, _ls9926Secial.ls9926Data.GameTable, _scanBdProp.RedGammaTable.Length);
                    }

                    // The table goes to the fixed temp gamma file, and the request is then built
                    // from that path. Each send overwrites the same file.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _ls9926Secial.ls9926Data.GameTable, true);

                    reqFile = TGProtocolParser.SetRedGammaTable(
                        SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                         @"SetRedGammaTable", false,
                         ConstValue.TEMP_GAMMA_FILE,
                         0,
                         null,
                         OnWriteCompleteRequest
                        );
                    _serverProxy.SendRequestWriteFile(reqFile);
                }


            }
        }

        #endregion

    }

}
