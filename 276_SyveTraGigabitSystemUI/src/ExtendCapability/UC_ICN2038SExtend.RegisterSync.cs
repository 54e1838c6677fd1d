using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2038SExtend : UserControl
    {
        #region 同步到扫描板的增益和白平衡值

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        private void GetFirstAndSecond()
        {
            var registorValueConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            // The scroll value goes into the upper nibble, and the byte cast keeps only its low
            // four bits. For example, 5 becomes 0x50.
            registorValueConfig.RedGain = (byte)(hScrollBar_RGain.Value << 4);
            registorValueConfig.GreenGain = (byte)(hScrollBar_GGain.Value << 4);
            registorValueConfig.BlueGain = (byte)(hScrollBar_BGain.Value << 4);
            registorValueConfig.VRedGain = (byte)(hScrollBar_RGain.Value << 4);
            byte[] change_a = null;
            byte[] change_b = null;
            byte[] change_c = null;
            byte[] change_d = null;
            byte[] change_e = null;

            byte[] bytes = registorValueConfig.ToBytes();
            registorValueConfig.GetMask(out change_a);
            registorValueConfig.GetMaskSecondReg(out change_b);
            registorValueConfig.GetMaskThirdReg(out change_c);
            registorValueConfig.GetMaskFourReg(out change_d);
            registorValueConfig.GetMaskFiveReg(out change_e);

            // Bytes 0 to 2 keep the mask alone. From index 3 onward, the configured value is ORed
            // into the mask. change_a must be at least as long as bytes.
            for (int i = 0; i < bytes.Length; i++)
            {
                if (i > 2)
                {
                    change_a[i] = (byte)(change_a[i] | bytes[i]);
                }
            }
            //设置坏点检测开关
            if (checkBox_SetConfig.Checked)
            {
                // 231 is 0xE7, which clears bits 3 and 4; adding 24 (0x18) then sets both. For
                // example, 0x00 becomes 0x18 and 0xFF stays 0xFF. Only the second register block
                // is touched, at array bytes 4, 6, 8 and 10.
                change_b[4] = (byte) ((change_b[4] & 231) + 24);
                change_b[6] = (byte) ((change_b[6] & 231) + 24);
                change_b[8] = (byte) ((change_b[8] & 231) + 24);
                change_b[10] = (byte) ((change_b[10] & 231) + 24);
            }
            else
            {
                change_b[4] = (byte) (change_b[4] & 231);
                change_b[6] = (byte) (change_b[6] & 231);
                change_b[8] = (byte) (change_b[8] & 231);
                change_b[10] = (byte) (change_b[10] & 231);
            }
            // Each block sent is 8 bytes taken from offset 3 of its mask array, so every mask
            // array needs at least 11 bytes.
            for (int i = 0; i < 8; i++)
            {
                firstByteList[i] = change_a[i + 3];
                secondByteList[i] = change_b[i + 3];
                thirdByteList[i] = change_c[i + 3];
                fourByteList[i] = change_d[i + 3];
                fiveByteList[i] = change_e[i + 3];
            }
        }

        /// <summary>
        /// 设置补偿坏点功能是否开启
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_BadPoints_CheckedChanged(object sender, EventArgs e)
        {
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked); //设置坏点开关后发送坏点开关到硬件
        }
