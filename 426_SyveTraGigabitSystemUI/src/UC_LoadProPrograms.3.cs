/*
 * Turns the begin and completion events of program-loading packet requests into status text, log
 * entries, error boxes and progress-bar and checkbox state. The requests load programs into sender
 * cards, scan boards and module boards. Each handler that may be raised off the UI thread
 * re-enters itself through Control.Invoke, and most return at once once _bFormColse is set.
 * Completion handlers read the VersionDetailInfo carried in the request's UserToken and start the
 * next stage. For a sender card the stages are MCU, finish command, FPGA, optional second FPGA,
 * then reset and handshake or GoNextHardwareUpdata. A scan-board FPGA leads to module MCU,
 * scan-board MCU, font library or work-program store. A failed pack, comm or ack result stops the
 * chain, shows an error box, deletes the temp directory and re-enables the checkboxes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadProPrograms : UserControl
    {
        /// <summary>
        /// Begin event of the sender-card MCU transfer: shows a green "current address + Begin +
        /// protocol name" line, shows the progress bar and disables the checkboxes until a
        /// completion handler enables them again.
        /// </summary>
        private void Sender_McuBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Once _bFormColse is set, the event is dropped without touching any control.
            if (_bFormColse)
            {
                return;
            }

            // InvokeRequired is false only on the thread that owns the control's handle, so the UI
            // calls below may run directly.
            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                // GetCurrentAddr formats DesAddr for display, and ParseProtocalInterface turns the
                // request tag into the key that _protocalLan turns into readable protocol text.
                string info = currentAddr + GetCurrentAddr(e.Request.DesAddr) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";

                SystemLogCtrl.Info("开始发送发送卡MCU程序！");

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);

            }
            else
            {
                // Off the UI thread, the handler wraps itself in a delegate so the same code runs
                // again with InvokeRequired false.
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(Sender_McuBeginRequest);

                try
                {
                    // Invoke blocks the raising thread until the handler has run on the UI thread;
                    // an exception from that call is caught and the event ends there.
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Completion of the sender-card MCU transfer. On failure it closes the special-packet
        /// session and stops; on success it starts the finish command for the same card.
        /// </summary>
        private void Sender_McuCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                object userToken = e.Request.UserToken;

                string currentAddr = GetLanguageInfo("CurrentAddress");
                // The message ends with the result text that _protocalLan builds from the request,
                // so the same string serves both the red and the green outcome.
                string info = currentAddr + GetCurrentAddr(e.Request.DesAddr) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // A request counts as failed if any of three checks fails: PackResult is not
                // Successful, CommResult is not Ok, or AckCode is non-zero. For example, a
                // successful pack with AckCode 3 still takes this branch.
                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败
                    // The end special packet is only sent when the proxy is an
                    // LCTServerMessageProxy; for any other proxy type this step is skipped.
                    if (_lctServerProxy is LCTServerMessageProxy)
                    {
                        int error = 0;
                        SpecialPackageRequest endSpackageRequest = new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT);
                        ((LCTServerMessageProxy)_lctServerProxy).SendEndRequestSpecialPacke(endSpackageRequest, out error);
                    }

                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    // DelectTempDirectory runs after the error box is closed, because
                    // ShowCustomMessageBox is called on the UI thread and waits for the user.
                    this.DelectTempDirectory();

                    EnableCheckBox(true);

                }
                else
                {//成功
                    WriteNetInfoToList(info, Color.Green, true);

                    // The as-cast yields null when UserToken holds no VersionDetailInfo, and that
                    // null is passed on unchanged.
                    VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;

                    // The finish command is sent for the same VersionDetailInfo, so its completion
                    // can continue with the same card indexes.
                    Send_McuUpdateProgrammFinish(param);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(Sender_McuCompleteRequest);

                try
                {
                    this.Invoke(completePackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Begin event of the sender-card MCU finish command; it builds and shows the same status
        /// text as the MCU begin event, but writes its own log line.
        /// </summary>
        private void Sender_McuUpdateProgrammFinishBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = currentAddr + GetCurrentAddr(e.Request.DesAddr) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";

                SystemLogCtrl.Info("开始发送发送卡MCU程序加载结束命令！");

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);
            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(Sender_McuUpdateProgrammFinishBeginRequest);

                try
                {
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Unlike most handlers here, this one is not marshalled itself; it reads the token and
        /// calls the UI helper, which marshals on its own. The delay and the move to the next card
        /// then run on the thread that raised the event.
        /// </summary>
        private void Sender_McuUpdateProgrammFinishCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;

            // Reporting, the end packet and the failure cleanup all happen inside this helper,
            // which returns nothing.
            UpdateSender_McuUpdateProgrammFinishComplete(sender, e);

            // The result test is repeated here because the helper gives no outcome back; on
            // failure the chain stops with the helper's cleanup already done.
            if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
            {
                return;
            }

            // Sender-card MCU finish step: reports the result, waits between the MCU and FPGA
            // stages, then moves to the next sender card. The move happens only when the finish
            // command succeeded.
            CustomTransform.Delay(MCU_FPGAINTERVAL, 50);

            GoNextHardwareUpdata(param);
        }


        /// <summary>
        /// Steps to the next sender card by decrementing param.SenderIndex. It continues while the
        /// new value is non-negative and not 0xFF, otherwise it reports the end. For example,
        /// SenderIndex 2 becomes 1 and CheckAndSetSenderProgram runs for that card; SenderIndex 0
        /// becomes -1 and NoitfyUpdateProgramEnd is called. The decrement mutates the shared param,
        /// so the caller's object moves on too.
        /// </summary>
        private void GoNextHardwareUpdata(VersionDetailInfo param)
        {
            param.SenderIndex--;
            if (param.SenderIndex >= 0 && param.SenderIndex != 0xFF)
            {
                // _beginHandShakeTime is reset before the next card's check, so any timing against
                // it starts fresh for each card.
                _beginHandShakeTime = DateTime.Now;
                this.CheckAndSetSenderProgram(param);
            }
            else
            {
                this.NoitfyUpdateProgramEnd();
            }
        }

        /// <summary>
        /// UI half of the finish-command completion: closes the special-packet session, then writes
        /// the result in red with full cleanup or in green.
        /// </summary>
        private void UpdateSender_McuUpdateProgrammFinishComplete(object sender, CompletePackageRequestEventArgs e)
        {

            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                // Here the end packet is sent before the result is tested, so it goes out on
                // success as well as on failure.
                if (_lctServerProxy is LCTServerMessageProxy)
                {
                    int error = 0;
                    SpecialPackageRequest endSpackageRequest = new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT);
                    ((LCTServerMessageProxy)_lctServerProxy).SendEndRequestSpecialPacke(endSpackageRequest, out error);
                }

                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = currentAddr + GetCurrentAddr(e.Request.DesAddr) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败

                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    this.DelectTempDirectory();

                    EnableCheckBox(true);
                }
                else
                {//成功

                    WriteNetInfoToList(info, Color.Green, true);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(UpdateSender_McuUpdateProgrammFinishComplete);

                try
                {
                    this.Invoke(completePackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Begin event of the sender-card FPGA transfer.
        /// </summary>
        private void Sender_FPGABeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");

                SystemLogCtrl.Info("开始发送发送卡FPGA程序！");

                // The text is built from the fixed SetSender_FPGA tag, not from e.Request.Tag, so
                // it names the first FPGA step whatever tag the request carries.
                string info = currentAddr + GetCurrentAddr(e.Request.DesAddr) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")) + "......";

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);
            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(Sender_FPGABeginRequest);

                try
                {
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Passes the VersionDetailInfo from UserToken to the helper, which then keeps it in the
        /// marshalled lambda.
        /// </summary>
        private void Sender_FPGACompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;

            UpdateSender_FPGAComplete(param, sender, e);
        }

        /// <summary>
        /// Handles completion for both FPGA tags. After SetSender_FPGA it may send the second FPGA
        /// file. After the last FPGA step it either resets the card and starts the encrypted
        /// handshake, when sender MCU is checked, or moves to the next sender card.
        /// </summary>
        private void UpdateSender_FPGAComplete(VersionDetailInfo deviceAddrInfo, object sender, CompletePackageRequestEventArgs e)
        {
            // The tag is read first because it picks the branch for a successful result.
            string tag = e.Request.Tag;

            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                // This address is shown as DesAddr + 1, not through GetCurrentAddr; DesAddr 0 is
                // shown as 1.
                string info = currentAddr + (e.Request.DesAddr + 1) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败
                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    this.DelectTempDirectory();

                    EnableCheckBox(true);
                }
                else
                {//成功
                    // 软件认为发送FPGA程序成功后，再判断是否需要发送双FPGA程序（仅有双FPGA发送卡才会发送）
                    if (tag == PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")
                    {
                        // A second FPGA is sent only when SenderAnotherFPGAFileName is neither
                        // null nor empty. Its completion comes back here with the
                        // SetSender_AnotherFPGA tag, and this step's green line is not written in
                        // that case.
                        if ((_versionInfo.SenderAnotherFPGAFileName != null) && (_versionInfo.SenderAnotherFPGAFileName != ""))
                        {//需要发送另外一个FPGA程序
                            SendSender_AnotherFPGA(deviceAddrInfo);
                        }
                        else
                        {
                            WriteNetInfoToList(info, Color.Green, true);

                            // With sender MCU checked, the card is reset and a handshake is
                            // started instead of moving on. GoNextHardwareUpdata is not called on
                            // this path.
                            if (this.checkBox_SenderMCU.Checked)
                            {
                                // When IsErrorEquipment returns true, neither reset nor handshake
                                // is sent, and this method does nothing further.
                                if (!IsErrorEquipment())
                                {
                                    SendSender_Reset(deviceAddrInfo);

                                    // _beginHandShakeTime is set between the reset and the
                                    // handshake request, so the handshake timing starts after the
                                    // reset was sent.
                                    _beginHandShakeTime = DateTime.Now;

                                    Send_EncryptHandShake(deviceAddrInfo);
                                }
                            }
                            else
                            {
                                GoNextHardwareUpdata(deviceAddrInfo);
                            }
                        }
                    }
                    else if (tag == PROTOCALPREFIX + SEPARATOR + "SetSender_AnotherFPGA")//发送另外一个FPGA程序
                    {
                        // Second-FPGA completion: the same follow-up as the single-FPGA case, with
                        // its own green line.
                        WriteNetInfoToList(info, Color.Green, true);

                        if (this.checkBox_SenderMCU.Checked)
                        {
                            if (!IsErrorEquipment())
                            {
                                SendSender_Reset(deviceAddrInfo);

                                _beginHandShakeTime = DateTime.Now;

                                Send_EncryptHandShake(deviceAddrInfo);
                            }
                        }
                        else
                        {
                            GoNextHardwareUpdata(deviceAddrInfo);
                        }
                    }
                }
            }
            else
            {
                // The lambda ignores its own arguments and calls the helper with the captured
                // deviceAddrInfo, sender and e. The delegate type matches
                // CompletePackageRequestEventHandler, which lets Invoke take it.
                CompletePackageRequestEventHandler completePackageRequestEvent = (s, args) =>
                {
                    this.UpdateSender_FPGAComplete(deviceAddrInfo, sender, e);
                };

                try
                {
                    this.Invoke(completePackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Begin event of the scan-board FPGA transfer. For the NS3U01 card type the address is
        /// left out of the text; otherwise it is shown as DesAddr + 1.
        /// </summary>
        private void ScanBoard_FPGABeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                else
                {
                    info = currentAddr + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                SystemLogCtrl.Info("开始发送接收卡FPGA程序！");

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);
            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(ScanBoard_FPGABeginRequest);

                try
                {
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Begin event of the module-board MCU transfer.
        /// </summary>
        private void Module_MCUBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                else
                {
                    // Module addresses are shown as DesAddr - 255 + 1; for example, DesAddr 256 is
                    // shown as 2.
                    info = currentAddr + (e.Request.DesAddr - 255 + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }

                SystemLogCtrl.Info("开始发送接收卡MCU程序！");

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);
            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(Module_MCUBeginRequest);

                try
                {
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Begin event of the scan-board MCU transfer. It has no closing-flag test and no try
        /// around Invoke, so an exception from Invoke reaches the code that raised the event.
        /// </summary>
        private void ScanBoard_McuBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }
                else
                {
                    info = currentAddr + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                }

                SystemLogCtrl.Info("开始发送接收卡Mcu程序！");

                StateShow(info, Color.Green);

                VisibleProgressBar(true);

                EnableCheckBox(false);
            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(ScanBoard_McuBeginRequest);
                this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
            }
        }
        /// <summary>
        /// Completion of the scan-board FPGA transfer. On success the next step depends on the
        /// checkboxes: module MCU first, else scan-board MCU, else the font library or the FPGA
        /// work-program store.
        /// </summary>
        private void ScanBoard_FPGACompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                // The token is read on the UI thread and passed unchanged to whichever next step
                // is chosen.
                VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    info = currentAddr + (e.Request.DesAddr + 1) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }

                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败

                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    this.DelectTempDirectory();

                    EnableCheckBox(true);

                    // _bSendScanBoardFPGASuccess is cleared on failure and set on the path that
                    // ends the chain here.
                    this._bSendScanBoardFPGASuccess = false;

                    this.OnEndUpdateProgram();
                }
                else
                {//成功

                    WriteNetInfoToList(info, Color.Green, true);

                    // Module-board MCU takes priority; when it is checked, the scan-board MCU step
                    // is not started from here.
                    if (checkBox_ModuleBoardMCU.Checked)
                    {
                        this.SendModule_MCU(param);
                    }
                    else
                    {
                        if (checkBox_ScanBoardMCU.Checked)
                        {
                            this.SetScanner_Mcu(param);
                        }
                        else
                        {
                            // The flag is set before the font-library or store step, so it already
                            // reads true while those requests are in flight.
                            this._bSendScanBoardFPGASuccess = true;

                            byte[] fontLibData;

                            // GetFontLibFromFile reports through its return value whether font
                            // data is available; without it the FPGA work program is stored with
                            // _scanCardModle.
                            if (GetFontLibFromFile(out fontLibData))
                            {
                                // ScanIndex is cast to ushort for this call; values above 65535
                                // would wrap.
                                this.SendScannerFontLibData(param.SenderIndex, param.PortIndex, (ushort)param.ScanIndex, fontLibData);
                            }
                            else
                            {
                                this.SendFPGAWorkProgramStore(param, this._scanCardModle);
                            }
                        }
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(ScanBoard_FPGACompleteRequest);

                try
                {
                    this.Invoke(completePackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Completion of the module-board MCU transfer. On success it waits, then sends a store
        /// command built from the module file length.
        /// </summary>
        private void Module_MCUCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    info = currentAddr + (e.Request.DesAddr - 255 + 1) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }

                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败

                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    this.DelectTempDirectory();

                    EnableCheckBox(true);

                    this.OnEndUpdateProgram();
                }
                else
                {//成功

                    VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;

                    WriteNetInfoToList(info, Color.Green, true);

                    // Thread.Sleep runs on the UI thread here, so the window stops responding for
                    // one second.
                    Thread.Sleep(1000);

                    // Builds the 11-byte store command with readOrWrite 1 and offset 0 from the
                    // two length bytes in _moudleFileLenBytes.
                    byte[] contentBuffer = this.MakeModuleMcuData(1, 0, this._moudleFileLenBytes);

                    // The last byte is raised by one with byte wrap-around: 0x34 becomes 0x35, and
                    // 0xFF becomes 0x00.
                    contentBuffer[contentBuffer.Length - 1] += 1;

                    SendModuleMCUStore(param, contentBuffer);
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(Module_MCUCompleteRequest);
                // There is no try around this Invoke, so an exception from it reaches the code
                // that raised the event.
                this.Invoke(completePackageRequestEvent, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Completion of the scan-board MCU transfer. On success it stores the MCU work program
        /// with _scanCardMCUModel and sets _bSendScanBoardFPGASuccess; on failure it ends the
        /// update and clears the flag.
        /// </summary>
        private void ScanBoard_McuCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                string currentAddr = GetLanguageInfo("CurrentAddress");
                string info = string.Empty;

                if ((int)_nSCardType == (int)NSCardType.NS3U01)
                {
                    info = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    info = currentAddr + (e.Request.DesAddr + 1) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }

                if (e.Request.PackResult != PackageResults.Successful || e.Request.CommResult != CommResults.Ok || e.Request.AckCode != 0)
                {//失败

                    VisibleProgressBar(false);

                    WriteNetInfoToList(info, Color.Red, true);

                    SystemLogCtrl.Info(info);

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                    this.DelectTempDirectory();

                    EnableCheckBox(true);

                    this.OnEndUpdateProgram();

                    this._bSendScanBoardFPGASuccess = false;
                }
                else
                {//成功

                    VersionDetailInfo param = e.Request.UserToken as VersionDetailInfo;

                    WriteNetInfoToList(info, Color.Green, true);

                    // The store request is sent before the flag is set; both steps run in the same
                    // UI-thread call.
                    SendMCUWorkProgramStore(param, this._scanCardMCUModel);

                    this._bSendScanBoardFPGASuccess = true;
                }
            }
            else
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = new CompletePackageRequestEventHandler(ScanBoard_McuCompleteRequest);
                this.Invoke(completePackageRequestEvent, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Returns a new 11-byte array: readOrWrite, 0x00, 0xFF, 0xFF, 0xFF, offset, 0x00, 0x10,
        /// 0x00, then fileLenBytes[0] and fileLenBytes[1]. fileLenBytes must hold at least two
        /// bytes, otherwise indexing throws.
        /// </summary>
        private byte[] MakeModuleMcuData(byte readOrWrite, byte offset, byte[] fileLenBytes)
        {
            return new byte[]{
				readOrWrite, 0x00, 0xff, 0xff, 0xff, offset, 0x00, 0x10, 0x00, fileLenBytes[0],
				fileLenBytes[1]
			};

        }

        #region 读信息

        /// <summary>
        /// Passes the completion straight to ReadInfoDisplay without testing the closing flag or
        /// marshalling here.
        /// </summary>
        private void ReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            this.ReadInfoDisplay(sender, e);
        }

        /// <summary>
        /// Begin event shared by the read requests. It builds a status line from the parsed tag and
        /// shows it only for the tags listed below, then shows the progress bar and disables the
        /// checkboxes.
        /// </summary>
        private void ReadBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }

            if (!this.InvokeRequired)
            {
                // Resetting the event blocks any thread waiting on _manualResetEvent until the Set
                // at the end of this branch.
                _manualResetEvent.Reset();

                string tag = ParseProtocalInterface(e.Request.Tag);
                string currentAddr = GetLanguageInfo("CurrentAddress");
                // The protocol text comes from GetLanguageInfo keyed by the parsed tag, not from
                // _protocalLan.
                string protocolStr = GetLanguageInfo(tag);

                string info;

                // Here the card type is read from nSCardType, while the other handlers read
                // _nSCardType.
                if ((int)this.nSCardType != (int)NSCardType.NS3U01)
                {

                    int devAddr = 0;

                    // The parsed tag is compared here, as below. A
                    // ModuleOperCmd read takes the 255 address offset.
                    if (tag == "ModuleOperCmd")
                    {
                        // A ModuleOperCmd read addresses a module, so the address is shifted:
                        // DesAddr 256 is shown as 2.
                        devAddr = e.Request.DesAddr - 255 + 1;
                    }
                    else
                    {
                        devAddr = e.Request.DesAddr + 1;
                    }

                    info = currentAddr + devAddr + " " + GetLanguageInfo("Begin") + protocolStr + "......";
                }
                else
                {
                    // For NS3U01 the number is shown without the "current address" prefix, still
                    // as DesAddr + 1.
                    info = (e.Request.DesAddr + 1) + " " + GetLanguageInfo("Begin") + protocolStr + "......";
                }


                // Each listed tag shows the same green status. A tag missing from the list shows
                // no status line, but the progress bar and checkbox steps still run.
                if (tag == "ReadScanCardModle")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadSender_McuProgramEdition")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadSender_McuProgramRemarks")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadSender_FPGAProgramEdition")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadSender_FPGAProgramRemarks")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadScanner_FPGAProgramEdition")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadScanner_FPGAProgramRemarks")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadControllerModelId")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadScanCardGoldenFPGAProgramVerion")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ModuleOperCmd")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadModuleConfigInfo")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadScanner_McuProgramEdition")
                {
                    StateShow(info, Color.Green);
                }
                else if (tag == "ReadScanner_McuProgramRemarks")
                {
                    StateShow(info, Color.Green);
                }


                VisibleProgressBar(true);

                EnableCheckBox(false);

                // Set releases waiting threads only after the status, progress bar and checkboxes
                // have been updated. On the Invoke path, Set is reached only through the
                // re-entered call.
                _manualResetEvent.Set();

            }
            else
            {
                BeginPackageRequestEventHandler beginPackageRequestEvent = new BeginPackageRequestEventHandler(ReadBeginRequest);

                try
                {
                    this.Invoke(beginPackageRequestEvent, new object[] { sender, e });
                }
                catch
                {

                }
            }
        }



        #endregion
    }
}
