/*
 * Event handlers of the LS9930 extension panel copy each edited control value into
 * _ls9930Secial.ls9930Data and pass it on through the matching Update or Set method of
 * _ls9930Secial. Most handlers return early when _ls9930Secial is null or while _isChangeValue is
 * true. UpdateRelatedParam sets that flag while it fills controls from an LS9930Data object, so
 * guarded handlers do not write loaded values back. Sending runs on a thread-pool thread, which
 * packs ls9930Data and scan-board settings into broadcast write requests; completion callbacks
 * return to the UI thread to report the result and close the progress form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Nova.Equipment.Protocol.TGProtocol;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.LctCommon;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9930Extend : UC_ChipExtendBase
    {
        #region // 绿G 校正//////////////////////////////////////////////////////////////

        /// <summary>
        /// This handler does not check _isChangeValue, so it also runs when UpdateRelatedParam
        /// writes GreenJumpFour into the box; the parsed number is thrown away and only decides
        /// whether SetErrorGreen is called.
        /// </summary>
        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            double dit = 0;
            // Text that is not a number, such as an empty box or a lone minus sign while typing,
            // returns without calling SetErrorGreen.
            if (!double.TryParse(textBox_greenJumpFour.Text, out dit))
                return;
            // The fourth green box passes index 2, the same mapping the blue handlers use, where
            // box two gives 0, box three gives 1 and box four gives 2.
            SetErrorGreen(2);
        }

        #endregion

         #region///蓝LS9930Extend_B///


        #region //蓝B 校正//


        /// <summary>
        /// The index is the box number minus two: "Two" passes 0 to SetErrorBlue. Like the green
        /// handler, there is no _isChangeValue guard, so filling the box from code also triggers
        /// it.
        /// </summary>
        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double dit = 0;
            // A failed parse, such as empty text during editing, skips SetErrorBlue entirely.
            if (!double.TryParse(textBox_blueJumpTwo.Text, out dit))
                return;

            SetErrorBlue(0);
        }

        /// <summary>
        /// Box three maps to index 1 by the same minus-two rule.
        /// </summary>
        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {
            double dit = 0;
            if (!double.TryParse(textBox_blueJumpThree.Text, out dit))
                return;

            SetErrorBlue(1);
        }

        /// <summary>
        /// Box four maps to index 2, matching the green fourth box.
        /// </summary>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            double dit = 0;
            if (!double.TryParse(textBox_blueJumpFour.Text, out dit))
                return;
            SetErrorBlue(2);
        }

        #endregion

        #endregion

        #region // 占空比/////////////////////////////////////////////////////////

        /// <summary>
        /// The selected position itself, not the item text, is stored as DutyRation and sent, so
        /// reordering the combo box items changes which value reaches UpdateDutyRation.
        /// </summary>
        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            // _isChangeValue is true while UpdateRelatedParam loads controls, so a change made
            // from code returns here instead of echoing the loaded value back to the chip object.
            if (_isChangeValue)
            {
                return;
            }

            // SelectedIndex can be -1 when the selection is cleared; that value is stored and sent
            // unchanged.
            int index = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            _ls9930Secial.ls9930Data.DutyRation = index;

            _ls9930Secial.UpdateDutyRation(index);
        }

        #endregion

        #region /// bank 预置  ///

  
        /// <summary>
        /// A bank preset replaces a whole set of parameters, so after storing the choice the chip
        /// object is reinitialised and the panel is refreshed from the result.
        /// </summary>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            int index = comboBoxWithTooltip_BankPreset.SelectedIndex;
            string selectStr = comboBoxWithTooltip_BankPreset.Text;

            // Both the index and the displayed text are kept, and both are passed to
            // UpdateBankPreset.
            _ls9930Secial.ls9930Data.BankPreset = index;

            _ls9930Secial.ls9930Data.BankPresetStr = selectStr;

            _ls9930Secial.UpdateBankPreset(selectStr, index);
            // Initailize(true) runs after UpdateBankPreset, so it works on the preset just
            // recorded.
            _ls9930Secial.Initailize(true);

            // The copy comes after Initailize(true), so _scanBdProp.LS9930Data receives the values
            // produced by reinitialisation rather than the ones from before the preset change.
            _ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);
            // initilize() runs last so the controls are reloaded only once the board property
            // object holds the new data.
            initilize();
        }




        #endregion

        #region /// RowMergeMode  ///

        /// <summary>
        /// The value goes only to UpdateRowMergeMode; unlike the neighbouring handlers, nothing is
        /// written to ls9930Data here.
        /// </summary>
        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            // NumericUpDown.Value is a decimal; the cast keeps the integer part, and the control's
            // own Minimum and Maximum bound it.
            int value = (int)numericUpDown_RowMergeMode.Value;

            _ls9930Secial.UpdateRowMergeMode(value);

        }
        #endregion

        #region /// 限制 ///
        /// <summary>
        /// Updates the range hints next to several inputs from the OE high and low levels. Example:
        /// valHight = 3 and valLow = 2 give "(2~15)" for the two minimum-pulse labels and "(
        /// &gt;=10)" for the four labels that use twice the sum, 2 * (3 + 2).
        /// </summary>
        private void SetminPulseLimit(int valHight,int valLow)
        {

            label_minPulseL.Text = "("  + valLow.ToString() + "~15)";
            label_lowGrayOffsetCompsentionRange.Text = "(" + valLow.ToString() + "~15)";
            label_LineShadowLimit.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            label_LineCharge9930.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            label_shadowArange.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            label_ErrorBegin.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            // When ls9930Data is available and SelectRowSwitch is 0, the line-charge hint is
            // replaced with a fixed "(0~7)" range; the other labels keep the computed text.
            if (_ls9930Secial != null && _ls9930Secial.ls9930Data != null)
            {
                if (_ls9930Secial.ls9930Data.SelectRowSwitch == 0)
                {
                    label_LineCharge9930.Text = "(0~7)";
                }
            }
        }

        /// <summary>
        /// Sets the lowest value the error-begin field accepts to OEHiLevel + OELoLevel, e.g. 3 + 2
        /// gives 5. Both _ls9930Secial and its ls9930Data are dereferenced without a check, so
        /// callers must ensure they exist.
        /// </summary>
        private void SetMinErrorBegin()
        {
            int lSetH = _ls9930Secial.ls9930Data.OEHiLevel + _ls9930Secial.ls9930Data.OELoLevel;

            // A NumericUpDown whose Value is below a new Minimum is raised to that Minimum, which
            // also raises its ValueChanged event.
            numericUpDown_ErrorBegin.Minimum = lSetH;
        }

        #endregion

        #region /// 回显模式///
        /// <summary>
        /// The check box is turned into a 0/1 flag: checked stores and sends 1, unchecked 0.
        /// </summary>
        private void checkBox_backMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            int index = 0;
            if (checkBox_backMode.Checked)
            {
                index = 1;
            }
            _ls9930Secial.ls9930Data.BackMode = index;

            _ls9930Secial.UpdateBackMode(index);
        }

        #endregion

        #region /// 行时钟相位  ///
        /// <summary>
        /// Also reached from crystalButton_LineClockPhaseDefual_Click, which sets this control's
        /// Value and lets this handler store and send it.
        /// </summary>
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            int value = (int)numericUpDown_LineClockPhase.Value;
            _ls9930Secial.ls9930Data.LineClockPhase = value;

            _ls9930Secial.UpdateLineClockPhase(value);
        }
        #endregion

        #region /// 行OE零相位  ///

        /// <summary>
        /// The control value is stored as LineOutPutDalay and sent through UpdateRowOEDelay.
        /// </summary>
        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_LineOutPutDalay.Value;
            _ls9930Secial.ls9930Data.LineOutPutDalay = value;

            _ls9930Secial.UpdateRowOEDelay(value);
        }
        #endregion

        #region /// 总行数  ///

        /// <summary>
        /// Besides the usual guards, this handler also skips while _isIntial is set, so the total
        /// line count is not sent during initialisation.
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            if (_isIntial)//初始化不执行
            {
                return;
            }
            // Stored first so ls9930Data matches what UpdateTotalLine sends.
            int value = (int)numericUpDown_TotalNumber.Value;
            _ls9930Secial.ls9930Data.TotalNumber = value;

            _ls9930Secial.UpdateTotalLine(value);
        }

        #endregion

        #region /// 行占空比  ///

        /// <summary>
        /// As with the duty-cycle box, the selection position is what gets stored and sent, not the
        /// item text.
        /// </summary>
        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            int index = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            _ls9930Secial.ls9930Data.LineDutyCycle = index;

            _ls9930Secial.UpdateLineDutyRation(index);
        }

        #endregion

        #region /// 红 绿 数据相位  ///
        /// <summary>
        /// The red control only triggers the update; UpdateRGBPhase reads both phase controls so
        /// the pair always goes out together.
        /// </summary>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            UpdateRGBPhase();
        }
        #endregion

        #region  /// 更新RGB 相位 ///
        /// <summary>
        /// Reads both phase controls each time, so a change to either sends the current pair; the
        /// third argument is always 0 here. It does not check _ls9930Secial, so callers do the null
        /// check, and it does not store the phases in ls9930Data.
        /// </summary>
        private void UpdateRGBPhase()
        {
            int redPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenPhase = (int)numericUpDown_GreenDataPhase.Value;

            _ls9930Secial.UpdateDataPhase(redPhase, greenPhase,0);
        }
        #endregion

        #region /// 输入校验 ///

        /// <summary>
        /// Shared Validating handler: the sender is cast to TextBox, so it must only be attached to
        /// TextBox controls, otherwise the cast throws InvalidCastException.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            //错误信息
            string errorInfo = string.Empty;

            TextBox tmpTextBox = (TextBox)sender;

            try
            {
                Convert.ToDouble(tmpTextBox.Text.Trim());
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Setting Cancel keeps focus in the text box until it holds a number; the
                // exception text itself is discarded.
                e.Cancel = true;
                
            }
        }

        #endregion


        /// <summary>
        /// 绿数据相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            // Builds the same red/green pair as UpdateRGBPhase and sends it directly with 0 as the
            // third argument.
            int redPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenPhase = (int)numericUpDown_GreenDataPhase.Value;
            _ls9930Secial.UpdateDataPhase(redPhase, greenPhase,0);
        }


        /// <summary>
        /// 奖平模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            // The check box becomes a 0/1 flag that is both stored in RowJiangPing and sent.
            int inDex = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                inDex = 1;
            }
            _ls9930Secial.ls9930Data.RowJiangPing = inDex;

            _ls9930Secial.UpdateRowJiangPing(inDex);
        }


        /// <summary>
        /// 获取默认补偿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            // The default is written both to ls9930Data and to the text box, which
            // UpdateRelatedParam and the 3D handler also fill from CompensateValue.
            double value = _ls9930Secial.GetDefaultConpensate();
            _ls9930Secial.ls9930Data.CompensateValue = value;
            textBox_Conpensate.Text = value.ToString();
        }

        /// <summary>
        /// 获取行时钟相位默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }
            int value = _ls9930Secial.GetRowDefaultClock();
            // Only defaults from 0 to 63 are applied; a result such as -1 leaves the control
            // unchanged. Setting Value raises the line clock phase ValueChanged handler, which
            // stores and sends the value, since _isChangeValue was already checked false above.
            if (value >= 0 && value <= 63)
            {
                numericUpDown_LineClockPhase.Value = value;
            }

        }

        #region /// Shadow Zone  ///
        /// <summary>
        /// Changing the shadow zone also affects the bank preset and the compensation/3D values, so
        /// both are refreshed after the update.
        /// </summary>
        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            int value = (int)numericUpDown_shadow.Value;
            _ls9930Secial.ls9930Data.ShadowZone = value;
            _ls9930Secial.UpdateShadowZone(value);

            // SetBankPreset and UpdateCompsentionAnd3D run after UpdateShadowZone, so they see the
            // new ShadowZone already stored in ls9930Data.
            SetBankPreset();
            UpdateCompsentionAnd3D(_ls9930Secial.ls9930Data);
        }

        /// <summary>
        /// One handler serves all three value controls: it always reads all three and sends them
        /// together, whichever one changed. It has neither the null guard nor the _isChangeValue
        /// guard.
        /// </summary>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            int value0 = (int)numericUpDownVal0.Value;
            int value1 = (int)numericUpDownVal1.Value;
            int value2 = (int)numericUpDownVal2.Value;

            _ls9930Secial.ls9930Data.ShadowZeroVal0 = value0;
            _ls9930Secial.ls9930Data.ShadowZeroVal1 = value1;
            _ls9930Secial.ls9930Data.ShadowZeroVal2 = value2;

            _ls9930Secial.UpDateShadowZoneVal( value0, value1, value2);
        }

        #endregion

        #region /// 低功耗模式  ///
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (_isChangeValue)
            {
                return;
            }

            _ls9930Secial.ls9930Data.IsLowPower = checkBox_LowPower.Checked;
            _ls9930Secial.UpdateLowPower(checkBox_LowPower.Checked);
        }
        #endregion

        #region /// 最低亮度  ///

        /// <summary>
        /// Empty text returns at once so the box can be cleared while typing without anything being
        /// sent.
        /// </summary>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            if (textBox_minGama.Text == "")
                return;
            int click = 0;
            // Non-integer text, e.g. "a" or "1.5", resets the box to "2". That assignment raises
            // this handler again, which then parses 2, stores it as GammaStartValue and calls
            // UpdateGammaStartValue(2).
            if (!int.TryParse(textBox_minGama.Text, out click))
            {
                textBox_minGama.Text = "2";
                return;
            }
            // Convert.ToInt32 cannot fail here because int.TryParse already accepted the same
            // text; click holds the same number.
            _ls9930Secial.ls9930Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9930Secial.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
        }

        /// <summary>
        /// Checks ls9930Data as well as _ls9930Secial but not _isChangeValue, so the value set by
        /// UpdataGamma is also stored and sent through this handler.
        /// </summary>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null || _ls9930Secial.ls9930Data == null)
                return;
            _ls9930Secial.ls9930Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9930Secial.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));

        }
        #endregion

        #region Gain设置 Start  2015/08/20修改
        /// <summary>
        /// 回车键处理
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // GetCurrentGain shows a message and returns false for empty or non-integer text,
            // leaving the scroll bar untouched.
            int gainCurrent = 0;
            if (!GetCurrentGain(floatNumberTextbox_RedGain.Text, out gainCurrent))
            {
                return;
            }
            // The scroll bar takes the clamped gain, then its Scroll handler is called by hand
            // with null arguments because setting Value from code does not raise Scroll.
            hScrollBar_RGain.Value = gainCurrent;
            hScrollBar_RGain_Scroll(null, null);
            // Writes the clamped value back, so a typed 150 is shown as 100.
            floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();

            // All three bars are read so the current for every colour is sent, not only the red
            // one.
            int value_R = hScrollBar_RGain.Value;
            int value_G = hScrollBar_GGain.Value;
            int value_B = hScrollBar_BGain.Value;
            if (_ls9930Secial != null)
            {
                // UpdateParamaters(false) runs before UpdateCurrent, so the parameters are
                // refreshed before the new R, G and B values are applied.
                _ls9930Secial.UpdateParamaters(false);
                _ls9930Secial.UpdateCurrent(value_R, value_G, value_B);
            }

        }

        /// <summary>
        /// 回车键处理
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int gainCurrent = 0;
            if (!GetCurrentGain(floatNumberTextbox_GreenGain.Text, out gainCurrent))
            {
                return;
            }
            // Same flow as the red handler: clamp, move the bar, run its Scroll handler by hand,
            // then send all three values.
            hScrollBar_GGain.Value = gainCurrent;
            hScrollBar_GGain_Scroll(null, null);

            int value_R = hScrollBar_RGain.Value;
            int value_G = hScrollBar_GGain.Value;
            int value_B = hScrollBar_BGain.Value;
            if (_ls9930Secial != null)
            {
                _ls9930Secial.UpdateParamaters(false);
                _ls9930Secial.UpdateCurrent(value_R, value_G, value_B);
            }
        }

        /// <summary>
        /// 回车键处理
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int gainCurrent = 0;
            if (!GetCurrentGain(floatNumberTextbox_BlueGain.Text, out gainCurrent))
            {
                return;
            }
            // Same flow for blue; the green and red bars are read as they stand.
            hScrollBar_BGain.Value = gainCurrent;
            hScrollBar_BGain_Scroll(null, null);

            int value_R = hScrollBar_RGain.Value;
            int value_G = hScrollBar_GGain.Value;
            int value_B = hScrollBar_BGain.Value;
            if (_ls9930Secial != null)
            {
                _ls9930Secial.UpdateParamaters(false);
                _ls9930Secial.UpdateCurrent(value_R, value_G, value_B);
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // _textValueIsChanged is cleared before the call, so a second LostFocus raised while
            // it runs, for instance when GetCurrentGain opens its message box, does not repeat it.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                // Leaving the box applies the typed gain exactly as the Enter key does; the null
                // arguments are not used by that handler.
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // Same pattern as the red box, with the same shared _textValueIsChanged flag.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Same pattern; the flag is shared by all three gain boxes.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 获取当前Gain值，并做数据合理性判断
        /// </summary>
        private bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // An empty string shows the localized "InputDataFormat" message, or the built-in
            // fallback text when no translation is found, and reports failure.
            if (setCurrent == "")
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out msg))
                {
                    msg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            try
            {
                // Convert.ToInt32 throws for text such as "1.5", "abc" or a number beyond the int
                // range; the catch below turns that into the same message.
                currentStepIndex = Convert.ToInt32(setCurrent);
                // The result is clamped to 0..100: "-5" becomes 0 and "250" becomes 100, and both
                // still return true.
                if (currentStepIndex < 0)    //解决电流设为0的时候，打开小开关屏不亮的问题
                    currentStepIndex = 0;
                else if (currentStepIndex > 100)
                    currentStepIndex = 100;
                return true;
            }
            catch
            {
                // Same message as the empty case, so the user sees one text for every invalid
                // input.
                string msg = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out msg))
                {
                    msg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
        }
        #endregion    //Gain设置 End

        #region /// requestCode specialValue ///

        /// <summary>
        /// Changing the leakage selection changes dependent parameters, so after SetCurLeakageIndex
        /// the data is copied to _scanBdProp and the related controls are reloaded. There is no
        /// _isChangeValue guard.
        /// </summary>
        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            int index = comboBox_LeakageTotal.SelectedIndex;
            _ls9930Secial.ls9930Data.CurLeakageIndex = index;
            _ls9930Secial.SetCurLeakageIndex(index);

            // The copy must precede UpdateRelatedParam, which reads from _scanBdProp.LS9930Data,
            // not from ls9930Data.
            _ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);

            UpdateRelatedParam(_scanBdProp.LS9930Data);
        }

        /// <summary>
        /// Same flow as the leakage box, followed by a reload of the default gamma values for the
        /// new gray level.
        /// </summary>
        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;
            int graySelIndex = comboBox_GraySelect.SelectedIndex;
            _ls9930Secial.ls9930Data.CurGrayIndex = graySelIndex;
            _ls9930Secial.SetCurGrayIndex(graySelIndex);

            _ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);

            UpdateRelatedParam(_scanBdProp.LS9930Data);
            // Called last so the gamma defaults are fetched after SetCurGrayIndex has taken
            // effect.
            crystalButton_DefaultGamma_Click(null, null);
        }

        /// <summary>
        /// Fills the voltage, shadow, elimination, compensation and jump controls from lsData. A
        /// null argument does nothing.
        /// </summary>
        private void UpdateRelatedParam(LS9930Data lsData)
        {
            if (lsData == null)
                return;
            // While the flag is true, handlers that check _isChangeValue return early, so these
            // assignments only display values and do not send them; handlers without that check,
            // such as the jump text boxes, still run.
            _isChangeValue = true;
            numericUpDown_ColUpVoltateOne.Value = lsData.ColUpVoltageOne;
            numericUpDown_ColUpVoltateTwo.Value = lsData.ColUpVoltageTwo;
            numericUpDown_ColUpVoltateThree.Value = lsData.ColUpVoltageThree;

            numericUpDown_RowEliminateVoltageR.Value = lsData.RowBankVoltageRed;
            numericUpDown_RowEliminateVoltageG.Value = lsData.RowBankVoltageGreen;
            numericUpDown_RowEliminateVoltageB.Value = lsData.RowBankVoltageBlue;

            numericUpDown_LineShadow.Value = lsData.RowShadow;
            numericUpDown_RowEliminateModeOne.Value = lsData.RowEliminateModeOne;
            numericUpDown_RowEliminateModeTwo.Value = lsData.RowEliminateModeTwo;
            numericUpDown_RowEliminateModeThree.Value = lsData.RowEliminateModeThree;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();

            textBox_redJumpOne.Text = lsData.RedJumpOne.ToString();
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_redJumpThree.Text = lsData.RedJumpThree.ToString();
            textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            
            textBox_greenJumpOne.Text = lsData.GreenJumpOne.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_greenJumpThree.Text = lsData.GreenJumpThree.ToString();
            textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();


            textBox_blueJumpOne.Text = lsData.BlueJumpOne.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            textBox_blueJumpThree.Text = lsData.BlueJumpThree.ToString();
            textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();
            // Reset at the end so later user edits are sent again.
            _isChangeValue = false;
        }

        private void comboBox_GraySelect_DropDownClosed(object sender, EventArgs e)
        {
            // The item's Data field, not its position, is used as the gray index here.
            ComboBoxDataSet selectedValue = (ComboBoxDataSet)comboBox_GraySelect.SelectedItem;
            if (selectedValue != null)
            {
                int graySelIndex = (int)selectedValue.Data;
                // The selection-change handler has already stored SelectedIndex as CurGrayIndex,
                // so this branch runs only when the item's Data differs from its position in the
                // list; it then reinitialises the whole panel with initilize() instead of the
                // partial refresh.
                if (graySelIndex != _ls9930Secial.ls9930Data.CurGrayIndex)
                {
                    _ls9930Secial.ls9930Data.CurGrayIndex = graySelIndex;
                    _ls9930Secial.SetCurGrayIndex(graySelIndex);

                    _ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);
                    initilize();

                }
            }
        }

        #endregion

        #region  /// 数据发送 ///

        /// <summary>
        /// Queues the send on the thread pool and shows a progress form; the form is closed by
        /// OnWriteCompleteRequest or by the early exit in SendData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (_ls9930Secial != null)
            {
                // The work is queued before ShowProcessForm, so sending can start while the form
                // is still opening.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SendDataThreadCabllBack), _ls9930Secial);

                string msg;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out msg))
                {
                    msg = "正在发送数据，请稍后...";
                }
                ShowProcessForm(msg, true);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. UpdateParamaters(false) and ApplyData run before SendData,
        /// so whatever they leave in ls9930Data is what gets packed.
        /// </summary>
        private void SendDataThreadCabllBack(object state)
        {
            if (_ls9930Secial != null)
            {
                _ls9930Secial.UpdateParamaters(false);

                ApplyData();

                SendData();
            }
        }

        private void SendData()
        {
            // This exits when there is no server proxy, no port or no data. In that case no
            // completion callback fires, so the progress form opened by the click handler is
            // closed here.
            if (_serverProxy == null || SelectedPortName == null || _ls9930Secial.ls9930Data == null)
            {
                this.BeginInvoke((MethodInvoker)delegate { CloseProcessForm(); });
                return;
            }

            // Every request below targets the broadcast sender, port and scan-board addresses, so
            // all connected boards receive the same data.
            PackageRequestWriteData packageRequestWriteData;
            // Each data block is sent only when present; the PM block carries no completion
            // callback, so it never reports back or closes the progress form.
            if (_ls9930Secial.ls9930Data.PmData != null)
            {
                //pm数据
                packageRequestWriteData = TGProtocolParser.SetScanner_DMSecond(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "Send9929PmData",
                                                                               false,
                                                                               _ls9930Secial.ls9930Data.PmData,
                                                                               null,
                                                                               null);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
            }

            if (_ls9930Secial.ls9930Data.DmFirstData != null)
            {
                // Note the pairing: DmFirstData goes out with SetScanner_DMWSP, DmSecondData with
                // SetScanner_DMThird and DmThridData with SetScanner_DMFirst. These three carry
                // OnWriteCompleteRequest.
                packageRequestWriteData = TGProtocolParser.SetScanner_DMWSP(SelectedPortName,
                                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                              "SetScanner_DMWSP",
                                                                              false,
                                                                              _ls9930Secial.ls9930Data.DmFirstData,
                                                                              null,
                                                                              OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
            if (_ls9930Secial.ls9930Data.DmSecondData != null)
            {
                packageRequestWriteData = TGProtocolParser.SetScanner_DMThird(SelectedPortName,
                                                                             SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                             SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                             "SetScanner_DMThird",
                                                                             false,
                                                                             _ls9930Secial.ls9930Data.DmSecondData,
                                                                             null,
                                                                             OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
            if (_ls9930Secial.ls9930Data.DmThridData != null)
            {
                packageRequestWriteData = TGProtocolParser.SetScanner_DMFirst(SelectedPortName,
                                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                              "SetScanner_DMFirst",
                                                                              false,
                                                                              _ls9930Secial.ls9930Data.DmThridData,
                                                                              null,
                                                                              OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
            }
            // The scan-direction, sub-field and reference-count requests below are sent without a
            // callback or tag, so their results are not reported.
            if (_ls9930Secial != null)
            {
                //正扫描
                packageRequestWriteData = TGProtocolParser.SetGclkPhase(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "",
                                                                               false,
                                                                               _ls9930Secial.ls9930Data.PositiveScan,
                                                                               null,
                                                                               null);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);

                // Despite the builder name, the value passed is NegetiveScan, paired with
                // PositiveScan in SetGclkPhase above.
                packageRequestWriteData = TGProtocolParser.SetGclkHigh(SelectedPortName, 
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "",
                                                                               false,
                                                                               _ls9930Secial.ls9930Data.NegetiveScan,
                                                                               null,
                                                                               null);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);

                // SubFields, SubFieldPart and RefNumPerVs come from _scanBdProp rather than from
                // ls9930Data.
                packageRequestWriteData = TGProtocolParser.SetSubField(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "",
                                                                               false,
                                                                               _scanBdProp.SubFields,
                                                                               _scanBdProp.SubFieldPart,
                                                                               null,
                                                                               null);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);

                packageRequestWriteData = TGProtocolParser.SetRefNumPerVs(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "",
                                                                               false,
                                                                               _scanBdProp.RefNumPerVs,
                                                                               null,
                                                                               null);
                _serverProxy.SendRequestWriteData(packageRequestWriteData);
                if (_ls9930Secial.ls9930Data.LS9930OEData != null)
                {
                    packageRequestWriteData = TGProtocolParser.SetScanner_OE(SelectedPortName,
                                                                                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                  "SetScanner_OE",
                                                                                  false,
                                                                                  _ls9930Secial.ls9930Data.LS9930OEData,
                                                                                  null,
                                                                                  OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                }
                // The gamma table travels as a file: it is written to ConstValue.TEMP_GAMMA_FILE
                // and that file is sent with the "SetRedGammaTable" tag, the only tag that
                // produces a success message.
                if (_ls9930Secial.ls9930Data.GameTable != null)
                {
                    // When _scanBdProp.GammaValue is 254, the first RedGammaTable.Length entries
                    // of GameTable are overwritten with the red gamma table before writing.
                    if (_scanBdProp.GammaValue == 254)
                    {
                        Array.Copy(_scanBdProp.RedGammaTable, _ls9930Secial.ls9930Data.GameTable, _scanBdProp.RedGammaTable.Length);
                    }
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _ls9930Secial.ls9930Data.GameTable, true);
                    PackageRequestWriteFile packageRequestWriteFile = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                         "SetRedGammaTable",
                         false,
                         ConstValue.TEMP_GAMMA_FILE,
                         0,
                         null,
                         OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteFile(packageRequestWriteFile);
                }
            }
        }

        /// <summary>
        /// Shared completion callback for every request sent with it, so it runs once per such
        /// request, and each run closes the progress form.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Called from a non-UI thread, it re-invokes itself synchronously on the UI thread
                // with the same arguments before touching any controls.
                CompletePackageRequestEventHandler invokeMethod = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                this.Invoke(invokeMethod, new object[] {sender, e});
            }
            else
            {
                //操作失败返回
                string msg = string.Empty;
                // A request counts as successful only when AckCode is 0, CommResult is OK and
                // PackResult is ok; any other combination shows the failure message.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.OK) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // A successful DM or OE request closes the progress form silently; only the
                    // gamma file write announces success.
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out msg))
                        {
                            msg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out msg))
                    {
                        msg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Faulst);
                }
                // Runs on both paths, so the progress form closes after the first completed
                // request that carries this callback.
                CloseProcessForm();
            }
        }
        #endregion




        #region /// 3D参数 ///

        /// <summary>
        /// After UpDate3DParam, the compensation box is refreshed from ls9930Data, so it shows any
        /// CompensateValue that call leaves there.
        /// </summary>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Secial == null)
                return;

            if (_isChangeValue)
            {
                return;
            }

            int value = (int)numericUpDown_3DParam.Value;

            _ls9930Secial.UpDate3DParam(value);
            textBox_Conpensate.Text = _ls9930Secial.ls9930Data.CompensateValue.ToString(); 
        }

        #endregion


        #region // Gamma  方面设置 /////////////////////////////////////////////////////////////////////


        /// <summary>
        /// Also called from comboBox_GraySelect_SelectedIndexChanged with null arguments, which are
        /// not used.
        /// </summary>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_ls9930Secial == null || _ls9930Secial.ls9930Data == null)
                return;

            UpdataGamma();
        }

        /// <summary>
        /// Fetches the default gamma start and shift and puts them into the two controls; their own
        /// change handlers then store and send the values, as TextChanged and ValueChanged fire
        /// when the value differs.
        /// </summary>
        private void UpdataGamma()
        {
            int gammaStart, gammaShift; ;
            _ls9930Secial.GetGammaDefaultClock(out gammaStart, out gammaShift);

            // Assigning the text raises textBox_minGama_TextChanged, which stores GammaStartValue
            // and calls UpdateGammaStartValue.
            textBox_minGama.Text = gammaStart.ToString();
            textBox_GammaStep.Value =gammaShift;

        }



        #endregion
    }
}
