/*
 * Event handlers and helpers for a user control that edits the extended register settings of a
 * chip. Several handlers keep two property objects in step for the red, green and blue channels:
 * _extendRGBVProperty and the ChipICN2065RGBVExtendProperty held in ScanBdProp.ChipPropey. Device
 * writes pack register values into 8-byte blocks and pass them to _serverProxy as write requests
 * carrying a text tag. CompleteRequestSendExtendData later runs on the UI thread and picks its
 * message by that tag. Changes to gray scale or per-scan DCLK values recompute DclkNumFor2055, the
 * DCLK allowance and the scan board's gamma table, and the display-mode combo maps to DisplayMode
 * values 5 and 0xFF.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Control;
using SyveTra.GigabitSystem.ChipCommon;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2065Extend : UserControl
    {
        #region Event Handler

        /// <summary>
        /// Runs when the remove-bad-points box changes. While _isInitalPar is true, nothing is
        /// stored or sent. Otherwise the flag goes into both property sets, the full register image
        /// is rebuilt, and only the 8-byte block of EnableToRemoveBadPointsReg is written.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isInitalPar)
            {
                // The `as` casts yield null if ChipPropey holds another type, so these lines
                // require it to be a ChipICN2065RGBVExtendProperty.
                ScanBdProp.IsStarSwipPoint = checkBox_EnableToRemoveBadPoints.Checked;
                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

                ExtendRGBVProperty.RedProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                ExtendRGBVProperty.GreenProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;
                ExtendRGBVProperty.BlueProperty.EnableToRemoveBadPoints = checkBox_EnableToRemoveBadPoints.Checked;

                byte[] ExtendValue;
                Chip2065RegValueSetting(_extendRGBVProperty, out ExtendValue);
                byte[] EnableToRemoveBadPointsValue = new byte[8];
                // The block for register r starts at byte r*8. For example, a register index of 3
                // copies bytes 24 to 31. Array.Copy throws if the index is at or beyond RegLength.
                Array.Copy(ExtendValue, ChipICN2065ExtendProperty.EnableToRemoveBadPointsReg * 8, EnableToRemoveBadPointsValue, 0, 8);
                // The bad-point removal button stays disabled until the completion handler sees a
                // successful write with the box checked. If the write fails, it stays disabled.
                crystalButton_GetRidOfTheBadPoints.Enabled = false;
                // Single-register write to the broadcast sender, port and scan board addresses.
                // The tag "EnableToRemoveBadPoints" is what CompleteRequestSendExtendData matches
                // to choose its message and re-enable the button.
                PackageRequestWriteData packageSendRegister =
                    TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "EnableToRemoveBadPoints", false, EnableToRemoveBadPointsValue, ChipICN2065ExtendProperty.EnableToRemoveBadPointsReg, null, CompleteRequestSendExtendData);
                _serverProxy.SendRequestWriteData(packageSendRegister);
            }
        }

        /// <summary>
        /// Button handler that sends the whole register image.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// Writes every register at once: the full 8*RegLength-byte image goes out under the tag
        /// "SetGammaTable", which the completion handler maps to the send-success message.
        /// </summary>
        private void SendExtendData()
        {
            byte[] ExtendValue;
            Chip2065RegValueSetting(_extendRGBVProperty, out ExtendValue);
            PackageRequestWriteData packageSendRegister = TGProtocolParser.Set2055RegisterWrite(SelectedPortName, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ExtendValue, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(packageSendRegister);
        }

        /// <summary>
        /// Flattens the four channel arrays into one byte image. Register i fills bytes i*8 to
        /// i*8+7 as red, green, blue and VRed, each 16-bit value low byte first. For example, red
        /// RegValue[0] = 0x1234 gives 0x34 at offset 0 and 0x12 at offset 1. Only the low 16 bits
        /// of each value are kept, and each RegValue array needs at least RegLength entries.
        /// </summary>
        private void Chip2065RegValueSetting(ChipICN2065RGBVExtendProperty extend, out byte[] regvalue)
        {
            regvalue = new byte[8 * ChipICN2065ExtendProperty.RegLength];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                regvalue[i * 8] = (byte)(extend.RedProperty.RegValue[i]);
                regvalue[i * 8 + 1] = (byte)(extend.RedProperty.RegValue[i] >> 8);

                regvalue[i * 8 + 2] = (byte)(extend.GreenProperty.RegValue[i]);
                regvalue[i * 8 + 3] = (byte)(extend.GreenProperty.RegValue[i] >> 8);

                regvalue[i * 8 + 4] = (byte)(extend.BlueProperty.RegValue[i]);
                regvalue[i * 8 + 5] = (byte)(extend.BlueProperty.RegValue[i] >> 8);

                regvalue[i * 8 + 6] = (byte)(extend.VRedProperty.RegValue[i]);
                regvalue[i * 8 + 7] = (byte)(extend.VRedProperty.RegValue[i] >> 8);
            }
        }

        /// <summary>
        /// GetDataFromUI runs first so whatever it reads from the controls is in place before
        /// ExtendRGBVProperty is copied onto the scan board's chip property.
        /// </summary>
        private void GetScanBordData()
        {
            GetDataFromUI();
            ExtendRGBVProperty.CopyTo(_scanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty);
        }

        /// <summary>
        /// Completion callback for every write sent from this control. When called off the UI
        /// thread, it re-invokes itself through Invoke, so the body that touches controls runs only
        /// on the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string mssage = string.Empty;
                // A write counts as successful only when the acknowledgement code is 0, the
                // communication result is CR_SUCCESS and the package result is ok. Any other
                // combination shows the failure message.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == Nova.IO.Port.CommResults.CR_SUCCESS &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // The request's Tag, set when the package was built, selects the message. Each
                    // lookup falls back to a built-in text when GetLanguageString finds no entry
                    // in _hsTable. A success with a tag not listed here leaves mssage empty and
                    // shows an empty box.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out mssage))
                        {
                            mssage = "发送成功！";
                        }
                    }
                    else if (e.Request.Tag == "EnableToRemoveBadPoints")
                    {
                        // The button state follows the checkbox as it is when the reply arrives,
                        // not as it was when the request was sent.
                        if (checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            this.crystalButton_GetRidOfTheBadPoints.Enabled = true;
                            if (!CustomTransform.GetLanguageString("SendEnableToRemoveBadPointsSuccessd1", _hsTable, out mssage))
                            {
                                mssage = "开启去除坏点成功！";
                            }
                        }
                        else
                        {
                            this.crystalButton_GetRidOfTheBadPoints.Enabled = false;
                            if (!CustomTransform.GetLanguageString("SendEnableToRemoveBadPointsSuccessd2", _hsTable, out mssage))
                            {
                                mssage = "禁用去除坏点成功！";
                            }
                        }
                    }
                    else if (e.Request.Tag == "GetRidOfTheBadPoints")
                    {
                        // A successful "GetRidOfTheBadPoints" write is followed by a further
                        // removal request through DeadPixels on the same port and proxy.
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
                        if (!CustomTransform.GetLanguageString("SendGetRidOfTheBadPointsSuccessd", _hsTable, out mssage))
                        {
                            mssage = "去除坏点成功！";
                        }
                    }
                    else if (e.Request.Tag == "SetEnergySaving")
                    {
                        if (!CustomTransform.GetLanguageString("SendEnergySavingSuccessd", _hsTable, out mssage))
                        {
                            mssage = "节能优先\\显示优先模式成功！";
                        }
                    }
                    
                    // Success is reported in a plain box owned by the parent form; the failure
                    // branch below adds a warning icon.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, mssage, "", MessageBoxButtons.OK);
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out mssage))
                    {
                        mssage = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, mssage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // Runs after both success and failure, so the checkbox is usable again whatever
                // the outcome.
                checkBox_EnableToRemoveBadPoints.Enabled = true;              
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run this handler with
                // the same sender and arguments.
                CompletePackageRequestEventHandler cb = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(cb, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Builds the 8-byte energy-mode block from the scan board's current register values and
        /// writes only EnergyModeReg, tagged "SetEnergySaving".
        /// </summary>
        private void crystalButton_EnergySaving_Click(object sender, EventArgs e)
        {
            byte[] EnergySavingValue;
            CombinEnergySavingData(out EnergySavingValue);
            PackageRequestWriteData packageSendRegister = TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetEnergySaving", false, EnergySavingValue, ChipICN2065ExtendProperty.EnergyModeReg, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(packageSendRegister);
        }
        /// <summary>
        /// Starts from each channel's TwentyRegValue in the scan board property, split into low and
        /// high bytes. Only bits 2 and 4 of each low byte change: 0xeb clears both, 0x10 sets bit
        /// 4, and bit 2 is set when the red channel's EnergySavingMode on _extendRGBVProperty is
        /// nonzero. Bytes 6 and 7 stay zero.
        /// </summary>
        private void CombinEnergySavingData(out byte[] data)
        {
            data = new byte[8];
            byte regValue0 = (byte)(ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyRegValue;
            byte regValue1 = (byte)((ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.TwentyRegValue >> 8);

            byte regValue2 = (byte)(ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyRegValue;
            byte regValue3 = (byte)((ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.TwentyRegValue >> 8);

            byte regValue4 = (byte)(ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyRegValue;
            byte regValue5 = (byte)((ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.TwentyRegValue >> 8);

            // Example: a low byte of 0xFF with mode 0 gives (0xFF & 0xEB) | 0x10 = 0xFB. With mode
            // 1, bit 2 is added, giving 0xFF. A low byte of 0x00 with mode 1 gives 0x14.
            data[0] = (byte)((regValue0 & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0x00 : 1) << 2));
            data[1] = regValue1;
            data[2] = (byte)((regValue2 & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0x00 : 1) << 2));
            data[3] = regValue3;
            data[4] = (byte)((regValue4 & 0xeb) | 0x10 | ((_extendRGBVProperty.RedProperty.EnergySavingMode == 0 ? 0x00 : 1) << 2));
            data[5] = regValue5;
        }
        /// <summary>
        /// Recomputes the DCLK count per scan and the allowance when a scan board property is
        /// present, without touching the gamma table.
        /// </summary>
        private void InitDclkNumPerScan()
        {
            if (_scanBdProp != null)
            {
                // The count is the largest of the three channels' DclkNumPerScanRegPart plus
                // RowChangePoint. For example, red 100, green 120, blue 110 and RowChangePoint 8
                // give 128.
                int dclkNumPerScan = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                dclkNumPerScan = dclkNumPerScan > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                    dclkNumPerScan : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
                // The result is stored on the scan board property, so the allowance calculation
                // below and later readers see the same value.
                _scanBdProp.DclkNumFor2055 = dclkNumPerScan + _scanBdProp.RowChangePoint;
                textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
                // The allowance uses the sender's field rate, the module scan type as an integer,
                // the new DCLK count, the red channel's Group_Num and DclkUnitCycle. ScanBdProp
                // must hold the extended chip property for the cast.
                textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num,ScanBdProp.DclkUnitCycle).ToString();
            }
        }

        /// <summary>
        /// The text itself is not read; the handler recomputes from the DclkNumPerScanRegPart
        /// values already on _extendRGBVProperty. Unlike InitDclkNumPerScan, it has no null check
        /// on _scanBdProp, and it regenerates the gamma table before computing the allowance.
        /// </summary>
        private void textBox_DclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int dclkNumPerScan = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            dclkNumPerScan = dclkNumPerScan > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                dclkNumPerScan : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = dclkNumPerScan + _scanBdProp.RowChangePoint;
            textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            GenerateGammaTable();
            textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num, ScanBdProp.DclkUnitCycle).ToString();
        }

        /// <summary>
        /// Same recomputation as the red handler, raised by the green text box.
        /// </summary>
        private void textBox_GDclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int dclkNumPerScan = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            dclkNumPerScan = dclkNumPerScan > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                dclkNumPerScan : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = dclkNumPerScan + _scanBdProp.RowChangePoint;
            textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            GenerateGammaTable();
            textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num, ScanBdProp.DclkUnitCycle).ToString();
        }

        /// <summary>
        /// Same recomputation, raised by the blue text box.
        /// </summary>
        private void textBox_BDclkNumPerScan_TextChanged(object sender, EventArgs e)
        {
            int dclkNumPerScan = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                    _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
            dclkNumPerScan = dclkNumPerScan > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                dclkNumPerScan : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
            _scanBdProp.DclkNumFor2055 = dclkNumPerScan + _scanBdProp.RowChangePoint;
            textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
            GenerateGammaTable();
            textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num, ScanBdProp.DclkUnitCycle).ToString();
        }

        /// <summary>
        /// Accepts only multiples of 4. Any other value is rounded up to the next multiple and
        /// written back, which raises this handler again and takes the accepting branch.
        /// </summary>
        private void numericUpDown_LineGrayScale_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_LineGrayScale.Value % 4 == 0)
            {
                // The value goes into GclkNum of all three channels in both property sets.
                // Converting a decimal to ushort throws OverflowException outside 0 to 65535.
                _extendRGBVProperty.RedProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;
                _extendRGBVProperty.GreenProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;
                _extendRGBVProperty.BlueProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;

                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;
                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;
                (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.GclkNum = (ushort)numericUpDown_LineGrayScale.Value;

                // Each cross-coupling control's maximum is capped at the new gray-scale count.
                // NumericUpDown pulls a current value above a new Maximum down to it.
                numericUpDown_RCrossCouplingToAdjust.Maximum = _extendRGBVProperty.RedProperty.GclkNum;
                numericUpDown_GCrossCouplingToAdjust.Maximum = _extendRGBVProperty.GreenProperty.GclkNum;
                numericUpDown_BCrossCouplingToAdjust.Maximum = _extendRGBVProperty.BlueProperty.GclkNum;
                GenerateGammaTable();
                UpdateGrayScale();
                InitDclkNumPerScan();
            }
            else
            {
                // Example: 10 gives 10 / 4 = 2.5, truncated to 2 by the ushort cast, then (2 + 1)
                // * 4 = 12.
                numericUpDown_LineGrayScale.Value = ((ushort)(numericUpDown_LineGrayScale.Value / 4) + 1) * 4;
            }
        }

        /// <summary>
        /// The selected index is stored as the mode byte in both property sets, and the energy
        /// button shows the combo text; nothing is sent until that button is clicked. With no
        /// selection, index -1 becomes 255 under an unchecked int-to-byte cast.
        /// </summary>
        private void comboBox_EnergySavingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;

            _extendRGBVProperty.RedProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;
            _extendRGBVProperty.GreenProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;
            _extendRGBVProperty.BlueProperty.EnergySavingMode = (byte)comboBox_EnergySavingMode.SelectedIndex;
            crystalButton_EnergySaving.Text = comboBox_EnergySavingMode.Text;
        }

        /// <summary>
        /// Copies the value into LowAshUniformity of all channels in both property sets. It must
        /// lie in 0 to 255, because converting a decimal to byte throws OverflowException
        /// otherwise.
        /// </summary>
        private void numericUpDown_LowAshUniformity_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.RedProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);
            _extendRGBVProperty.GreenProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);
            _extendRGBVProperty.BlueProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);

            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.LowAshUniformity = (byte)(numericUpDown_LowAshUniformity.Value);

        }

        /// <summary>
        /// Mirrors the checkbox into CouplingEnhancedMode of all channels in both property sets; no
        /// write is sent.
        /// </summary>
        private void checkBox_CouplingEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendRGBVProperty.GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            _extendRGBVProperty.BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;

            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
            (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.CouplingEnhancedMode = checkBox_CouplingEnhancedMode.Checked;
        }

        /// <summary>
        /// Switches which red property the first-sweep numeric control edits:
        /// FineTuningTheFirstSweepDarkCompensation when checked, TheFirstSweepDarkCompensation
        /// otherwise. Bindings are cleared first because one control property can carry only one
        /// binding. OnPropertyChanged writes each value change straight to the source.
        /// </summary>
        private void checkBox_RFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_RFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding bdRTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.RedProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Add(bdRTheFirstSweepDarkCompensation);
            }
            else
            {
                Binding bdRTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.RedProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_RTheFirstSweepDarkCompensation.DataBindings.Add(bdRTheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Green counterpart of the red handler above, bound to _extendRGBVProperty.GreenProperty.
        /// </summary>
        private void checkBox_GFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding bdGTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.GreenProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Add(bdGTheFirstSweepDarkCompensation);
            }
            else
            {
                Binding bdGTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.GreenProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_GTheFirstSweepDarkCompensation.DataBindings.Add(bdGTheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Blue counterpart, bound to _extendRGBVProperty.BlueProperty.
        /// </summary>
        private void checkBox_BFineTuningTheFirstSweepDarkCompensation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_BFineTuningTheFirstSweepDarkCompensation.Checked)
            {
                Binding bdBTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.BlueProperty, "FineTuningTheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Add(bdBTheFirstSweepDarkCompensation);
            }
            else
            {
                Binding bdBTheFirstSweepDarkCompensation = new Binding("Value", _extendRGBVProperty.BlueProperty, "TheFirstSweepDarkCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Clear();
                numericUpDown_BTheFirstSweepDarkCompensation.DataBindings.Add(bdBTheFirstSweepDarkCompensation);
            }
        }

        /// <summary>
        /// Rebuilds the gamma table from the scan board property, skipped while
        /// IsInit2055ExtendWindows is set or when ScanBdProp is null. The integer table is
        /// converted to bytes, copied into _gammaTable and then handed on by ChangeGammaValue.
        /// </summary>
        private void GenerateGammaTable()
        {
            if (!IsInit2055ExtendWindows)
            {
                if (ScanBdProp != null)
                {
                    byte[] oneChannelGammaRegisterValue;
                    int[] intGammaRegisterValue;
                    GammaCoreProcess.GammaDealCore.GenerateGammaTable(out intGammaRegisterValue, _scanBdProp, 8, 1.0, 0.0625);
                    oneChannelGammaRegisterValue = SyveTra.GigabitSystem.Common.GammaTableInfo.GetGammaTableValue(intGammaRegisterValue);
                    // _gammaTable must be at least as long as the converted table, or Array.Copy
                    // throws.
                    Array.Copy(oneChannelGammaRegisterValue, _gammaTable, oneChannelGammaRegisterValue.Length);
                    ChangeGammaValue();
                }
            }
        }

        /// <summary>
        /// Copies the first 512 bytes of _gammaTable into the scan board's RedGammaTable, so both
        /// arrays need at least 512 bytes. The green and blue tables are not changed here.
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, 512);
            }
        }

        /// <summary>
        /// Index 1 sets DisplayMode to 0xFF and hides the cluster and allowance controls. Any other
        /// index sets 5 and shows them, but only when a scan board property exists; otherwise the
        /// index-1 state is shown. textBox_DisplayMode gets "1" or "0" to match.
        /// </summary>
        private void comboBox_DisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_DisplayMode.SelectedIndex == 1)
            {
                if (ScanBdProp != null)
                {
                    ScanBdProp.DisplayMode = 0xFF;
                }
                HideRefreshTheNumberOfClusters(false);
                textBox_DisplayMode.Text = "1";
            }
            else
            {
                if (ScanBdProp != null)
                {
                    ScanBdProp.DisplayMode = 5;
                    HideRefreshTheNumberOfClusters(true);
                    textBox_DisplayMode.Text = "0";
                }
                else
                {
                    HideRefreshTheNumberOfClusters(false);
                    textBox_DisplayMode.Text = "1";
                }
            }
        }

        /// <summary>
        /// Reverse mapping used to fill the controls. DisplayMode 5 selects index 0 and shows the
        /// extra controls. Any other value, or a null ScanBdProp, selects index 1 and hides them.
        /// </summary>
        private void InitDisplayMode()
        {
            if (ScanBdProp != null)
            {
                if (ScanBdProp.DisplayMode == 5)
                {
                    comboBox_DisplayMode.SelectedIndex = 0;
                    HideRefreshTheNumberOfClusters(true);
                    textBox_DisplayMode.Text = "0";
                }
                else
                {
                    comboBox_DisplayMode.SelectedIndex = 1;
                    HideRefreshTheNumberOfClusters(false);
                    textBox_DisplayMode.Text = "1";
                }
            }
            else
            {
                comboBox_DisplayMode.SelectedIndex = 1;
                HideRefreshTheNumberOfClusters(false);
                textBox_DisplayMode.Text = "1";
            }
        }

        /// <summary>
        /// Shows or hides the cluster-count and DCLK-allowance controls together. Showing them also
        /// recomputes DclkNumFor2055 and the allowance, which needs both _senderProperty and
        /// _scanBdProp. Hiding them leaves the last values in place.
        /// </summary>
        private void HideRefreshTheNumberOfClusters(bool enable)
        {
            label_RefreshTheNumberOfClusters.Visible = enable;
            numericUpDown_RefreshTheNumberOfClusters.Visible = enable;
            label_DclkAllowance.Visible = enable;
            textBox_DclkAllowance.Visible = enable;
            if (enable)
            {
                if (_senderProperty != null && _scanBdProp != null)
                {
                    int dclkNumPerScan = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                        _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                    dclkNumPerScan = dclkNumPerScan > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                        dclkNumPerScan : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
                    _scanBdProp.DclkNumFor2055 = dclkNumPerScan + _scanBdProp.RowChangePoint;
                    textBox_DclkNumPerScan1.Text = textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
                    textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, (ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.Group_Num, ScanBdProp.DclkUnitCycle).ToString();
                }
            }
        }

        #endregion
    }

}
