/*
 * Backs the program-loading control with the helpers it needs around an update. It keeps a hidden
 * working directory, writes timestamped lines to a capped log grid and a colored status bar, and
 * rebuilds the version tabs and trees for sender, scanner and module firmware from the version
 * dictionaries. Proxy event handlers may be raised off the UI thread, so they marshal themselves
 * with Invoke before touching controls, and most of them return early once _bFormColse is set.
 * Connection events follow the selected port in the proxy's EquipmentTable and refresh the port
 * list and chip count. The encrypted sender handshake is retried within a time window, with
 * periodic sender resets and, when _bScratchone is set, baud-rate steps; on success it goes on to
 * the sender MCU step or ends the update.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Nova.Codec.KeyCodec;
using Nova.Control;
using Nova.IO.Port;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.NovaProHD;
using SyveTra.LCTServerMessageProxy;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using RestSharp;
using DataCommunication = SyveTra.GigabitSystem.NovaProHD.DataCommunication;
using SyveTra.GigabitSystem.BurningPackages;
using SyveTra.GigabitSystem.CriticalStructure;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadProPrograms : UserControl
    {
        /// <summary>
        /// Makes sure the working directory at _tempFile exists and is hidden. If creating it or
        /// changing its attributes throws, the error is logged and false is returned, so callers
        /// can stop before using the directory.
        /// </summary>
        private bool CreateTempDirectory()
        {
            try
            {
                var tempDir = new DirectoryInfo(_tempFile);
                if (!tempDir.Exists)
                {
                    tempDir.Create();
                    // Assigning Attributes replaces the whole flag set with Hidden alone rather
                    // than adding one flag to the existing ones.
                    tempDir.Attributes = FileAttributes.Hidden;
                }
                else if (tempDir.Attributes != FileAttributes.Hidden)
                {
                    // The check compares against exactly Hidden, so a folder that carries any
                    // other flag as well is reassigned here on every call.
                    tempDir.Attributes = FileAttributes.Hidden;
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("程序下载--创建临时目录异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Recursively removes the working directory and everything in it. A failure is logged and
        /// swallowed, so callers such as TipLoadComplete and the handshake timeout path go on with
        /// the rest of their cleanup regardless.
        /// </summary>
        private void DelectTempDirectory()
        {
            try
            {
                if (Directory.Exists(_tempFile))
                {
                    Directory.Delete(_tempFile, true);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("程序下载--删除临时目录异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Appends a timestamped line to the log grid and, when bDisplayState is true, also mirrors
        /// it to the status bar through StateShow. Only StateShow marshals to the UI thread; the
        /// grid work here does not, so callers must already be on the UI thread.
        /// </summary>
        private void WriteNetInfoToList(string strInfo, Color infoClr, bool bDisplayState)
        {
            if (_bFormColse)
            {
                return;
            }
            try
            {
                if (bDisplayState)
                {
                    StateShow(strInfo, infoClr);
                }

                var ni = new NetInfo();
                ni.StrNetInfo = DateTime.Now + "--" + strInfo;
                _netInfoSource.Add(ni);

                // The new entry is expected to appear as the grid's last row right after the add,
                // which is why the color goes to index Rows.Count - 1.
                if (dataGridView_NetInfo.Rows.Count > 0)
                {
                    dataGridView_NetInfo.Rows[dataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.ForeColor = infoClr;
                    // Only red lines keep their color when selected, so errors stay red while the
                    // newest row is the current selection.
                    if (infoClr == Color.Red)
                    {
                        dataGridView_NetInfo.Rows[dataGridView_NetInfo.Rows.Count - 1].DefaultCellStyle.SelectionForeColor =
                            infoClr;
                    }
                    // Making the newest row current scrolls the grid down to it.
                    dataGridView_NetInfo.CurrentCell = dataGridView_NetInfo[0, dataGridView_NetInfo.Rows.Count - 1];
                }
                // Once the grid passes 2000 rows the whole backing list is cleared, including the
                // line just added, rather than trimmed.
                if (dataGridView_NetInfo.Rows.Count > 2000)
                {
                    _netInfoSource.Clear();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("WriteNetInfoToList异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the version tabs and the sender and port selectors for the current card type.
        /// Then, when PortName is known to the proxy, it sets up sender-message handling and
        /// publishes the port details for the cloud manager.
        /// </summary>
        private void UpdateVerAndRemarkDisplay()
        {
            if (_bFormColse)
            {
                return;
            }
            if (_nSCardType == NSCardType.NS60)
            {
                // NS60 drops the two sender tabs; removing them by reference keeps a repeated call
                // from removing other tabs.
                if (tabControl.TabPages.Count > 2)
                {
                    tabControl.TabPages.Remove(tabPage_SenderBoVer);
                    tabControl.TabPages.Remove(tabPage_SenderFPGAVer);
                }
                // For NS60 the sender and port selectors are hidden, and the method returns before
                // the equipment part, so CloudServerManager.CurCare is not updated for this card
                // type.
                label_SendBo.Visible = false;
                numericUpDown_SenderBo.Visible = false;
                label_Port.Visible = false;
                numericUpDown_Port.Visible = false;
                return;
            }
            else
            {
                // Clearing first means the tab order is set by the Add calls below, whatever pages
                // were shown before.
                tabControl.TabPages.Clear();
                if (_nSCardType == NSCardType.NS70)
                {
                    tabControl.TabPages.Add(tabPage_ScanBoMCUVer);
                    tabControl.TabPages.Add(tabPage_ScanerBoVer);
                    tabControl.TabPages.Add(tabPage_MoudelMcuVer);
                    // NS70 keeps only the scanner and module tabs. Unchecking the sender boxes
                    // matters because Sender_HandShakeCompleteRequest goes on to SendSender_MCU
                    // only when checkBox_SenderMCU is checked. Like NS60, this branch returns
                    // before CloudServerManager.CurCare is filled.
                    checkBox_SenderMCU.Visible = false;
                    checkBox_SenderFPGA.Visible = false;
                    checkBox_SenderMCU.Checked = false;
                    checkBox_SenderFPGA.Checked = false;
                    label_SendBo.Visible = false;
                    numericUpDown_SenderBo.Visible = false;
                    label_Port.Visible = false;
                    numericUpDown_Port.Visible = false;
                    return;
                }
                else
                {
                    tabControl.TabPages.Add(tabPage_SenderBoVer);
                    tabControl.TabPages.Add(tabPage_SenderFPGAVer);
                    tabControl.TabPages.Add(tabPage_ScanBoMCUVer);
                    tabControl.TabPages.Add(tabPage_ScanerBoVer);
                    tabControl.TabPages.Add(tabPage_MoudelMcuVer);
                    label_SendBo.Visible = true;
                    numericUpDown_SenderBo.Visible = true;
                    label_Port.Visible = true;
                    numericUpDown_Port.Visible = true;
                }
            }

            // Only card types other than NS60 and NS70 reach here, and only when the selected port
            // has an entry in the proxy's EquipmentTable.
            if (!string.IsNullOrEmpty(PortName) && (_lctServerProxy.EquipmentTable.ContainsKey(PortName)))
            {
                var module = Common.HardwareInfo.HardwareInfoList;
                // The module ID of the equipment entry decides the sender-message setting.
                // Asynchronous modules get DisableSenderMess(false); all other modules get
                // DisableSenderMess(true).
                if (module.IsAsynchronous((int)_lctServerProxy.EquipmentTable[PortName].ModuleID))
                {
                    DisableSenderMess(false);
                }
                else
                {
                    DisableSenderMess(true);
                }

                // Records the port, the first sender's serial number and the module ID on the
                // shared CloudServerManager.CurCare object.
                CloudServerManager.CurCare._port_name = PortName;
                CloudServerManager.CurCare._sn = _lctServerProxy.EquipmentTable[PortName].FirstSenderSN;
                CloudServerManager.CurCare._moduleID = _lctServerProxy.EquipmentTable[PortName].ModuleID;
            }
        }

        #region 控件 刷新显示通用功能

        /// <summary>
        /// Builds the prefix for trace log lines from the application domain's friendly name.
        /// </summary>
        private string TraceInfoHead()
        {
            return AppDomain.CurrentDomain.FriendlyName + "--NotExclusiveCommProcessorBase: >>>>";
        }

        #region 刷新显示更新结果

        /// <summary>
        /// Final step of a load. It moves itself onto the UI thread, then deletes the working
        /// directory, re-enables the check boxes, hides the progress bar and reports the outcome in
        /// the log grid and in a message box.
        /// </summary>
        private void TipLoadComplete(bool bSuccess, string info)
        {
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new TipLoadCompleteDelegate(TipLoadComplete);
                try
                {
                    // An exception from Invoke, for example once the control is gone, is
                    // swallowed, and the completion is then simply not shown.
                    Invoke(handle, bSuccess, info);
                }
                catch { }
            }
            else
            {
                DelectTempDirectory();
                EnableCheckBox(true);
                VisibleProgressBar(false);

                #region 当为ScratchOne卡时，需重连
                if (bSuccess && _bScratchone)
                {
                    // Runs only after a successful load with _bScratchone set, and before the
                    // success message box is shown.
                    button_ReConnect_Click(null, null);
                }
                #endregion

                if (bSuccess)
                {
                    // Passing false leaves the status bar unchanged; only the grid and the message
                    // box show the result.
                    WriteNetInfoToList(info, Color.Green, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                }
                else
                {
                    WriteNetInfoToList(info, Color.Red, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Error);
                }
            }

        }

        #endregion

        #region 显示更新进度

        /// <summary>
        /// Shows or closes the processing form from any thread. Each show creates a new
        /// Form_Processing and overwrites _processFrm, while a hide closes only the form last
        /// stored there, so every show needs a matching hide.
        /// </summary>
        private void SendProcessEnable(bool isShow, string showText)
        {
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new SendFailedProcessDele(SendProcessEnable);
                try
                {
                    Invoke(handle, isShow, showText);
                }
                catch { }
            }
            else
            {
                if (isShow)
                {
                    _processFrm = new Form_Processing();
                    _processFrm.BringToFront();
                    _processFrm.ShowProcessText(ParentForm, showText);
                }
                else
                {
                    // A hide with no earlier show does nothing.
                    if (_processFrm != null)
                    {
                        _processFrm.Close();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region 控制器拓扑格式化字符串

        /// <summary>
        /// 检查发送器集合
        /// </summary>
        /// <returns></returns>
        private bool CheckEquipmentTable()
        {
            // The check runs under the proxy's EquimentObject lock, so the three lookups see the
            // same table state. It succeeds only when the port has an entry, its ModuleID is not
            // 0xffff and EquipTypeCount is above zero. CompleteConnectAllController treats
            // anything else as a failed connection.
            lock (_lctServerProxy.EquimentObject)
            {
                return _lctServerProxy.EquipmentTable.ContainsKey(PortName) &&
                       _lctServerProxy.EquipmentTable[PortName].ModuleID != 0xffff &&
                       _lctServerProxy.EquipmentTable[PortName].EquipTypeCount > 0;
            }
        }

        /// <summary>
        /// Builds the readable location of a card for the tree views; callers pass one-based
        /// sender, port and scanner numbers. NS70 shows the scanner number alone. Other types show
        /// the sender, then the port, then the modulation offset when one applies, then the
        /// scanner.
        /// </summary>
        private string CardLocationString(int senderIndex, int portIndex, int scannerIndex)
        {
            string strCardLac;
            if (_nSCardType == NSCardType.NS70)
            {
                strCardLac = GetLanguageInfo("ScanerBo") + scannerIndex;
            }
            else
            {
                if (_isUseSenderModulation)
                {
                    // newPort and newOffset keep these starting values when GetPortSelectedIndex
                    // assigns nothing to them.
                    var newPort = portIndex;
                    var newOffset = 0;
                    GetPortSelectedIndex(portIndex, senderIndex, ref newPort, ref newOffset);
                    // _modulationModeType is a field set by GetPortSelectedIndex just above. This
                    // test therefore reflects the mode of the port just resolved, or the earlier
                    // value if no port was resolved.
                    if (_modulationModeType == ModulationModeType.Port8Splice
                        || _modulationModeType == ModulationModeType.Port4Splice)
                    {
                        // Example: sender 1 and physical port 10, with modes [Port8Splice,
                        // Port4Splice, ...], give newPort 1 and offset 2. The text then shows
                        // sender 1, port 2, modulation port 2, and then the scanner.
                        strCardLac = GetLanguageInfo("SendBo") + senderIndex + "-" +
                                     GetLanguageInfo("Port") + (newPort + 1) + "-" +
                                     _protocalLan.GetProtocalParseString("SenderModulationPort") + " " +
                                     newOffset + "-" +
                                     GetLanguageInfo("ScanerBo") + scannerIndex;
                    }
                    else
                    {
                        strCardLac = GetLanguageInfo("SendBo") + senderIndex + "-" +
                                     GetLanguageInfo("Port") + (newPort + 1) + "-" +
                                     GetLanguageInfo("ScanerBo") + scannerIndex;
                    }
                }
                else
                {
                    // Without modulation the port number is shown as passed, which is already
                    // one-based.
                    strCardLac = GetLanguageInfo("SendBo") + senderIndex + "-" +
                                 GetLanguageInfo("Port") + portIndex + "-" +
                                 GetLanguageInfo("ScanerBo") + scannerIndex;
                }
            }
            return strCardLac;
        }

        /// <summary>
        /// Maps a one-based physical port number to the index of the modulation group that holds
        /// it. For spliced groups it also returns the one-based position inside that group, and it
        /// stores the group's mode in _modulationModeType. senderIndex is one-based here and is
        /// matched against the zero-based SenderIndex.
        /// </summary>
        private void GetPortSelectedIndex(int oldPort, int senderIndex, ref int portIndex, ref int offsetIndex)
        {
            for (int i = 0; i < _senderModulationInfoList.Count; i++)
            {
                var senderMInfo = _senderModulationInfoList[i];
                if (senderMInfo.SenderIndex == senderIndex - 1)
                {
                    // nTemp is the running count of physical ports covered by groups 0 to j;
                    // nSplice is the size of group j.
                    int nTemp = 0;
                    int nSplice = 0;
                    for (int j = 0; j < senderMInfo.ModulationModeTypeInfoList.Count; j++)
                    {
                        if (senderMInfo.ModulationModeTypeInfoList[j] == ModulationModeType.Port8Splice)
                        {
                            nTemp += 8;
                            nSplice = 8;
                        }
                        else if (senderMInfo.ModulationModeTypeInfoList[j] == ModulationModeType.Port4Splice)
                        {
                            nSplice = 4;
                            nTemp += 4;
                        }
                        else
                        {
                            nSplice = 1;
                            nTemp += 1;
                        }
                        // The first group whose running total reaches oldPort holds that port.
                        // Trace with modes [Port8Splice, Port4Splice, Port1] and oldPort 10: j=0
                        // gives 8, and j=1 gives 12 ≥ 10, so portIndex is 1 and the offset is 10 -
                        // 12 + 4 = 2. oldPort 8 stops at j=0 with offset 8.
                        if (nTemp >= oldPort)
                        {
                            portIndex = j;
                            _modulationModeType = senderMInfo.ModulationModeTypeInfoList[j];
                            if (senderMInfo.ModulationModeTypeInfoList[j] == ModulationModeType.Port8Splice
                                || senderMInfo.ModulationModeTypeInfoList[j] == ModulationModeType.Port4Splice)
                            {
                                // The offset runs from 1 to nSplice. A Port1 group leaves
                                // offsetIndex untouched.
                                offsetIndex = oldPort - nTemp + nSplice;
                            }

                            // break leaves only the inner loop. The outer loop keeps scanning, so
                            // a later entry with the same SenderIndex would overwrite the result.
                            break;
                        }
                    }
                }
            }
            // When the list has fewer entries than the one-based sender number, the port is
            // treated as a plain Port1 and the zero-based index is oldPort - 1, so
            // CardLocationString shows the original number. With an empty list this applies to
            // every sender.
            if (_senderModulationInfoList.Count < senderIndex)
            {
                _modulationModeType = ModulationModeType.Port1;
                portIndex = oldPort - 1;
            }
        }

        /// <summary>
        /// Returns how many ports a sender exposes. By default that is the card type's count from
        /// CustomTransform.GetPortNumber. When modulation is in use and an entry's SenderIndex
        /// equals senderIndex as passed (no one-based shift here), it is the sum of that entry's
        /// group sizes instead; for example, [Port8Splice, Port4Splice, Port1] gives 8 + 4 + 1 =
        /// 13.
        /// </summary>
        private int GetSenderCardPortNumber(int senderIndex, NSCardType cardType)
        {
            var portCount = CustomTransform.GetPortNumber(cardType);
            if (_isUseSenderModulation)
            {
                for (int i = 0; i < _senderModulationInfoList.Count; i++)
                {
                    if (senderIndex == _senderModulationInfoList[i].SenderIndex)
                    {
                        // The default is dropped once a matching entry exists, so an entry with an
                        // empty mode list yields 0.
                        portCount = 0;
                        for (var j = 0; j < _senderModulationInfoList[i].ModulationModeTypeInfoList.Count; j++)
                        {
                            if (_senderModulationInfoList[i].ModulationModeTypeInfoList[j] ==
                                ModulationModeType.Port8Splice)
                            {
                                portCount += 8;
                            }
                            else if (_senderModulationInfoList[i].ModulationModeTypeInfoList[j] ==
                                ModulationModeType.Port4Splice)
                            {
                                portCount += 4;
                            }
                            else
                            {
                                portCount += 1;
                            }
                        }
                    }
                }
            }
            return portCount;
        }

        #endregion

        #region 刷新版本号-备注信息
        //UpdataSenderMCUTreeView
        private void UpdataSenderMCUTreeView()
        {
            // Rebuilds the sender MCU tree from _senderMCUVersionInfo. Each version key gets one
            // top node with its Cout total and remarks, plus a child for each detail naming the
            // one-based sender. Like the other tree builders, it neither checks _bFormColse nor
            // marshals, so it must run on the UI thread.
            var langTotal = GetLanguageInfo("Total");
            var langRemarks = GetLanguageInfo("Remarks");
            var langPosition = GetLanguageInfo("SendingBoardPosition");
            string strVerKeyValue;
            int nTempCount;
            VersionDetailInfo verDetailInfo;

            TreeView_SendBoMCUVer.Nodes.Clear();
            foreach (var verKey in _senderMCUVersionInfo.Keys)
            {
                strVerKeyValue = GetVerInfo(verKey);
                TreeView_SendBoMCUVer.Nodes.Add("V" + strVerKeyValue + langTotal +
                                                 _senderMCUVersionInfo[verKey].Cout + ", " +
                                                 langRemarks + _senderMCUVersionInfo[verKey].Remarks);
                nTempCount = _senderMCUVersionInfo[verKey].VersionDetailInfo.Count;
                for (var i = 0; i < nTempCount; i++)
                {
                    verDetailInfo = _senderMCUVersionInfo[verKey].VersionDetailInfo[i];
                    // Null details are skipped, but the top node still shows the Cout value, so
                    // there can be fewer children than that total.
                    if (verDetailInfo != null)
                        TreeView_SendBoMCUVer.Nodes[TreeView_SendBoMCUVer.Nodes.Count - 1].Nodes.Add(langPosition +
                                                                                                      GetLanguageInfo("SendBo") +
                                                                                                      (verDetailInfo.SenderIndex + 1));
                }
            }
        }

        //UpdataSenderFPGATreeView
        private void UpdataSenderFPGATreeView()
        {
            // Same layout as UpdataSenderMCUTreeView, fed from _senderFPGAVersionInfo into
            // TreeView_SendBoFPGAVer.
            var langTotal = GetLanguageInfo("Total");
            var langRemarks = GetLanguageInfo("Remarks");
            var langPosition = GetLanguageInfo("SendingBoardPosition");
            string strVerKeyValue;
            int nTempCount;
            VersionDetailInfo verDetailInfo;

            TreeView_SendBoFPGAVer.Nodes.Clear();
            foreach (var verKey in _senderFPGAVersionInfo.Keys)
            {
                strVerKeyValue = GetVerInfo(verKey);
                TreeView_SendBoFPGAVer.Nodes.Add("V" + strVerKeyValue + langTotal +
                                                  _senderFPGAVersionInfo[verKey].Cout + ", " +
                                                  langRemarks + _senderFPGAVersionInfo[verKey].Remarks);
                nTempCount = _senderFPGAVersionInfo[verKey].VersionDetailInfo.Count;
                for (var i = 0; i < nTempCount; i++)
                {
                    verDetailInfo = _senderFPGAVersionInfo[verKey].VersionDetailInfo[i];
                    // Children go under the node just added, which is always the last one in the
                    // collection.
                    if (verDetailInfo != null)
                        TreeView_SendBoFPGAVer.Nodes[TreeView_SendBoFPGAVer.Nodes.Count - 1].Nodes.Add(langPosition +
                                                                                                        GetLanguageInfo("SendBo") +
                                                                                                        (verDetailInfo.SenderIndex + 1));
                }
            }
        }

        //UpdataScannerMCUTreeView
        private void UpdataScannerMCUTreeView()
        {
            // Builds the scanner MCU tree. Each child shows the full card location from
            // CardLocationString, with the zero-based indices of the detail shifted to one-based.
            // Because CardLocationString resolves modulation ports, every child it formats also
            // updates _modulationModeType.
            var langTotal = GetLanguageInfo("Total");
            var langRemarks = GetLanguageInfo("Remarks");
            var langPosition = GetLanguageInfo("ScannerBoardPosition");
            string strVerKeyValue;
            int nTempCount;
            VersionDetailInfo verDetailInfo;

            TreeView_ScanBoMCUVer.Nodes.Clear();
            foreach (var verKey in _scanerMCUVersionInfo.Keys)
            {
                strVerKeyValue = GetVerInfo(verKey);
                TreeView_ScanBoMCUVer.Nodes.Add("V" + strVerKeyValue + langTotal +
                                                 _scanerMCUVersionInfo[verKey].Cout + ", " +
                                                 langRemarks + _scanerMCUVersionInfo[verKey].Remarks);
                nTempCount = _scanerMCUVersionInfo[verKey].VersionDetailInfo.Count;
                for (var i = 0; i < nTempCount; i++)
                {
                    verDetailInfo = _scanerMCUVersionInfo[verKey].VersionDetailInfo[i];
                    // The (ushort) cast applies to ScanIndex alone; the + 1 is then done in int.
                    if (verDetailInfo != null)
                        TreeView_ScanBoMCUVer.Nodes[TreeView_ScanBoMCUVer.Nodes.Count - 1].Nodes.Add
                            (langPosition +
                             CardLocationString(verDetailInfo.SenderIndex + 1, verDetailInfo.PortIndex + 1,
                                                (ushort)verDetailInfo.ScanIndex + 1));
                }
            }
        }

        //UpdataScannerFPGATreeView
        private void UpdataScannerFPGATreeView()
        {
            // Same as UpdataScannerMCUTreeView, fed from _scanerFPGAVersionInfo into
            // TreeView_ScanBoVer.
            var langTotal = GetLanguageInfo("Total");
            var langRemarks = GetLanguageInfo("Remarks");
            var langPosition = GetLanguageInfo("ScannerBoardPosition");
            string strVerKeyValue;
            int nTempCount;
            VersionDetailInfo verDetailInfo;

            TreeView_ScanBoVer.Nodes.Clear();
            foreach (var verKey in _scanerFPGAVersionInfo.Keys)
            {
                strVerKeyValue = GetVerInfo(verKey);
                TreeView_ScanBoVer.Nodes.Add("V" + strVerKeyValue + langTotal +
                                              _scanerFPGAVersionInfo[verKey].Cout + ", " +
                                              langRemarks + _scanerFPGAVersionInfo[verKey].Remarks);
                nTempCount = _scanerFPGAVersionInfo[verKey].VersionDetailInfo.Count;
                for (var i = 0; i < nTempCount; i++)
                {
                    verDetailInfo = _scanerFPGAVersionInfo[verKey].VersionDetailInfo[i];
                    if (verDetailInfo != null)
                        TreeView_ScanBoVer.Nodes[TreeView_ScanBoVer.Nodes.Count - 1].Nodes.Add
                            (langPosition +
                             CardLocationString(verDetailInfo.SenderIndex + 1, verDetailInfo.PortIndex + 1,
                                                (ushort)verDetailInfo.ScanIndex + 1));
                }
            }
        }

        private void UpdateMoudelMcuTreeView()
        {
            // Builds the module MCU tree. After the card location, each child adds the one-based
            // BUS index and per-bus number, followed by the MoudelCount text.
            var langTotal = GetLanguageInfo("Total");
            var langRemarks = GetLanguageInfo("Remarks");
            var langPosition = GetLanguageInfo("ScannerBoardPosition");
            var langNumber = GetLanguageInfo("Number");
            var langMoudelCount = GetLanguageInfo("MoudelCount");
            string strVerKeyValue;
            int nTempCount;
            VersionDetailInfo verDetailInfo;

            TreeView_MoudelMcuVer.Nodes.Clear();
            foreach (var verKey in _moudelMcuVersionInfo.Keys)
            {
                strVerKeyValue = GetVerInfo(verKey);
                TreeView_MoudelMcuVer.Nodes.Add("V" + strVerKeyValue + langTotal +
                                                 _moudelMcuVersionInfo[verKey].Cout + ", " +
                                                 langRemarks + _moudelMcuVersionInfo[verKey].Remarks);
                nTempCount = _moudelMcuVersionInfo[verKey].VersionDetailInfo.Count;
                for (var i = 0; i < nTempCount; i++)
                {
                    verDetailInfo = _moudelMcuVersionInfo[verKey].VersionDetailInfo[i];
                    if (verDetailInfo != null)
                        TreeView_MoudelMcuVer.Nodes[TreeView_MoudelMcuVer.Nodes.Count - 1].Nodes.Add
                            (langPosition +
                             CardLocationString(verDetailInfo.SenderIndex + 1, verDetailInfo.PortIndex + 1,
                                                (ushort)verDetailInfo.ScanIndex + 1) +
                             " - BUS " + (verDetailInfo.BusIndex + 1) +
                             " - " + langNumber + (verDetailInfo.PerNumberIndex + 1) +
                             langMoudelCount);
                }
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Sets the status label's text and color, marshalling through Invoke when called off the
        /// UI thread. Unlike the event handlers, an Invoke failure here is logged by the outer
        /// catch instead of being ignored.
        /// </summary>
        private void StateShow(string info, Color updataColor)
        {
            if (_bFormColse)
            {
                return;
            }
            try
            {
                if (InvokeRequired)
                {
                    var handle = new Action<string, Color>(StateShow);
                    Invoke(handle, info, updataColor);
                }
                else
                {
                    #region 刷新显示控制器状态

                    StatusInfo.ForeColor = updataColor;
                    StatusInfo.Text = "  " + info;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("StateShow异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the progress bar and starts or stops timer_UpdateProcess with it.
        /// OnEquipmentChangeEvent skips its refresh while the bar is visible, so hiding the bar
        /// allows that refresh again. There is no marshalling, so this must run on the UI thread.
        /// </summary>
        private void VisibleProgressBar(bool visible)
        {
            if (_bFormColse)
            {
                return;
            }
            try
            {
                toolStripProgressBar.Visible = visible;
                timer_UpdateProcess.Enabled = visible;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("VisibleProgressBar异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Looks up a localized string by its lower-cased key. A missing table or key returns an
        /// empty string, so that text simply drops out of the messages built from it. mark must not
        /// be null.
        /// </summary>
        private string GetLanguageInfo(string mark)
        {
            if (null != LoadProgramsForm.InfoTable && LoadProgramsForm.InfoTable.Contains(mark.ToLower()))
            {
                return (string)LoadProgramsForm.InfoTable[mark.ToLower()];
            }
            return "";
        }

        /// <summary>
        /// Returns the second SEPARATOR-delimited part of a request tag, or the whole tag when it
        /// has no separator. With three parts, the third is dropped.
        /// </summary>
        private string ParseProtocalInterface(string mark)
        {
            var strTemp = mark.Split(SEPARATOR);
            return strTemp.Length < 2 ? mark : strTemp[1];
        }

        #endregion

        #region ----处理事件

        private void BeginConnectAllController(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 处理连接完成事件
        /// </summary>
        private void CompleteConnectAllController(object sender, EventArgs e)
        {
            // Handles completion of the connect-all step. The result is judged by
            // CheckEquipmentTable, not by the event arguments.
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new ConnectAllEquipmentEventHandler(CompleteConnectAllController);
                try
                {
                    Invoke(handle, sender, e);
                }
                catch { }
            }
            else
            {
                // During a reconnect, the busy state set by BeginConnectController is undone
                // first.
                if (_bReconnect)
                {
                    VisibleProgressBar(false);
                    EnableCheckBox(true);
                }
                // Clears the flag that NotifyRegisterErrEvent sets.
                _bLCTServerProviderExit = false;
                string info;
                if (CheckEquipmentTable())
                {
                    info = GetLanguageInfo("ConnectControllerOK");
                    if (_nSCardType != NSCardType.NS70)
                    {
                        // NS70 cards skip the log line. The status bar is updated only during a
                        // reconnect.
                        WriteNetInfoToList(info, Color.Green, _bReconnect);
                    }
                    if (_lctServerProxy.EquipmentTable.ContainsKey(_portName))
                    {
                        // _chipCount takes the EquipTypeCount of the port's entry, and it is reset
                        // to 0 when the check fails.
                        _chipCount = _lctServerProxy.EquipmentTable[_portName].EquipTypeCount;
                    }
                }
                else
                {
                    _chipCount = 0;
                    info = GetLanguageInfo("ConnectControllerFail");
                    if (nSCardType != NSCardType.NS70)
                    {
                        WriteNetInfoToList(info, Color.Red, _bReconnect);
                    }
                    if (_bReconnect)
                    {
                        // The error box appears only during a reconnect. During a normal connect,
                        // the failure only goes to the log.
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, info, "", MessageBoxButtons.OK,
                                                              MessageBoxIconType.Error);
                    }
                }
                if (_bReconnect)
                {
                    // The reconnect flag is cleared after one completion, so
                    // BeginConnectController ignores later connection events again.
                    _bReconnect = false;
                    return;
                }
            }
        }

        /// <summary>
        /// 处理开始连接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeginConnectController(object sender, ConnectEquipmentEventArgs e)
        {
            // Reacts only during a reconnect and only to this control's port. These checks run
            // before marshalling, on the raising thread.
            if (!_bReconnect) return;

            if (e.PortName != _portName)
                return;
            if (InvokeRequired)
            {
                var handle = new ConnectEquipmentEventHandler(BeginConnectController);
                try
                {
                    Invoke(handle, sender, e);
                }
                catch { }
            }
            else
            {
                // Puts the control into a busy state, with the progress bar on and the check boxes
                // off, until CompleteConnectAllController undoes it.
                var info = GetLanguageInfo("BeginConnectController");
                if (_nSCardType != NSCardType.NS70)
                {
                    StateShow(info, Color.Green);
                }

                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }

        /// <summary>
        /// 处理完成连接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteConnectController(object sender, ConnectEquipmentEventArgs e)
        {

        }

        /// <summary>
        /// When the proxy's equipment changes, this refreshes the program display, the chip count
        /// label and the port list. It does nothing while the progress bar is visible.
        /// </summary>
        private void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new EventHandler(OnEquipmentChangeEvent);
                try
                {
                    Invoke(handle, sender, e);
                }
                catch { }
            }
            else
            {
                if (toolStripProgressBar.Visible)
                {
                    return;
                }
                SystemLogCtrl.Debug("COM_OnEquipmentChangeEvent");
                UpdateProgramDisplay();
                // The count falls back to "0" when there is no proxy or no entry for _portName.
                label_Count.Text = _lctServerProxy != null && _lctServerProxy.EquipmentTable.ContainsKey(_portName) ? _lctServerProxy.EquipmentTable[_portName].EquipTypeCount.ToString() : "0";

                if (comboBox_ComPort == null)
                {

                    return;
                }
                var selectedState = comboBox_ComPort.Enabled;
                comboBox_ComPort.Enabled = false;
                // Clearing the items resets the selection to -1, so the steps below have to pick a
                // port again.
                comboBox_ComPort.Items.Clear();
                comboBox_ComPort.Enabled = selectedState;

                var enumerable = _lctServerProxy?.EquipmentTable?.Keys;
                if (enumerable != null)
                    foreach (string portName in enumerable)
                    {
                        comboBox_ComPort.Items.Add(portName);
                    }
                // Reselects _portName when it is still listed; otherwise the first port is chosen.
                // With no ports, the selection stays at -1.
                if (comboBox_ComPort.SelectedIndex == -1)
                {
                    for (int i = 0; i < comboBox_ComPort.Items.Count; i++)
                    {
                        if ((string)comboBox_ComPort.Items[i] == _portName)
                        {
                            comboBox_ComPort.SelectedIndex = i;
                        }
                    }
                }

                if (comboBox_ComPort.SelectedIndex == -1 && comboBox_ComPort.Items.Count > 0)
                {
                    comboBox_ComPort.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Only sets the flag; CompleteConnectAllController clears it on the next connect-all
        /// completion.
        /// </summary>
        private void NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            _bLCTServerProviderExit = true;
        }

        private void Sender_ResetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {

        }

        private void Sender_ResetCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {

        }

        /// <summary>
        /// Shows the start of a handshake in the status bar, using the one-based address and the
        /// protocol name parsed from the request tag. It then enters the busy state.
        /// </summary>
        private void Sender_HandShakeBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new BeginPackageRequestEventHandler(Sender_HandShakeBeginRequest);
                try
                {
                    Invoke(handle, sender, e);
                }
                catch { }

            }
            else
            {
                var info = GetLanguageInfo("CurrentAddress");
                var strresult = info + GetCurrentAddr(e.Request.DesAddr) + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                // The log keeps the raw DesAddr, while the status bar shows the form returned by
                // GetCurrentAddr.
                SystemLogCtrl.Info("发送单片机握手程序！地址：" + e.Request.DesAddr);
                StateShow(strresult, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }

        /// <summary>
        /// Drives the encrypted handshake retry loop for the sender. On success it moves on to the
        /// sender MCU program when checkBox_SenderMCU is checked. On failure it resends until the
        /// window since _beginHandShakeTime closes, then ends the update with an error.
        /// </summary>
        private void Sender_HandShakeCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse)
            {
                return;
            }
            if (InvokeRequired)
            {
                var handle = new CompletePackageRequestEventHandler(Sender_HandShakeCompleteRequest);
                try
                {
                    Invoke(handle, sender, e);
                }
                catch { }
            }
            else
            {
                // The VersionDetailInfo travels in the request's UserToken and is passed to every
                // resend, every reset and the MCU step. With any other token type it is null.
                var ver = e.Request.UserToken as VersionDetailInfo;
                var info = GetLanguageInfo("CurrentAddress");
                var strresult = info + GetCurrentAddr(e.Request.DesAddr) + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // A failed package, a failed transfer or a non-zero acknowledge code each count as
                // failure.
                if (e.Request.PackResult != PackageResults.Success
                    || e.Request.CommResult != CommResults.Success
                    || e.Request.AckCode != 0)
                {

                    SystemLogCtrl.Info(TraceInfoHead() + "与单片机握手失败，继续发送握手！");
                    var allTimes = DateTime.Now.Subtract(_beginHandShakeTime);
                    // Retries only while the elapsed time is within [0, HANDSHAKETIME) seconds. A
                    // negative span, as happens after the system clock moves back, ends the loop
                    // at once.
                    if (allTimes.TotalSeconds < HANDSHAKETIME && allTimes.TotalSeconds >= 0)
                    {
                        #region 切换波特率握手

                        // Counts consecutive failed attempts. The count is zeroed on success and
                        // after each reset.
                        _EncryptHandShakeCount++;
                      
                        // Every 15th failure sends a sender reset and restarts the count at zero
                        // before the next handshake.
                        if (_EncryptHandShakeCount == 15)
                        {
                            SendSender_Reset(ver);
                            _EncryptHandShakeCount = 0;
                        }

                        // With _bScratchone set, every third attempt steps the baud rate. The
                        // counter is zero right after a reset, so the 15th attempt changes the
                        // rate too: the steps fall on counts 3, 6, 9, 12, then on 15 once it
                        // becomes 0.
                        if (_bScratchone && _EncryptHandShakeCount % 3 == 0)
                        {
                            var currentBaudrate = (int)_currentBaudRate;
                            // Moves to the next defined ServerComBaudRateType value by its integer
                            // value. Past the last value, it wraps to Baudrate_115200.
                            if (Enum.IsDefined(typeof(ServerComBaudRateType), currentBaudrate + 1))
                            {
                                _currentBaudRate = (ServerComBaudRateType)Enum.Parse(typeof(ServerComBaudRateType), (currentBaudrate + 1).ToString());
                            }
                            else
                            {
                                _currentBaudRate = ServerComBaudRateType.Baudrate_115200;
                            }

                            // The handshake is resent even if the rate change fails, so the
                            // time-bounded retry loop keeps running until it gives up.
                            ((LCTServerMessageProxy)_lctServerProxy).SendChangebaudRate(e.Request.PortName, _currentBaudRate);
                            Send_EncryptHandShake(ver);
                        }
                        else
                        {
                            Send_EncryptHandShake(ver);
                        }

                        #endregion
                    }
                    else
                    {
                        //发送结束握手
                        if (_lctServerProxy is LCTServerMessageProxy)
                        {
                            // The end-of-handshake special packet is sent only when the proxy is
                            // the concrete LCTServerMessageProxy.
                            var pt = (LCTServerMessageProxy)_lctServerProxy;
                            int waitSnd;
                            var spPack = new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT);
                            pt.SendEndRequestSpecialPacke(spPack, out waitSnd);
                        }

                        SystemLogCtrl.Info(TraceInfoHead() + "5s握手全部失败.退出握手");
                        // Teardown mirrors TipLoadComplete: the progress bar is hidden, the error
                        // is logged and shown, the working directory is deleted and the check
                        // boxes are enabled, then OnEndUpdateProgram runs.
                        VisibleProgressBar(false);
                        WriteNetInfoToList(strresult, Color.Red, true);
                        SystemLogCtrl.Info(TraceInfoHead() + strresult);
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strresult + GetLanguageInfo("EndSend"), "",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIconType.Error);
                        DelectTempDirectory();
                        EnableCheckBox(true);
                        OnEndUpdateProgram();
                    }
                }
                else
                {
                    #region 握手成功了

                    // Resetting the count here means a later handshake starts its reset and
                    // baud-rate schedule from the beginning.
                    _EncryptHandShakeCount = 0;
                    SystemLogCtrl.Info(TraceInfoHead() + strresult);
                    WriteNetInfoToList(strresult, Color.Green, true);
                    if (checkBox_SenderMCU.Checked)
                    {
                        SendSender_MCU(ver);
                    }
                    else
                    {
                        // Without the sender MCU step, the update ends here.
                        EnableCheckBox(true);
                        OnEndUpdateProgram();
                        VisibleProgressBar(false);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Formats the target address for display. NS80 always shows "1". Other types show the
        /// one-based address, for example 0 becomes "1" and 255 becomes "256", because the byte is
        /// widened to int before the addition.
        /// </summary>
        private string GetCurrentAddr(byte addr)
        {
            var outAddr = "";
            if (_nSCardType == NSCardType.NS80)
            {
                outAddr = "1";
            }
            else
            {
                outAddr = (addr + 1).ToString();
            }

            return outAddr;
        }

        #endregion
    }
}
