/*
 * Turns edits in a hardware-extension settings control into updates on the shared _extendProperty
 * object. Each handler reads its controls, stores the values on the property and calls the
 * matching Update method, and several then copy recomputed values such as the gamma maximum,
 * contrast or default compensation back into text boxes. The _isChangeValue flag ties this
 * together: most handlers return early while it is set, and the loaders that fill controls from
 * the property set it around their writes so the change events they cause send nothing back. Three
 * scroll bars map RGB gain steps to percent text boxes and back, and sending runs ApplyData,
 * UpdateParamaters and SendData on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 硬件拓展控件
    /// </summary>
    public partial class UC_LS9935BExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// 设置四个SCAN是否进入按钮
        /// </summary>
        private void SetStartScan()
        {
            // Nothing is stored while the property is missing or while controls are being filled
            // from it, since each start scan box's ValueChanged handler ends up here.
            if (_extendProperty == null || _isChangeValue)
                return;
            // All four boxes are read on every call, not just the one that changed, so the
            // property fields and UpdateStartScan always get a full set of four values.
            int startScanOne = (int)numericUpDown_StartScanOne.Value;
            int startScanTwo = (int)numericUpDown_StartScanTwo.Value;
            int startScanThree = (int)numericUpDown_StartScanThree.Value;
            int startScanFour = (int)numericUpDown_StartScanFour.Value;
            _extendProperty.StartScanOne = startScanOne;
            _extendProperty.StartScanTwo = startScanTwo;
            _extendProperty.StartScanThree = startScanThree;
            _extendProperty.StartScanFour = startScanFour;
            _extendProperty.UpdateStartScan(startScanOne, startScanTwo, startScanThree, startScanFour);
        }

        /// <summary>
        /// 设置bank值
        /// </summary>
        private void SetBankPreset()
        {
            // Runs after every start colour or start scan edit, so any such edit returns the bank
            // preset to the first entry; during a guarded load it is skipped and the selection is
            // left as it was.
            if (_extendProperty == null || _isChangeValue)
                return;
            // If the index was not already 0, changing it raises the bank preset handler here,
            // so the guard is set around it and the preset it would store is stored here, before
            // UpdateBankPreset(null, 0) runs.
            _isChangeValue = true;
            comboBoxWithTooltip_BankPreset.SelectedIndex = 0;
            _isChangeValue = false;
            _extendProperty.BankPreset = 0;
            _extendProperty.BankPresetStr = comboBoxWithTooltip_BankPreset.Text;
            // The preset name is passed as null to this update, while the combo box handler passes
            // the selected text along with the index.
            _extendProperty.UpdateBankPreset(null, 0);
        }

        /// <summary>
        /// 转换开始颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            // The start colour is stored first and the bank preset reset second, the same order
            // the other three colour handlers and the four start scan handlers use.
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 转换开始颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 转换开始颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 转换开始颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 设置四个SCAN是否进入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            // Each of the four start scan boxes goes through the same pair of calls; SetStartScan
            // stores all four values, so it does not matter which box fired.
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置四个SCAN是否进入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置四个SCAN是否进入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 设置四个SCAN是否进入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 更新低损补偿
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateLowGrayCompsetion(ChipLS9935BExtendProperty lsData)
        {
            // Only the three JumpFour boxes are refreshed, under the guard, so their change events
            // do not feed the values straight back into the property.
            if (lsData == null)
                return;
            _isChangeValue = true;
            textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// 设置红色
        /// </summary>
        private void SetErrorRed(int flag)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            double intShift = Convert.ToDouble(textBox_redJumpTwo.Text);
            double shift = Convert.ToDouble(textBox_redJumpFour.Text);
            double complement = Convert.ToDouble(textBox_redCompsention.Text);
            _extendProperty.RedJumpTwo = intShift;
            _extendProperty.RedJumpFour = shift;
            _extendProperty.RedCompsentionOne = complement;
            // UpdateSetError takes the flag, a fixed 0, the JumpTwo value, then the compensation
            // value and last the JumpFour value, an order that differs from the three stores
            // above; the green and blue versions pass their values the same way.
            _extendProperty.UpdateSetError(flag, 0, intShift, complement, shift);
            // The gamma maximum is read back from the property after the update and shown, as in
            // the green and blue versions.
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 设置绿色
        /// </summary>
        private void SetErrorGreen(int flag)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            double greenIntshift = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double greenShift = Convert.ToDouble(textBox_greenJumpFour.Text);
            double greenComplement = Convert.ToDouble(textBox_greenCompsention.Text);
            _extendProperty.GreenJumpTwo = greenIntshift;
            _extendProperty.GreenJumpFour = greenShift;
            _extendProperty.GreenCompsentionOne = greenComplement;
            // The flag is passed through unchanged; the handlers in this code only ever pass 1.
            _extendProperty.UpdateSetError(flag, 0, greenIntshift, greenComplement, greenShift);
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 设置蓝色
        /// </summary>
        private void SetErrorBlue(int flag)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            double blueIntshift = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double blueShift = Convert.ToDouble(textBox_blueJumpFour.Text);
            double blueComplement = Convert.ToDouble(textBox_blueCompsention.Text);
            _extendProperty.BlueJumpTwo = blueIntshift;
            _extendProperty.BlueJumpFour = blueShift;
            _extendProperty.BlueCompsentionOne = blueComplement;
            _extendProperty.UpdateSetError(flag, 0, blueIntshift, blueComplement, blueShift);
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 更新Gama参数
        /// </summary>
        private void UpdateGammaParam()
        {
            // Only copies the gamma start, maximum, contrast and step from the property into their
            // controls; nothing is stored.
            if (_extendProperty == null || _isChangeValue)
                return;
            textBox_minGama.Text = _extendProperty.GammaStartValue.ToString();
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
            textBox_GammaStep.Value = _extendProperty.GammaShift;
        }

        /// <summary>
        /// 红色校正移动量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_redJumpThree_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0;
            // Text that does not parse as a number is ignored; the values sent come from the red
            // JumpTwo, JumpFour and compensation boxes, while this box's text is only checked.
            if (!double.TryParse(textBox_redJumpThree.Text, out val))
            {
                return;
            }
            SetErrorRed(1);
        }

        /// <summary>
        /// 绿色校正移动量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_greenJumpThree_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0;
            if (!double.TryParse(textBox_greenJumpThree.Text, out val))
            {
                return;
            }
            SetErrorGreen(1);
        }

        /// <summary>
        /// 蓝色校正移动量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {
            // Unlike the red and green handlers this one also returns early during loads;
            // SetErrorBlue checks the same flag, so the outcome is the same.
            if (_isChangeValue)
            {
                return;
            }
            double val = 0.0;
            if (!double.TryParse(textBox_blueJumpThree.Text, out val))
            {
                return;
            }
            SetErrorBlue(1);
        }

        /// <summary>
        /// BankPreSet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: the preset is stored and sent, the default compensation is
            // recomputed, the property is reinitialized with Initailize(true), and only then are
            // the controls reloaded from it by initilize.
            if (_extendProperty == null || _isChangeValue)
                return;
            int selectIndex = comboBoxWithTooltip_BankPreset.SelectedIndex;
            string bankPreset = comboBoxWithTooltip_BankPreset.Text;
            _extendProperty.BankPreset = selectIndex;
            _extendProperty.BankPresetStr = bankPreset;
            _extendProperty.UpdateBankPreset(bankPreset, selectIndex);
            GetDefaultConpensate();
            _extendProperty.Initailize(true);
            initilize(_extendProperty);
        }

        /// <summary>
        /// 行合并数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // The row merge value is stored in the property's DutyRation field before it is sent.
            int rateVal = (int)numericUpDown_RowMergeMode.Value;
            _extendProperty.DutyRation = rateVal;
            _extendProperty.UpdateRowMergeMode(rateVal);
        }

        /// <summary>
        /// 设置最小脉冲宽度限制
        /// </summary>
        /// <param name="valHight"></param>
        /// <param name="valLow"></param>
        private void SetminPulseLimit(int valHight, int valLow)
        {

        }

        /// <summary>
        /// 行切换时钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            int val = (int)numericUpDown_LineClockPhase.Value;
            _extendProperty.LineClockPhase = val;
            _extendProperty.UpdateLineClockPhase(val);
        }

        /// <summary>
        /// 行切换输出延迟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            int rowOeDelay = (int)numericUpDown_LineOutPutDalay.Value;
            _extendProperty.LineOutPutDalay = rowOeDelay;
            _extendProperty.UpdateRowOEDelay(rowOeDelay);
        }

        /// <summary>
        /// 更新驱动总 行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Besides the usual guard, changes are also ignored while _isIntial is set.
            if (_extendProperty == null || _isChangeValue || _isIntial)
            {
                return;
            }
            int val = (int)numericUpDown_TotalNumber.Value;
            _extendProperty.TotalNumber = val;
            _extendProperty.UpdateTotalLine(val);
            // The gamma maximum is read back after the new total line count is sent and shown in
            // its box.
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
        }

        /// <summary>
        /// 切换占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // The selected index itself, starting at 0, is what is stored and sent, not the item
            // text.
            int rate = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            _extendProperty.LineDutyCycle = rate;
            _extendProperty.UpdateLineDutyRation(rate);
        }

        /// <summary>
        /// RED选相值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // Red and green are always sent together through UpdateRGBPhase, with 0 as the third
            // phase.
            UpdateRGBPhase();
        }

        /// <summary>
        /// 更新三个相值
        /// </summary>
        private void UpdateRGBPhase()
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            int redVal = (int)numericUpDown_RedDataPhase.Value;
            int greenVal = (int)numericUpDown_GreenDataPhase.Value;
            // Both values are re-read from their controls on each call and the third phase
            // argument is always 0.
            _extendProperty.UpdateDataPhase(redVal, greenVal, 0);
        }

        /// <summary>
        /// Does the same work as UpdateRGBPhase inline: reads the red and green boxes and sends
        /// them with 0 as the third phase.
        /// </summary>
        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            int redVal = (int)numericUpDown_RedDataPhase.Value;
            int greenVal = (int)numericUpDown_GreenDataPhase.Value;
            _extendProperty.UpdateDataPhase(redVal, greenVal, 0);
        }

        /// <summary>
        /// 行降频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // Checked maps to 1 and unchecked to 0, and that integer is stored and sent.
            int val = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                val = 1;
            }
            _extendProperty.RowJiangPing = val;
            _extendProperty.UpdateRowJiangPing(val);
        }

        /// <summary>
        /// 获取默认补偿值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            GetDefaultConpensate();
        }

        /// <summary>
        /// 获取默认补偿值
        /// </summary>
        private void GetDefaultConpensate()
        {
            // The default compensation is asked from the property, stored back on it as
            // CompensateValue and shown; it is also recalculated after a bank preset or frame rate
            // change.
            if (_extendProperty == null || _isChangeValue)
                return;
            double compValue = _extendProperty.GetDefaultConpensate();
            _extendProperty.CompensateValue = compValue;
            textBox_Conpensate.Text = compValue.ToString();
        }

        /// <summary>
        /// 恢复时钟默认相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // The default index is only applied when it lies within 0 to 63; otherwise the box
            // keeps its current value.
            int index = _extendProperty.GetRowDefaultClock();
            if (index < 0 || index > 63)
            {
                return;
            }
            // Setting Value raises the control's ValueChanged event; NumericUpDown throws if the
            // index is outside the control's own Minimum and Maximum.
            numericUpDown_LineClockPhase.Value = index;
        }

        /// <summary>
        /// 三个黑电平
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // One handler serves all three boxes, so all three values are re-read, stored and sent
            // together on every change.
            int val0 = (int)numericUpDownVal0.Value;
            int val1 = (int)numericUpDownVal1.Value;
            int val2 = (int)numericUpDownVal2.Value;
            _extendProperty.ShadowZeroVal0 = val0;
            _extendProperty.ShadowZeroVal1 = val1;
            _extendProperty.ShadowZeroVal2 = val2;
            int ret = _extendProperty.UpDateShadowZoneVal(val0, val1, val2);
        }

        /// <summary>
        /// 老板子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // The check state is stored as IsNewPcbVersion and the stored value is then passed to
            // SetNewPcbVersion.
            _extendProperty.IsNewPcbVersion = checkBox_IsNewPcbVersion.Checked;
            _extendProperty.SetNewPcbVersion(_extendProperty.IsNewPcbVersion);
        }

        /// <summary>
        /// 更新关联参数
        /// </summary>
        /// <param name="lsData"></param>
        private void UpdateRelatedParam(ChipLS9935BExtendProperty lsData)
        {
            if (lsData == null)
                return;
            // The three column voltage boxes, the compensation box and all twelve RGB text boxes
            // are written under the guard, so their change handlers send nothing while loading.
            _isChangeValue = true;
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, lsData.ColUpVoltageOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, lsData.ColUpVoltageTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, lsData.ColUpVoltageThree);


            textBox_Conpensate.Text = lsData.CompensateValue.ToString();

            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();

            textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();

            textBox_redCompsention.Text = lsData.RedCompsentionOne.ToString();
            textBox_greenCompsention.Text = lsData.GreenCompsentionOne.ToString();
            textBox_blueCompsention.Text = lsData.BlueCompsentionOne.ToString();

            textBox_redJumpThree.Text = lsData.RedJumpThree.ToString();
            textBox_greenJumpThree.Text = lsData.GreenJumpThree.ToString();
            textBox_blueJumpThree.Text = lsData.BlueJumpThree.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// 刷新频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, so clearing the box while typing sends nothing.
            if (textBox_Frame.Text == "")
            {
                return;
            }
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            int val = 0;
            if (!int.TryParse(textBox_Frame.Text, out val))
            {
                // Non-integer text is replaced with 60; setting Text raises TextChanged again, and
                // that pass goes on with 60, e.g. typing "6a" ends with 60 stored unless the
                // stored rate was already 60.
                textBox_Frame.Text = "60";
                return;
            }
            // Values below 30 are not applied and are left in the box; typing "120" sends nothing
            // for "1" and "12" and only applies once the text reaches 120.
            if (Convert.ToInt32(textBox_Frame.Text) < 30)
            {
                return;
            }
            int oldValue = Convert.ToInt32(textBox_Frame.Text);
            // A rate equal to the stored one is skipped, so re-entering the same value neither
            // resends it nor recomputes compensation.
            if (oldValue == _extendProperty.FriedFreuquance)
            {
                return;
            }
            _extendProperty.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
            _extendProperty.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            // The default compensation is recalculated and shown after the new frame frequency has
            // been sent.
            GetDefaultConpensate();
        }

        /// <summary>
        /// gama最小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue || textBox_minGama.Text == "")
            {
                return;
            }
            int val = 0;
            if (!int.TryParse(textBox_minGama.Text, out val))
            {
                // Non-integer text is replaced with 2, which raises TextChanged again and applies
                // 2 on that pass.
                textBox_minGama.Text = "2";
                return;
            }
            _extendProperty.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _extendProperty.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            // ContrastValue is read back after the gamma start is sent and shown in the contrast
            // box.
            textBox_contrast.Text = _extendProperty.ContrastValue.ToString();
        }

        /// <summary>
        /// GammaStep
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
            {
                return;
            }
            _extendProperty.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _extendProperty.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
        }

        /// <summary>
        /// Gama默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
            {
                return;
            }
            // Only reached when the property exists and no load is running; UpdataGamma itself has
            // no such check.
            UpdataGamma();
        }

        /// <summary>
        /// 更新Gamma
        /// </summary>
        private void UpdataGamma()
        {
            // Callers make sure _extendProperty is not null. The defaults are written outside the
            // guard, so whatever handlers these two controls raise are not held back by
            // _isChangeValue.
            int gammaStart, gammaLength;
            int ret =  _extendProperty.GetGammaDefaultClock(out gammaStart, out gammaLength);
            textBox_minGama.Text = gammaStart.ToString();
            textBox_GammaStep.Value = gammaLength;
        }

        /// <summary>
        /// RGB排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue)
                return;
            // The index is stored and sent as the RGB sequence, then the eight start colour and
            // start scan controls are reloaded from the property.
            int val = comboBox_RGBSort.SelectedIndex;
            _extendProperty.RGBSQ = val;
            _extendProperty.UpdataSetRGBSeq(val);
            SetStartScanAndStartColor(_extendProperty);
        }

        /// <summary>
        /// 设置StartScan和起始序号
        /// </summary>
        /// <param name="lsData"></param>
        private void SetStartScanAndStartColor(ChipLS9935BExtendProperty lsData)
        {
            // The guard keeps SetStartScan and SetBankPreset from running for each of the eight
            // ValueChanged events, so reloading neither resends start values nor resets the bank
            // preset.
            _isChangeValue = true;
            numericUpDown_StartColorOne.Value = lsData.StartColorOne;
            numericUpDown_StartColorTwo.Value = lsData.StartColorTwo;
            numericUpDown_StartColorThree.Value = lsData.StartColorThree;
            numericUpDown_StartColorFour.Value = lsData.StartColorFour;

            numericUpDown_StartScanOne.Value = lsData.StartScanOne;
            numericUpDown_StartScanTwo.Value = lsData.StartScanTwo;
            numericUpDown_StartScanThree.Value = lsData.StartScanThree;
            numericUpDown_StartScanFour.Value = lsData.StartScanFour;
            _isChangeValue = false;
        }

        /// <summary>
        /// Switching the gray level stores and applies the index, copies the whole property onto
        /// the board's chip property, reloads the related text boxes and then writes the gamma
        /// defaults.
        /// </summary>
        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            int selIndex = comboBox_GraySelect.SelectedIndex;
            _extendProperty.CurGrayIndex = selIndex;
            _extendProperty.SetCurGrayIndex(selIndex);
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9935BExtendProperty);
            UpdateRelatedParam(_extendProperty);
            // Called after UpdateRelatedParam has cleared the guard, so the default-gamma button's
            // checks pass and the gamma defaults are written.
            crystalButton_DefaultGamma_Click(null, null);
        }

        /// <summary>
        /// Same steps as the gray level handler, without the final gamma default reset.
        /// </summary>
        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            int maxIndex = comboBox_LeakageTotal.SelectedIndex;
            _extendProperty.CurLeakageIndex = maxIndex;
            _extendProperty.SetCurLeakageIndex(maxIndex);
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9935BExtendProperty);
            UpdateRelatedParam(_extendProperty);
        }


        /// <summary>
        /// 替换值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            // The cast means this handler expects a TextBox. The integer part decides the clamp:
            // "70.5" becomes "64.0" and "-80" becomes "-64.0", while "64.9" and "-64.9" are kept
            // since they truncate to 64 and -64.
            TextBox txt = (TextBox)sender;
            string dec = string.Empty;
            try
            {
                double triple = Convert.ToDouble(txt.Text.Trim());
                if ((int)triple > 64)
                {
                    txt.Text = "64.0";
                }
                else if ((int)triple < -64)
                {
                    txt.Text = "-64.0";
                }
            }
            catch (Exception)
            {
                txt.Text = "0";
            }

        }

        /// <summary>
        /// 替换值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_redJumpTwo_Validating(object sender, CancelEventArgs e)
        {
            // Same clamp as textBox_Validating, but the limits are written as "64" and "-64" with
            // no decimal part.
            TextBox txt = (TextBox)sender;
            string dec = string.Empty;
            try
            {
                double triple = Convert.ToDouble(txt.Text.Trim());
                if ((int)triple > 64)
                {
                    txt.Text = "64";
                }
                else if ((int)triple < -64)
                {
                    txt.Text = "-64";
                }
            }
            catch (Exception)
            {
                txt.Text = "0";
            }
        }

        /// <summary>
        /// 显示GammaGUAN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles the gamma panel's visibility; nothing is stored or sent.
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            // The maximum brightness is sent directly; unlike the other handlers it is not first
            // stored on a property field here.
            _extendProperty.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
        }

        /// <summary>
        /// 更新代开参数
        /// </summary>
        private void UpdataParam()
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            // ApplyData runs first, then initilize reloads the controls from _extendProperty.
            ApplyData();
            initilize(_extendProperty);
        }

        /// <summary>
        /// 高灰级别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            // SelectedItem goes through Convert.ToInt32, so each item must be a number or numeric
            // text; a null SelectedItem gives 0.
            int high = Convert.ToInt32(comboBox_highNumber.SelectedItem);
            _extendProperty.HighNumber = high;
            _extendProperty.UpdateHighNumber(high);
            // The controls are reloaded for the new level before the gamma defaults are fetched
            // and written.
            initilize(_extendProperty);
            UpdataGamma();
        }

        /// <summary>
        /// 启动刷新率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            // Same conversion as the high gray level handler: items must be numeric and null gives
            // 0.
            int frequence = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _extendProperty.StarRefreshRate = frequence;
            _extendProperty.UpdateStartRefresh(frequence);
            // UpdataParam applies the data and reloads the controls, then the gamma defaults are
            // fetched and written.
            UpdataParam();
            UpdataGamma();
        }

        /// <summary>
        /// 系统时钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 系统时钟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }
            int val = 0;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out val))
            {
                // Non-integer text is replaced with 125, which raises TextChanged again and
                // applies 125 on that pass.
                textBox_sysClkAndPhase.Text = "125";
                return;
            }
            _extendProperty.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            _extendProperty.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            // Every accepted clock value is followed by the gamma defaults being fetched and
            // written.
            UpdataGamma();
        }

      
        /// <summary>
        /// 更新总行数显示
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateTotalNumberShow(DecodeType decodeType)
        {
            // The total-lines box's current visibility, range and label are packed into
            // LSExtendUI, passed by ref to GetTotalNumberShowValue for the given decode type, and
            // the result is applied back.
            LSExtendUI lsExtendUI = new LSExtendUI();
            lsExtendUI.IsVisible = this.numericUpDown_TotalNumber.Visible;
            lsExtendUI.TotalMaxValue = Convert.ToInt32(this.numericUpDown_TotalNumber.Maximum);
            lsExtendUI.TotalMinValue = Convert.ToInt32(this.numericUpDown_TotalNumber.Minimum);
            lsExtendUI.LableStr = label_TotalNumber.Text;
            GetTotalNumberShowValue(decodeType, ref lsExtendUI);
            // The label, the range label and the box are shown or hidden together.
            label_TotalNumber.Visible = label_TotalNumberRange.Visible = this.numericUpDown_TotalNumber.Visible = lsExtendUI.IsVisible;
            if (lsExtendUI.IsVisible)
            {
                label_TotalNumber.Text =  lsExtendUI.LableStr;
                // Minimum is set before Maximum; NumericUpDown moves the other bound when one
                // crosses it, so going from 1~16 to 32~128 first lifts Maximum to 32 and then sets
                // it to 128.
                this.numericUpDown_TotalNumber.Minimum = lsExtendUI.TotalMinValue;
                this.numericUpDown_TotalNumber.Maximum = lsExtendUI.TotalMaxValue;
                // The range text reads "(1~64)" for a minimum of 1 and a maximum of 64.
                label_TotalNumberRange.Text = "(" + lsExtendUI.TotalMinValue + "~" + lsExtendUI.TotalMaxValue + ")";
            }
            label_TotalNumber.Refresh();
            this.numericUpDown_TotalNumber.Refresh();
            label_TotalNumberRange.Refresh();
        }


        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            // UpdateTotalNumberShow can set this label's text and so re-enter this handler;
            // Control.Text raises TextChanged only when the text actually changes.
            UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
        }

        #region 亮度调节

        /// <summary>
        /// Setting a scroll bar's Value in code does not raise Scroll, which is why the Enter-key
        /// handlers call these handlers directly.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            CaculatorShowAndSendGainInfo(hScrollBar_RGain.Value);
        }



        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            CaculatorShowAndSendGainInfo(hScrollBar_GGain.Value);
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null)
                return;
            CaculatorShowAndSendGainInfo(hScrollBar_BGain.Value);
        }

        private void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            // With synchronous gain checked, the bar just moved drives all three, e.g. dragging
            // red to 60 sets green and blue to 60 too before anything is sent.
            if (checkBox_GainSynchronous.Checked)
            {
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }
            // Bar steps map to percent as step / 50 × 100 with one decimal: step 50 shows "100.0",
            // 75 shows "150.0" and 100 shows "200.0".
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100.0f).ToString("f1");
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100.0f).ToString("f1");
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100.0f).ToString("f1");
            int r = hScrollBar_RGain.Value;
            int g = hScrollBar_GGain.Value;
            int b = hScrollBar_BGain.Value;
            if (_extendProperty != null)
            {
                // All three steps are sent together, then the preset-gain boxes are refreshed from
                // the values the property holds after the update.
                _extendProperty.UpdateCurrent(r, g, b);
                UpdatePreCurrent(_extendProperty);
            }
        }

        /// <summary>
        /// 更新预置值
        /// </summary>
        /// <param name="extendProp"></param>
        private void UpdatePreCurrent(ChipLS9935BExtendProperty extendProp)
        {
            if (extendProp == null || _isChangeValue)
                return;
            // The three preset-gain boxes are filled under the guard; if a load is already running
            // it returns without writing, so it never clears the flag while an outer load still
            // relies on it.
            _isChangeValue = true;
            SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
            SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
            SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
            _isChangeValue = false;
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Only marks the text as edited; the value is applied on Enter or when the box loses
            // focus.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }


        /// <summary>
        /// The text is turned back into a bar step; if it is refused the bar stays untouched. The
        /// Scroll handler is then called directly because setting Value does not raise Scroll.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currStepIndex = 0;
            if (false == GetCurrentGain(this.floatNumberTextbox_RedGain.Text, out currStepIndex))
            {
                return;
            }
            // GetCurrentGain has already clamped the step to 0 to 100.
            hScrollBar_RGain.Value = currStepIndex;
            hScrollBar_RGain_Scroll(null, null);
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currStepIndex = 0;
            if (false == GetCurrentGain(this.floatNumberTextbox_GreenGain.Text, out currStepIndex))
            {
                return;
            }
            hScrollBar_GGain.Value = currStepIndex;
            hScrollBar_GGain_Scroll(null, null);
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currStepIndex = 0;
            if (false == GetCurrentGain(this.floatNumberTextbox_BlueGain.Text, out currStepIndex))
            {
                return;
            }
            hScrollBar_BGain.Value = currStepIndex;
            hScrollBar_BGain_Scroll(null, null);
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // One _textValueIsChanged flag is shared by all three boxes, so an edit in any box
            // makes the next focus loss of any of them reapply that box's text; the flag is
            // cleared before applying.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }


        /// <summary>
        /// 获取当前步进值显示值
        /// </summary>
        /// <param name="gain">电流步进值[0-100]</param>
        /// <returns>显示值[0-2]</returns>
        private float GetCurrentGainShow(int gain)
        {
            // Maps a step from 0 to 100 onto a factor from 0 to 2, e.g. 25 gives 0.5.
            float value = gain / 50f;
            return value;
        }

        /// <summary>
        /// 获取当前电流步进值
        /// </summary>
        /// <param name="setCurrent">设置值</param>
        /// <param name="currentStepIndex">设置步进值</param>
        /// <returns>成功</returns>
        private bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            // Returns false with the step left at 0 when the text is empty or not a number;
            // callers then leave the bar alone.
            currentStepIndex = 0;

            // Empty text is refused; the message is shown over the parent form and the bars
            // stay as they are.
            if (setCurrent == "")
            {
                string inputFormatStr;
                // The message text comes from the language table; when the key is missing a
                // built-in message is used.
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out inputFormatStr))
                {
                    inputFormatStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, inputFormatStr);
                return false;
            }

            try
            {
                double gain = Convert.ToDouble(setCurrent);
                // Percent maps back to a step as percent / 100 × 50, truncated toward zero: "150"
                // gives 75, "151" also gives 75, "250" gives 125 and is clamped to 100, "-10"
                // gives -5 and is clamped to 0.
                currentStepIndex = (int)((gain / 100.0) * 50);
                if (currentStepIndex < 0)
                {
                    currentStepIndex = 0;
                }
                else if (currentStepIndex > 100)
                {
                    currentStepIndex = 100;
                }
            }
            catch
            {
                // Text that does not parse as a number is refused and the bars stay as they are.
                currentStepIndex = 0;
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// The work is queued before the progress form is shown; _extendProperty is passed as the
        /// state, but the callback reads the field itself.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                ThreadPool.QueueUserWorkItem(SendDataThreadCabllBack, _extendProperty);
                String sendStr;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out sendStr))
                {
                    sendStr = "正在发送数据，请稍后...";
                }
                ShowProcessForm(sendStr, true);
            }
        }

        /// <summary>
        /// 发送数据线程回调函数
        /// </summary>
        /// <param name="state"></param>
        private void SendDataThreadCabllBack(object state)
        {
            // Runs on a thread-pool thread: ApplyData, then UpdateParamaters(false), then
            // SendData, in that order, and nothing is done if the property is null by then.
            if (_extendProperty != null)
            {
                ApplyData();
                _extendProperty.UpdateParamaters(false);
                SendData();
            }
        }
    }
}
