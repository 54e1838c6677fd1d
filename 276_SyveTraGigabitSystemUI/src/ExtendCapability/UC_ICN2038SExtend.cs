using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using System.Media;
using SyveTra.GigabitSystem.Common;
using SyveTra.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 内含恒流芯片ICN2038S参数的控制卡扩展性能设置
    /// </summary>
    public partial class UC_ICN2038SExtend : UserControl
    {
        /// <summary>
        /// 得到要发送的数据的第一次和第二次数据
        /// </summary>
        private void GetFirstAndSecond()
        {
            ChipRegistorConfigBase chipConfigBase = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            //RGB增益
            chipConfigBase.RedGain = (byte)(hScrollBar_RGain.Value << 4);
            chipConfigBase.GreenGain = (byte)(hScrollBar_GGain.Value << 4);
            chipConfigBase.BlueGain = (byte)(hScrollBar_BGain.Value << 4);
            chipConfigBase.VRedGain = (byte)(hScrollBar_RGain.Value << 4);

            //PWM恒流驱动芯片内部寄存器值 RGB
            byte[] firstByteTemp = null;
            byte[] secondByteTemp = null;
            byte[] thirdByteTemp = null;
            byte[] fourByteTemp = null;
            byte[] fiveByteTemp = null;
            //getByte是一次性发送，mask是显示在界面上的，要与mask至少要进行或运算。
            byte[] getByteList = chipConfigBase.ToBytes();
            chipConfigBase.GetMask(out firstByteTemp);
            chipConfigBase.GetMaskSecondReg(out secondByteTemp);

            chipConfigBase.GetMaskThirdReg(out thirdByteTemp);

            chipConfigBase.GetMaskFourReg(out fourByteTemp);

            chipConfigBase.GetMaskFiveReg(out fiveByteTemp);

            // Only the first mask takes the config bytes; the other four blocks are sent as their
            // masks stand.
            for (int i = 0; i < getByteList.Length; i++)
            {
                // Indexes 0 to 2 hold the constant-current parameters, so the config bytes are
                // OR-ed into the first mask only from index 3 on. firstByteTemp must be at least
                // as long as getByteList.
                if (i > 2)//去除前三个字节修改（恒流参数）
                {
                    firstByteTemp[i] = (byte)(firstByteTemp[i] | getByteList[i]);
                }
            }
            // The checkbox decides whether bits 3 and 4 of the selected second-block bytes are set
            // or cleared.
            if (this.checkBox_SetConfig.Checked)
            {
                // Mask 231 (0xE7) clears bits 3 and 4, and adding 24 (0x18) then sets them, so the
                // add acts as an OR; e.g. 0x05 becomes 0x1D. Only bytes 4, 6, 8 and 10 of the
                // second block change, and they land at 1, 3, 5 and 7 of secondByteList.
                secondByteTemp[4] = (byte)((secondByteTemp[4] & 231) + 24);
                secondByteTemp[6] = (byte)((secondByteTemp[6] & 231) + 24);
                secondByteTemp[8] = (byte)((secondByteTemp[8] & 231) + 24);
                secondByteTemp[10] = (byte)((secondByteTemp[10] & 231) + 24);
            }
            else
            {
                // Same bytes with bits 3 and 4 cleared and nothing set, e.g. 0x1D goes back to
                // 0x05.
                secondByteTemp[4] = (byte)(secondByteTemp[4] & 231);
                secondByteTemp[6] = (byte)(secondByteTemp[6] & 231);
                secondByteTemp[8] = (byte)(secondByteTemp[8] & 231);
                secondByteTemp[10] = (byte)(secondByteTemp[10] & 231);
            }
            // Each block sent is the 8 bytes at offsets 3 to 10 of its mask, so every mask needs
            // at least 11 bytes and each list field at least 8.
            for (int i = 0; i < 8; i++)
            {
                firstByteList[i] = firstByteTemp[i + 3];

                secondByteList[i] = secondByteTemp[i + 3];

                thirdByteList[i] = thirdByteTemp[i + 3];

                fourByteList[i] = fourByteTemp[i + 3];

                fiveByteList[i] = fiveByteTemp[i + 3];
            }
        }

        private void checkBox_BadPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (ScanBdProp != null)
            {
                // The property write is guarded against null, but the hardware call below runs
                // either way.
                ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            }
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.RegisterSync.cs holds fuller
        private void crystalButton_BadPoints_Click(object sender, EventArgs e)
        {
            // Both controls stay disabled until the chain reaches regTag5 or a step fails, which
            // keeps a second click from starting another chain while one runs.
            checkBox_SetConfig.Enabled = false;
            crystalButton_SetConfig.Enabled = false;
            GetFirstAndSecond();
            //发送参数设置命令
            if (this.checkBox_SetConfig.Checked == true)
            {
                uint ADDR_ICN_SECONDREGISTER = 0x0200008D;

                // The 32-bit address is split into two 16-bit words; 0x0200008D gives high 0x0200
                // and low 0x008D.
                ushort startAddressHigh1 = (ushort)(ADDR_ICN_SECONDREGISTER >> 16);
                ushort startAddressLow1 = (ushort)ADDR_ICN_SECONDREGISTER;
                //发送对应数据第一次发送的数据
                PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh1, startAddressLow1, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag1, false, firstByteList, firstByteList.Length, null, CompleteRequestSendRegData);
                _serverProxy.SendRequestWriteData(request);
            }
            else
            {
                uint ADDR_ICN_SECONDREGISTER = 0x0200008D;
                ushort startAddressHigh1 = (ushort)(ADDR_ICN_SECONDREGISTER >> 16);
                ushort startAddressLow1 = (ushort)ADDR_ICN_SECONDREGISTER;
                //发送对应数据第一次发送的数据
                PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh1, startAddressLow1, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regUnChecked1, false, firstByteList, firstByteList.Length, null, CompleteRequestSendRegData);
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// Each successful write sends the next block from here, chained by tag: first block,
        /// 0x020000EA, 0x02000071, 0x020000F5, 0x02000158, then one byte at 0x0100009E. The checked
        /// and unchecked paths differ only in the first tag and join at regTag2.
        /// </summary>
        private void CompleteRequestSendRegData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive off the UI thread; Invoke re-enters this method synchronously
            // on the UI thread before controls or message boxes are touched.
            if (this.InvokeRequired == false)
            {
                string s = string.Empty;
                // A step counts as done only if all three results agree. Any failure ends the
                // chain, because no further request is sent, and re-enables the controls.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.NoError && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == regTag1)
                    {
                        uint ADDR_ICN_THIRDREGISTER = 0x020000EA;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_THIRDREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_THIRDREGISTER;
                        //发送对应数据
                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag2, false, secondByteList, secondByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    if (e.Request.Tag == regTag2)
                    {
                        uint ADDR_ICN_FOURREGISTER = 0x02000071;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_FOURREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_FOURREGISTER;
                        //发送对应数据
                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag3, false, thirdByteList, thirdByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    if (e.Request.Tag == regTag3)
                    {
                        uint ADDR_ICN_FIVEREGISTER = 0x020000F5;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_FIVEREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_FIVEREGISTER;
                        //发送对应数据
                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag4, false, fourByteList, fourByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    if (e.Request.Tag == regTag4)
                    {
                        uint ADDR_ICN_VREGISTER = 0x02000158;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_VREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_VREGISTER;
                        //发送对应数据
                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag5, false, fiveByteList, fiveByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    //关闭坏点之后发送的数据
                    if (e.Request.Tag == regUnChecked1)
                    {
                        uint ADDR_ICN_THIRDREGISTER = 0x020000EA;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_THIRDREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_THIRDREGISTER;

                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regTag2, false, secondByteList, secondByteList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);
                    }
                    if (e.Request.Tag == regTag5)
                    {
                        // The final step writes the single byte 0x02 to a separate address, and
                        // its acknowledgement is what brings up the success message.
                        byte[] sendaddList = new byte[] { 0x02 };
                        uint ADDR_ICN_ADDREGISTER = 0x0100009E;
                        ushort startAddressHigh2 = (ushort)(ADDR_ICN_ADDREGISTER >> 16);
                        ushort startAddressLow2 = (ushort)ADDR_ICN_ADDREGISTER;
                        PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 0xFE, 0xFF, 1, 255, 0xFFFF, startAddressHigh2, startAddressLow2, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, regButton1, false, sendaddList, sendaddList.Length, null, CompleteRequestSendRegData);
                        _serverProxy.SendRequestWriteData(request);

                        // The controls come back here, before the last one-byte write is
                        // acknowledged; the success message waits for regButton1.
                        checkBox_SetConfig.Enabled = true;
                        crystalButton_SetConfig.Enabled = true;

                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                    }
                    if (e.Request.Tag == regButton1)
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out s))
                        {
                            s = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, s, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;

                    }
                }
                else
                {
                    checkBox_SetConfig.Enabled = true;
                    crystalButton_SetConfig.Enabled = true;
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out s))
                    {
                        s = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, s, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = CompleteRequestSendRegData;
                this.Invoke(handler, new object[] { sender, e });
            }
        }
