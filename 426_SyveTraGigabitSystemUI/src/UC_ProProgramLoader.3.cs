/*
 * Sends FPGA commands to the controllers on one port and reports each step in the UI: it reboots
 * the working or the golden FPGA program on each controller in turn, reads the golden FPGA
 * version, and reads a burning package back into a chosen folder. Each command is built by
 * TGProtocolParser with a begin and a complete callback and sent through _serverProxy. The
 * callbacks move onto the UI thread, update label_TipStatus and the message list, and save the
 * message text in fields. listBoxUserMessage_DrawItem later matches those fields to colour rows
 * green or red. The reboot paths chain: a successful completion increments _sendCount and sends
 * the same command to the next controller address until it reaches EquipTypeCount. Callbacks check
 * _bFormColse first, so replies that arrive after that flag is set change nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using Nova.Codec.KeyCodec.DataFileKeyCodec;
using Nova.CommonLctFrameworkGlobal;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.BurningPackage;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass.Types;
using SyveTra.GigabitSystem.DataStorage;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.NovaPro.UDPCommunicationProtocol;
using SyveTra.GigabitSystem.Setup;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.Message.Client;
using SyveTra.Package.Nova;
using Nova.Message.Common;
using Nova.Message.Common.PackageHandle;
using Nova.Resource.Language.MultiLanguageUtils;
using Nova.Resource.Language.NovaLEDControlResource;
using Nova.Windows.Forms;
using System.Linq;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Consts;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader : UserControl
    {

        #region RefreshGoldenVer
        /// <summary>
        /// Clears the golden version label and reads the version from controller address 0;
        /// ReadCompleteRequest refills the label and turns the UI status back on.
        /// </summary>
        private void button_RefreshGoldenVer_Click(object sender, EventArgs e)
        {
            // When called off the UI thread, the handler calls itself again through Invoke and
            // returns, so the body runs once and only on the control's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { button_RefreshGoldenVer_Click(sender,e); }));
                return;
            }
            // The UI status is switched off before the request; the matching
            // Update_UI_status(true) comes from ReadCompleteRequest when the reply or failure
            // arrives.
            Update_UI_status(false);
            label_GoldenVer.Text = "";
            ReadScanner_GoldenFPGAProgramVerion(0x00);
        }
        #endregion RefreshGoldenVer

        #region ReadGoldenFPGAProgram

        #region crystalButton_ApplyLoad_Click
        /// <summary>
        /// Starts the chained working FPGA reboot. _bApplyLoad tells RebootWorkFpgaProgramInfo to
        /// move on to the next controller after each success, and resetting _sendCount to 0 makes
        /// the chain start at the first controller.
        /// </summary>
        private void crystalButton_ApplyLoad_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { crystalButton_ApplyLoad_Click(sender, e); }));
                return;
            }
            _bApplyLoad = true;
            _sendCount = 0;
            Update_UI_status(false);

            // The first request goes to controller address 0; later addresses are sent from
            // StartRebootWorkFPGAProgram as each step succeeds.
            RebootWorkFpgaProgram((byte)_sendCount);
        }
        #endregion

        #region RebootWorkFpgaProgram
        /// <summary>
        /// Targets controller addr and uses the port and scan-board broadcast addresses below it.
        /// The tag is carried in the request, and ParseProtocalInterface later turns it into the
        /// command name shown in messages.
        /// </summary>
        private void RebootWorkFpgaProgram(byte addr)
        {
            PackageRequestWriteData scanner_FPGA_Man_Reset = TGProtocolParser.SetRebootWorkFPGAProgram(
                _portName,
                addr,
                Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                Tag_SetRebootWorkFPGAProgram,
                false,
                0,
                RebootWorkFpgaProgramBeginRequest,
                RebootWorkFpgaProgramCompleteRequest);
            // Sending returns at once; results come back through the two callbacks passed above,
            // possibly on another thread.
            _serverProxy.SendRequestWriteData(scanner_FPGA_Man_Reset);
        }
        /// <summary>
        /// Shows "current address N begin &lt;command&gt;......" when the request starts,
        /// re-entering through Invoke if the callback is not on the UI thread.
        /// </summary>
        private void RebootWorkFpgaProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (this.InvokeRequired == false)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                // DesAddr is zero-based but shown one-based: a request to address 0 is reported as
                // address 1.
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                + GetLanguageInfo("Begin")
                + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = content;
                // Saved so listBoxUserMessage_DrawItem paints every row containing this text in
                // green.
                _strRebootWorkFpgaProgramBeginRequest = content;
                AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
            }
            else
            {
                BeginPackageRequestEventHandler bprEventHandler =
                                             new BeginPackageRequestEventHandler(RebootWorkFpgaProgramBeginRequest);
                this.Invoke(bprEventHandler, sender, e);
            }
        }
        /// <summary>
        /// Forwards to RebootWorkFpgaProgramInfo, which does the work and re-invokes this method
        /// when marshalling is needed.
        /// </summary>
        private void RebootWorkFpgaProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            RebootWorkFpgaProgramInfo(sender, e);
        }
        /// <summary>
        /// Reports the result of one working FPGA reboot step. On failure it shows red text and an
        /// error box and clears _bApplyLoad, which ends the chain. On success during a chain it
        /// sends the next address. In either case it re-enables the UI and raises
        /// OnEndUpdateProgram only while Accessor.IsUpdateProgramNow is false.
        /// </summary>
        private void RebootWorkFpgaProgramInfo(object sender, CompletePackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (this.InvokeRequired == false)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                + _protocalLan.GetPackageResultInfo(e.Request);
                // A step counts as failed if any of the package result, the communication result
                // or the protocol acknowledgement is not Success.
                if (e.Request.PackResult != PackageResults.Success ||
                    e.Request.CommResult != CommResults.Success ||
                    e.Request.AckCode != ProtocolAckCode.Success)
                {
                        label_TipStatus.ForeColor = Color.Red;
                        label_TipStatus.Text = content;
                        // Saved so the drawing handler paints rows containing this text in red.
                        _strFailedRebootWorkFpgaProgramInfo = content;
                        AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                        // Failures are also written to the system log; successes go only to the
                        // list.
                        SystemLogCtrl.Info(content);
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                            content +
                                                            GetLanguageInfo("EndSend"),
                                                            "",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIconType.Error);
                        // Clearing the flag stops the chain, so a later success callback will not
                        // advance to another address.
                        if (_bApplyLoad)
                        {
                            _bApplyLoad = false;
                        }
                }
                else
                {
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = content;
                    _strSucceedRebootWorkFpgaProgramInfo = content;
                    AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                    if (_bApplyLoad)
                    {
                        // After controller 0 succeeds, _sendCount becomes 1 and the next reboot
                        // request goes to address 1. Once the count reaches EquipTypeCount,
                        // StartRebootWorkFPGAProgram ends the chain instead.
                        _sendCount++;
                        StartRebootWorkFPGAProgram(_sendCount);
                        // This check runs right after the next request is queued. The return below
                        // keeps the same block at the end of the method from running a second
                        // time.
                        if (Accessor.IsUpdateProgramNow == false)
                        {
                            Update_UI_status(true);
                            OnEndUpdateProgram();
                        }

                        return;
                    }
                }

                // Reached after a failure, or after a success when no chain is active.
                if (Accessor.IsUpdateProgramNow == false)
                {
                    Update_UI_status(true);
                    OnEndUpdateProgram();
                }
            }
            else
            {
                // Marshals through RebootWorkFpgaProgramCompleteRequest, which calls back into
                // this method on the UI thread.
                CompletePackageRequestEventHandler cprEventHandler =
                    new CompletePackageRequestEventHandler(RebootWorkFpgaProgramCompleteRequest);
                this.Invoke(cprEventHandler, sender, e);
            }

        }
        /// <summary>
        /// Sends the working FPGA reboot to controllerIndex, or ends the chain. If the port has no
        /// entry in EquipmentTable, a warning is shown and nothing is sent.
        /// </summary>
        private void StartRebootWorkFPGAProgram(int controllerIndex)
        {
            if (this._bFormColse) return;

            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                string tip = GetLanguageInfo("PortConfilError");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                     tip,
                                                    "",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIconType.Warning);
                return;
            }
            // With EquipTypeCount 2, indices 0 and 1 are sent and index 2 lands here. It reports
            // that the reboot finished, clears _bApplyLoad and shows a warning-style box.
            if (controllerIndex >= _serverProxy.EquipmentTable[_portName].EquipTypeCount)
            {
                string tip = GetLanguageInfo("RebootWorkFPGAProgram");
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = tip;
                _strStartRebootWorkFPGAProgram = tip;
                AddMessageToListBox(DateTime.Now.ToString() + "--" + tip);
                _bApplyLoad = false;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                    tip,
                                                    "",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIconType.Warning);
                return;
            }
            // controllerIndex comes from _sendCount and is cast to the byte address the protocol
            // expects.
            RebootWorkFpgaProgram((byte)controllerIndex);

        }
        #endregion

        #region RebootGoldenFPGAProgram
        /// <summary>
        /// Starts the chained golden FPGA reboot at controller 0. Unlike the working reboot there
        /// is no chain flag: every successful completion advances to the next address.
        /// </summary>
        private void button_LoadFPGAGolden_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { button_LoadFPGAGolden_Click(sender,e); }));
                return;
            }
            Update_UI_status(false);
            _sendCount = 0;
            RebootGoldenFPGAProgram((byte)_sendCount);

        }
        /// <summary>
        /// Same addressing, timeout and callback pattern as RebootWorkFpgaProgram, but built by
        /// SetRebootGoldenFPGAProgram with its own tag.
        /// </summary>
        private void RebootGoldenFPGAProgram(byte addr)
        {
            PackageRequestWriteData scanner_FPGA_Man_Reset = TGProtocolParser.SetRebootGoldenFPGAProgram(
                _portName,
                addr,
                Common.SystemAddress.PORT_BROADCAST_ADDRESS,
                Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                Tag_SetRebootGoldenFPGAProgram,
                false,
                0,
                RebootGoldenFPGAProgramBeginRequest,
                RebootGoldenFPGAProgramCompleteRequest);
            _serverProxy.SendRequestWriteData(scanner_FPGA_Man_Reset);

        }

        /// <summary>
        /// Shows the one-based address and the command name when the golden reboot request starts,
        /// using the same marshal-and-return pattern.
        /// </summary>
        private void RebootGoldenFPGAProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (this.InvokeRequired == false)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                + GetLanguageInfo("Begin")
                + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = content;
                // Saved so rows containing this text are drawn green.
                _strRebootGoldenFPGAProgramBeginRequest = content;
                AddMessageToListBox(DateTime.Now.ToString() + "--" + content);

            }
            else
            {
                BeginPackageRequestEventHandler bprEventHandler =
                                             new BeginPackageRequestEventHandler(RebootGoldenFPGAProgramBeginRequest);
                this.Invoke(bprEventHandler, sender, e);
            }
        }
        /// <summary>
        /// Handles one golden reboot step. A failure is reported, with red text and an error box,
        /// only when the tag is the golden reboot tag, and the chain stops because nothing more is
        /// sent. A success always advances to the next address. Update_UI_status(true) runs after
        /// every step, with no Accessor.IsUpdateProgramNow check.
        /// </summary>
        private void RebootGoldenFPGAProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (this.InvokeRequired == false)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))+" "
                + _protocalLan.GetPackageResultInfo(e.Request);
                string tag = e.Request.Tag;
                // Any non-Success package, communication or acknowledgement result counts as
                // failure, as in the working reboot handler.
                if (e.Request.PackResult != PackageResults.Success ||
                    e.Request.CommResult != CommResults.Success ||
                    e.Request.AckCode != ProtocolAckCode.Success)
                {
                    if (tag == Tag_SetRebootGoldenFPGAProgram)
                    {
                        _strFailedRebootGoldenFPGAProgramCompleteRequest = content;
                        AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                        label_TipStatus.ForeColor = Color.Red;
                        label_TipStatus.Text = content;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                            content +
                                                            GetLanguageInfo("EndSend"),
                                                            "",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIconType.Error);
                    }

                }
                else
                {
                    _strSucceedRebootGoldenFPGAProgramCompleteRequest = content;
                    AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = content;
                    // With EquipTypeCount 3, successes at addresses 0, 1 and 2 raise _sendCount to
                    // 3, and StartRebootGoldenFPGAProgram then reports completion instead of
                    // sending.
                    _sendCount++;
                    StartRebootGoldenFPGAProgram(_sendCount);
                }
                // Runs after every step, including right after the next request in the chain has
                // been sent.
                Update_UI_status(true);
            }
            else
            {
                CompletePackageRequestEventHandler cprEventHandler =
                    new CompletePackageRequestEventHandler(RebootGoldenFPGAProgramCompleteRequest);
                this.Invoke(cprEventHandler, sender, e);
            }

        }

        //--重启Golden FPGA程序
        private void StartRebootGoldenFPGAProgram(int controllerIndex)
        {
            // Ends the golden chain once controllerIndex reaches EquipTypeCount and stores the
            // finish text in _strRebootGlodenFPGAProgram so it is drawn green. It does not touch
            // _bApplyLoad.
            if (this._bFormColse) return;
            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                string tip = GetLanguageInfo("PortConfilError");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                     tip,
                                                    "",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIconType.Warning);
                return;
            }
            if (controllerIndex >= _serverProxy.EquipmentTable[_portName].EquipTypeCount)
            {
                string tip = GetLanguageInfo("RebootGoldenFPGAProgram");
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = tip;
                _strRebootGlodenFPGAProgram = tip;
                AddMessageToListBox(DateTime.Now.ToString() + "--" + tip);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                   tip,
                                                   "",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIconType.Warning);
                return;
            }
            RebootGoldenFPGAProgram((byte)controllerIndex);

        }
        #endregion

        #region Read Scanner Golden FPGA Program  Verion
        /// <summary>
        /// Builds a read request for controller addr with the second address byte and the
        /// scan-board address set to 0, using the short command timeout and Tag_ReadScanerVerion so
        /// the callbacks can recognise it.
        /// </summary>
        private void ReadScanner_GoldenFPGAProgramVerion(byte addr)
        {
            PackageRequestReadData scanner_FPGA_Man_Version = TGProtocolParser.ReadScanCardGoldenFPGAProgramVerion(
                _portName,
                addr,
                (byte)0,
                (ushort)0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                Tag_ReadScanerVerion,
                ReadBeginRequest,
                ReadCompleteRequest);
            _serverProxy.SendRequestReadData(scanner_FPGA_Man_Version);
        }

        /// <summary>
        /// Shows the begin message only for requests tagged Tag_ReadScanerVerion; other tags routed
        /// here change nothing.
        /// </summary>
        private void ReadBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (!this.InvokeRequired)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                    + GetLanguageInfo("Begin")
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                if (e.Request.Tag == Tag_ReadScanerVerion)
                {
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = content;
                    _strBeginReadGolenVersion = content;
                    AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                }
            }
            else
            {
                BeginPackageRequestEventHandler bprEventHandler =
                                              new BeginPackageRequestEventHandler(ReadBeginRequest);
                this.Invoke(bprEventHandler, sender, e);
            }
        }

        /// <summary>
        /// Reports the version read. On success with a parsable reply, label_GoldenVer shows the
        /// version; if parsing fails, the label stays as it was, which is empty after the refresh
        /// button. The UI status is re-enabled whatever the result.
        /// </summary>
        private void ReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this._bFormColse) return;
            if (this.InvokeRequired == false)
            {
                string currentAddress = GetLanguageInfo("CurrentAddress");
                string content = currentAddress + (e.Request.DesAddr + 1).ToString() + " "
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                + _protocalLan.GetPackageResultInfo(e.Request);
                string tag = e.Request.Tag;
                if (e.Request.PackResult != PackageResults.Success ||
                     e.Request.CommResult != CommResults.Success ||
                     e.Request.AckCode != ProtocolAckCode.Success)
                {
                    if (tag == Tag_ReadScanerVerion)
                    {
                        _strFailedReadCompleteRequest = content;
                        AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                        label_TipStatus.ForeColor = Color.Red;
                        label_TipStatus.Text = content;
                    }
                }
                else
                {

                    if (tag == Tag_ReadScanerVerion)
                    {
                        int outVer;
                        // The request is cast back to PackageRequestReadData because the reply
                        // bytes are read from the read request itself.
                        if (TGProtocolParser.ParseScanCardGoldenFPGAProgramVerion((PackageRequestReadData)e.Request, out outVer))
                        {
                            // The "\n\r" suffix adds a line break after the version in the label.
                            label_GoldenVer.Text = GetVerInfo(outVer) + "\n\r";

                        }
                        label_TipStatus.ForeColor = Color.Green;
                        label_TipStatus.Text = content;
                        _strSucceedReadCompleteRequest = content;
                        AddMessageToListBox(DateTime.Now.ToString() + "--" + content);
                    }
                }
                Update_UI_status(true);
            }
            else
            {
                CompletePackageRequestEventHandler cprEventHandler =
                    new CompletePackageRequestEventHandler(ReadCompleteRequest);
                this.Invoke(cprEventHandler, sender, e);
            }

        }
        /// <summary>
        /// Turns a packed version int into dotted hex, lowest byte first. For example, 0x01020A03
        /// gives bytes 03, 0A, 02 and 01, which Conversion.Hex writes without leading zeros,
        /// producing "3.A.2.1".
        /// </summary>
        private string GetVerInfo(int ver)
        {
            string verString = "";

            byte[] verByte = new byte[4];
            int verShift = 0;
            for (int i = 0; i < 4; i++)
            {
                // The byte cast keeps only the low 8 bits of each shifted value, so the sign bits
                // of a negative ver never reach the string.
                verByte[i] = (byte)(ver >> verShift);
                verShift += 8;
                verString = verString + Conversion.Hex(verByte[i]) + ".";
            }
            // The loop always adds four parts, so this is always true and removes the trailing
            // dot.
            if (verString.Length > 0)
            {
                verString = verString.Remove(verString.Length - 1);
            }
            return verString;
        }

        #endregion

        #endregion

        #region Common
        /// <summary>
        /// Returns the second SEPARATOR-delimited piece of a request tag, used as the command name
        /// in messages. A tag without a separator comes back whole, and any pieces after the second
        /// are ignored.
        /// </summary>
        private string ParseProtocalInterface(string mark)
        {
            string[] parse = mark.Split(SEPARATOR);
            if (parse.Length < 2)    //--short of access to the command lable
                return mark;
            return parse[1];
        }
        /// <summary>
        /// All mode disables the sender, port and scanner spinners and resets each to 1, so stale
        /// specific values are not kept.
        /// </summary>
        private void radioButton_All_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { radioButton_All_CheckedChanged(sender,e); }));
                return;
            }
            if (radioButton_All.Checked == true)
            {
                numericUpDown_SenderBo.Enabled = false;
                numericUpDown_Port.Enabled = false;
                numericUpDown_ScanerBo.Enabled = false;
                numericUpDown_SenderBo.Value = 1;
                numericUpDown_Port.Value = 1;
                numericUpDown_ScanerBo.Value = 1;
            }
        }
        /// <summary>
        /// Specified mode only re-enables the spinners; their values stay at whatever All mode or
        /// the user left.
        /// </summary>
        private void radioButton_Specified_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { radioButton_Specified_CheckedChanged(sender,e); }));
                return;
            }
            if (radioButton_Specified.Checked == true)
            {
                numericUpDown_SenderBo.Enabled = true;
                numericUpDown_Port.Enabled = true;
                numericUpDown_ScanerBo.Enabled = true;
            }
        }
        /// <summary>
        /// Owner-draws each message row. Green is used if the text contains any stored success or
        /// progress message, red if it contains any stored failure message, and the control's
        /// ForeColor otherwise. Green is tested first, so a row matching both lists is green.
        /// </summary>
        private void listBoxUserMessage_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { listBoxUserMessage_DrawItem(sender, e); }));
                return;
            }
            try
            {
                // Reading the item and painting are inside the try; any exception while drawing is
                // caught and ignored, so painting goes on.
                string info = listBoxUserMessage.Items[e.Index].ToString();
                // Selected rows are drawn the same way as the others.
                e.DrawBackground();
                if (info != null)
                {
                    if (info.Contains(_strTipTryConnectEquipment)
                         || info.Contains(_strTipSending)
                         || info.Contains(_strSendSucceeded)
                         || info.Contains(_strSucceed)
                         || info.Contains(_strConnectedSucceeded)
                         || info.Contains(_str5CSendSucceeded)
                         || info.Contains(_str4CSendSucceeded)
                         || info.Contains(_str8028SendSucceeded)
                         || info.Contains(_strMCUSendSucceeded)
                         || info.Contains(_strBeginReadGolenVersion)
                         || info.Contains(_strRebootWorkFpgaProgramBeginRequest)
                         || info.Contains(_strSucceedRebootWorkFpgaProgramInfo)
                         || info.Contains(_strStartRebootWorkFPGAProgram)
                         || info.Contains(_strRebootGoldenFPGAProgramBeginRequest)
                         || info.Contains(_strSucceedRebootGoldenFPGAProgramCompleteRequest)
                         || info.Contains(_strRebootGlodenFPGAProgram)
                         || info.Contains(_strSucceedReadCompleteRequest)
                        )
                        e.Graphics.DrawString(info, this.Font, Brushes.Green, e.Bounds);
                    else if (info.Contains(_strConnectedFailed)
                         || info.Contains(_strFailed)
                         || info.Contains(_strSendFailed)
                         || info.Contains(_strFailedRebootGoldenFPGAProgramCompleteRequest)
                         || info.Contains(_strFailedReadCompleteRequest)
                         || info.Contains(_strFailedRebootWorkFpgaProgramInfo)
                        )
                        e.Graphics.DrawString(info, this.Font, Brushes.Red, e.Bounds);
                    else
                        using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
                            e.Graphics.DrawString(info, this.Font, foreBrush, e.Bounds);
                }
            }
            catch (Exception exception)
            {
                exception.ToString();
            }
        }

        /// <summary>
        /// Appends a message and, once there are more items than visible rows, selects the last one
        /// so it scrolls into view. With Height 120 and ItemHeight 12, ten rows fit, and the
        /// eleventh message triggers the scroll.
        /// </summary>
        private void AddMessageToListBox(string info)
        {
            listBoxUserMessage.Items.Add(info);
            if (listBoxUserMessage.Items.Count > listBoxUserMessage.Height / listBoxUserMessage.ItemHeight)
            {
                listBoxUserMessage.SelectedIndex = listBoxUserMessage.Items.Count - 1;
            }

        }
        /// <summary>
        /// Timer tick handler: each elapsed event adds WAITTIME to _totalWaitTime. Once the total
        /// passes SHANKHANDOUTTIME, it resets the total, turns the send process off, stops the
        /// timer and reports failure through IsUpdateProgramSucceed(false, 0).
        /// </summary>
        private void ExitTimerCallBack(object sender, ElapsedEventArgs e)

        {
            _totalWaitTime = _totalWaitTime + WAITTIME;
            if (_totalWaitTime > SHANKHANDOUTTIME)
            {
                _totalWaitTime = 0;
                SendProcessEnable(false, "");
                _timer.Enabled = false;
                UpdateProgramSucceedStatus succeedStatus = IsUpdateProgramSucceed;
                // Invoke runs the status delegate on the control's thread, since the timer's
                // Elapsed event is not tied to the UI thread.
                this.Invoke(succeedStatus, false, 0);
            }
        }
        #endregion


        #region ReadBackProgram
        /// <summary>
        /// Reads the burning package back from a controller after the checks and dialogs in
        /// ReadBurnPack.
        /// </summary>
        private void button_ReadBack_Click(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { button_ReadBack_Click(sender,e); }));
                return;
            }
            ReadBurnPack();
        }

        /// <summary>
        /// Turns read-back progress events into UI feedback. Reading states write the progress into
        /// the process form text. Failure states close the process form and show an error box.
        /// Success and save-complete states close the form and show the saved message.
        /// BeginGetPackInfo and ReadNextSector change nothing.
        /// </summary>
        private void ProgressStateTracking(object sender, ReadScannerStateEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ProgressStateTracking(sender,args); }));
                return;
            }

            string progress = args.Progress;
            switch (args.RequestPackageProgressState)
            {
                case RequestPackageProgressState.BeginGetPackInfo:  //开始获取包信息
                    break;
                // RequestToken shares the failure message of the read failures, so reaching this
                // state closes the process form and shows an error.
                case RequestPackageProgressState.RequestToken:      //请求数据读取令牌
                case RequestPackageProgressState.ReadFirmwareFailure:   //数据读取失败
                case RequestPackageProgressState.ReadFontLibraryFailure://数据读取失败
                case RequestPackageProgressState.ReadGammaTableFailure://数据读取失败
                    ShowReadBackPackFailResultInfo("ReadScannerBurningPackageFailure");
                    break;
                case RequestPackageProgressState.CannotReadBackPack:
                    ShowReadBackPackFailResultInfo("CannotReadBackPack");
                    break;
                case RequestPackageProgressState.ReadingFirmware:       //正在读取 FPGA 固件中...
                    ShowReadPackProcessInfo(progress, "FPGAPack_Reading");
                    break;
                case RequestPackageProgressState.ReadFirmewareCHeckFailure: //监测到 FPGA 数据校验失败
                    ShowReadBackPackFailResultInfo("Package_FPAG_Check_Failure");
                    break;
                case RequestPackageProgressState.ReadFirmwareComplete:  //完成读取 FPGA 固件
                    ShowReadPackProcessInfo(progress, "FPGAPack_ReadComplete");
                    break;
                case RequestPackageProgressState.ReadingMcuKernel:  //正在读取 MCU 固件
                    ShowReadPackProcessInfo(progress, "MCUPack_Reading");
                    break;
                case RequestPackageProgressState.ReadMcuKernelCheckFailure: //监测到 MCU 数据校验失败
                    ShowReadBackPackFailResultInfo("Package_MCU_Check_Failure");
                    break;
                case RequestPackageProgressState.ReadNextSector:    //监测到数据块接收失败，在重试之前将读取下一个数据块
                    break;
                case RequestPackageProgressState.ReadMcuKernelComplete: //完成读取 MCU 固件
                    ShowReadPackProcessInfo(progress, "MCUPack_ReadComplete");
                    break;

                // These five states all show the same "saved" message, so the process form is
                // closed and the box shown on whichever of them arrives.
                case RequestPackageProgressState.ReadFirmwareSuccess:   
                case RequestPackageProgressState.ReadFontLibrarySuccess:
                case RequestPackageProgressState.ReadGammaTableSuccess:
                case RequestPackageProgressState.SaveBurningPackComplete:
                case RequestPackageProgressState.ReadPackInfoSuccess:
                    ShowSavePackSuccessResultInfo("SavedScannerBurningPackages");
                    break;

                case RequestPackageProgressState.SaveFirmwareFailure:   //保存显示屏烧录包失败
                case RequestPackageProgressState.SaveFontLibraryFailure://保存显示屏烧录包失败
                case RequestPackageProgressState.SavingGammaFailure:    //保存显示屏烧录包失败
                case RequestPackageProgressState.ReadPackInfoFailure:   //保存显示屏烧录包失败
                    ShowReadBackPackFailResultInfo("SavedScannerBurningPackageFailure");
                    break;

                case RequestPackageProgressState.ReadingFontLibrary:    //正在读取 字库 中...    

                    ShowReadPackProcessInfo(progress, "FontLibPack_Reading");
                    break;
                case RequestPackageProgressState.ReadFontLibraryComplete:   //完成读取 字库 数据

                    ShowReadPackProcessInfo(progress, "FontLibPack_ReadComplete");
                    break;

                case RequestPackageProgressState.GetScannerInfo_Fail:       //读取控制卡信息失败
                    ShowReadBackPackFailResultInfo("GetScannerInfo_Fail");
                    break;

                case RequestPackageProgressState.ReadingGammaTable:     //正在读取 Gamma 表 
                    ShowReadPackProcessInfo(progress, "GammaTablePack_Reading");
                    break;
                case RequestPackageProgressState.ReadGammaTableComplete: //完成读取 Gamma 数据
                    ShowReadPackProcessInfo(progress, "GammaTablePack_ReadComplete");
                    break;
            }
        }

        /// <summary>
        /// Checks run in order: no server proxy, no equipment at all, this port missing from
        /// EquipmentTable, then a card type of 0x3101 mapped from the module ID. Each check shows
        /// its own message and stops before any dialog opens.
        /// </summary>
        private void ReadBurnPack()
        {
            string filePath = string.Empty;
            string tip = string.Empty;
            Common.ScannerInfo scanCarInfo = null;
            if (_serverProxy == null)
            {
                ShowInfoWithMessageBox("ServerEixt");
                return;
            }
            if (_serverProxy.EquipmentTable.Count == 0)
            {
                ShowInfoWithMessageBox("HaveNoneEquipment");
                return;
            }
            if (!_serverProxy.EquipmentTable.ContainsKey(this._portName))
            {
                ShowInfoWithMessageBox("PortConfilError");
                return;
            }

            if ((Int32)CustomTransform.ModelIdToNSCarType((int)this._serverProxy.EquipmentTable[_portName].ModuleID) ==
                0x3101)
            {
                ShowInfoWithMessageBox("CannotReadBackPack");
                return;
            }

            // tip is passed empty and is not read by SelectSavePack; returning false means the
            // user cancelled a dialog or no path was chosen.
            if (SelectSavePack(out filePath, out scanCarInfo, tip) == false)
            {
                return;
            }

            // Runs only when both dialogs succeeded, so filePath and scanCarInfo are filled.
            SendReadRequest(filePath, scanCarInfo, tip);
        }

        /// <summary>
        /// Collects the sender, port and scanner indices from Frm_InputScanner into a ScannerInfo
        /// for this port, then asks for a folder. It returns false on either cancel, and each
        /// dialog is disposed on every path.
        /// </summary>
        private bool SelectSavePack(out string filePath, out Common.ScannerInfo scanCarInfo, string info)
        {
            filePath = string.Empty;
            scanCarInfo = null;
            Frm_InputScanner frmInputScanCarInfo = new Frm_InputScanner();
            frmInputScanCarInfo.UpDateLangue(LoadProgramsForm.LanguageFileName, LoadProgramsForm.SoftwareFont);
            frmInputScanCarInfo.StartPosition = FormStartPosition.CenterParent;
            if (frmInputScanCarInfo.ShowDialog() == DialogResult.Cancel)
            {
                frmInputScanCarInfo.Dispose();
                return false;
            }

            scanCarInfo = new Common.ScannerInfo();
            scanCarInfo.PortName = this._portName;
            // The dialog's indices are narrowed to the byte and ushort address widths that
            // ScannerInfo holds.
            scanCarInfo.SenderAddr = (byte)frmInputScanCarInfo.SendIndex;
            scanCarInfo.PortAddr = (byte)frmInputScanCarInfo.PortIndex;
            scanCarInfo.ScanBoardAddr = (ushort)frmInputScanCarInfo.ScannerIndex;
            frmInputScanCarInfo.Dispose();
            //Choose dir to save  the burningPackages
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() != DialogResult.OK)
            {
                fbd.Dispose();
                return false;
            }
            filePath = fbd.SelectedPath;
            fbd.Dispose();
            // Only a null SelectedPath is rejected here.
            if (filePath == null)
            {
                ShowInfoWithMessageBox("SelectRightFilePath");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Subscribes ProgressStateTracking before starting the read so that progress events raised
        /// by the package object reach the UI. It then shows the process form, which the result
        /// handlers later close. The info parameter is reassigned locally, so the caller's value
        /// does not change.
        /// </summary>
        private void SendReadRequest(string filePath, Common.ScannerInfo scanCarInfo, string info)
        {
            ScannerBurningPackage scanBurningPack = new ScannerBurningPackage(_serverProxy);
            scanBurningPack.ProgressStateTrackingEvent += ProgressStateTracking;
            scanBurningPack.ReadScannerBurningPackage(filePath, true, scanCarInfo);
            info = GetLanguageInfo("ReadingProgramPackage");
            this.ShowProcessForm(info, false);
        }

        /// <summary>
        /// Closes the process form before the message box so the result is not shown behind it.
        /// </summary>
        private void ShowSavePackSuccessResultInfo(string infoTag)
        {
            this.CloseProcessForm();
            this.ShowInfoWithMessageBox(infoTag);
        }

        /// <summary>
        /// Shows a localized message with only an OK button and no icon.
        /// </summary>
        private void ShowInfoWithMessageBox(string infoTag)
        {
            string info = GetLanguageInfo(infoTag);
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Inserts the progress text into the placeholder of the localized format string and
        /// replaces the process form text without closing it.
        /// </summary>
        private void ShowReadPackProcessInfo(string proc, string infoTag)
        {
            string info = GetLanguageInfo(infoTag);
            string processInfo = string.Format(info, proc);
            this.ResetProcessFormText(processInfo);
        }

        /// <summary>
        /// Like ShowSavePackSuccessResultInfo, but with the error icon for failed read-back states.
        /// </summary>
        private void ShowReadBackPackFailResultInfo(string infoTag)
        {
            this.CloseProcessForm();
            string info = GetLanguageInfo(infoTag);
            CustomMessageBox.ShowCustomMessageBox
                (this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
        }
        #endregion

    }
}
