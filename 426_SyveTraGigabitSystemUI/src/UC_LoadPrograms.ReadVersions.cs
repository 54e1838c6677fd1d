/*
 * Handles the replies to the reads and writes this control sends to sender cards, scan cards and
 * controllers, turning each completed request into a log line, a version tally or the next
 * request. ReadInfoDisplay routes a completed request by the protocol ID taken from its Tag.
 * Failed reads produce a red log line or end a sweep; successful reads are parsed by
 * TGProtocolParser into per-version dictionaries that feed the sender MCU, sender FPGA and scanner
 * FPGA tree views. In a refresh-all sweep each reply sends the next read itself, so the chain runs
 * address by address, port by port and board by board, then redraws the tree and re-enables the
 * check boxes. The two FPGAWorkProgramStore handlers report the start and end of a program store
 * and, on success, request a reboot of the work FPGA; each of the three handlers re-invokes itself
 * on the UI thread when called from another thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 介绍：程序加载控件
    /// </summary>
    public partial class UC_LoadPrograms : UserControl
    {
        #region 发收事件定义
        /// <summary>
        /// 收包事件定义
        /// </summary>
        /// <param name="sender">收包事件是由那个控件驱动的</param>
        /// <param name="e">收到的包</param>
        private void ReadInfoDisplay(object sender, CompletePackageRequestEventArgs e)
        {
            // Once the control is flagged as closing, late replies are dropped here, before the
            // event is reset and before any control is touched.
            if (_bFormColse)
            {
                return;
            }
            // Controls are touched only on the UI thread; a call from another thread falls to the
            // else branch, which re-enters this method through Invoke.
            if (!this.InvokeRequired)
            {
                // The event stays unsignalled while this reply is handled; every path below sets
                // it again before leaving, including the early returns that start the next read.
                _manualResetEvent.Reset();
                string strAddress;
                // TSD5K cards get no address prefix; every other card type prefixes the message
                // with the localized current-address text.
                if (nSCardType == NSCardType.TSD5K)
                {
                    strAddress = "";
                }
                else
                {
                    strAddress = GetLanguageInfo("CurrentAddress");
                }
                string stateString = string.Empty;
                // The status line is the localized protocol name plus the package result text; for
                // non-TSD5K cards it starts with the one-based sender address, so DesAddr 0 is
                // shown as address 1.
                if (_nSCardType == NSCardType.TSD5K)
                {
                    stateString = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                        + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    stateString = strAddress + (e.Request.DesAddr + 1) + " "
                        + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                        + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                // Local copies of the three addresses; the sweep code below increments these
                // copies to address the next read, leaving the request itself as it was.
                byte addr = e.Request.DesAddr;
                byte portAddr = e.Request.PortAddr;
                ushort scanBoardAddr = e.Request.ScanBoardAddr;

                // A reply counts as failed if the package result is not ok, the communication did
                // not succeed, or the device returned a non-zero acknowledge code.
                if (e.Request.PackResult != PackageResults.ok
                    || e.Request.CommResult != CommResults.Success
                    || e.Request.AckCode != 0)
                {
                    VisibleProgressBar(false);
                    // The protocol ID names the read that produced this reply, recovered from the
                    // request's Tag; it selects which branch handles the failure.
                    string protocalID = ParseProtocalInterface(e.Request.Tag);
                    // A failed scan card model read stops the program send, so besides the red log
                    // line the user gets a warning box.
                    if (protocalID == "ReadScanCardModle")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, stateString + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    else if (protocalID == "ReadSender_McuProgramEdition")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadSender_McuProgramRemarks")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadSender_FPGAProgramEdition")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadSender_FPGAProgramRemarks")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadScanner_FPGAProgramEdition")
                    {
                        // While scan boards are rebooting, failed edition reads are expected; the
                        // event is released and the handler returns without logging and without
                        // re-enabling the check boxes.
                        if (_bWaitScanBoardReboot)
                        {
                            _manualResetEvent.Set();
                            return;
                        }
                        // In single refresh a failed read is just an error. In refresh-all the
                        // sweep reads scan boards upward on each port, so a failed read marks the
                        // end of that port's chain and ScanBoardAddr is reported, in green, as the
                        // number of boards found there.
                        if (radioButton_RefreshSingle.Checked)
                        {
                            WriteNetInfoToList(stateString, Color.Red, true);
                        }
                        else
                        {
                            if (_nSCardType == NSCardType.TSD5K)
                            {
                                stateString = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) +
                                    " " + e.Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                            }
                            else
                            {
                                // With sender modulation, GetPortSelectedIndex maps the one-based
                                // port and address to a row and column; the row is printed
                                // one-based, and U6 and U7 modes also name the modulation port
                                // from the column.
                                if (_isUseSenderModulation)
                                {
                                    int rowIndex = e.Request.PortAddr + 1;
                                    int columnIndex = 0;
                                    GetPortSelectedIndex(e.Request.PortAddr + 1, e.Request.DesAddr + 1, ref rowIndex, ref columnIndex);
                                    if ((_modulationModeType == ModulationModeType.U6) || (_modulationModeType == ModulationModeType.U7))
                                    {
                                        stateString = strAddress + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("PortAddress") + (rowIndex + 1) + " "
                                       + _protocalLan.GetProtocalParseString("SenderModulationPort") + columnIndex + " "
                                       + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + e.Request.ScanBoardAddr.ToString()
                                       + GetLanguageInfo("Count");
                                    }
                                    else
                                    {
                                        stateString = strAddress + (e.Request.DesAddr + 1) + " " + GetLanguageInfo("PortAddress") + (rowIndex + 1) + " "
                                       + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                                       + e.Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                    }
                                }
                                else
                                {
                                    // Without modulation the port is printed as PortAddr plus one,
                                    // matching the one-based sender address before it.
                                    stateString = strAddress + (e.Request.DesAddr + 1) + " "
                                    + GetLanguageInfo("PortAddress") + (e.Request.PortAddr + 1) + " "
                                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                                   + e.Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                }
                            }
                            WriteNetInfoToList(stateString, Color.Green, true);
                            //下一接收卡
                            if (e.Request.DesAddr < _chipCount)
                            {
                                //为本接收卡的下一接口
                                int count = GetSenderCardPortNumber(addr, _nSCardType);
                                // The next port of the same sender is read while one remains, with
                                // the port count coming from GetSenderCardPortNumber; with four
                                // ports, PortAddr 2 starts port 3 at board 0, while PortAddr 3
                                // moves on to the next address.
                                if (e.Request.PortAddr < count - 1)
                                {
                                    // portAddr += 1 passes the incremented copy, so the next read
                                    // targets the following port, starting again at scan board 0.
                                    ReadScanner_FPGAProgramEdition(addr, portAddr += 1, 0);
                                }
                                else
                                {
                                    //从下一地址开始
                                    if (e.Request.DesAddr < _chipCount - 1)
                                    {
                                        // Past the last port the sweep moves to the next sender
                                        // address at port 0 and board 0; with _chipCount 2,
                                        // address 0 goes on to address 1 and address 1 ends the
                                        // sweep.
                                        ReadScanner_FPGAProgramEdition(addr += 1, 0, 0);
                                    }
                                    else
                                    {
                                        // Last port of the last address: the sweep is over, so the
                                        // check boxes come back and the scanner FPGA tree is
                                        // redrawn from the collected tallies.
                                        EnableCheckBox(true);
                                        UpdataScannerFPGATreeView();
                                    }
                                }
                                // These paths return early and so skip the shared EnableCheckBox
                                // call below; while a next read is pending the options stay
                                // locked.
                                _manualResetEvent.Set();
                                return;
                            }
                        }
                        // Reached in single refresh, or in refresh-all when DesAddr is not below
                        // _chipCount; the tree is redrawn with whatever has been collected.
                        UpdataScannerFPGATreeView();
                    }
                    else if (protocalID == "ReadScanner_FPGAProgramRemarks")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadControllerModelId")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    else if (protocalID == "ReadScanCardGoldenFPGAProgramVerion")
                    {
                        WriteNetInfoToList(stateString, Color.Red, true);
                    }
                    // Shared by every failure branch that did not return early, so the user can
                    // choose options again.
                    EnableCheckBox(true);
                }
                else
                {
                    string strEdition = GetLanguageInfo("Edition");
                    string strRemarks = GetLanguageInfo("Remarks");
                    string protocalID = ParseProtocalInterface(e.Request.Tag);
                    #region 协议解析
                    // A model read is the step before storing the FPGA work program: the parsed
                    // model is kept in _scanCardModle and passed, with the current send index, to
                    // SendFPGAWorkProgramStore.
                    if (protocalID == "ReadScanCardModle")
                    {
                        WriteNetInfoToList(stateString, Color.Green, true);
                        if (TGProtocolParser.ParseScanCardModle(e.Request as PackageRequestReadData, out _scanCardModle))
                        {
                            SendFPGAWorkProgramStore((byte)_sendCount, _scanCardModle);
                        }
                        else
                        {
                            // If the model cannot be parsed, the store is not attempted and the
                            // user is warned instead.
                            stateString = GetLanguageInfo("ReadScannerModleFailEndSave");
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, stateString, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        }
                        // Either way this handler is finished with the model read, so progress is
                        // hidden and the check boxes are re-enabled.
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadSender_McuProgramEdition")
                    {
                        WriteNetInfoToList(stateString, Color.Green, true);
                        int version;
                        // Versions are tallied per value: each reply adds one to that version's
                        // count and one detail record naming the sender address that reported it.
                        if (TGProtocolParser.ParseSender_McuProgramEdition(e.Request as PackageRequestReadData, out version))
                        {
                            if (_senderMCUVersionInfo.ContainsKey(version))
                            {
                                _senderMCUVersionInfo[version].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                _senderMCUVersionInfo[version].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                // A version seen for the first time gets a new tally, is
                                // remembered in _senderMCUNewVer, and triggers a remarks read for
                                // the same sender; the remarks reply resumes the sweep, so this
                                // path returns without moving on.
                                _senderMCUNewVer = version;
                                VersionStatisticalInfo info = new VersionStatisticalInfo();
                                info.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                info.VersionDetailInfo.Add(detail);
                                _senderMCUVersionInfo.Add(version, info);
                                ReadSender_McuProgramRemarks(e.Request.DesAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            // Refresh-all walks sender addresses from low to high; with _chipCount
                            // 4, address 2 reads address 3 next, and address 3 ends the sweep and
                            // redraws the tree.
                            if (radioButton_RefreshAll.Checked)
                            {
                                if (addr < _chipCount - 1)
                                {
                                    ReadSender_McuProgramEdition(++addr);
                                    _manualResetEvent.Set();
                                    return;
                                }
                                UpdataSenderMCUTreeView();
                            }
                            else
                            {

                                // Single refresh reads one sender only, so the tree is redrawn at
                                // once.
                                UpdataSenderMCUTreeView();
                            }
                        }
                        // Reached when the sweep is over, when a single refresh is done, or when
                        // the version could not be parsed; a parse failure ends the sweep without
                        // a tree update.
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadSender_McuProgramRemarks")
                    {
                        WriteNetInfoToList(stateString, Color.Green, true);
                        byte[] remarks;
                        int length;
                        // Remarks come back as a byte buffer plus a used length; only those bytes
                        // are decoded as UTF-8 and then trimmed.
                        if (TGProtocolParser.ParseSender_McuProgramRemarks(e.Request as PackageRequestReadData, out remarks, out length))
                        {
                            // The remarks belong to the version that triggered this read, the one
                            // stored in _senderMCUNewVer; if no tally exists for it, the text is
                            // dropped.
                            if (_senderMCUVersionInfo.ContainsKey(_senderMCUNewVer))
                            {
                                _senderMCUVersionInfo[_senderMCUNewVer].Remarks = Encoding.UTF8.GetString(remarks, 0, length).Trim();
                            }
                        }
                        // The sweep continues from this sender's address just as after an edition
                        // read, whether or not the remarks parsed.
                        if (radioButton_RefreshAll.Checked)
                        {
                            if (addr < _chipCount - 1)
                            {
                                ReadSender_McuProgramEdition(++addr);
                                _manualResetEvent.Set();
                                return;
                            }
                            UpdataSenderMCUTreeView();
                        }
                        else
                        {
                            UpdataSenderMCUTreeView();
                        }
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadSender_FPGAProgramEdition")
                    {
                        // The sender FPGA edition read follows the same tally scheme as the MCU
                        // one, using _senderFPGAVersionInfo and _senderFPGANewVer.
                        WriteNetInfoToList(stateString, Color.Green, true);
                        int version;
                        if (TGProtocolParser.ParseSender_FPGAProgramEdition(e.Request as PackageRequestReadData, out version))
                        {
                            if (_senderFPGAVersionInfo.ContainsKey(version))
                            {
                                _senderFPGAVersionInfo[version].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                _senderFPGAVersionInfo[version].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                // A new FPGA version is remembered and its remarks are fetched;
                                // the remarks handler continues the sweep, so this path returns
                                // here.
                                _senderFPGANewVer = version;
                                VersionStatisticalInfo info = new VersionStatisticalInfo();
                                info.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                info.VersionDetailInfo.Add(detail);
                                _senderFPGAVersionInfo.Add(version, info);
                                ReadSender_FPGAProgramRemarks(e.Request.DesAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            if (radioButton_RefreshAll.Checked)
                            {
                                if (addr < _chipCount - 1)
                                {
                                    ReadSender_FPGAProgramEdition(++addr);
                                    _manualResetEvent.Set();
                                    return;
                                }
                                UpdataSenderFPGATreeView();
                            }
                            else
                            {
                                UpdataSenderFPGATreeView();
                            }
                        }
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadSender_FPGAProgramRemarks")
                    {
                        // Remarks are decoded the same way and attached to the most recently added
                        // sender FPGA version.
                        WriteNetInfoToList(stateString, Color.Green, true);
                        byte[] remarks;
                        int length;
                        if (TGProtocolParser.ParseSender_FPGAProgramRemarks(e.Request as PackageRequestReadData, out remarks, out length))
                        {
                            if (_senderFPGAVersionInfo.ContainsKey(_senderFPGANewVer))
                            {
                                _senderFPGAVersionInfo[_senderFPGANewVer].Remarks = Encoding.UTF8.GetString(remarks, 0, length).Trim();
                            }
                        }
                        // Go on with the next sender address, or finish and redraw the sender FPGA
                        // tree.
                        if (radioButton_RefreshAll.Checked)
                        {
                            if (addr < _chipCount - 1)
                            {
                                ReadSender_FPGAProgramEdition(++addr);
                                _manualResetEvent.Set();
                                return;
                            }
                            UpdataSenderFPGATreeView();
                        }
                        else
                        {
                            UpdataSenderFPGATreeView();
                        }
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadScanner_FPGAProgramEdition")
                    {
                        // Scan board versions record where each board sits, by sender address,
                        // port and board index, so the tree can place every reported version.
                        WriteNetInfoToList(stateString, Color.Green, true);
                        int version;
                        if (TGProtocolParser.ParseScanner_FPGAProgramEdition(e.Request as PackageRequestReadData, out version))
                        {
                            if (_scanerFPGAVersionInfo.ContainsKey(version))
                            {
                                _scanerFPGAVersionInfo[version].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                detail.PortIndex = e.Request.PortAddr;
                                detail.ScanIndex = e.Request.ScanBoardAddr;
                                _scanerFPGAVersionInfo[version].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                // First sighting of this scanner version: a remarks read for the
                                // same board is sent, and its reply carries the sweep on.
                                _scanerFPGANewVer = version;
                                VersionStatisticalInfo info = new VersionStatisticalInfo();
                                info.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = e.Request.DesAddr;
                                detail.PortIndex = e.Request.PortAddr;
                                detail.ScanIndex = e.Request.ScanBoardAddr;
                                info.VersionDetailInfo.Add(detail);
                                _scanerFPGAVersionInfo.Add(version, info);
                                ReadScanner_FPGAProgramRemarks(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            // In refresh-all the next board on the same port is read; the chain
                            // for a port ends at its first failed read, which the failure branch
                            // turns into a board count.
                            if (radioButton_RefreshAll.Checked)
                            {
                                ReadScanner_FPGAProgramEdition(addr, portAddr, ++scanBoardAddr);
                            }
                        }
                    }
                    else if (protocalID == "ReadScanner_FPGAProgramRemarks")
                    {
                        WriteNetInfoToList(stateString, Color.Green, true);
                        byte[] remarks;
                        int length;
                        // Remarks are decoded and attached to the scanner version held in
                        // _scanerFPGANewVer.
                        if (TGProtocolParser.ParseScanner_FPGAProgramRemarks(e.Request as PackageRequestReadData, out remarks, out length))
                        {
                            if (_scanerFPGAVersionInfo.ContainsKey(_scanerFPGANewVer))
                            {
                                _scanerFPGAVersionInfo[_scanerFPGANewVer].Remarks = Encoding.UTF8.GetString(remarks, 0, length).Trim();
                            }
                        }
                        // In refresh-all the sweep continues with the next board on this port; in
                        // single refresh the scanner tree is redrawn now.
                        if (radioButton_RefreshAll.Checked)
                        {
                            ReadScanner_FPGAProgramEdition(addr, portAddr, ++scanBoardAddr);
                        }
                        else
                        {
                            UpdataScannerFPGATreeView();
                        }
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadScanCardGoldenFPGAProgramVerion")
                    {
                        WriteNetInfoToList(stateString, Color.Green, true);
                        int verion;
                        // The golden FPGA version is formatted by GetVerInfo and replaces the text
                        // of label_GoldenVer.
                        if (TGProtocolParser.ParseScanCardGoldenFPGAProgramVerion(e.Request as PackageRequestReadData, out verion))
                        {
                            label_GoldenVer.Text = GetVerInfo(verion) + "\n\r";
                        }
                        VisibleProgressBar(false);
                        EnableCheckBox(true);
                    }
                    else if (protocalID == "ReadControllerModelId")
                    {
                        // A controller model read gates the sender program update: the model must
                        // parse and belong to the same family as _senderModle before any program
                        // is sent.
                        WriteNetInfoToList(stateString, Color.Green, true);
                        string strIsContinue = GetLanguageInfo("IsContinue");
                        int modle;
                        // If parsing fails the user decides: Yes lowers _sendCount by one and
                        // calls StartUpdateProgram with it, No hides progress and restores the
                        // check boxes.
                        if (!TGProtocolParser.ParseControllerModelId(e.Request as PackageRequestReadData, out modle))
                        {
                            string strParseFaile = GetLanguageInfo("ParseSenderModleFaile");
                            stateString = strAddress + e.Request.DesAddr.ToString() + strParseFaile + "\r\n" + strIsContinue;
                            DialogResult rst = CustomMessageBox.ShowCustomMessageBox(ParentForm, stateString, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning);
                            if (rst == DialogResult.Yes)
                            {
                                _sendCount--;
                                StartUpdateProgram(_sendCount);
                            }
                            else
                            {
                                VisibleProgressBar(false);
                                EnableCheckBox(true);
                            }
                            
                        }
                       
                        else
                        {
                           // Only the bits above the low byte are compared: shifted right by 8,
                           // models 0x1203 and 0x12FF both give 0x12 and match, while 0x1303 gives
                           // 0x13 and does not.
                           if ((modle >> 8) == (_senderModle >> 8))
                                {
                                    // The FPGA program is sent when its box is checked; the MCU
                                    // path runs only when the FPGA box is unchecked and the MCU
                                    // box is checked.
                                    if (checkBox_SenderFPGA.Checked)
                                    {
                                        SendSender_FPGA((byte)_sendCount);
                                    }
                                    else if (checkBox_SenderMCU.Checked)
                                    {
                                        // For the MCU update the sender is reset, the handshake
                                        // start time is stored in _beginHandShakeTime, and the
                                        // encrypted handshake is sent.
                                        SendSender_Reset((byte)_sendCount);
                                        _beginHandShakeTime = System.DateTime.Now;
                                        Send_EncryptHandShake((byte)_sendCount);//发加密握手
                                    }
                                }
                                else
                                {
                                    // A model from another family is handled like a parse failure:
                                    // the user can go on through StartUpdateProgram or stop.
                                    string strNot = GetLanguageInfo("SenderModleNot");
                                   
                                    stateString = strAddress + e.Request.DesAddr.ToString() + strNot + "\r\n" + strIsContinue;
                                    DialogResult rst = CustomMessageBox.ShowCustomMessageBox(ParentForm, stateString, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning);
                                    if (rst == DialogResult.Yes)
                                    {
                                        _sendCount--;
                                        StartUpdateProgram(_sendCount);
                                    }           
                                    else
                                    {
                                        VisibleProgressBar(false);
                                        EnableCheckBox(true);
                                    }
                                }
                          
                        }
                    }
                     
                    #endregion
                }
                // Releases anything waiting on _manualResetEvent for this reply.
                _manualResetEvent.Set();
            }                                        
            else
            {
                // Invoke runs the handler on the UI thread and blocks this thread until it
                // returns; the UI branch then does the work.
                CompletePackageRequestEventHandler InfoDisplayDel = new CompletePackageRequestEventHandler(ReadInfoDisplay);
                Invoke(InfoDisplayDel, sender, e);
            }
        }
        /// <summary>
        /// 写程序开始事件
        /// </summary>
        /// <param name="sender">驱动此事件的控件</param>
        /// <param name="e">参数</param>
        private void FPGAWorkProgramStoreBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Announces the start of the write with the one-based address, the localized begin
            // text and the protocol name, then shows progress and locks the check boxes while the
            // write runs.
            if (!this.InvokeRequired)
            {
                string strAddress = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1) + " " +
                    GetLanguageInfo("Begin")
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(strAddress, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
            else
            {
                // Same marshalling to the UI thread as in ReadInfoDisplay.
                BeginPackageRequestEventHandler InfoDisplayDel = new BeginPackageRequestEventHandler(FPGAWorkProgramStoreBeginRequest);
                Invoke(InfoDisplayDel, sender, e);
            }
        }
        /// <summary>
        /// Ends a program store: a failure hides progress, logs in red, warns that sending has
        /// ended and unlocks the check boxes; a success logs in green and asks for a work FPGA
        /// reboot.
        /// </summary>
        private void FPGAWorkProgramStoreCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Late completions after the control is flagged as closing are ignored.
            if (_bFormColse)
            {
                return;
            }
            if (!this.InvokeRequired)
            {
                string strAddress = GetLanguageInfo("CurrentAddress");
                string stateString = string.Empty;
                // The status line is built as in ReadInfoDisplay: TSD5K cards get no address,
                // others get the one-based sender address first.
                if (_nSCardType == NSCardType.TSD5K)
                {
                    stateString = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    stateString = strAddress + (e.Request.DesAddr + 1) + " "
                            + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                }
                // Same failure test as for reads: bad package result, failed communication or a
                // non-zero acknowledge code.
                if (e.Request.PackResult != PackageResults.ok
                    || e.Request.CommResult != CommResults.Success
                    || e.Request.AckCode != 0)
                {
                    VisibleProgressBar(false);
                    WriteNetInfoToList(stateString, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, stateString + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    EnableCheckBox(true);
                }
                else
                {
                    WriteNetInfoToList(stateString, Color.Green, true);
                    // The reboot targets the sender at index _sendCount; the check boxes stay
                    // locked because the update goes on.
                    RebootWorkFpgaProgram((byte)_sendCount);
                }
            }
            else
            {
                // Invoke runs this handler again on the UI thread, blocking the calling thread
                // until it finishes.
                CompletePackageRequestEventHandler InfoDisplayDel = new CompletePackageRequestEventHandler(FPGAWorkProgramStoreCompleteRequest);
                Invoke(InfoDisplayDel, sender, e);
            }
        }
        #endregion
    }
}