#endif

        #region 红色增益设值改变事件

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
        #endregion

        #region 红色增益输入框失去焦点
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // One flag is shared by all six text boxes; clearing it before applying keeps a second
            // LostFocus from applying the same text again.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;

                // Passing null works because the Enter handlers read only their text box, not
                // sender or e.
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

        #endregion

        #region 根据输入的红色设值进行增益
#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.RegisterSync.cs holds fuller
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int index = 0;
            float resistanceValue = 0f;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out index)) //将输入的增益值转成格数
            {
                return;
            }
            // Setting Value does not raise Scroll, so the scroll handler is called by hand with
            // EndScroll to apply the new step. The index must lie within the bar's
            // Minimum..Maximum or the setter throws.
            this.hScrollBar_RGain.Value = index;//修改增益
            this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, index));
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int index = 0;
            float resistanceValue = 0f;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out index))
            {
                return;
            }
            this.hScrollBar_GGain.Value = index;
            this.hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, index));
        }
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int index = 0;
            float resistanceValue = 0f;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out index))
            {
                return;
            }
            this.hScrollBar_BGain.Value = index;
            this.hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, index));
        }
#endif
        #endregion

        #region 格式转2036格数
        /// <summary>
        /// 格式转2036格数
        /// </summary>
        /// <param name="setCurrent">输入值</param>
        /// <param name="resistanceValue">电阻值</param>
        /// <param name="currentStepIndex">增益值对应的格数</param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            currentStepIndex = 0;
            float currentGain;
            if (setCurrent == "")
            {
                string msg = ""; if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out msg))
                {
                    msg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            float gainValue = Convert.ToSingle(setCurrent);
            currentGain = 0;
            // The typed value is a percentage; 150 becomes a gain of 1.5 before lookup.
            currentGain = gainValue / 100;
            //根据芯片增益和格数的映射关系，由输入增益值获取格数值
            Dictionary<int, RegistorGainMapping> DicRegistorGain = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            // Keys are used as 0..Count-1 (through i + 1 and Count - 1) and must enumerate in
            // ascending order. An exact match takes its step, anything below entry 0 takes step 0,
            // and reaching the last key takes it regardless, which clamps large inputs.
            foreach (int i in DicRegistorGain.Keys)
            {
                RegistorGainMapping gainMapping = DicRegistorGain[i];
                RegistorGainMapping nextGainMapping = new RegistorGainMapping();
                if (i < DicRegistorGain.Count - 1)
                {
                    nextGainMapping = DicRegistorGain[i + 1];
                }

                //增益值为映射表中的值
                if (currentGain == gainMapping.CurrentGain ||//增益值为映射表中的值
                    (i == DicRegistorGain.Count - 1) ||     //或者超出映射表中最后一个值使用映射值 
                    (i == 0 && currentGain < gainMapping.CurrentGain))//或者超出映射表中第一个值使用映射值
                {
                    currentStepIndex = i;
                    break;
                }
                else if (currentGain > gainMapping.CurrentGain && currentGain < nextGainMapping.CurrentGain)//当增益值在映射值之间表示如果和前一个值比较接近，则取前一个值
                {
                    // Between two entries the nearer one wins and an exact tie goes to i + 1; e.g.
                    // between 1.0 and 1.2, input 1.15 picks i + 1 and 1.05 picks i.
                    int regIndex = (Math.Abs(gainMapping.CurrentGain - currentGain) < Math.Abs(nextGainMapping.CurrentGain - currentGain) ? i : i + 1);
                    currentStepIndex = regIndex;
                    break;
                }
                else
                {
                    continue;
                }
            }

            // If no entry matched, for example with an empty mapping, this still returns true with
            // step 0.
            return true;
        }
        #endregion

        #region 红色设值改变事件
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
        #endregion

        #region 红色增益输入框失去焦点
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
        #endregion

        #region 根据输入的白平衡进行设值
        private void textBox_RedWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte scrollValue = 0x10;
            // The result is ignored and scrollValue is always assigned, so empty or unparsable
            // text moves the bar to 0x10, the same as an input of 1.
            GetWhiteBalance(this.textBox_RedWhiteBalance.Text, out scrollValue);
            this.hScrollBar_RWhiteBalance.Value = scrollValue;//修改白平衡
            // The scroll handler receives a null sender and null args here, so it must not read
            // them.
            this.hScrollBar_RWhiteBalance_Scroll(null, null);
        }
        private void textBox_GreenWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte scrollValue = 0x10;
            GetWhiteBalance(this.textBox_GreenWhiteBalance.Text, out scrollValue);
            this.hScrollBar_GWhiteBalance.Value = scrollValue;//修改白平衡
            this.hScrollBar_GWhiteBalance_Scroll(null, null);
        }
        private void textBox_BlueWhiteBalance_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte scrollValue = 0x10;
            GetWhiteBalance(this.textBox_BlueWhiteBalance.Text, out scrollValue);
            this.hScrollBar_BWhiteBalance.Value = scrollValue;//修改白平衡
            this.hScrollBar_BWhiteBalance_Scroll(null, null);
        }

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.RegisterSync.cs holds fuller
        private bool GetWhiteBalance(string setCurrent, out byte scrollValue)
        {
            scrollValue = 0x10;
            if (setCurrent == "")
            {
                return false;
            }
            try
            {
                int vaule = Convert.ToInt32(setCurrent);
                if (vaule > 16)
                {
                    vaule = 16;
                }
                else if (vaule < 1)
                {
                    vaule = 1;
                }
                // Input is clamped to 1..16 and shifted by 0x0F, so the bar runs 0x10..0x1F; e.g.
                // 1 gives 0x10 and 16 gives 0x1F.
                scrollValue = (byte)(vaule + 0xf);
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                //格式不正确，默认不更改原值
                scrollValue = 0x10;
                return false;
            }
        }