#endif
        /// <summary>
        /// Writes the register blocks as a chain. Each request's completion callback sends the next
        /// one, so only one write is in flight at a time. Order: 0x200008D, 0x20000EA, 0x2000071,
        /// 0x20000F5, 0x2000158, then 0x02 to 0x100009E. The two branches send the same data to the
        /// same address and differ only in the tag.
        /// </summary>
        private void crystalButton_BadPoints_Click(object sender, EventArgs e)
        {
            // Both controls stay disabled until the fifth block is acknowledged or any step fails,
            // which stops the user from starting a second chain over this one.
            checkBox_SetConfig.Enabled = false;
            crystalButton_SetConfig.Enabled = false;
            // Must run before the first send, because every later step in the chain reads the byte
            // lists filled here.
            GetFirstAndSecond();
            if (checkBox_SetConfig.Checked)
            {
                var reserved = (byte) 0;
                // The 32-bit address is split into two 16-bit halves for the request. 0x200008D
                // gives high 0x0200 and low 0x008D.
                const int address = 0x2000000 + 0x8D;
                var addrHigh = (ushort) (address >> 0x10);
                var addrLow = (ushort) (address & 0xFFFF);
                var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                    1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag1, false,
                    firstByteList, firstByteList.Length, null, CompleteRequestSendRegData);
                _serverProxy.SendRequestWriteData(req);
            }
            else
            {
                var reserved = (byte) 0;
                const int address = 0x2000000 + 0x8D;
                var addrHigh = (ushort) (address >> 0x10);
                var addrLow = (ushort) (address & 0xFFFF);
                var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                    1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regUnChecked1, false,
                    firstByteList, firstByteList.Length, null, CompleteRequestSendRegData);
                _serverProxy.SendRequestWriteData(req);
            }
        }
        private void CompleteRequestSendRegData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive off the UI thread. It is re-entered through Invoke so that
            // controls and message boxes are only touched on the UI thread.
            if (InvokeRequired == false)
            {
                string displayString = string.Empty;
                // A step only advances when the ack code, the port result and the package result
                // all report success. Any failure ends the chain, re-enables the controls and
                // shows the failure message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.OK &&
                    e.Request.PackResult == PackageResults.OK)
                {
                    if (e.Request.Tag == regTag1)
                    {
                        var reserved = (byte) 0;
                        const int address = 0x2000000 + 0xEA;
                        var addrHigh = (ushort) (address >> 0x10);
                        var addrLow = (ushort) (address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag2, false,
                            secondByteList, secondByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);
                    }
                    if (e.Request.Tag == regTag2)
                    {
                        var reserved = (byte) 0;
                        const int address = 0x2000000 + 0x71;
                        var addrHigh = (ushort) (address >> 0x10);
                        var addrLow = (ushort) (address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag3, false,
                            thirdByteList, thirdByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);
                    }
                    if (e.Request.Tag == regTag3)
                    {
                        var reserved = (byte) 0;
                        const int address = 0x2000000 + 0xF5;
                        var addrHigh = (ushort) (address >> 0x10);
                        var addrLow = (ushort) (address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag4, false,
                            fourByteList, fourByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);
                    }
                    if (e.Request.Tag == regTag4)
                    {
                        var reserved = (byte) 0;
                        // 344 is 0x158, so this block goes to 0x2000158.
                        const int address = 0x2000000 + 344;
                        var addrHigh = (ushort) (address >> 0x10);
                        var addrLow = (ushort) (address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag5, false,
                            fiveByteList, fiveByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);
                    }
                    // The unchecked path starts with its own tag but continues with regTag2, so
                    // from here on it follows the same sequence as the checked path.
                    if (e.Request.Tag == regUnChecked1)
                    {
                        var reserved = (byte)0;
                        const int address = 0x2000000 + 0xEA;
                        var addrHigh = (ushort)(address >> 0x10);
                        var addrLow = (ushort)(address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, reserved, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag2, false,
                            secondByteList, secondByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);
                    }
                    // The controls are re-enabled and IsStarSwipPoint is recorded as soon as the
                    // fifth block succeeds, before the final apply write has been acknowledged.
                    if (e.Request.Tag == regTag5) //设置生效
                    {
                        // This single byte is written to a separate address range (0x100009E)
                        // after the five register blocks.
                        byte[] value = { 0X02 };
                        const int address = (0x1000000 + 0x9E);
                        var addrHigh = (ushort)(address >> 0x10);
                        var addrLow = (ushort)(address & 0xFFFF);
                        var req = new PackageRequestWriteData(_selectedPortName, 254, 255,
                            1, 255, 65535, addrHigh, addrLow, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regButton1, false,
                            value, value.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(req);

                        checkBox_SetConfig.Enabled = true;
                        crystalButton_SetConfig.Enabled = true;
                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                    }
                    // Success is reported only after the final apply write, the last link in the
                    // chain, is acknowledged.
                    if (e.Request.Tag == regButton1) //设置生效
                    {

                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out displayString))
                        {

                            displayString = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, displayString, "",
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                }
                else
                {
                    checkBox_SetConfig.Enabled = true;
                    crystalButton_SetConfig.Enabled = true;
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out displayString))
                    {

                        displayString = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, displayString, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                Invoke(new CompletePackageRequestEventHandler(CompleteRequestSendRegData), sender, e);
            }
        }

        #endregion

        #region 基础属性滚动条调整

        /// <summary>
        /// 获取文本值被改变的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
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

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // One flag is shared by all six text boxes, so an edit in one box followed by leaving
            // another box also triggers the update for the box that loses focus.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                // The Enter handlers do not read sender or e, so passing null is harmless.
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
#endif

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int stepValue = 0;
            // GetGainStepBySetting accepts a resistance value but never reads it, so 0 has no
            // effect.
            const float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out stepValue))
            {
                return;
            }
            // Setting the scroll bar value does not raise Scroll, so the handler is called by hand
            // to apply the change.
            hScrollBar_RGain.Value = stepValue;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, stepValue));
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int stepValue = 0;
            const float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out stepValue))
            {
                return;
            }
            hScrollBar_GGain.Value = stepValue;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, stepValue));

        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int stepValue = 0;
            const float resistanceValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out stepValue))
            {
                return;
            }
            hScrollBar_BGain.Value = stepValue;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, stepValue));


        }


        /// <summary>
        /// 根据输入的增益值计算对应的增益步进值
        /// </summary>
        /// <param name="setCurrent">输入的增益百分比</param>
        /// <param name="resistanceValue">恒流模块电阻</param>
        /// <param name="currentStepIndex">计算得到的增益步进值</param>
        /// <returns></returns>
