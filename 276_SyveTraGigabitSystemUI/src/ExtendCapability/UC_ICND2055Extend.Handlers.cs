/*
 * Edits an ICND2055 chip's extended register settings and writes them to every scan board through
 * broadcast requests sent via _serverProxy. Chip2055RegValueSetting packs each register's R, G, B
 * and V 16-bit words into an 8-byte slot, and the senders pass on either the whole buffer or one
 * slot. Every request reports back to CompleteRequestSendExtendData, which moves to the UI thread,
 * shows a message chosen by the request's tag and, for the bad-point command, sends the dead-pixel
 * removal. Most handlers copy each edit into both _extendRGBVProperty and ScanBdProp.ChipPropey.
 * DCLK-per-scan values are recomputed from the largest channel value plus the board's row change
 * point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Control;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICND2055特有的属性，具体界面设计请参考《ICND2055使用说明及扩展属性.docx》文档4.3章节。
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        // Bytes of one chip register slot (R, G, B, V words) in the register buffer, as the hardware writer (025) lays it out: RegLength * 8.
        private const int ByteLength8 = 8;
        #region EventHandle
        /// <summary>
        /// 去除坏点按钮单击事件处理函数。
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件对象</param>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Builds the whole register buffer, then sends only the slot of the bad-point
            // register. The dead-pixel removal itself is started later, in
            // CompleteRequestSendExtendData, once this write is acknowledged.
            byte[] regValue;
            Chip2055RegValueSetting(_extendRGBVProperty, out regValue);
            byte[] yDatas = new byte[8];
            // Slot n covers bytes n*8 to n*8+7; if the register index were 3, the copy would take
            // bytes 24 through 31 (the R, G, B and V words of that register).
            Array.Copy(regValue, ChipICND2055ExtendProperty.EnableToRemoveBadPointsReg * ByteLength8,
                yDatas, 0, yDatas.Length);
            // The tag "GetRidOfTheBadPoints" is what CompleteRequestSendExtendData matches to send
            // the removal step after a successful reply.
            PackageRequestWriteData request = TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetRidOfTheBadPoints", false, yDatas, ChipICND2055ExtendProperty.EnableToRemoveBadPointsReg, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 使能去除坏点功能改变事件处理函数。
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件对象</param>
        private void checkBox_EnableToRemoveBadPoints_CheckedChanged(object sender, EventArgs e)
        {
            // While _isInitalPar is true, the handler does nothing, so checkbox changes made at
            // that time neither update the properties nor reach the hardware.
            if (!_isInitalPar)
            {
                // The as-cast requires ChipPropey to be a ChipICND2055RGBVExtendProperty;
                // otherwise it yields null and the member access throws. Only the R, G and B
                // channels are set; the V channel is left as it is.
                ScanBdProp.IsStarSwipPoint = this.checkBox_EnableToRemoveBadPoints.Checked;
                (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.EnableToRemoveBadPoints =
                    checkBox_EnableToRemoveBadPoints.Checked;
                (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.EnableToRemoveBadPoints =
                            checkBox_EnableToRemoveBadPoints.Checked;
                (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.EnableToRemoveBadPoints =
                            checkBox_EnableToRemoveBadPoints.Checked;

                // The register buffer is packed from _extendRGBVProperty on the next lines, so the
                // new flag reaches the hardware only through that object.
                ExtendRGBVProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                ExtendRGBVProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                ExtendRGBVProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                byte[] regValue;
                Chip2055RegValueSetting(_extendRGBVProperty, out regValue);
                byte[] enableRemoveDatas = new byte[8];
                Array.Copy(regValue, ChipICND2055ExtendProperty.EnableToRemoveBadPointsReg * ByteLength8,
                    enableRemoveDatas, 0, enableRemoveDatas.Length);
                // The bad-point button stays disabled until the reply arrives;
                // CompleteRequestSendExtendData enables it again only if the write succeeded while
                // the box is checked.
                this.crystalButton_GetRidOfTheBadPoints.Enabled = false;

                // Only the bad-point register slot is written here. The tag
                // "EnableToRemoveBadPoints" picks the enable or disable message in the completion
                // handler.
                PackageRequestWriteData request = TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "EnableToRemoveBadPoints", false, enableRemoveDatas, ChipICND2055ExtendProperty.EnableToRemoveBadPointsReg, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

                _serverProxy.SendRequestWriteData(request);
            }
        }
        #endregion

        #region PrivateMothod
        /// <summary>
        /// 单击发送按钮事件处理函数。
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件对象</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // The send button always writes the full register set, not a single register.
            SendExtendData();
        }

        /// <summary>
        /// 发送拓展属性值。
        /// </summary>
        private void SendExtendData()
        {
            byte[] regValue;
            Chip2055RegValueSetting(_extendRGBVProperty, out regValue);

            // Set2055RegisterWrite takes the full RegLength*8 buffer, whereas the unit-write calls
            // elsewhere take one 8-byte slot plus a register index. The "SetGammaTable" tag
            // selects the "send succeeded" message on reply.
            PackageRequestWriteData request = TGProtocolParser.Set2055RegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, regValue, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 2055回读寄存器设置。
        /// </summary>
        private void Chip2055RegValueSetting(ChipICND2055RGBVExtendProperty extend, out byte[] regvalue)
        {
            // One 8-byte slot per register. Every RegValue array of the four channels must hold at
            // least RegLength entries, or indexing throws.
            regvalue = new byte[ChipICND2055ExtendProperty.RegLength * ByteLength8];
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                // Words are stored little-endian: if RedProperty.RegValue[2] is 0x1234, byte 16
                // gets 0x34 and byte 17 gets 0x12.
                regvalue[i * ByteLength8] = (byte)extend.RedProperty.RegValue[i];          //R[7~0]
                regvalue[i * ByteLength8 + 1] = (byte)(extend.RedProperty.RegValue[i] >> 8);   //R[15~8]
                regvalue[i * ByteLength8 + 2] = (byte)extend.GreenProperty.RegValue[i];                   //G[7~0]
                regvalue[i * ByteLength8 + 3] = (byte)(extend.GreenProperty.RegValue[i] >> 8);    //G[15~8]
                regvalue[i * ByteLength8 + 4] = (byte)extend.BlueProperty.RegValue[i];
                regvalue[i * ByteLength8 + 5] = (byte)(extend.BlueProperty.RegValue[i] >> 8);
                // The V word fills bytes 6–7 of the slot. Registers 24 to 27 then have single bits
                // of byte 6 overwritten below, so those flags win over whatever the V word
                // carried.
                regvalue[i * ByteLength8 + 6] = (byte)extend.VRedProperty.RegValue[i];      //寄存器值的低字节（[7~0]）。
                regvalue[i * ByteLength8 + 7] = (byte)(extend.VRedProperty.RegValue[i] >> 8);    //寄存器值的高字节（[15~8]）。
                // Registers 24, 25 and 26 carry the R, G and B fine-tuning enable for first-sweep
                // dark compensation in bit 1 (0x02) of the V low byte.
                if (i == 24)
                {
                    if (extend.RedProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                    {
                        // The mask 0xfd clears bit 1, then 0x02 sets it. For example, a V low byte
                        // of 0x05 becomes 0x07.
                        regvalue[i * ByteLength8 + 6] = (byte)((regvalue[i * ByteLength8 + 6] & 0xfd) | 0x02);
                    }
                    else
                    {
                        // The flag is off, so bit 1 is only cleared: 0x07 becomes 0x05. The other
                        // bits are kept.
                        regvalue[i * ByteLength8 + 6] = (byte)(regvalue[i * ByteLength8 + 6] & 0xfd);
                    }
                }
                if (i == 25)
                {
                    if (extend.GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)((regvalue[i * ByteLength8 + 6] & 0xfd) | 0x02);
                    }
                    else
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)(regvalue[i * ByteLength8 + 6] & 0xfd);
                    }
                }
                if (i == 26)
                {
                    if (extend.BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)((regvalue[i * ByteLength8 + 6] & 0xfd) | 0x02);
                    }
                    else
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)(regvalue[i * ByteLength8 + 6] & 0xfd);
                    }
                }
                // Register 27 holds the red channel's advanced-mode flag in bit 0 (0x01); the mask
                // 0xfe clears that bit before setting it.
                if (i == 27)
                {
                    if (extend.RedProperty.IsAdvancedMode)
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)((regvalue[i * ByteLength8 + 6] & 0xfe) | 0x01);
                    }
                    else
                    {
                        regvalue[i * ByteLength8 + 6] = (byte)(regvalue[i * ByteLength8 + 6] & 0xfe);
                    }
                }
            }
        }

        /// <summary>
        /// 获取控制卡的属性。
        /// </summary>
        private void GetScanBordData()
        {
            // The UI is read first so that the copy into the board's chip property carries the
            // latest edits.
            GetDataFromUI();
            ExtendRGBVProperty.CopyTo(_scanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty);
        }

        /// <summary>
        /// 完成发送扩展属性消息接收应答处理器。
        /// </summary>
        /// <param name="sender">触发事件源</param> 
        /// <param name="e">完成包请求事件对象</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive off the UI thread. The else branch re-runs this handler on the UI
            // thread through Invoke, so the controls and message boxes are touched only there.
            if (this.InvokeRequired == false)
            {
                string strShow = string.Empty;
                // A request counts as successful only when the ack code is 0 and both the
                // communication and package results are OK. Otherwise the failure message is
                // shown, whatever the tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.OK)
                {
                    // Each tag gets a localized text from _hsTable; the Chinese string is used
                    // when the lookup fails.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out strShow))
                        {
                            strShow = "发送成功！";
                        }
                    }
                    else if (e.Request.Tag == "EnableToRemoveBadPoints")
                    {
                        // The enable/disable message and the bad-point button state follow the
                        // checkbox as it is now, not the value that was sent.
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            this.crystalButton_GetRidOfTheBadPoints.Enabled = true;

                            if (!CustomTransform.GetLanguageString("SendEnableToRemoveBadPointsSuccessd1", _hsTable, out strShow))
                            {
                                strShow = "开启去除坏点成功！";
                            }
                        }
                        else
                        {
                            this.crystalButton_GetRidOfTheBadPoints.Enabled = false;
                            if (!CustomTransform.GetLanguageString("SendEnableToRemoveBadPointsSuccessd2", _hsTable, out strShow))
                            {
                                strShow = "禁用去除坏点成功！";
                            }
                        }
                    }
                    else if (e.Request.Tag == "GetRidOfTheBadPoints")
                    {
                        // A successful bad-point register write is followed by the dead-pixel
                        // removal command on the same port.
                        ChipCommon.DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);

                        if (!CustomTransform.GetLanguageString("SendGetRidOfTheBadPointsSuccessd", _hsTable, out strShow))
                        {
                            strShow = "去除坏点成功！";
                        }
                    }
                    // Tags with no branch above, such as "SetEnergySaving", leave strShow empty.
                    // Their success is therefore silent, while their failure still shows the error
                    // box.
                    if (!string.IsNullOrWhiteSpace(strShow))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Success);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strShow))
                    {
                        strShow = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // The checkbox is re-enabled after every reply, whether it succeeded or failed.
                checkBox_EnableToRemoveBadPoints.Enabled = true;
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run the handler with
                // the same sender and args.
                CompletePackageRequestEventHandler completeOnece = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(completeOnece, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// Stores the value in the R, G and B channels of both copies; nothing is sent to the
        /// hardware here.
        /// </summary>
        private void numericUpDown_LowAshUniformity_ValueChanged(object sender, EventArgs e)
        {
            // Converting the decimal Value to byte throws OverflowException if the spinner allows
            // anything outside 0–255.
            _extendRGBVProperty.RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendRGBVProperty.GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            _extendRGBVProperty.BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;


            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;
            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.LowAshUniformity = (byte)numericUpDown_LowAshUniformity.Value;

        }

        /// <summary>
        /// Like the uniformity handler, this only stores the flag in the R, G and B channels of
        /// both property copies and sends nothing.
        /// </summary>
        private void checkBox_CouplingEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendRGBVProperty.GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendRGBVProperty.BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.CouplingEnhancedMode
                = checkBox_CouplingEnhancedMode.Checked;
            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.CouplingEnhancedMode
                = checkBox_CouplingEnhancedMode.Checked;
            (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.CouplingEnhancedMode
                = checkBox_CouplingEnhancedMode.Checked;
        }
        /// <summary>
        /// Rebinds the red spinner to one of two properties: the fine-tuned compensation when
        /// checked, the plain compensation when unchecked. The same spinner therefore edits
        /// different values depending on the checkbox.
        /// </summary>
        private void checkBox_RFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_RFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.RedProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                // The old binding must be removed first, because adding a second binding for the
                // same Value property throws an ArgumentException. Updates go to the source on
                // every property change.
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }
            else
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.RedProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }

        }

        /// <summary>
        /// Same rebinding as the red handler, for the green spinner and GreenProperty.
        /// </summary>
        private void checkBox_GFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.GreenProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }
            else
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.GreenProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }

        }

        /// <summary>
        /// Same rebinding as the red handler, for the blue spinner and BlueProperty.
        /// </summary>
        private void checkBox_BFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_BFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.BlueProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }
            else
            {
                Binding enableBinding = new Binding("Value", _extendRGBVProperty.BlueProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Add(enableBinding);
            }

        }


        /// <summary>
        /// 发送节能模式给控制卡。
        /// </summary>
        private void SendEnergySavingModeToHardware()
        {
            byte[] datas;
            CombinEnergySavingData(out datas);
            // Writes one 8-byte slot at EnergyModeReg. Its "SetEnergySaving" tag has no success
            // branch in the completion handler, so only a failure is reported.
            PackageRequestWriteData request = TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetEnergySaving", false, datas, ChipICND2055ExtendProperty.EnergyModeReg, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            _serverProxy.SendRequestWriteData(request);
        }
        /// <summary>
        /// 组合节能模式数据。
        /// </summary>
        /// <param name="data">合并后的数据。</param>
        private void CombinEnergySavingData(out byte[] data)
        {
            // Bytes 6 and 7 (the V word) stay zero; only the R, G and B words are filled.
            data = new byte[ByteLength8];
            // The base words come from the board's chip property (TwentyRegValue); high bytes are
            // copied as they are, and low bytes are changed below.
            byte redLow = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyRegValue);
            data[1] = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.TwentyRegValue >> 8);
            byte greenLow = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyRegValue);
            data[3] = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.TwentyRegValue >> 8);
            byte blueLow = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyRegValue);
            data[5] = (byte)((this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.TwentyRegValue >> 8);
            // 0xeb clears bits 2 and 4, then bit 4 is always set and bit 2 reflects the mode. With
            // a low byte of 0xFF, mode 0 gives 0xFB and any non-zero mode gives 0xFF. All three
            // bytes use the red channel's mode.
            data[0] = (byte)((redLow & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0 : 1) << 2));
            data[2] = (byte)((greenLow & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0 : 1) << 2));
            data[4] = (byte)((blueLow & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0 : 1) << 2));
        }

        /// <summary>
        /// Keeps the two energy-mode buttons opposite, copies the chosen mode into every R, G and B
        /// property of both copies, shows it, and writes it to the hardware.
        /// </summary>
        private void radioBtn_EnergyMode_CheckedChanged(object sender, EventArgs e)
        {
            EnergyModeRadioButton checkBox = (EnergyModeRadioButton)sender;
            // A change made by the code below on the partner button arrives here with
            // TriggerByCode set. The flag is cleared and the call returns, so the partner does not
            // flip back or send a second request.
            if (checkBox.TriggerByCode)
            {
                checkBox.TriggerByCode = false;
                return;
            }
            // The flag is set before Checked, because setting Checked raises this same handler for
            // the partner button.
            switch (checkBox.Name)
            {
                case "radioBtn_Bright":
                    {
                        radioBtn_limit.TriggerByCode = true;
                        radioBtn_limit.Checked = !checkBox.Checked;
                    }
                    break;
                case "radioBtn_limit":
                    {
                        radioBtn_Bright.TriggerByCode = true;
                        radioBtn_Bright.Checked = !checkBox.Checked;
                    }
                    break;
            }
            ChipICND2055ExtendProperty redProperty = (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty;
            ChipICND2055ExtendProperty greenProperty = (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty;
            ChipICND2055ExtendProperty blueProperty = (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty;
            ChipICND2055ExtendProperty extendRed = _extendRGBVProperty.RedProperty;
            byte energyMode;
            // The mode comes from whichever button is checked: radioBtn_limit's Mode if it is
            // checked, otherwise radioBtn_Bright's. CombinEnergySavingData reads it from the red
            // channel.
            _extendRGBVProperty.GreenProperty.EnergySavingMode = _extendRGBVProperty.BlueProperty.EnergySavingMode = energyMode
                = radioBtn_limit.Checked ? radioBtn_limit.Mode : radioBtn_Bright.Mode;
            extendRed.EnergySavingMode = energyMode;
            blueProperty.EnergySavingMode = energyMode;
            greenProperty.EnergySavingMode = energyMode;
            redProperty.EnergySavingMode = energyMode;
            this.textBox_EnergySavingMode.Text = _extendRGBVProperty.RedProperty.EnergySavingMode.ToString();
            // The send happens after both copies are updated, because CombinEnergySavingData reads
            // TwentyRegValue from the board copy and the mode from _extendRGBVProperty.
            SendEnergySavingModeToHardware();
        }

        #region 扫描数
        private void InitDclkNumPerScan()
        {
            // With no board property nothing is computed, and the text boxes keep their old
            // contents.
            if (_scanBdProp != null)
            {
                // The DCLK count per scan is the largest of the three channels' register parts
                // plus RowChangePoint. With R=100, G=120, B=110 and a row change point of 4, it is
                // 124.
                int num = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                num = num > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? num : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
                _scanBdProp.DclkNumFor2055 = num + _scanBdProp.RowChangePoint;
                this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
                // The allowance uses the field rate, the module scan type, the new DCLK count, the
                // red channel's Group_Num and the DCLK unit cycle. It needs _senderProperty to be
                // set.
                this.textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num, this.ScanBdProp.DclkUnitCycle).ToString();
            }
        }

        /// <summary>
        /// The recomputation is based on the channel properties, not on the edited text, and it
        /// expects _scanBdProp and _senderProperty to be set.
        /// </summary>
        private void textBox_DclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int num = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            num = num > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? num : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = num + _scanBdProp.RowChangePoint;
            this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            this.textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num, this.ScanBdProp.DclkUnitCycle).ToString();
        }

        /// <summary>
        /// Same recomputation as textBox_DclkNumPerScan_TextChanged; the result does not depend on
        /// which channel's box changed.
        /// </summary>
        private void textBox_GDclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int num = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            num = num > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? num : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = num + _scanBdProp.RowChangePoint;
            this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            this.textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num, this.ScanBdProp.DclkUnitCycle).ToString();
        }
        /// <summary>
        /// Same recomputation again, triggered by the blue channel's box.
        /// </summary>
        private void textBox_BDclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int num = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            num = num > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? num : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = num + _scanBdProp.RowChangePoint;
            this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            this.textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num, this.ScanBdProp.DclkUnitCycle).ToString();
        }
        #endregion

        #region 芯片拓展属性添加显示模式
        /// <summary>
        /// 辉度（刷新数）选择改变触发处理函数。
        /// </summary>
        /// <param name="sender">触发源。</param>
        /// <param name="e">事件对象。</param>
        private void comboBox_DisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 stores 255 as the board display mode, and every other index stores 5. The
            // text box shows "1" for 255 and "0" for 5.
            if (this.comboBox_DisplayMode.SelectedIndex == 1)
            {
                if (ScanBdProp != null)
                {
                    ScanBdProp.DisplayMode = 255;
                }
                // Passing false changes nothing in HideRefreshTheNumberOfClusters, so the DCLK
                // fields keep their old values.
                HideRefreshTheNumberOfClusters(false);
                this.textBox_DisplayMode.Text = "1";
            }
            else
            {
                if (ScanBdProp != null)
                {
                    ScanBdProp.DisplayMode = 5;
                    HideRefreshTheNumberOfClusters(true);
                    this.textBox_DisplayMode.Text = "0";
                }
                else
                {
                    // Without a board property, the UI falls back to the index-1 state, but
                    // nothing is stored.
                    HideRefreshTheNumberOfClusters(false);
                    this.textBox_DisplayMode.Text = "1";
                }
            }
        }

        /// <summary>
        /// Sets the combo box, DCLK fields and text box from the board's stored display mode.
        /// </summary>
        private void InitDisplayMode()
        {
            if (ScanBdProp != null)
            {
                // Only 5 maps to index 0; any other value, including 255, shows index 1.
                if (ScanBdProp.DisplayMode == 5)
                {
                    this.comboBox_DisplayMode.SelectedIndex = 0;
                    HideRefreshTheNumberOfClusters(true);
                    this.textBox_DisplayMode.Text = "0";
                }
                else
                {
                    this.comboBox_DisplayMode.SelectedIndex = 1;
                    HideRefreshTheNumberOfClusters(false);
                    this.textBox_DisplayMode.Text = "1";
                }
            }
            else
            {
                this.comboBox_DisplayMode.SelectedIndex = 1;
                HideRefreshTheNumberOfClusters(false);
                this.textBox_DisplayMode.Text = "1";
            }
        }

        /// <summary>
        /// 隐藏刷新数文本标签和刷新数文本框。
        /// </summary>
        /// <param name="enable">隐藏真假。</param>
        private void HideRefreshTheNumberOfClusters(bool enable)
        {
            // With enable true and both _senderProperty and _scanBdProp set, it recomputes the
            // DCLK count and allowance exactly as the TextChanged handlers do. With false it
            // changes nothing.
            if (enable && _senderProperty != null && _scanBdProp != null)
            {
                int num = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                num = num > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? num : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
                _scanBdProp.DclkNumFor2055 = num + _scanBdProp.RowChangePoint;
                this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
                this.textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (this.ScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.Group_Num, this.ScanBdProp.DclkUnitCycle).ToString();
            }
        }
        #endregion
    }
}
