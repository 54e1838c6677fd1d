/*
 * Builds protocol request packages for sender cards, scan boards and module boards, and hands them
 * to the shared server proxy; the control keeps the programming options on screen in step with the
 * selected upgrade package. Each send helper asks TGProtocolParser for a read or write package,
 * tagged with the port name and a prefixed request name, and wires in begin and complete
 * callbacks. The proxy then runs the exchange. UpdateProgramDisplay reads the package folder into
 * _versionInfo and the three model fields. EnableCheckBox and UpdateCombBoxEnable later read
 * _versionInfo to decide which upgrade options may be chosen. When a version read cannot be sent,
 * the progress bar is hidden and the controls are unlocked again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Diagnostics;
using Microsoft.Win32;
using Nova.Runtime.Serialization.DataAccessor;
using SyveTra.LCTServerMessageProxy;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Xml;
using HardwareSystem;

namespace SyveTra.GigabitSystem.UI
{    
    public partial class UC_LoadProPrograms : UserControl
    {
        #region 烧录前进行设置
        /// <summary>
        /// Sends the module board MCU program file held at _moduleMcuTempFilePath to the card
        /// addressed by sender, port and scan index. The file write uses the file timeout rather
        /// than the simple command timeout.
        /// </summary>
        private void SendModule_MCU(Common.VersionDetailInfo scanCarInfo)
        {
            PackageRequestWriteFile requestWriteFile = TGProtocolParser.SetModule_Mcu(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetModule_MCU", false, _moduleMcuTempFilePath, 0,
                                    Module_MCUBeginRequest, Module_MCUCompleteRequest);
            // Attaches the addressed card's info to the request as its UserToken, so the card this
            // write was aimed at travels with the request.
            requestWriteFile.UserToken = scanCarInfo;
            _lctServerProxy.SendRequestWriteFile(requestWriteFile);
        }

        /// <summary>
        /// Same file-write pattern as SendModule_MCU, but it sends the scan board MCU file at
        /// _scanBoardMcuTempFilePath and reports through the ScanBoard_Mcu callbacks.
        /// </summary>
        private void SetScanner_Mcu(Common.VersionDetailInfo scanCarInfo)
        {
            PackageRequestWriteFile requestWriteFile = TGProtocolParser.SetScanner_Mcu(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetScanner_MCU", false, _scanBoardMcuTempFilePath, 0,
                                    ScanBoard_McuBeginRequest, ScanBoard_McuCompleteRequest);
            requestWriteFile.UserToken = scanCarInfo;
            _lctServerProxy.SendRequestWriteFile(requestWriteFile);
        }
        #endregion

        #region 读取Sender上FPGA、MCU和扫描板上FPGA、MCU的版本信息
        /// <summary>
        /// 读取扫描卡型号
        /// </summary>
        private void ReadScanCardModle(byte addr)
        {
            // The port and scan addresses are passed as 0, so only the sender address given in
            // addr picks the target.
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanCardModle(_portName, addr, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanCardModle", ReadBeginRequest, ReadCompleteRequest);
            _lctServerProxy.SendRequestReadData(requestReadData);
        }

        #endregion

        #region 设置工作区标志
        /// <summary>
        /// 设置主SenderFPGA工作区=1
        /// </summary>
        private void SendFPGAWorkProgramStore(Common.VersionDetailInfo scanCarInfo, int FPGAWorkProgramStore)
        {
            // Writes the FPGA work-area flag given by the caller to one scan board. It uses
            // SAVESCANBOARD_FPGA_TIMEOUT, not a CommandTimeOut constant like the other writes.
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetFPGAWorkProgramStore(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, SAVESCANBOARD_FPGA_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetFPGAWorkProgramStore", false, FPGAWorkProgramStore,
                                    FPGAWorkProgramStoreBeginRequest, FPGAWorkProgramStoreCompleteRequest);
            requestWriteData.UserToken = scanCarInfo;//记录路径
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// Sends a module command whose raw payload is supplied by the caller in data.
        /// </summary>
        private void SendModuleMCUStore(Common.VersionDetailInfo scanCarInfo,byte[] data)
        {
            // Unlike the other requests, the name here is not built from PROTOCALPREFIX and
            // SEPARATOR, and no begin callback is given (null). Only
            // ModuleMcuStoreCompletedRequest is notified.
            PackageRequestWriteData requestWriteData = TGProtocolParser.ModuleOperCmd(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        "SetModule_McuCompleted", false, data, null,
                                        ModuleMcuStoreCompletedRequest);
            requestWriteData.UserToken = scanCarInfo;//记录路径
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// 设置工作MCU标志
        /// </summary>
        private void SendMCUWorkProgramStore(Common.VersionDetailInfo scanCarInfo, int MCUWorkProgramStore)
        {
            // Mirrors SendFPGAWorkProgramStore for the MCU work-area flag, with the same
            // SAVESCANBOARD_FPGA_TIMEOUT and its own begin and complete callbacks.
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetMCUWorkProgramStore(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, SAVESCANBOARD_FPGA_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "SetMCUWorkProgramStore", false, MCUWorkProgramStore,
                                        MCUWorkProgramStoreBeginRequest, MCUWorkProgramStoreCompleteRequest);
            requestWriteData.UserToken = scanCarInfo;//记录路径
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// 重启扫描板工作区FPGA程序
        /// </summary>
        private void RebootWorkFpgaProgram(Common.VersionDetailInfo scanCarInfo)
        {
            // Asks the addressed scan board to reboot its work-area FPGA program. The value
            // argument is fixed at 0, and the longer file timeout is used.
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetRebootWorkFPGAProgram(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetRebootWorkFPGAProgram", false, 0,
                                    RebootWorkFpgaProgramBeginRequest, RebootWorkFpgaProgramCompleteRequest);
            requestWriteData.UserToken = scanCarInfo;//记录路径
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }

        private void RebootWorkMCUProgram(Common.VersionDetailInfo scanCarInfo)
        {
            // Same reboot request as RebootWorkFpgaProgram, aimed at the MCU work-area program,
            // with its own callbacks.
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetRebootWorkMCUProgram(_portName, scanCarInfo.SenderIndex, scanCarInfo.PortIndex, scanCarInfo.ScanIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetRebootWorkMCUProgram", false, 0,
                                    RebootWorkMCUProgramBeginRequest, RebootWorkMCUProgramCompleteRequest);
            requestWriteData.UserToken = scanCarInfo;//记录路径
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }
        #endregion

        #region FPGAGolden
        /// <summary>
        /// Writes the FPGA golden-area flag. The port and scan addresses are the broadcast
        /// addresses, so the write reaches every port and scan board behind the sender at addr, not
        /// a single card. No UserToken is attached, because no single card is targeted.
        /// </summary>
        private void SendFPGAGoldenProgramStore(byte addr, int FPGAWorkProgramStore)
        {
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetFPGAGoldenProgramStore(_portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetFPGAGoldenProgramStore", false, FPGAWorkProgramStore,
                                    FPGAGoldenProgramStoreBeginRequest, FPGAGoldenProgramStoreCompleteRequest);
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// Broadcast counterpart of RebootWorkFpgaProgram for the golden FPGA program. It uses the
        /// same port and scan-board broadcast addresses as SendFPGAGoldenProgramStore.
        /// </summary>
        private void RebootGoldenFPGAProgram(byte addr)
        {
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetRebootGoldenFPGAProgram(_portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    PROTOCALPREFIX + SEPARATOR + "SetRebootGoldenFPGAProgram", false, 0,
                                    RebootGoldenFPGAProgramBeginRequest, RebootGoldenFPGAProgramCompleteRequest);
            _lctServerProxy.SendRequestWriteData(requestWriteData);
        }
        #endregion
        /// <summary>
        /// Reads the MCU program version of the sender at addr.
        /// </summary>
        private void ReadSender_McuProgramEdition(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadSender_McuProgramEdition(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadSender_McuProgramEdition", ReadBeginRequest, ReadCompleteRequest);
            // SendRequestReadData returns false when the request cannot be sent. In that case the
            // progress bar is hidden and the controls are unlocked here, because the complete
            // callback that would normally do this will not arrive.
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the MCU program remarks of the sender. If sending fails, it recovers the UI in the
        /// same way as ReadSender_McuProgramEdition.
        /// </summary>
        private void ReadSender_McuProgramRemarks(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadSender_McuProgramRemarks(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadSender_McuProgramRemarks", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the sender's FPGA program version and has the same send-failure recovery. All the
        /// version and remark reads share ReadBeginRequest and ReadCompleteRequest. They differ
        /// only in the parser method, the request name and the addresses.
        /// </summary>
        private void ReadSender_FPGAProgramEdition(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadSender_FPGAProgramEdition(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadSender_FPGAProgramEdition", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the sender's FPGA program remarks, with the same send-failure recovery as the
        /// other sender reads.
        /// </summary>
        private void ReadSender_FPGAProgramRemarks(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadSender_FPGAProgramRemarks(_portName, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadSender_FPGAProgramRemarks", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }
        /// <summary>
        /// Reads module configuration from one scan board, passing the fixed value 0x4800 to the
        /// parser.
        /// </summary>
        private void ReadModuleConfigInfo(byte sendAddr, byte portAddr, ushort scanAddr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadModuleConfigInfo(_portName, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        0x4800, PROTOCALPREFIX + SEPARATOR + "ReadModuleConfigInfo",
                                        ReadBeginRequest, ReadCompleteRequest);
            // The send result is not checked here. A failed send leaves the progress bar and the
            // control states as they were.
            _lctServerProxy.SendRequestReadData(requestReadData);
        }

        /// <summary>
        /// Reads the FPGA program version of one scan board. The scan board is chosen by sender,
        /// port and a 16-bit scan address.
        /// </summary>
        private void ReadScanner_FPGAProgramEdition(byte sendAddr, byte portAddr, ushort scanAddr)
        {
            // Logs the sender and port address before the request is sent. The scan address is not
            // part of the log text.
            Log.SystemLogCtrl.Debug("发送卡地址:" + sendAddr.ToString() + "网口:" + portAddr.ToString());
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanner_FPGAProgramEdition(_portName, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanner_FPGAProgramEdition", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the scan board's FPGA program remarks. If sending fails, it hides the progress bar
        /// and re-enables the controls.
        /// </summary>
        private void ReadScanner_FPGAProgramRemarks(byte sendAddr, byte portAddr, ushort scanAddr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanner_FPGAProgramRemarks(_portName, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanner_FPGAProgramRemarks", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// MCU counterpart of ReadScanner_FPGAProgramEdition. It logs the same sender and port
        /// addresses and has the same send-failure recovery.
        /// </summary>
        private void ReadScanner_McuProgramEdition(byte sendAddr, byte portAddr, ushort scanAddr)
        {
            Log.SystemLogCtrl.Debug("发送卡地址:" + sendAddr.ToString() + "网口:" + portAddr.ToString());
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanner_McuProgramEdition(_portName, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanner_McuProgramEdition", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the scan board's MCU program remarks, with the same send-failure recovery as the
        /// other scan board reads.
        /// </summary>
        private void ReadScanner_McuProgramRemarks(byte sendAddr, byte portAddr, ushort scanAddr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanner_McuProgramRemarks(_portName, sendAddr, portAddr, scanAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanner_McuProgramRemarks", ReadBeginRequest, ReadCompleteRequest);
            if (!_lctServerProxy.SendRequestReadData(requestReadData))
            {
                // 关闭进度条以及浏览文件可用
                VisibleProgressBar(false);
                EnableCheckBox(true);
            }
        }

        /// <summary>
        /// Reads the controller model id of the sender at addr. The send result is ignored, as it
        /// is in ReadScanCardModle.
        /// </summary>
        private void ReadSenderModle(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadControllerModelId(_portName, addr,CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                     PROTOCALPREFIX + SEPARATOR + "ReadControllerModelId", ReadBeginRequest, ReadCompleteRequest);
            _lctServerProxy.SendRequestReadData(requestReadData);
        }

        /// <summary>
        /// Reads the golden FPGA version from the scan board side, with port and scan addresses of
        /// 0. The send result is not checked.
        /// </summary>
        private void ReadScanner_GoldenFPGAProgramVerion(byte addr)
        {
            PackageRequestReadData requestReadData = TGProtocolParser.ReadScanCardGoldenFPGAProgramVerion(_portName, addr, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        PROTOCALPREFIX + SEPARATOR + "ReadScanCardGoldenFPGAProgramVerion", ReadBeginRequest, ReadCompleteRequest);
            _lctServerProxy.SendRequestReadData(requestReadData);
        }

        /// <summary>
        /// 通信包返回结果错误
        /// </summary>
        /// <param name="packageResults"></param>
        private string PackageFailureResults(PackageResults packageResults)
        {
            // Turns a package result into display text. The enum member name, as given by
            // ToString, is used as the key for GetLanguageInfo.
            return GetLanguageInfo(packageResults.ToString());
        }

        /// <summary>
        /// 通讯连接底层突出
        /// </summary>
        /// <param name="commResults"></param>
        private string CommFailureResults(IO.Port.CommResults commResults)
        {
            // Same lookup as PackageFailureResults, keyed by the CommResults member name.
            return GetLanguageInfo(commResults.ToString());
        }

        /// <summary>
        /// 通讯协议包返回结果错误
        /// </summary>
        /// <param name="ackResults"></param>
        private string AckFailureResults(byte ackResults)
        {
            // A byte's ToString gives its decimal digits. An ack value of 5 is therefore looked up
            // under the key "5", not under a name.
            return GetLanguageInfo(ackResults.ToString());
        }

        /// <summary>
        /// 更新节目信息
        /// </summary>
        /// <returns></returns>
        public void UpdateProgramDisplay()
        {
            // Returns with nothing changed once the control is disposed or the form is closing, so
            // no disposed controls are touched.
            if(this.IsDisposed || _bFormColse)
            {
                return;
            }
            // Without a live proxy the package is not read at all.
            if (_lctServerProxy == null || _bLCTServerProviderExit)
            {
                return;
            }

            bool bSuccess = false;

            // An empty path leaves every control as it is.
            if (textBox_ProgramPath.Text == "")
            {
                return;
            }

            if (Directory.Exists(textBox_ProgramPath.Text))
            {
                // A package folder is recognised by the file named _dataListName inside it. Other
                // folders fall through to the .img check further down.
                if (File.Exists(textBox_ProgramPath.Text + "\\" + _dataListName))
                {
                // bSuccess reports whether the list file could be loaded. When it is false,
                // nothing further in this branch runs, and the controls keep their previous state.
                Files.LCTDictionary LCT = new Files.LCTDictionary(textBox_ProgramPath.Text + "\\" + _dataListName, Xml.XmlFile.XmlFileFlag.None, out bSuccess);
                
                    if (bSuccess)
                    {
                        // Falls back to the literal text "Ver" when the list file carries no
                        // version.
                        label_VersionNo.Text = (LCT.Ver != null ? LCT.Ver : "Ver");
                        _versionInfo = new Files.VersionInfo();
                        // Only the entry at index 0 of the list file is read into _versionInfo.
                        if (LCT.GetVersionInfo(0, ref _versionInfo))
                        {
                            label_Name.Text = _versionInfo.Name;
                            //sender modle不为索引的类型
                            if ((_versionInfo.SenderMCUFileName != "") && Common.CustomTransform.IsSystemController(_nSCardType) &&
                                                (_nSCardType != HardwareSystem.Protocal.SenderProtocolData.PHOENIXR))
                            {
                                // The sender MCU option is offered only for a system-controller
                                // card type other than PHOENIXR, and only when the package names a
                                // sender MCU file.
                                checkBox_SenderMCU.Enabled = true;
                                checkBox_SenderMCU.Checked = true;
                            }
                            else
                            {
                                checkBox_SenderMCU.Enabled = false;
                                checkBox_SenderMCU.Checked = false;
                            }
                            string o1 = GetLanguageInfo("OutOfNothing");
                            // The sender FPGA option also needs a non-zero _chipCount. The current
                            // port name must also differ from the localized "OutOfNothing" text
                            // fetched just above.
                            if ((_versionInfo.SenderFPGAFileName != "") && (_chipCount != 0) && (Common.CustomTransform.IsSystemController(_nSCardType)) &&
                                                    (_nSCardType != HardwareSystem.Protocal.SenderProtocolData.PHOENIXR) &&
                                                    LoadProgramsForm.CurPortName != o1)
                            {
                                checkBox_SenderFPGA.Enabled = true;
                                checkBox_SenderFPGA.Checked = true;
                            }
                            else
                            {
                                checkBox_SenderFPGA.Enabled = false;
                                checkBox_SenderFPGA.Checked = false;
                            }
                            // The scan board FPGA option depends only on the package naming a
                            // file. The card type and chip count are not checked here.
                            if (_versionInfo.ScanBoardFPGAFileName != "")
                            {
                                checkBox_ScanBoardFPGA.Enabled = true;
                                checkBox_ScanBoardFPGA.Checked = true;
                            }
                            else
                            {
                                checkBox_ScanBoardFPGA.Enabled = false;
                                checkBox_ScanBoardFPGA.Checked = false;
                            }
                            // When the package has a module MCU file, the module option is shown
                            // and checked. The scan board MCU checkbox is then left as it was.
                            if (_versionInfo.ModuleMCUFileName != "")
                            {
                                checkBox_ModuleBoardMCU.Enabled = true;
                                checkBox_ModuleBoardMCU.Checked = true;
                                checkBox_ModuleBoardMCU.Visible = true;
                                label_ModuleMCUVer.Visible = true;
                            }
                            else
                            {
                                checkBox_ModuleBoardMCU.Enabled = false;
                                checkBox_ModuleBoardMCU.Checked = false;
                                checkBox_ModuleBoardMCU.Visible = false;
                                label_ModuleMCUVer.Visible = false;
                                // With no module MCU file, the scan MCU version label is hidden
                                // first. It is shown again only if the package names a scan board
                                // MCU file.
                                label_ScanMCUVer.Visible = false;

                                if (_versionInfo.ScanBoardMCUFileName != "")
                                {
                                    checkBox_ScanBoardMCU.Enabled = true;
                                    checkBox_ScanBoardMCU.Checked = true;
                                    label_ScanMCUVer.Visible = true;
                                }
                                else
                                {
                                    checkBox_ScanBoardMCU.Enabled = false;
                                    checkBox_ScanBoardMCU.Checked = false;
                                    label_ScanMCUVer.Visible = false;
                                }
                            }
                                // The three models are parsed for every package with version
                                // info. That path then returns early, which keeps _versionInfo
                                // for the later upgrade steps.
                                try
                                {
                                    // Models are stored as hexadecimal text. A model of "1A", for
                                    // example, becomes 26. Any text that makes the conversion
                                    // throw yields -1.
                                    _scanCardModle = Convert.ToInt32(_versionInfo.ScanBoardModel,
                                        16);
                                }
                                catch
                                {
                                    _scanCardModle = -1;
                                }
                                try
                                {
                                    _scanCardMCUModel = Convert.ToInt32(
                                        _versionInfo.ScanBoardMCUModel, 16);
                                }
                                catch
                                {
                                    _scanCardMCUModel = -1;
                                }
                                try
                                {
                                    _senderModle = Convert.ToInt32(
                                        _versionInfo.SenderModel, 16);
                                }
                                catch
                                {
                                    _senderModle = -1;
                                }
                                // The early return skips the reset below, so a package that loaded
                                // keeps its _versionInfo and checkbox states.
                                return;
                        }
                        else
                        {
                            //对于文件信息为空的文件，打开文件夹路径
                            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("COM_UpdateProgramDisplay");
                            // Without version info, the label shows the last path segment, which
                            // is the folder name. For a path such as C:\pkg\v2 this is "v2".
                            string[] strTempValues = textBox_ProgramPath.Text.Split('\\');
                            string strTmp = strTempValues[strTempValues.Length - 1];
                            label_Name.Text = strTmp;
                        }
                        // Clearing _versionInfo makes EnableCheckBox disable every option until
                        // another package is loaded.
                        _versionInfo = null;
                        UpdateDisplay(false);
                    }
                }
                //添老化板、测试工具的升级包类型判定
                else if (Directory.GetFiles(textBox_ProgramPath.Text).Length != 0)
                {
                    // A folder with files but no list file is checked for .img packages instead.
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(String.Format("VX验证路径设置,路径【{0}】", textBox_ProgramPath.Text));
                    string[] fileLst = Directory.GetFiles(textBox_ProgramPath.Text);
                    bool bValid = false;
                    if (fileLst.Length != 0)
                    {
                        foreach (string file in fileLst)
                        {
                            // A file counts when ".img" appears anywhere in its name. The match is
                            // case-sensitive, and one match is enough. The loop still visits every
                            // file, so each match is logged.
                            if (Path.GetFileName(file).IndexOf(".img") != -1)
                            {
                                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(String.Format("VX验证路径设置，升级包【{0}】", file));
                                bValid = true;
                            }
                        }
                        if (bValid)
                        {
                            // For an .img package both sender options are checked but locked, and
                            // both scan board options are cleared and locked. The module MCU
                            // checkbox is not changed here.
                            checkBox_SenderMCU.Enabled = false;
                            checkBox_SenderMCU.Checked = true;
                            checkBox_SenderFPGA.Enabled = false;
                            checkBox_SenderFPGA.Checked = true;
                            checkBox_ScanBoardFPGA.Enabled = false;
                            checkBox_ScanBoardFPGA.Checked = false;
                            checkBox_ScanBoardMCU.Enabled = false;
                            checkBox_ScanBoardMCU.Checked = false;
                            button_ChgProgram.Enabled = true;
                            // Clears the status text before returning.
                            StateShow("", Color.Red);
                            return;
                        }
                        else
                        {
                            // When no .img file is found, this only logs. The checkboxes keep
                            // whatever state they had.
                            SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("升级类型非(img)");
                        }
                    }
                }
                else
                {
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("VX升级类型验证非VX");
                    // An empty folder clears and disables the four sender and scan board options.
                    // The module MCU option is not touched.
                    UpdateDisplay(false);
                }
            }
            else
            {
                // A path that does not exist is only logged. The controls are not changed.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("选择路径不存在，请重新选择");
            }
        }

        /// <summary>
        /// Sets both Enabled and Checked of the four sender and scan board options to flag. The
        /// module MCU checkbox is not included.
        /// </summary>
        private void UpdateDisplay(bool flag)
        {
            checkBox_SenderMCU.Enabled = flag;
            checkBox_SenderMCU.Checked = flag;

            checkBox_SenderFPGA.Enabled = flag;
            checkBox_SenderFPGA.Checked = flag;

            checkBox_ScanBoardFPGA.Enabled = flag;
            checkBox_ScanBoardFPGA.Checked = flag;

            checkBox_ScanBoardMCU.Enabled = flag;
            checkBox_ScanBoardMCU.Checked = flag;
        }

        public void UpdateCombBoxEnable()
        {

            // The localized "OutOfNothing" text is compared against PortName below. While it
            // matches, the sender FPGA option stays off.
            string loadFileOutNothing = GetLanguageInfo("OutOfNothing");
            // An empty VersionInfo is put in place of null so the file name checks below can run.
            // The instance stays in _versionInfo after this call.
            if (_versionInfo == null)
                _versionInfo = new Files.VersionInfo();

            // The option is re-evaluated only while the progress bar is hidden. While the bar is
            // shown, the checkbox is left as it is.
            if (!toolStripProgressBar.Visible)
            {
                // _versionInfo holds the loaded package, or an empty instance when none is
                // loaded, so these file name checks read the loaded package.
                if (PortName != loadFileOutNothing && _versionInfo.SenderFPGAFileName != "" && _versionInfo.SenderFPGAFileName != null && _chipCount != 0 && Common.CustomTransform.IsSystemController(_nSCardType) &&
                _nSCardType != HardwareSystem.Protocal.SenderProtocolData.PHOENIXR)
                {
                    checkBox_SenderFPGA.Enabled = true;
                    checkBox_SenderFPGA.Checked = true;
                }
                else
                {
                    checkBox_SenderFPGA.Enabled = false;
                    checkBox_SenderFPGA.Checked = false;
                }
            }
        }
        /// <summary>
        /// Formats a 32-bit version as four dot-separated hex bytes, lowest byte first, with no
        /// leading zeros. For example, 0x01020A03 gives bytes 03, 0A, 02, 01 and the text
        /// "3.A.2.1".
        /// </summary>
        private string GetVerInfo(int ver)
        {
            string sRev = "";
            byte[] bVerInfo = new Byte[4];
            int nTempVersion = 0;
            for (int i = 0; i < 4; i++)          //获取到的int数据转成4个byte数据
            {
                // Shifting by 0, 8, 16 and 24 and casting to byte keeps each byte in turn. The
                // sign of a negative ver is therefore lost.
                bVerInfo[i] = (byte)(ver >> nTempVersion);
                nTempVersion += 8;               //字节数据位数累加
                sRev += Microsoft.VisualBasic.Conversion.Hex(bVerInfo[i]) + ".";     //拼接字符串
            }
            // The loop always adds four parts, so the string is never empty here. Only the
            // trailing dot is removed.
            if (sRev.Length > 0)
            {
                sRev = sRev.Remove(sRev.Length - 1); //去除最后一个.
            }
            return sRev;
        }

        /// <summary>
        /// 使checkBox可用或不可用
        /// </summary>
        /// <param name="enable"></param>
        private void EnableCheckBox(bool enable)
        {
            // Does nothing once the form is closing, because the controls may already be gone.
            if(_bFormColse)
            {
                return;
            }
            
            try
            {
                // Unlocking re-applies the package rules. A missing _versionInfo disables every
                // option, the same as locking.
                if (enable && _versionInfo != null)
                {
                    //Sender上FPGA和MCU
                    if (_versionInfo.SenderMCUFileName == "" || _nSCardType == HardwareSystem.Protocal.SenderProtocolData.DEVICE_MODEL_X_ENCRYPT)
                    {
                        checkBox_SenderMCU.Enabled = !enable;
                    }
                    else
                    {
                        checkBox_SenderMCU.Enabled = enable;
                    }

                    // The sender FPGA option needs a file name, a non-zero _chipCount and a card
                    // type other than DEVICE_MODEL_X_ENCRYPT. Only Enabled is changed; Checked is
                    // left as it is.
                    if (_versionInfo.SenderFPGAFileName == "" || _chipCount == 0 || _nSCardType == HardwareSystem.Protocal.SenderProtocolData.DEVICE_MODEL_X_ENCRYPT)
                    {
                        checkBox_SenderFPGA.Enabled = !enable;
                    }
                    else
                    {
                        checkBox_SenderFPGA.Enabled = enable;
                    }

                    //扫描板上FPGA和MCU
                    if (_versionInfo.ScanBoardFPGAFileName == "" || _chipCount == 0)
                    {
                        checkBox_ScanBoardFPGA.Enabled = !enable;
                    }
                    else
                    {
                        checkBox_ScanBoardFPGA.Enabled = enable;
                    }
                    if (_versionInfo.ModuleMCUFileName == "" || _chipCount == 0)
                    {
                        checkBox_ModuleBoardMCU.Enabled = !enable;
                    }
                    else
                    {
                        checkBox_ModuleBoardMCU.Enabled = enable;
                    }
                    if (_versionInfo.ScanBoardMCUFileName == "" || _chipCount == 0)
                    {
                        checkBox_ScanBoardMCU.Enabled = !enable;
                    }
                    else
                    {
                        checkBox_ScanBoardMCU.Enabled = enable;
                    }
              }
              else
              {
                  // When locking, or when no package is loaded, all five options are disabled
                  // together.
                  checkBox_SenderMCU.Enabled = false;
                  checkBox_SenderFPGA.Enabled = false;
                  checkBox_ScanBoardFPGA.Enabled = false;
                  checkBox_ModuleBoardMCU.Enabled = false;
                  checkBox_ScanBoardMCU.Enabled = false;
                }
                
                // The buttons, the radio buttons and the port combo box follow enable directly, so
                // all of them are locked for the length of an operation.
                button_ChgProgram.Enabled = enable;
                button_Save.Enabled = enable;
                button_RefreshVer.Enabled = enable;
                button_Browse.Enabled = enable;
                button_SaveFPGAGolden.Enabled = enable;
                button_LoadFPGAGolden.Enabled = enable;
                button_ReConnect.Enabled = enable;
                button_RefreshGoldenVer.Enabled = enable;
                button_ChgProgram.Enabled = enable;
                button_ReadBack.Enabled = enable;
                radioButton_RefreshAll.Enabled = enable;
                radioButton_RefreshSingle.Enabled = enable;
                comboBox_ComPort.Enabled = enable;

                // The hardware version panel and the main form, if one has subscribed through
                // ChangeMainFrmUIHandler, get the same enable state so they lock and unlock
                // together with this control.
                if (uC_HWVersionInfo1 != null)
                {
                    uC_HWVersionInfo1.Update_UI_Status(enable);
                }

                if (this.ChangeMainFrmUIHandler != null)
                {
                    this.ChangeMainFrmUIHandler(enable, null);
                }
            }
            catch(Exception EXP)
            {
                // Any exception while updating the controls is logged and not rethrown. Controls
                // changed before the failure keep their new state.
                Log.SystemLogCtrl.Error("EnableCheckBox异常：" + EXP.Message);
            }
        }     
    }
}