#endif


        #endregion

        #region 高级模式设置

        /// <summary>
        /// 蓝色高64点
        /// </summary>        
#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.RegisterSync.cs holds fuller
        private void textBox_blueHighRegFirst_Validated(object sender, EventArgs e)
        {
            // Does nothing while the expert panel is hidden or values are being loaded, so filling
            // the boxes during initialization does not switch on advanced mode.
            if (panel_expert.Visible && !_isInitalPar)
            {
                GetFormToBytes();
                ExtendProperty.IsAdvancedMode = true;
            }
        }
#endif

        /// <summary>
        /// 红色低64点
        /// </summary>        
        private void textBox_redHighRegSecond_Validated(object sender, EventArgs e)
        {
            if (panel_expert.Visible && !_isInitalPar)
            {
                GetFormToBytes();
                ExtendProperty.IsAdvancedMode = true;
                // Rewrites the six second-register boxes from ExtendProperty as two-digit
                // lowercase hex, high byte then low; e.g. 0x12AB shows as "12" and "ab".
                textBox_redHighRegSecond.Text = ((byte)(ExtendProperty.RedRegValueConfigSecond >> 8)).ToString("x2");
                textBox_redLowRegSecond.Text = ((byte)(ExtendProperty.RedRegValueConfigSecond & 0xff)).ToString("x2");
                textBox_greenHighRegSecond.Text = ((byte)(ExtendProperty.GreenRegValueConfigSecond >> 8)).ToString("x2");
                textBox_greenLowRegSecond.Text = ((byte)(ExtendProperty.GreenRegValueConfigSecond & 0xff)).ToString("x2");
                textBox_blueHighRegSecond.Text = ((byte)(ExtendProperty.BlueRegValueConfigSecond >> 8)).ToString("x2");
                textBox_blueLowRegSecond.Text = ((byte)(ExtendProperty.BlueRegValueConfigSecond & 0xff)).ToString("x2");
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