#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            currentStepIndex = 0; //返回的步进值
            float setFloat;                             //每次恢复增益值
            if (setCurrent == "")
            {
                string displayString = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out displayString))
                {
                    displayString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, displayString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            else
            {
                // Convert.ToSingle throws on text that is not a number; only empty text is
                // rejected above.
                var setCurrentFloat = Convert.ToSingle(setCurrent);
                setFloat = 0;
                // The text is a percentage, so "50" becomes a gain of 0.5.
                setFloat = setCurrentFloat / 100;           //增益值
            }
            var gainStepMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping; //芯片的增益和步进表
            // The lookup assumes the keys run from 0 to Count-1, because it reads stepIndex+1 and
            // treats Count-1 as the last entry. Any input that reaches the last entry returns it,
            // so inputs above the table are capped at the highest step.
            foreach (int stepIndex in gainStepMapping.Keys)
            {
                var registorGainMapping = gainStepMapping[stepIndex];
                var registorGainMappingNext = new RegistorGainMapping();
                if (stepIndex < gainStepMapping.Count - 1)
                {
                    registorGainMappingNext = gainStepMapping[stepIndex + 1];
                }
                //定位，当增益等于表中增益值或增益大于表中最大值时以最大值步进值返回，小于最小值以最小值返回
                if (setFloat == registorGainMapping.CurrentGain || stepIndex == gainStepMapping.Count - 1 || (stepIndex == 0 && setFloat < registorGainMapping.CurrentGain))
                {
                    currentStepIndex = stepIndex;
                    return true;
                }
                if (setFloat > registorGainMapping.CurrentGain && setFloat < registorGainMappingNext.CurrentGain)
                {
                    // Between two entries, the nearer step wins, and an exact tie goes to the
                    // higher step. For example, with gains 0.4 and 0.6, an input of 0.5 picks
                    // stepIndex+1.
                    var index = Math.Abs(registorGainMapping.CurrentGain - setFloat) < Math.Abs(registorGainMappingNext.CurrentGain - setFloat) ? stepIndex : stepIndex + 1;
                    currentStepIndex = index;
                    return true;
                }
            }
            // Reached only when the table is empty; it returns success with step 0.
            return true;
        }
