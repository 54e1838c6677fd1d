using LCTServerBaseProxy;
using Newtonsoft.Json;
using Nova.Equipment.Protocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.BurningPackages;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.TalreRex.COJsonResultParser;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.LCTProtocol;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProductFactory;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI.DataClassConversion;
using SyveTra.GigabitSystem.UI.MainSystemController;
using SyveTra.GigabitSystem.VersionInformation;
using Nova.Message.Common;
using Nova.Runtime.Serialization.DataAccessor;
using Nova.Windows.Forms;
using Nova.Xml;
using ProgressControls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    #region LoadProPrograms UI
    public partial class UC_LoadProPrograms : UserControl
    {
        #region Private Method

        /// <summary>
        /// Runs once for each finished request and often sends the next request itself, so a full
        /// refresh is a chain of calls to this handler rather than a loop. Every branch casts e to
        /// RecvedPackageRequestEventArgs, so any other subtype of the event args throws
        /// InvalidCastException. When called directly on the UI thread, exceptions from the work
        /// below are not caught here; only calls routed through Invoke at the end are logged.
        /// </summary>
        private void ReadInfoDisplay(object sender, CompletePackageRequestEventArgs e)
        {
            // Once the form is closing, late replies are dropped before any UI work or state
            // change.
            if (_bFormColse) return;
            // Invoke needs a window handle, so a reply that arrives before the handle exists is
            // ignored and the event is not reset.
            if (!this.IsHandleCreated)
            {
                return;
            }
            // Only the UI thread does the work below; any other thread falls through to the Invoke
            // at the end, which calls this method again on the UI thread.
            if (this.InvokeRequired == false)
            {
                // Reset here and set again before every return in this block, so the event is
                // unsignalled while one reply is being handled; an exception thrown inside the
                // block would leave it reset.
                _manualResetEvent.Reset();
                string strDes;
                // strDes is the localized prefix placed before the sender address; cloud modules
                // get an empty prefix.
                if (nSCardType == NSCardType.NSCloudModule)
                {
                    strDes = "";
                }
                else
                {
                    strDes = GetLanguageInfo("CurrentAddress");
                }
                string str = String.Empty;
                //CLT获取数据信息
                if (_nSCardType == NSCardType.NSCloudModule)
                {
                    // Cloud-module lines carry only the protocol's display text and the result
                    // text, with no address.
                    str = _protocalLan.GetProtocalParseString(
                        ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag)) +
                        " " +
                        _protocalLan.GetPackageResultInfo(((RecvedPackageRequestEventArgs)e).Request);
                }
                else
                {
                    // Other cards show the sender address 1-based, so a request with DesAddr 0 is
                    // printed as 1, followed by the protocol text and the result text.
                    str = strDes +
                                   (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString() +
                                   " " +
                                   _protocalLan.GetProtocalParseString(
                                       ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag)) +
                                   " " +
                                   _protocalLan.GetPackageResultInfo(((RecvedPackageRequestEventArgs)e).Request);
                }
               
                // strProtocol selects every branch below by exact string match; a tag that parses
                // to any other name gets no branch of its own.
                string strProtocol = ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag);
                // Local copies of the request's sender, port and scan-board addresses; the sweeps
                // increment these copies to address the next request and leave the request
                // unchanged.
                byte Address = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                byte PortAdd = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                UInt16 ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                // A reply counts as failed when any one check fails: package result, communication
                // result, or a nonzero ack code.
                if (((RecvedPackageRequestEventArgs)e).Request.PackResult != PackageResults.Successful ||
                    ((RecvedPackageRequestEventArgs)e).Request.CommResult != CommResults.Successful ||
                    ((RecvedPackageRequestEventArgs)e).Request.AckCode != 0x00)
                {
                    // The progress bar is hidden on every failure, including those that only end
                    // one port of a refresh-all sweep.
                    VisibleProgressBar(false);

                    // A failed card-model read is the only case here that also stops the user with
                    // a warning box.
                    if (strProtocol == "ReadScanCardModle")
                    {
                        WriteNetInfoToList(str, Color.Red, true);
                        SystemLogCtrl.Info(str);
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                    else if (strProtocol == "ReadSender_McuProgramEdition" || strProtocol == "ReadSender_McuProgramRemarks" ||
                        strProtocol == "ReadSender_FPGAProgramEdition" || strProtocol == "ReadSender_FPGAProgramRemarks"
                        || strProtocol == "ReadScanner_FPGAProgramRemarks" || strProtocol == "ReadScanner_McuProgramRemarks" || strProtocol == "ReadControllerModelId" || strProtocol == "ReadScanCardGoldenFPGAProgramVerion")
                    {
                        // These reads only report the failure in red and log it; no follow-up
                        // request is sent.
                        WriteNetInfoToList(str, Color.Red, true);
                        SystemLogCtrl.Info(str);
                    }
                    else if (strProtocol == "ReadScanner_McuProgramEdition")
                    {
                        // While the scan boards are rebooting, failed edition reads are swallowed:
                        // no list line, no tree update and no check-box change.
                        if (_bWaitScanBoardReboot)
                        {
                            _manualResetEvent.Set();
                            return;
                        }
                        // In single-board mode the failure is shown in red; in refresh-all mode it
                        // is taken as the end of the scan-board chain on this port.
                        if (radioButton_RefreshSingle.Checked == true)
                        {
                            WriteNetInfoToList(str, Color.Red, true);
                        }
                        else   //全选读取接收卡信息
                        {

                            if (_nSCardType == NSCardType.NSCloudModule)
                            {
                                // Shows the scan-board count: in a sweep that started at index 0,
                                // a failure at ScanBoardAddr 5 means boards 0 to 4 answered, so 5
                                // is printed with the count text.
                                str = _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag)) +
                                       " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                            }
                            else if (_isUseSenderModulation == true)
                            {
                                // With sender modulation, GetPortSelectedIndex maps the 1-based
                                // port and sender numbers to the port and modulation indexes
                                // shown; portSelectedIndex is preset to the 1-based port so it
                                // keeps that value if the call does not change it.
                                int portSelectedIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1;
                                int modulationSelectedIndex = 0;
                                GetPortSelectedIndex(((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1, ((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1,
                                    ref portSelectedIndex, ref modulationSelectedIndex);
                                // High-pass and low-pass modulation also print the modulation port
                                // index; other modulation modes print only the port.
                                if (_modulationModeType == ModulationModeType.HighPassModulation ||
                                _modulationModeType == ModulationModeType.LowPassModulation)
                                {
                                    str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                                      + " " + GetLanguageInfo("PortAddress") + (portSelectedIndex + 1).ToString() + " " + _protocalLan.GetProtocalParseString("SenderModulationPort") + modulationSelectedIndex.ToString()
                                      + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                                      + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                }
                                else
                                {
                                    str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                                   + " " + GetLanguageInfo("PortAddress") + (portSelectedIndex + 1).ToString()
                                   + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                                   + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                }
                                // The modulated line also goes to the log at Debug level, besides
                                // the list written below.
                                SystemLogCtrl.Debug(str);
                            }
                            else
                            {
                                // Without modulation the physical port is printed 1-based, as
                                // PortAddr + 1.
                                str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                             + " " + GetLanguageInfo("PortAddress") + (((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1).ToString()
                             + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                             + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                            }
                            // The count line is green because reaching the end of a chain is the
                            // expected result of the sweep, not an error.
                            WriteNetInfoToList(str, Color.Green, true);
                            // Sweep step: next port on the same sender, else port 0 of the next
                            // sender, else the sweep is finished. With 4 ports and _chipCount 2, a
                            // failure at sender 0 port 3 moves to sender 1 port 0, and one at
                            // sender 1 port 3 ends the sweep.
                            if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount)
                            {
                                // The port count is looked up per sender and card type, so senders
                                // with different port counts are each walked fully.
                                int iSenderPortNumber = GetSenderCardPortNumber(Address, _nSCardType);
                                if (((RecvedPackageRequestEventArgs)e).Request.PortAddr < iSenderPortNumber - 1)
                                {
                                    // The next port of the same sender starts again at scan board
                                    // 0.
                                    ReadScanner_McuProgramEdition(Address, (byte)(++PortAdd), 0);
                                }
                                else if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount - 1)
                                {
                                    ReadScanner_McuProgramEdition((byte)(++Address), 0, 0);
                                }
                                else
                                {
                                    // Only the last failure of the sweep enables the check boxes
                                    // again and redraws the tree.
                                    this.EnableCheckBox(true);
                                    UpdataScannerMCUTreeView();
                                }
                                // Returning here skips the tree update and log below, which serve
                                // single mode and addresses not below _chipCount.
                                _manualResetEvent.Set();
                                return;
                            }
                        }

                        // Reached in single mode, or in refresh-all when DesAddr is not below
                        // _chipCount; the tree is drawn from what was collected so far.
                        UpdataScannerMCUTreeView();
                        SystemLogCtrl.Info(str);
                    }
                    else if (strProtocol == "ReadScanner_FPGAProgramEdition")
                    {
                        // Same reboot and sweep handling as the MCU edition branch above, applied
                        // to scanner FPGA versions.
                        if (_bWaitScanBoardReboot)
                        {
                            _manualResetEvent.Set();
                            return;
                        }
                        if (radioButton_RefreshSingle.Checked == true)
                        {
                            WriteNetInfoToList(str, Color.Red, true);
                        }
                        else   //全选读取接收卡信息
                        {
                            if (_nSCardType == NSCardType.NSCloudModule)
                            {
                                // Cloud modules again show only the protocol text and the
                                // scan-board count, with no address or port.
                                str = _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag)) +
                                       " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                            }
                            else if (_isUseSenderModulation == true)
                            {
                                // Port and modulation indexes come from GetPortSelectedIndex
                                // exactly as in the MCU branch.
                                int portSelectedIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1;
                                int modulationSelectedIndex = 0;
                                GetPortSelectedIndex(((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1, ((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1,
                                    ref portSelectedIndex, ref modulationSelectedIndex);
                                if (_modulationModeType == ModulationModeType.HighPassModulation ||
                                _modulationModeType == ModulationModeType.LowPassModulation)
                                {
                                    str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                                    + " " + GetLanguageInfo("PortAddress") + (portSelectedIndex + 1).ToString() + " " + _protocalLan.GetProtocalParseString("SenderModulationPort") + modulationSelectedIndex.ToString()
                                    + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                                    + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                }
                                else
                                {
                                    str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                                  + " " + GetLanguageInfo("PortAddress") + (portSelectedIndex + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                                  + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                                }
                                SystemLogCtrl.Debug(str);
                            }
                            else
                            {
                                str = strDes + (((RecvedPackageRequestEventArgs)e).Request.DesAddr + 1).ToString()
                                + " " + GetLanguageInfo("PortAddress") + (((RecvedPackageRequestEventArgs)e).Request.PortAddr + 1).ToString()
                                + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(((RecvedPackageRequestEventArgs)e).Request.Tag))
                                + " " + ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr.ToString() + GetLanguageInfo("Count");
                            }
                            // Green for the same reason as above: a failing index marks the
                            // expected end of the chain.
                            WriteNetInfoToList(str, Color.Green, true);
                            // Same order as the MCU sweep: next port, then next sender, then
                            // finish by redrawing the FPGA tree.
                            if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount)
                            {
                                int iSenderPortNumber = GetSenderCardPortNumber(Address, _nSCardType);
                                if (((RecvedPackageRequestEventArgs)e).Request.PortAddr < iSenderPortNumber - 1)
                                {
                                    ReadScanner_FPGAProgramEdition(Address, (byte)(++PortAdd), 0);
                                }
                                else if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount - 1)
                                {
                                    ReadScanner_FPGAProgramEdition((byte)(++Address), 0, 0);
                                }
                                else
                                {
                                    this.EnableCheckBox(true);
                                    UpdataScannerFPGATreeView();
                                }
                                _manualResetEvent.Set();
                                return;
                            }
                        }

                        UpdataScannerFPGATreeView();
                        SystemLogCtrl.Info(str);
                    }
                    else if (strProtocol == "ReadModuleConfigInfo")
                    {
                        // Module configuration reads sweep the same way, but a failure writes no
                        // list line; it only moves on to the next port or sender.
                        if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount)
                        {
                            int iSenderPortNumber = GetSenderCardPortNumber(Address, _nSCardType);
                            if (((RecvedPackageRequestEventArgs)e).Request.PortAddr < iSenderPortNumber - 1)
                            {
                                ReadModuleConfigInfo(Address, (byte)(++PortAdd), 0);
                                _manualResetEvent.Set();
                                return;
                            }
                            else if (((RecvedPackageRequestEventArgs)e).Request.DesAddr < this._chipCount - 1)
                            {
                                ReadModuleConfigInfo((byte)(++Address), 0, 0);
                                _manualResetEvent.Set();
                                return;
                            }

                            // After the last port of the last sender the finished state is shown
                            // in green and the module tree is built from the collected entries.
                            string strFinish = GetLanguageInfo("RefreshCompleletete");

                            this.EnableCheckBox(true);
                            StateShow(strFinish, Color.Green);
                            UpdateMoudelMcuTreeView();
                            _manualResetEvent.Set();
                            return;
                        }
                    }
                    // Every failure that did not return above enables the check boxes again,
                    // including protocols with no branch of their own.
                    this.EnableCheckBox(true);
                }
                else
                {
                    string strEdition = GetLanguageInfo("Edition");
                    string strRemarks = GetLanguageInfo("Remarks");
                    // Sender MCU edition: each sender adds one detail to the entry for its
                    // version, keyed by the parsed edition number.
                    if (strProtocol == "ReadSender_McuProgramEdition")
                    {
                        WriteNetInfoToList(str, Color.Green, true);
                        int iEdition;
                        // If parsing fails nothing is recorded and no next request is sent;
                        // control falls through to hide the progress bar and enable the check
                        // boxes.
                        if (TGProtocol.TGProtocolParser.ParseSender_McuProgramEdition((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out iEdition))
                        {
                            // A version already seen only has its count raised and this sender
                            // added to its details.
                            if (_senderMCUVersionInfo.ContainsKey(iEdition))
                            {
                                _senderMCUVersionInfo[iEdition].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                _senderMCUVersionInfo[iEdition].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                // A new version is stored as _senderMCUNewVer so the remarks reply
                                // knows which entry to fill; the remarks read for the same sender
                                // goes out next, and that reply continues the sweep instead of
                                // this one.
                                _senderMCUNewVer = iEdition;
                                VersionStatisticalInfo versionInfo = new VersionStatisticalInfo();
                                versionInfo.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                versionInfo.VersionDetailInfo.Add(detail);
                                _senderMCUVersionInfo.Add(iEdition, versionInfo);
                                ReadSender_McuProgramRemarks(((RecvedPackageRequestEventArgs)e).Request.DesAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            // Senders are read in order from 0 to _chipCount - 1; with _chipCount
                            // 3, the reply from sender 2 is the last one and triggers the tree
                            // update.
                            if (radioButton_RefreshAll.Checked == true)
                            {
                                if (Address < _chipCount - 1)
                                {
                                    ReadSender_McuProgramEdition((byte)(++Address));
                                    _manualResetEvent.Set();
                                    return;
                                }
                                UpdataSenderMCUTreeView();
                            }
                            else
                            {
                                UpdataSenderMCUTreeView();
                            }
                        }
                        this.VisibleProgressBar(false);

                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadSender_McuProgramRemarks")
                    {
                        // Remarks reply for the sender MCU version that was added most recently.
                        WriteNetInfoToList(str, Color.Green, true);
                        byte[] byteArrayRemarks;
                        int iLen;
                        if (TGProtocol.TGProtocolParser.ParseSender_McuProgramRemarks((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out byteArrayRemarks, out iLen))
                        {
                            // _senderMCUNewVer was set by the edition reply that sent this
                            // request; without an entry for it the remarks are dropped.
                            if (_senderMCUVersionInfo.ContainsKey(_senderMCUNewVer))
                            {
                                // The first iLen bytes are decoded as UTF-8 and trimmed of
                                // surrounding whitespace.
                                _senderMCUVersionInfo[_senderMCUNewVer].Remarks = Encoding.UTF8.GetString(byteArrayRemarks, 0, iLen).Trim();
                            }
                        }

                       

                        // Continues the sender sweep here, because the edition branch returned
                        // early for a new version and left this step to the remarks reply.
                        if (radioButton_RefreshAll.Checked == true)
                        {
                            if (Address < _chipCount - 1)
                            {
                                ReadSender_McuProgramEdition((byte)(++Address));
                                _manualResetEvent.Set();
                                return;
                            }
                            UpdataSenderMCUTreeView();
                        }
                        else
                        {
                            UpdataSenderMCUTreeView();
                        }
                        this.VisibleProgressBar(false);

                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadSender_FPGAProgramEdition")
                    {
                        // Sender FPGA editions are tallied exactly like MCU editions, using
                        // _senderFPGAVersionInfo and _senderFPGANewVer.
                        WriteNetInfoToList(str, Color.Green, true);
                        int iEdition;
                        if (TGProtocol.TGProtocolParser.ParseSender_FPGAProgramEdition((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out iEdition))
                        {
                            if (_senderFPGAVersionInfo.ContainsKey(iEdition))
                            {
                                _senderFPGAVersionInfo[iEdition].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                _senderFPGAVersionInfo[iEdition].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                _senderFPGANewVer = iEdition;
                                VersionStatisticalInfo versionInfo = new VersionStatisticalInfo();
                                versionInfo.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                versionInfo.VersionDetailInfo.Add(detail);
                                _senderFPGAVersionInfo.Add(iEdition, versionInfo);
                                ReadSender_FPGAProgramRemarks(((RecvedPackageRequestEventArgs)e).Request.DesAddr);
                                _manualResetEvent.Set();
                                return;
                            }

                            if (radioButton_RefreshAll.Checked == true)
                            {
                                if (Address < _chipCount - 1)
                                {
                                    ReadSender_FPGAProgramEdition((byte)(++Address));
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
                        this.VisibleProgressBar(false);

                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadSender_FPGAProgramRemarks")
                    {
                        WriteNetInfoToList(str, Color.Green, true);
                        byte[] byteArrayRemarks;
                        int iLen;
                        if (TGProtocol.TGProtocolParser.ParseSender_FPGAProgramRemarks((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out byteArrayRemarks, out iLen))
                        {
                            if (_senderFPGAVersionInfo.ContainsKey(_senderFPGANewVer))
                            {
                                // NUL characters are stripped before whitespace, since Trim() with
                                // no arguments does not remove '\0'.
                                _senderFPGAVersionInfo[_senderFPGANewVer].Remarks = Encoding.UTF8.GetString(byteArrayRemarks, 0, iLen).Trim('\0').Trim();
                            }
                        }
                        // Continues the FPGA sender sweep, as the MCU remarks branch does for MCU
                        // editions.
                        if (radioButton_RefreshAll.Checked == true)
                        {
                            if (Address < _chipCount - 1)
                            {
                                ReadSender_FPGAProgramEdition((byte)(++Address));
                                _manualResetEvent.Set();
                                return;
                            }
                            UpdataSenderFPGATreeView();
                        }
                        else
                        {
                            UpdataSenderFPGATreeView();
                        }
                        this.VisibleProgressBar(false);

                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadModuleConfigInfo")
                    {
                        // data is reassigned by the parser through its out parameter, so the loop
                        // bounds below depend on the array the parser returns.
                        byte[] data = new byte[32 * 16 * 36];
                        int iLen;
                        if (TGProtocol.TGProtocolParser.ParseModuleConfigInfo((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out data, out iLen))
                        {
                            byte Bus;
                            byte Num;
                            byte[] moudelMcuInfo;
                            byte[] byByteNumArray = new byte[4];
                            byte[] byRemarks = new byte[28];
                            // index walks entries of PACKAGE_DATA_MAX bytes, up to 16 per bus
                            // across BUS_MAX_COUNT buses, so entry j of bus i starts at (i * 16 +
                            // j) * PACKAGE_DATA_MAX when no bus ended early.
                            int index = 0;
                            for (int i = 0; i < BUS_MAX_COUNT; i++)
                            {
                                for (int j = 0; j < 16; j++)
                                {
                                    // A reply shorter than the full layout ends scanning: index
                                    // stays past the end, so every remaining bus breaks at once.
                                    if (index >= data.Length)
                                    {
                                        break;
                                    }

                                    // An entry that does not start with 0x5A ends this bus; index
                                    // jumps to the first entry of the next bus. For example, a bad
                                    // entry at bus 1, j = 3 sets index to 2 * 16 *
                                    // PACKAGE_DATA_MAX, the start of bus 2.
                                    if (data[index] != 0x5A)
                                    {
                                        index = (i + 1) * 16 * PACKAGE_DATA_MAX;
                                        break;
                                    }

                                    // Bus and module number come from bytes 2 and 3 of the entry,
                                    // and the version block starts at byte 4.
                                    ParseDataFromMoudelMcuInfo(data, index, out Bus, out Num, out moudelMcuInfo);

                                    // The first 4 bytes of the block are the version key and the
                                    // next 28 are remarks, so the block, BUS_MAX_COUNT bytes long,
                                    // must hold at least 32 bytes or Array.Copy throws.
                                    Array.Copy(moudelMcuInfo, 0, byByteNumArray, 0, byByteNumArray.Length);
                                    Array.Copy(moudelMcuInfo, 4, byRemarks, 0, byRemarks.Length);
                                    // Only entries with the full 0x5A 0xA5 header are counted; an
                                    // entry with 0x5A followed by any other byte is skipped but
                                    // still moves index forward.
                                    if (data[index] == 0x5a && data[index + 1] == 0xa5)
                                    {
                                        // Entries are grouped by the integer built from the 4
                                        // version bytes; each module adds a detail with its
                                        // sender, port, scan board, bus and number.
                                        if (_moudelMcuVersionInfo.ContainsKey(BytesToInt(byByteNumArray)))
                                        {
                                            _moudelMcuVersionInfo[BytesToInt(byByteNumArray)].Cout++;
                                            VersionDetailInfo detail = new VersionDetailInfo();
                                            detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                            detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                            detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                            detail.BusIndex = Bus;
                                            detail.PerNumberIndex = Num;
                                            // Each module with this version overwrites the
                                            // remarks, so the remarks of the last one read are
                                            // kept.
                                            _moudelMcuVersionInfo[BytesToInt(byByteNumArray)].Remarks = Encoding.UTF8.GetString(byRemarks, 0, byRemarks.Length).Trim();
                                            _moudelMcuVersionInfo[BytesToInt(byByteNumArray)].VersionDetailInfo.Add(detail);
                                        }
                                        else
                                        {
                                            // First module with this version starts a new entry
                                            // with count 1; unlike the edition branches, no
                                            // separate remarks read is needed because the remarks
                                            // come in the same reply.
                                            VersionStatisticalInfo versionInfo = new VersionStatisticalInfo();
                                            versionInfo.Cout++;
                                            VersionDetailInfo detail = new VersionDetailInfo();
                                            detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                            detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                            detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                            detail.BusIndex = Bus;
                                            detail.PerNumberIndex = Num;
                                            versionInfo.VersionDetailInfo.Add(detail);
                                            _moudelMcuVersionInfo.Add(BytesToInt(byByteNumArray), versionInfo);
                                            _moudelMcuVersionInfo[BytesToInt(byByteNumArray)].Remarks = Encoding.UTF8.GetString(byRemarks, 0, byRemarks.Length).Trim();
                                        }
                                    }

                                    index += PACKAGE_DATA_MAX;
                                }
                            }

                            // Refresh-all moves to the next scan board on the same port; the
                            // failure branch advances port or sender once a board stops answering.
                            if (radioButton_RefreshAll.Checked == true)
                            {
                                ReadModuleConfigInfo(Address, PortAdd, ++ScanIndex);
                            }
                            else if (radioButton_RefreshSingle.Checked == true)
                            {
                                // Single mode draws the tree at once; in refresh-all the tree is
                                // drawn only when the sweep ends in the failure branch.
                                UpdateMoudelMcuTreeView();
                            }
                        }
                    }
                    else if (strProtocol == "ReadScanner_McuProgramEdition")
                    {
                        // Scanner MCU editions are tallied per version, and each detail records
                        // sender, port and scan-board indexes.
                        WriteNetInfoToList(str, Color.Green, true);
                        int iEdition;
                        if (TGProtocol.TGProtocolParser.ParseScanner_McuProgramEdition((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out iEdition))
                        {
                            if (_scanerMCUVersionInfo.ContainsKey(iEdition))
                            {
                                _scanerMCUVersionInfo[iEdition].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                _scanerMCUVersionInfo[iEdition].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                // A new version is stored as _scanerMCUNewVer and its remarks are
                                // read from the same scan board; that reply continues the sweep.
                                _scanerMCUNewVer = iEdition;
                                VersionStatisticalInfo versionInfo = new VersionStatisticalInfo();
                                versionInfo.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                versionInfo.VersionDetailInfo.Add(detail);
                                _scanerMCUVersionInfo.Add(iEdition, versionInfo);
                                ReadScanner_McuProgramRemarks(((RecvedPackageRequestEventArgs)e).Request.DesAddr, ((RecvedPackageRequestEventArgs)e).Request.PortAddr, ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            // Refresh-all reads the next scan board; a failure on it ends the port
                            // in the failure branch.
                            if (radioButton_RefreshAll.Checked == true)
                            {
                                ReadScanner_McuProgramEdition(Address, PortAdd, ++ScanIndex);
                            }
                        }
                    }
                    else if (strProtocol == "ReadScanner_McuProgramRemarks")
                    {
                        // Remarks reply for the scanner MCU version that was added most recently.
                        WriteNetInfoToList(str, Color.Green, true);
                        byte[] byteArrayRemarks;
                        int iLen;
                        if (TGProtocol.TGProtocolParser.ParseScanner_McuProgramRemarks((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out byteArrayRemarks, out iLen))
                        {
                            if (_scanerMCUVersionInfo.ContainsKey(_scanerMCUNewVer))
                            {
                                // Exactly 122 bytes are decoded whatever iLen is, so the parsed
                                // array must be at least that long; NULs are trimmed but
                                // whitespace is kept.
                                _scanerMCUVersionInfo[_scanerMCUNewVer].Remarks = Encoding.UTF8.GetString(byteArrayRemarks, 0, 122).Trim('\0');
                            }
                        }
                        // Continues the scan-board sweep that the edition branch handed over when
                        // it found a new version.
                        if (radioButton_RefreshAll.Checked == true)
                        {
                            ReadScanner_McuProgramEdition(Address, PortAdd, ++ScanIndex);
                        }
                        else
                        {
                            UpdataScannerMCUTreeView();
                        }
                        // The progress bar is hidden and the check boxes enabled even while a
                        // refresh-all sweep goes on.
                        this.VisibleProgressBar(false);
                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadScanner_FPGAProgramEdition")
                    {
                        // Scanner FPGA editions follow the scanner MCU pattern, using
                        // _scanerFPGAVersionInfo and _scanerFPGANewVer.
                        WriteNetInfoToList(str, Color.Green, true);
                        int iEdition;
                        if (TGProtocol.TGProtocolParser.ParseScanner_FPGAProgramEdition((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out iEdition))
                        {
                            if (_scanerFPGAVersionInfo.ContainsKey(iEdition))
                            {
                                _scanerFPGAVersionInfo[iEdition].Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                _scanerFPGAVersionInfo[iEdition].VersionDetailInfo.Add(detail);
                            }
                            else
                            {
                                _scanerFPGANewVer = iEdition;
                                VersionStatisticalInfo versionInfo = new VersionStatisticalInfo();
                                versionInfo.Cout++;
                                VersionDetailInfo detail = new VersionDetailInfo();
                                detail.SenderIndex = ((RecvedPackageRequestEventArgs)e).Request.DesAddr;
                                detail.PortIndex = ((RecvedPackageRequestEventArgs)e).Request.PortAddr;
                                detail.ScanIndex = ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr;
                                versionInfo.VersionDetailInfo.Add(detail);
                                _scanerFPGAVersionInfo.Add(iEdition, versionInfo);
                                // The remarks read goes to the same scan board, and its reply
                                // continues the sweep.
                                ReadScanner_FPGAProgramRemarks(((RecvedPackageRequestEventArgs)e).Request.DesAddr, ((RecvedPackageRequestEventArgs)e).Request.PortAddr, ((RecvedPackageRequestEventArgs)e).Request.ScanBoardAddr);
                                _manualResetEvent.Set();
                                return;
                            }
                            if (radioButton_RefreshAll.Checked == true)
                            {
                                ReadScanner_FPGAProgramEdition(Address, PortAdd, ++ScanIndex);
                            }
                        }
                    }
                    else if (strProtocol == "ReadScanner_FPGAProgramRemarks")
                    {
                        WriteNetInfoToList(str, Color.Green, true);
                        byte[] byteArrayRemarks;
                        int iLen;
                        if (TGProtocol.TGProtocolParser.ParseScanner_FPGAProgramRemarks((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out byteArrayRemarks, out iLen))
                        {
                            if (_scanerFPGAVersionInfo.ContainsKey(_scanerFPGANewVer))
                            {
                                // Same fixed 122-byte decode as the scanner MCU remarks, trimmed
                                // of NULs only.
                                _scanerFPGAVersionInfo[_scanerFPGANewVer].Remarks = Encoding.UTF8.GetString(byteArrayRemarks, 0, 122).Trim('\0');
                            }
                        }
                        // Continues the FPGA scan-board sweep from the board that reported the new
                        // version.
                        if (radioButton_RefreshAll.Checked == true)
                        {
                            ReadScanner_FPGAProgramEdition(Address, PortAdd, ++ScanIndex);
                        }
                        else
                        {
                            UpdataScannerFPGATreeView();
                        }
                        this.VisibleProgressBar(false);
                        this.EnableCheckBox(true);
                    }
                    else if (strProtocol == "ReadScanCardGoldenFPGAProgramVerion")
                    {
                        // The golden FPGA version is only shown in its label, formatted by
                        // GetVerInfo; nothing is tallied and no next request is sent.
                        WriteNetInfoToList(str, Color.Green, true);
                        int iEdition;
                        if (TGProtocol.TGProtocolParser.ParseScanCardGoldenFPGAProgramVerion((PackageRequestReadData)((RecvedPackageRequestEventArgs)e).Request, out iEdition))
                        {
                            label_GoldenVer.Text = GetVerInfo(iEdition) + "\n\r";
                        }
                        this.VisibleProgressBar(false);
                        this.EnableCheckBox(true);
                    }
                }
                // Final signal for every path that did not return earlier.
                _manualResetEvent.Set();
                return;
            }
            // Calls this same handler again on the UI thread with the original arguments.
            CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(this.ReadInfoDisplay);
            try
            {
                // Control.Invoke blocks the calling thread until the UI thread has finished
                // handling this reply.
                this.Invoke(method, new object[] { sender, e });
            }
            catch (Exception exception)
            {
                // Exceptions from the UI-thread handling reach this thread through Invoke and are
                // only logged at Debug level, so the caller continues.
                SystemLogCtrl.Debug(exception.ToString());
            }
        }

        /// <summary>
        /// Reads one module entry starting at index: bus number at byte 2, module number at byte 3,
        /// and BUS_MAX_COUNT bytes from byte 4 as the version block. Bytes 0 and 1, the 0x5A 0xA5
        /// header, are checked by the caller. info must hold at least index + 4 + BUS_MAX_COUNT
        /// bytes, or the indexer or Array.Copy throws.
        /// </summary>
        private void ParseDataFromMoudelMcuInfo(byte[] info, int index,
                                              out byte bus,
                                              out byte num,
                                              out byte[] moudelMcuInfo)
        {
            bus = 0;
            num = 0;
            moudelMcuInfo = new byte[BUS_MAX_COUNT]; //版本号

            bus = info[2 + index];
            num = info[3 + index];
            Array.Copy(info, index + 4, moudelMcuInfo, 0, moudelMcuInfo.Length);
        }

        #endregion
    }
    #endregion
}
