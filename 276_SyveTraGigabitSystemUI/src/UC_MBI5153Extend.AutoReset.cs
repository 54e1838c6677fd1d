/*
 * Handles the reset settings of the driver-chip extension panel: it checks two-digit hex register
 * input, and it sends manual-reset, auto-reset-switch and auto-reset-time write requests to every
 * sender, port and scan board at once through _serverProxy. Auto-reset time and interval are
 * packed so that each decimal digit becomes a hex digit, so a value shows the same in hex as on
 * screen. All requests end in CompletereQuestDealing, which moves back to the UI thread and picks
 * a result message by the request tag. The combo and numeric handlers copy the on-screen values
 * into the red, green and blue property objects.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;

using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5153Extend : UserControl
    {
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            // The cast assumes the handler is attached only to TextBox controls. Setting e.Cancel
            // keeps focus in the box until the value is valid.
            TextBox textBox = (TextBox)sender;

            String errorString = String.Empty;

            // If no localized text is found for the key, a built-in fallback message is used.
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out errorString))
            {
                errorString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            // Text longer than two characters could not fit in one byte, so it is rejected before
            // parsing.
            if (textBox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }

            try
            {
                // The result is discarded. The call only tests that the text parses as a base-16
                // byte, and any exception counts as invalid input.
                Convert.ToByte(textBox.Text, 16);
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(ParentForm, errorString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }

        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {
            using (Form_AutoResetTimeSet autoResetSet = new Form_AutoResetTimeSet())
            {
                if (_scanBdProp.IntervalDate5252 > 99)
                {
                    _scanBdProp.IntervalDate5252 = 99;
                }

                // The dialog gets the current settings as its starting values. The edited values
                // are copied back only when the user confirms with OK.
                autoResetSet.ScanBdProp = _scanBdProp;
                autoResetSet.StartPosition = FormStartPosition.CenterParent;
                if (autoResetSet.ShowDialog() == DialogResult.OK)
                {
                    _scanBdProp.Auto5252ResetTime = autoResetSet.ScanBdProp.Auto5252ResetTime;
                    _scanBdProp.IntervalDate5252 = autoResetSet.ScanBdProp.IntervalDate5252;
                    byte[] writedata = new byte[3];
                    // The hour's decimal digits are read as hex, so 23:45 gives 0x23 here. The
                    // 0x80 bit is set in this first byte.
                    writedata[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                    // Minute 45 becomes 0x45 by the same digit-to-hex reading.
                    writedata[1] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber));
                    writedata[2] = (byte)(int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber));
                    // This tag picks Restoration[2] or Restoration[5] for the result message when
                    // the request completes.
                    SetMBI5252AutoResetTime(writedata, "SetMBI5252AutoResetTime");
                }
            }
        }

        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            // The request is broadcast to all senders, ports and scan boards on the selected port.
            // It carries no data, and its tag picks the manual-reset messages in
            // CompletereQuestDealing.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "SetMBI5252ManualReset",
                                                                                    false,
                                                                                    null,
                                                                                    CompletereQuestDealing);

            _serverProxy.SendRequestWriteData(request);
        }

        private void SetMBI5252AutoResetTime(byte[] writeData, string tag)
        {
            // The caller supplies the packed bytes, and the tag decides which message
            // CompletereQuestDealing shows.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName,
                                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        tag,
                                                                                        false,
                                                                                        writeData,
                                                                                        null,
                                                                                        CompletereQuestDealing);

            _serverProxy.SendRequestWriteData(request);
        }

        private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
        {
            // Used when auto reset is turned off. It sends the data given by the caller through
            // the auto-reset command, not the reset-time command.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName,
                                                                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                tag,
                                                                                false,
                                                                                writeData,
                                                                                null,
                                                                                CompletereQuestDealing);

            _serverProxy.SendRequestWriteData(request);
        }

        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive on another thread. In that case the else branch calls this
            // same method again on the UI thread, so the message boxes are always shown from the
            // control's own thread.
            if (!this.InvokeRequired)
            {
                String message = String.Empty;

                // A request counts as successful only if the ack code is zero and both the
                // communication result and the package result are Ok.
                if ((e.Request.AckCode == 0)
                    && (e.Request.CommResult == CommResults.Ok)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    // Restoration[0..2] hold the success texts and [3..5] the failure texts, in
                    // the order manual reset, auto reset, reset time. Any other tag leaves the
                    // message empty.
                    if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        message = Restoration[0];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        message = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        message = Restoration[2];
                    }

                    // Requests sent by the auto/manual checkbox use this tag and show no message
                    // box, so flipping the checkbox is silent.
                    if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                }
                else
                {
                    // The failure branch uses the same tag order as the success branch.
                    if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        message = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        message = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        message = Restoration[5];
                    }

                    if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompletereQuestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // The checkbox state is stored through the ScanBdProp property, while the byte packing
            // below reads the _scanBdProp field.
            ScanBdProp.AutoOrManual5252ResetSwitch = checkBox.Checked;

            byte[] writedata = new byte[1];
            if (ScanBdProp.AutoOrManual5252ResetSwitch)
            {
                // In auto mode only the time-setting button is enabled. In manual mode only the
                // manual-reset button is enabled.
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
                writedata = new byte[3];
                // The data is packed the same way as in the time-set dialog handler, with the 0x80
                // flag set. It is sent at once under the silent tag.
                writedata[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                writedata[1] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber));
                writedata[2] = (byte)(int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber));
                SetMBI5252AutoResetTime(writedata, "SetMBI5252AutoOrManualReset");
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
                // Turning auto reset off sends one byte: the hour, digit-to-hex encoded, without
                // the 0x80 flag.
                writedata[0] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                SetMBI5252AutoResetReset(writedata, "SetMBI5252AutoOrManualReset");
            }
        }

        private void comboBox_RUnderEliminateGhost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is unboxed straight to byte, so each combo's SelectedValue must be a boxed
            // byte or the cast throws. All three colors are updated, whichever combo changed.
            _red5153ExtendProperty.EliminateAfterLow = (byte)comboBox_RUnderEliminateGhost.SelectedValue;
            _green5153ExtendProperty.EliminateAfterLow = (byte)comboBox_GUnderEliminateGhost.SelectedValue;
            _blue5153ExtendProperty.EliminateAfterLow = (byte)comboBox_BUnderEliminateGhost.SelectedValue;
        }

        private void numericUpDown_RSwapErrorPoint_ValueChanged(object sender, EventArgs e)
        {
            // The decimal values are cast to byte, so the controls must stay within 0–255. All
            // three colors are refreshed together.
            Red5153ExtendProperty.SwapErrorPoint = (byte)numericUpDown_RSwapErrorPoint.Value;
            Green5153ExtendProperty.SwapErrorPoint = (byte)numericUpDown_GSwapErrorPoint.Value;
            Blue5153ExtendProperty.SwapErrorPoint = (byte)numericUpDown_BSwapErrorPoint.Value;
            // Only advanced mode calls GetConfigData after the swap error point values change.
            if (Red5153ExtendProperty.IsAdvancedMode)
            {
                GetConfigData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. It is disposed only during
            // explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