#endif



        #endregion

        #region 白平衡滚动条调整

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        private void textBox_RedWhiteBalance_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void textBox_GreenWhiteBalance_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void textBox_BlueWhiteBalance_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void textBox_RedWhiteBalance_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                textBox_RedWhiteBalance_EnterKeyDownEvent(null, null);
            }
        }

        private void textBox_GreenWhiteBalance_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                textBox_GreenWhiteBalance_EnterKeyDownEvent(null, null);
            }
        }

        private void textBox_BlueWhiteBalance_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                textBox_BlueWhiteBalance_EnterKeyDownEvent(null, null);
            }
        }

        //KeyDown事件
        private void textBox_RedWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // The return value of GetWhiteBalance is ignored. On empty or invalid text, the scroll
            // bar is set to the 0x10 fallback.
            byte whiteBalance = 0x10;
            GetWhiteBalance(textBox_RedWhiteBalance.Text, out whiteBalance);
            hScrollBar_RWhiteBalance.Value = whiteBalance;
            hScrollBar_RWhiteBalance_Scroll(null, null);

        }

        //KeyDown事件
        private void textBox_GreenWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte whiteBalance = 0x10;
            GetWhiteBalance(textBox_GreenWhiteBalance.Text, out whiteBalance);
            hScrollBar_GWhiteBalance.Value = whiteBalance;
            hScrollBar_GWhiteBalance_Scroll(null, null);
        }

        //KeyDown事件
        private void textBox_BlueWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte whiteBalance = 0x10;
            GetWhiteBalance(textBox_BlueWhiteBalance.Text, out whiteBalance);
            hScrollBar_BWhiteBalance.Value = whiteBalance;
            hScrollBar_BWhiteBalance_Scroll(null, null);
        }
#endif

        /// <summary>
        /// 获取白平衡
        /// </summary>
        /// <param name="setCurrent"></param>
        /// <param name="scrollValue"></param>
        private bool GetWhiteBalance(string setCurrent, out byte scrollValue)
        {
            scrollValue = 0x10; //滚动值

            if (setCurrent == "")
            {
                return false;
            }
            //driverReg推算白平衡展示值
            try
            {
                // The input is read as decimal and clamped to 1..16. Adding 0x0F maps it onto
                // scroll values 16..31, so 5 gives 20.
                var driverReg = Convert.ToInt32(setCurrent);
                if (driverReg > 0x10) //超过0x10时会按0x10
                {
                    driverReg = 0x10;
                }
                else if (driverReg < 0x01)
                {
                    driverReg = 0x01;
                }
                scrollValue = (byte)(driverReg + 0x0F);
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                scrollValue = 0x10;
                return false;
            }
        }
        #endregion

        #region 高级对比度

        private void textBox_blueHighRegFirst_Validated(object sender, EventArgs e)
        {
            // Changes are applied only while the expert panel is shown and not while the fields
            // are being filled during initialization, so that loading values does not switch on
            // advanced mode.
            if (panel_expert.Visible && !_isInitalPar)
            {
                GetFormToBytes();
                ExtendProperty.IsAdvancedMode = true;
            }
        }

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        private void textBox_redHighRegSecond_Validated(object sender, EventArgs e)
        {
            if (panel_expert.Visible && !_isInitalPar)
            {
                GetFormToBytes();
                ExtendProperty.IsAdvancedMode = true;
                // Each 16-bit register value is shown as two hex bytes. For example, 0x1234 shows
                // "12" in the high box and "34" in the low box.
                textBox_redHighRegSecond.Text = ((byte)(ExtendProperty.RedRegValueConfigSecond >> 8)).ToString("x2");
                textBox_redLowRegSecond.Text = ((byte)(ExtendProperty.RedRegValueConfigSecond & 0x0FF)).ToString("x2");
                textBox_greenHighRegSecond.Text = ((byte)(ExtendProperty.GreenRegValueConfigSecond >> 8)).ToString("x2");
                textBox_greenLowRegSecond.Text = ((byte)(ExtendProperty.GreenRegValueConfigSecond & 0x0FF)).ToString("x2");
                textBox_blueHighRegSecond.Text = ((byte)(ExtendProperty.BlueRegValueConfigSecond >> 8)).ToString("x2");
                textBox_blueLowRegSecond.Text = ((byte)(ExtendProperty.BlueRegValueConfigSecond & 0x0FF)).ToString("x2");
            }
        }
#endif

        #endregion

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

    }
}
