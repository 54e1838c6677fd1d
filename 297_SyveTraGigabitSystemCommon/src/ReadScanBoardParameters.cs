/*
 * Reads one LED scan board's stored parameters and gamma tables over a communication port, trying
 * candidate addresses until one answers. A Begin method checks the server proxy, builds a
 * candidate list of (sender, port, scan board) addresses plus redundant slave ports, and raises
 * BeginReadScanBoardParamtersEvent so a subscriber sends the first request.
 * ReadOneScanBoardParamtersComplete is the callback for every request. It dispatches on each
 * response's Tag: main parameter block, chip register reads, then the extended and standard gamma
 * chains, ending with CompleteScanBoardParamtersEvent. All progress is kept in instance fields
 * shared across callbacks.
 */
using System;
using System.Collections.Generic;

using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem;

using System.IO;

using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using ChipDomainHWCore;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Diagnostics;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 读取单元板方案参数的类对象
    /// </summary>
    public class ReadScanBoardParameters
    {
        /// <summary>
        /// 保留字符类型
        /// </summary>
        public string stringTag { get; set; }

        /// <summary>
        /// 是否需要读取Gamma表
        /// </summary>
        public bool IsNeedReadGammaTable
        {
            // Write-only. The stored flag is read each time the callback chooses between starting
            // the gamma reads and raising the completion event, so a change made mid-read affects
            // later decisions.
            set
            {
                _IsNeedReadGammaTable = value;
            }
        }

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">对应的服务端对象</param>
        /// <param name="commPortName">通讯端口名</param>
        public ReadScanBoardParameters(ILCTServerBaseProxy serverProxy, string commPortName, ILEDDisplayInfo screenInfo, List<SenderRedundancyInfo> senderRedundancyInfo)
        {
            // This overload leaves _IsNeedReadGammaTable at its field default of true and
            // _IsOpen22Bit at false. The proxy, screen info and redundancy list are kept as
            // references and are read only when a Begin method runs.
            _serverProxy = serverProxy;
            _portName = commPortName;
            _screenInfo = screenInfo;

            _senderRedundancyInfo = senderRedundancyInfo;

            _isDisposed = false;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">对应的服务端对象</param>
        /// <param name="commPortName">通讯端口名</param>
        public ReadScanBoardParameters(ILCTServerBaseProxy serverProxy, string commPortName, ILEDDisplayInfo screenInfo, List<SenderRedundancyInfo> senderRedundancyInfo, bool IsNeedReadGammaTable)
        {
            // Same as the first overload, but the gamma flag is set explicitly; _IsOpen22Bit stays
            // false.
            _serverProxy = serverProxy;
            _portName = commPortName;
            _screenInfo = screenInfo;

            _senderRedundancyInfo = senderRedundancyInfo;

            _isDisposed = false;

            _IsNeedReadGammaTable = IsNeedReadGammaTable;
        }

        /// <summary>
        /// A call with exactly five arguments binds to the previous overload, because C# prefers a
        /// candidate that needs no default parameter. In that case the fifth bool is the gamma
        /// flag. Reaching this overload takes a sixth argument or named arguments.
        /// </summary>
        public ReadScanBoardParameters(ILCTServerBaseProxy serverProxy, string commPortName, ILEDDisplayInfo screenInfo, List<SenderRedundancyInfo> senderRedundancyInfo, bool isOpen22Bit, bool IsNeedReadGammaTable = true)
        {
            _serverProxy = serverProxy;
            _portName = commPortName;
            _screenInfo = screenInfo;

            _senderRedundancyInfo = senderRedundancyInfo;

            _isDisposed = false;

            _IsOpen22Bit = isOpen22Bit;
            _IsNeedReadGammaTable = IsNeedReadGammaTable;
        }
        #endregion

        #region 接口方法

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Only sets the flag. Both Begin methods then return ObjIsDispose, and
            // ReadOneScanBoardParamtersComplete drops any response that arrives later without
            // raising either event.
            _isDisposed = true;
        }

        /// <summary>
        /// 读取单元板方案参数
        /// </summary>
        public ReadScanBoardParametersResult BeginReadScanBoardParamters()
        {
            // The checks run in a fixed order, so a disposed object reports ObjIsDispose even when
            // the proxy is also missing.
            if (_isDisposed)
            {
                return ReadScanBoardParametersResult.ObjIsDispose;
            }

            if (null == _serverProxy)
            {
                return ReadScanBoardParametersResult.ServerIsInvalid;
            }

            // The equipment table is read while holding the proxy's EquimentObject lock. This
            // keeps the check consistent with any other code that takes the same lock.
            lock (_serverProxy.EquimentObject)
            {
                // Fails if there is no table, if the port name is not a key in it, or if that port
                // reports zero or fewer equipment types.
                if (null == _serverProxy.EquipmentTable || !_serverProxy.EquipmentTable.ContainsKey(_portName) || _serverProxy.EquipmentTable[_portName].EquipTypeCount <= 0)
                {
                    return ReadScanBoardParametersResult.ServerIsInvalid;
                }
            }

            //得到要读取的方案参数的单元板地址的列表（屏的实际信息决定，发送卡的数量可能比屏实际列表一样多，也可能少，
            //一张发送卡接入超出限定的单元板，这些单元板不进行方案参数的读取）
            ReadScanBoardParametersResult result = GetScanBoardAddrListForRead();
            // Passes on ScreenInfoInvalid from the list builder, for example when no screen port
            // info exists.
            if (result != ReadScanBoardParametersResult.OK)
            {
                return result;
            }

            // A second guard for an empty list. The list builder normally reports that case
            // itself.
            if (null == _readParamtersList || _readParamtersList.Count <= 0)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            //从第一个位置开始读取
            _curReadParametersIndex = 0;

            //触发读取方案参数的起始事件
            if (null != BeginReadScanBoardParamtersEvent)
            {
                // The class sends no request here. It hands the first candidate address and its
                // own callback to the subscriber, which is expected to issue the main parameter
                // read. With no subscriber, the method still returns OK but nothing is read.
                BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgs(
                    _portName, _readParamtersList[0].SenderAddr, _readParamtersList[0].PortAddr, _readParamtersList[0].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
            }

            // OK means only that the first address was offered to the event. The outcome arrives
            // later through CompleteScanBoardParamtersEvent.
            return ReadScanBoardParametersResult.OK;
        }
        /// <summary>
        /// 读取单元板方案参数,只发该屏的卡
        /// </summary>
        public ReadScanBoardParametersResult BeginReadOneScreenScanBoardParamters()
        {
            // Same checks and start as BeginReadScanBoardParamters. Only the list differs: it
            // holds board 0 on each screen port plus redundant slaves, without the extra boards
            // behind the first port.
            if (_isDisposed)
            {
                return ReadScanBoardParametersResult.ObjIsDispose;
            }

            if (null == _serverProxy)
            {
                return ReadScanBoardParametersResult.ServerIsInvalid;
            }

            // Same locked equipment check as in BeginReadScanBoardParamters.
            lock (_serverProxy.EquimentObject)
            {
                if (null == _serverProxy.EquipmentTable || !_serverProxy.EquipmentTable.ContainsKey(_portName) || _serverProxy.EquipmentTable[_portName].EquipTypeCount <= 0)
                {
                    return ReadScanBoardParametersResult.ServerIsInvalid;
                }
            }

            //得到要读取的方案参数的单元板地址的列表（屏的实际信息决定，发送卡的数量可能比屏实际列表一样多，也可能少，
            //一张发送卡接入超出限定的单元板，这些单元板不进行方案参数的读取）
            ReadScanBoardParametersResult result = GetOneScreenScanBoardAddrListForRead();
            if (result != ReadScanBoardParametersResult.OK)
            {
                return result;
            }

            if (null == _readParamtersList || _readParamtersList.Count <= 0)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            //从第一个位置开始读取
            _curReadParametersIndex = 0;

            //触发读取方案参数的起始事件
            if (null != BeginReadScanBoardParamtersEvent)
            {
                // As in BeginReadScanBoardParamters, the subscriber sends the first read, and
                // responses route back through ReadOneScanBoardParamtersComplete.
                BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgs(
                    _portName, _readParamtersList[0].SenderAddr, _readParamtersList[0].PortAddr, _readParamtersList[0].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
            }

            return ReadScanBoardParametersResult.OK;
        }
        #endregion

        /// <summary>
        /// Raised once when a Begin method starts, and again by the callback after each failed
        /// response while untried addresses remain.
        /// </summary>
        public event BeginReadSBParametersEventHandler BeginReadScanBoardParamtersEvent;

        /// <summary>
        /// Raised when a chain ends or when every candidate address has failed. Its first argument
        /// is true in all of these paths.
        /// </summary>
        public event CompleteReadSBParametersEventHandler CompleteScanBoardParamtersEvent;

        #region 私有成员

        #region Gamma
        private void ReadScanBoardGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // The file request writes into ConstValue.TEMP_FOLDER under a fresh Guid name, so
            // every gamma read gets its own temporary file. The callback deletes that file after
            // copying it.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadRedGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadRedGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            // The response comes back to ReadOneScanBoardParamtersComplete tagged
            // "ReadRedGammaTable". That handler then requests green.
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        private void ReadScanBoardGreenGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // Second step of the standard gamma chain. Its handler then requests blue.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadGreenGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadGreenGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        private void ReadScanBoardBlueGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // Last step of the standard gamma chain. Its handler raises
            // CompleteScanBoardParamtersEvent.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadBlueGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadBlueGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        private void ReadExtendRedGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // First step of the extended gamma chain, which runs alongside the standard chain. Its
            // result goes into _extendRedGammaTable only if
            // CustomTransform.CheckExtendGammaIsValid accepts it.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadExtendRedGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadExtendRedGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        private void ReadExtendGreenGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // Second extended step, requested from the extended red handler.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadExtendGreenGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadExtendGreenGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        private void ReadExtendBlueGarmma(byte senderAddr, byte portAddr, ushort scanBoardAddr, bool is22bit)
        {
            // Last extended step. Its handler issues no further request and raises no event.
            PackageRequestReadFile gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadExtendBlueGammaTable(
            _portName, senderAddr, portAddr, scanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadExtendBlueGammaTable", ConstValue.TEMP_FOLDER + System.Guid.NewGuid().ToString(), null, ReadOneScanBoardParamtersComplete, is22bit);
            _serverProxy.SendRequestReadFile(gammaPkg);
        }

        #endregion

        private void ReadModuleScanSequence(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // A data read, not a file read, tagged "ReadNewScanABCDCode". Its response reaches the
            // shared callback.
            PackageRequestReadData gammaPkg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadModuleScanSequenceInfo(
            _portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
            "ReadNewScanABCDCode", null, ReadOneScanBoardParamtersComplete);
            _serverProxy.SendRequestReadData(gammaPkg);
        }

        private void ReadScanner_DMSecond(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            PackageRequestReadData pkg;
            // Read length in bytes: 0x800 (2048) for most chip types, doubled to 0x1000 (4096)
            // when the driver chip is LS9935. This uses _scanBdProperty, so the main parameter
            // block must already be parsed.
            int num = 0x800;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
            {
                num = 0x1000;
            }
            pkg = TGProtocolParser.ReadScanner_DMSecond(
            _portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            STR_TAG_ReadScannerParametersSc9918Special, num, null, ReadOneScanBoardParamtersComplete);
            _serverProxy.SendRequestReadData(pkg);
        }

        /// <summary>
        /// 读取扫描板PM寄存器，包括伽玛等
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        public void ReadScanner_PM9960(byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Fixed 0x800-byte read. The response is handled by the Sc9960Special branch, which
            // copies the data into LS9960Data.PmData.
            PackageRequestReadData pkg = TGProtocolParser.ReadScanner_DMPM(
                _portName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STR_TAG_ReadScannerParametersSc9960Special, 0x800, null, ReadOneScanBoardParamtersComplete);
            _serverProxy.SendRequestReadData(pkg);
        }

        /// <summary>
        /// 读取扫描板PM寄存器，包括伽玛等
        /// </summary>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        public void ReadScanner_SpecialGroupRegister(byte senderAddr, byte portAddr, ushort scanBdAddr, int dataLength, uint RegistorAddr)
        {
            // The 32-bit register address is split into two 16-bit words, high then low. For
            // example, 0x00120034 becomes 0x0012 and 0x0034. The request goes to the scan board
            // selected by sender, port and board address.
            PackageRequestReadData pkg = new PackageRequestReadData(_portName,
                                      (byte)CommandRegister.CR_READ, senderAddr, (byte)DesAddrType.MT_DES_SCANBOARD, portAddr, scanBdAddr,
                                      (ushort)((RegistorAddr >> 16) & 0xffff), (ushort)(RegistorAddr & 0xffff),
                                      (byte)RegAreaAccessError.EA_OK, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      STR_TAG_ISpecialRegister, dataLength, null, ReadOneScanBoardParamtersComplete);
            _serverProxy.SendRequestReadData(pkg);
        }
        /// <summary>
        /// 一个发送卡方案的完成事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadOneScanBoardParamtersComplete(object sender, CompletePackageRequestEventArgs e)
        {
            // After Dispose, responses are ignored completely: no further request, no event.
            if (_isDisposed)
            {
                return;
            }

            #region 当读取的数据包请求有效时

            // All three checks must pass: package ok, communication Success and ACK_ENTER. Any
            // other response, from the main block, a chip register or a gamma read alike, goes to
            // the fallback branch and restarts with the next address.
            if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == (byte)AckCommType.ACK_ENTER)
            {
                //读取原红色Gamma表
                if (e.Request.Tag == "ReadRedGammaTable")
                {
                    // Filled by the parser with the temporary file the gamma data was written to.
                    string redGammaFilePath = "";
                    byte[] redGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)e.Request, out redGammaFilePath);

                    // If the file is missing, the table keeps its previous contents, and the green
                    // read is still issued below.
                    if (File.Exists(redGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(redGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                // _redGammaTable is 512 bytes. A shorter file overwrites only the
                                // leading bytes. A longer file makes Array.Copy throw, and the
                                // catch below absorbs that.
                                redGammaValue = new byte[fs.Length];
                                fs.Read(redGammaValue, 0, (int)fs.Length);
                                System.Array.Copy(redGammaValue, _redGammaTable, redGammaValue.Length);
                                // The property's RedGammaTable receives the whole 512-byte table,
                                // not just the bytes from this file.
                                if (_scanBdProperty != null)
                                {
                                    // 扫描板属性中原伽玛表复制
                                    System.Array.Copy(_redGammaTable, _scanBdProperty.RedGammaTable, _redGammaTable.Length);
                                }
                            }
                            //删除临时文件
                            File.Delete(redGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            // The exception is discarded, so a bad file never stops the chain.
                            ex.ToString();
                        }
                    }

                    // The address comes from the response just handled, so every request in the
                    // chain goes to the same board.
                    ReadScanBoardGreenGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                }
                else if (e.Request.Tag == "ReadGreenGammaTable")
                {
                    string greenGammaFilePath = "";
                    byte[] greenGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)e.Request, out greenGammaFilePath);

                    // Same handling as red, filling _greenGammaTable and the property's
                    // GreenGammaTable.
                    if (File.Exists(greenGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(greenGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                greenGammaValue = new byte[fs.Length];
                                fs.Read(greenGammaValue, 0, (int)fs.Length);
                                System.Array.Copy(greenGammaValue, _greenGammaTable, greenGammaValue.Length);
                                if (_scanBdProperty != null)
                                {
                                    // 扫描板属性中原伽玛表复制
                                    System.Array.Copy(_greenGammaTable, _scanBdProperty.GreenGammaTable, _greenGammaTable.Length);
                                }
                            }
                            //删除临时文件
                            File.Delete(greenGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }

                    // Continues the standard chain with blue for the same board.
                    ReadScanBoardBlueGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                }
                else if (e.Request.Tag == "ReadBlueGammaTable")
                {
                    string blueGammaFilePath = "";
                    byte[] blueGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseRedGammaTable((PackageRequestReadFile)e.Request, out blueGammaFilePath);

                    // Same handling as red, filling _blueGammaTable and the property's
                    // BlueGammaTable.
                    if (File.Exists(blueGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(blueGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                blueGammaValue = new byte[fs.Length];
                                fs.Read(blueGammaValue, 0, (int)fs.Length);
                                System.Array.Copy(blueGammaValue, _blueGammaTable, blueGammaValue.Length);
                                if (_scanBdProperty != null)
                                {
                                    // 扫描板属性中原伽玛表复制
                                    System.Array.Copy(_blueGammaTable, _scanBdProperty.BlueGammaTable, _blueGammaTable.Length);
                                }
                            }
                            //删除临时文件
                            File.Delete(blueGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    // The standard chain ends here. The event carries the saved main response, the
                    // parsed property and all six tables as they stand at this moment.
                    if (null != CompleteScanBoardParamtersEvent)
                    {
                        CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                            _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable,_extendBlueGammaTable));
                    }
                }
                else if (e.Request.Tag == STR_TAG_ReadScannerParametersSc9918Special)
                {
                    //读取特殊方案参数包
                    byte[] pmData;
                    int pmLength;
                    //子版参数非0的话
                    bool result = TGProtocolParser.ParseScanner_DMSecond((PackageRequestReadData)e.Request, out pmData, out pmLength);
                    // Nothing is stored when parsing fails, but the gamma-or-complete step below
                    // still runs.
                    if (result)
                    {
                        // 保存到扫描板属性对象中
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                        {
                            // Parsed data is copied only for LS9918, LS9929, LS9935, LS9926 and
                            // LS9930. For any other driver chip it is dropped.
                            Array.Copy(pmData, _scanBdProperty.LS9918Data.PmData, pmData.Length);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                        {
                            Array.Copy(pmData, _scanBdProperty.LS9929Data.PmData, pmData.Length);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                        {
                            Array.Copy(pmData, _scanBdProperty.LS9935Data.PmData, pmData.Length);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                        {
                            Array.Copy(pmData, _scanBdProperty.LS9926Data.PmData, pmData.Length);
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                        {
                            Array.Copy(pmData, _scanBdProperty.LS9930Data.PmData, pmData.Length);
                        }
                        // Runs before the gamma reads are started, so it works with the
                        // RedGammaTable the property holds at this point.
                        SaveLS99XXChipConfig(ref _scanBdProperty);
                    }

                    if (_IsNeedReadGammaTable)
                    {
                        // Two file reads start back to back. The extended chain runs red, green,
                        // blue and then stops. The standard chain runs red, green, blue and then
                        // raises the completion event.
                        ReadExtendRedGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        // Both requests use the same callback. The handler tells the two chains
                        // apart only by Tag, and each chain writes its own set of arrays.
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        return;
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                                _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                        }
                    }
                    
                }
                else if (e.Request.Tag == STR_TAG_ReadScannerParametersSc9960Special)
                {
                    //读取特殊方案参数包
                    byte[] pmData;
                    int pmLength;
                    // Stores the data only when parsing succeeds, and then only into
                    // LS9960Data.PmData.
                    bool result = TGProtocolParser.ParseScanner_DMPM((PackageRequestReadData)e.Request, out pmData, out pmLength);
                    if (result)
                    {
                        // 保存到扫描板属性对象中
                        Array.Copy(pmData, _scanBdProperty.LS9960Data.PmData, pmData.Length);
                    }

                    // Same closing step as the other chip-specific branches: start both gamma
                    // chains, or finish at once.
                    if (_IsNeedReadGammaTable)
                    {
                       ReadExtendRedGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                       ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                       return;
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                                _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                        }
                    }

                }
                else if (e.Request.Tag == STR_TAG_ISpecialRegister)
                {
                    // The raw bytes read from the special register group, with no parse step
                    // before use.
                    byte[] pmData = (e.Request as PackageRequestReadData).Data;

                    // If the chip property does not implement ISpecialGroupRegistor, the data is
                    // ignored and the read still continues below.
                    if (_scanBdProperty.ChipPropey is ISpecialGroupRegistor)
                    {
                        (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).FromSpecialGroupBytes(pmData);
                    }
                    //PM读取完成后 启动SubBoard方案读取

                    if (_IsNeedReadGammaTable)
                    {
                        ReadExtendRedGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        return;
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                                _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                        }
                    }
                }
                else if (e.Request.Tag == STR_TAG_ILSChipParamRegister)
                {
                    byte[] pmData = (e.Request as PackageRequestReadData).Data;

                    // The decoder type from the parsed module property is passed along, because
                    // the chip property needs it to interpret the PM bytes.
                    if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ILSChipParamRegistor)
                    {
                        (_scanBdProperty.ChipPropey as ILSChipParamRegistor).FromLSChipPMDataBytes(pmData, _scanBdProperty.StandardLedModuleProp.DecType);
                    }
                    //PM读取完成后 启动SubBoard方案读取

                    if (_IsNeedReadGammaTable)
                    {
                        // Same closing step as the other chip-specific branches.
                        ReadExtendRedGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                        return;
                    }
                    else
                    {
                        if (null != CompleteScanBoardParamtersEvent)
                        {
                            CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                                _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                        }
                    }
                }
                else if (e.Request.Tag == "ReadExtendRedGammaTable")
                {
                    string redGammaFilePath = "";
                    byte[] redGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseExtendRedGammaTable((PackageRequestReadFile)e.Request, out redGammaFilePath);

                    if (File.Exists(redGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(redGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                redGammaValue = new byte[fs.Length];
                                fs.Read(redGammaValue, 0, (int)fs.Length);

                                // The extended table is replaced only when the validity check
                                // passes. Otherwise it keeps its earlier contents, and the chain
                                // still moves on.
                                if (CustomTransform.CheckExtendGammaIsValid(redGammaValue))
                                {
                                    System.Array.Copy(redGammaValue, _extendRedGammaTable, redGammaValue.Length);
                                }
                                
                            }
                            //删除临时文件
                            File.Delete(redGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }

                    // Continues the extended chain with green for the same board.
                    ReadExtendGreenGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                }
                else if (e.Request.Tag == "ReadExtendGreenGammaTable")
                {
                    string greenGammaFilePath = "";
                    byte[] greenGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseExtendGreenGammaTable((PackageRequestReadFile)e.Request, out greenGammaFilePath);

                    if (File.Exists(greenGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(greenGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                greenGammaValue = new byte[fs.Length];
                                fs.Read(greenGammaValue, 0, (int)fs.Length);
                                // Same validity gate as extended red.
                                if (CustomTransform.CheckExtendGammaIsValid(greenGammaValue))
                                {
                                    System.Array.Copy(greenGammaValue, _extendGreenGammaTable, greenGammaValue.Length);
                                }
                            }
                            //删除临时文件
                            File.Delete(greenGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }

                    // Continues the extended chain with blue for the same board.
                    ReadExtendBlueGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                }
                else if (e.Request.Tag == "ReadExtendBlueGammaTable")
                {
                    string blueGammaFilePath = "";
                    byte[] blueGammaValue = null;

                    //从RedGammaFile 请求包中解析Gamma文件名称
                    TGProtocolParser.ParseExtendBlueGammaTable((PackageRequestReadFile)e.Request, out blueGammaFilePath);

                    if (File.Exists(blueGammaFilePath))
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(blueGammaFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                blueGammaValue = new byte[fs.Length];
                                fs.Read(blueGammaValue, 0, (int)fs.Length);
                              
                                // Same validity gate. After this, the extended chain issues
                                // nothing more.
                                if (CustomTransform.CheckExtendGammaIsValid(blueGammaValue))
                                {
                                    System.Array.Copy(blueGammaValue, _extendBlueGammaTable, blueGammaValue.Length);
                                }
                            }
                            //删除临时文件
                            File.Delete(blueGammaFilePath);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                }
                else
                {
                    // Any successful response whose Tag matches none of the branches above is
                    // treated as the board's main parameter block. The first request, sent by the
                    // BeginReadScanBoardParamtersEvent subscriber, enters the chain this way.
                    _requestData = e.Request;
                    PackageRequestReadData pkg = (PackageRequestReadData)e.Request;
                    byte[] pmData;

                    // On a parse failure, _scanBdProperty keeps its previous object, and the
                    // chip-type decisions below use that.
                    if (TGProtocolParser.ParseOnePackageSBParameters(pkg, out pmData))
                    {
                        _scanBdProperty = new ScanBoardProperty();
                        _scanBdProperty.FromArray(pmData);
                    }
                    
                    //PM读取完成后 启动SubBoard方案读取
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                    {
                        // LS9960 boards take a separate PM register read, and this check comes
                        // before the others. Its response arrives in the Sc9960Special branch.
                        ReadScanner_PM9960(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr);
                    }
                    else
                    {
                        // True when ChipPropey is not null and either its runtime class is not
                        // named "ChipDomainChipProperty" and it implements ISpecialGroupRegistor,
                        // or it is named "ChipDomainChipProperty" and DataSP.IsSupportAddr1B
                        // accepts the driver chip type as an int. The comparison uses the short
                        // type name only.
                        if ((_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey.GetType().Name != "ChipDomainChipProperty" && _scanBdProperty.ChipPropey is ISpecialGroupRegistor) ||
                            (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey.GetType().Name == "ChipDomainChipProperty" &&
                             ChipDomainHWCore.DataSP.IsSupportAddr1B((int)(_scanBdProperty.StandardLedModuleProp.DriverChipType)))
                            )
                        {
                            // The read length and register address both come from the chip
                            // property's ISpecialGroupRegistor members.
                            int len = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialDataLen;
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                            {
                                // MBI5850 uses a length that depends on the IC count: 0x30 +
                                // ICNumber × 4 + 4. For example, 16 ICs gives 48 + 64 + 4 = 116
                                // bytes.
                                len = 0x30 + _scanBdProperty.ICNumber * 4 + 4;
                            }
                            uint regAddr = (_scanBdProperty.ChipPropey as ISpecialGroupRegistor).SpecialRegisterAddr;
                            // The response returns tagged STR_TAG_ISpecialRegister, and that
                            // branch loads it into the chip property.
                            ReadScanner_SpecialGroupRegister(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, len, regAddr);
                        }
                        else if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ILSChipParamRegistor)
                        {
                            // Used only when the chip property does not meet the special-group
                            // condition. The length and address come from the ILSChipParamRegistor
                            // members.
                            int len = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataLen;
                            uint regAddr = (_scanBdProperty.ChipPropey as ILSChipParamRegistor).ReadPMDataRegisterAddr;
                            // Built inline in the same way as ReadScanner_SpecialGroupRegister: a
                            // CR_READ to the scan board with the address split into high and low
                            // 16-bit words. The tag differs, so the response reaches the
                            // ILSChipParamRegister branch.
                            PackageRequestReadData pkgChip = new PackageRequestReadData(_portName,
                                      (byte)CommandRegister.CR_READ, e.Request.DesAddr, (byte)DesAddrType.MT_DES_SCANBOARD, e.Request.PortAddr, e.Request.ScanBoardAddr,
                                      (ushort)((regAddr >> 16) & 0xffff), (ushort)(regAddr & 0xffff),
                                      (byte)RegAreaAccessError.EA_OK, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      STR_TAG_ILSChipParamRegister, len, null, ReadOneScanBoardParamtersComplete);
                            _serverProxy.SendRequestReadData(pkgChip);
                        }
                        else
                        {

                            // Reached when the chip needs no extra register read, so the gamma
                            // step follows straight after the main block.
                            if (_IsNeedReadGammaTable)
                            {
                                ReadExtendRedGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                                ReadScanBoardGarmma(e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr, _IsOpen22Bit);
                                return;
                            }

                            else
                            {
                                if (null != CompleteScanBoardParamtersEvent)
                                {
                                    CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                                        _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                                }
                            }
                        }
                    }
                }
            }

            #endregion
            else   //请求出错时，读取另外一个单元板的方案
            {
                // After a failed request, the next address in the list is tried.
                // _curReadParametersIndex is advanced only here, by failed requests.
                _curReadParametersIndex++;
                // When the index reaches the list length, no address is left to try.
                if (_curReadParametersIndex < _readParamtersList.Count)
                {
                    if (null != BeginReadScanBoardParamtersEvent)
                    {
                        // Offers the next candidate address to the same subscriber, with the same
                        // callback, so a fresh attempt starts from the main parameter read.
                        BeginReadScanBoardParamtersEvent(this, new BeginReadScanBoardParametersArgs(
                            _portName, _readParamtersList[_curReadParametersIndex].SenderAddr, _readParamtersList[_curReadParametersIndex].PortAddr,
                            _readParamtersList[_curReadParametersIndex].ScanBoardAddr, new CompletePackageRequestEventHandler(ReadOneScanBoardParamtersComplete)));
                    }
                }
                else
                {
                    //完成了所有方案的读取
                    if (null != CompleteScanBoardParamtersEvent)
                    {
                        // If no main parameter block was ever received, the last failed request is
                        // reported instead, so the event never carries a null request.
                        if (_requestData == null)
                        {
                            _requestData = e.Request;
                        }
                        // Still reports true, together with whatever property and tables the
                        // earlier attempts left behind.
                        CompleteScanBoardParamtersEvent(this, new ReadScanBoardParametersCompleteArgs(true,
                            _requestData, _scanBdProperty, _redGammaTable, _greenGammaTable, _blueGammaTable, _extendRedGammaTable, _extendGreenGammaTable, _extendBlueGammaTable));
                    }
                }
            }
        }

        /// <summary>
        /// Caps how many entries the first loops of the list builders add. Redundant slave entries
        /// added later are not counted against it.
        /// </summary>
        static int MaxReadParamtersSBCount = 64;

        /// <summary>
        /// Default true. Constructors may override it, and so may the IsNeedReadGammaTable setter.
        /// </summary>
        bool _IsNeedReadGammaTable = true;
        /// <summary>
        /// Passed to every gamma file request. Only the third constructor sets it.
        /// </summary>
        bool _IsOpen22Bit = false;
        /// <summary>
        /// 保存读回的红色Gamma数据
        /// </summary>
        byte[] _redGammaTable = new byte[512];

        /// <summary>
        /// 保存读回的绿色Gamma数据
        /// </summary>
        byte[] _greenGammaTable = new byte[512];

        /// <summary>
        /// 保存读回的蓝色Gamma数据
        /// </summary>
        byte[] _blueGammaTable = new byte[512];

        /// <summary>
        /// Starts as an empty property. It is replaced only when a main parameter block parses
        /// successfully, and later branches write chip data and gamma tables into it.
        /// </summary>
        ScanBoardProperty _scanBdProperty = new ScanBoardProperty();

        #region Tag定义常量定义
        /// <summary>
        /// Tag定义常量定义 ReadScannerParametersSc9960Special 
        /// </summary>
        readonly string STR_TAG_ReadScannerParametersSc9960Special = "ReadScannerParametersSc9960Special";

        /// <summary>
        /// Tag常量定义 ReadScannerParametersSc9918Special 
        /// </summary>
        readonly string STR_TAG_ReadScannerParametersSc9918Special = "ReadScannerParametersSc9918Special";
        /// <summary>
        /// Tag定义常量定义 特殊寄存器
        /// </summary>
        readonly string STR_TAG_ISpecialRegister = "ReadSpecialRegister";
        /// <summary>
        /// Tag定义常量定义 ILSChipParamRegistor
        /// </summary>
        readonly string STR_TAG_ILSChipParamRegister = "ILSChipParamRegister";

        /// <summary>
        /// 保存读回的红色Gamma数据
        /// </summary>
        byte[] _extendRedGammaTable = new byte[512];

        /// <summary>
        /// 保存读回的绿色Gamma数据
        /// </summary>
        byte[] _extendGreenGammaTable = new byte[512];

        /// <summary>
        /// 保存读回的蓝色Gamma数据
        /// </summary>
        byte[] _extendBlueGammaTable = new byte[512];
        #endregion
        #region 读取单元板方案参数中用到的属性

        /// <summary>
        /// 通讯服务端对象
        /// </summary>
        ILCTServerBaseProxy _serverProxy = null;

        /// <summary>
        /// 显示屏幕信息对象
        /// </summary>
        ILEDDisplayInfo _screenInfo = null;
        /// <summary>
        /// Each record maps a master sender/port to a slave sender/port. Null means no slave
        /// addresses are added.
        /// </summary>
        List<SenderRedundancyInfo> _senderRedundancyInfo = null;

        /// <summary>
        /// 当前要读取方案参数的索引
        /// </summary>
        int _curReadParametersIndex = 0;

        /// <summary>
        /// 通讯端口名
        /// </summary>
        string _portName = "";

        /// <summary>
        /// Set only by Dispose. Checked by both Begin methods and at the top of the callback.
        /// </summary>
        bool _isDisposed = false;

        /// <summary>
        /// 当前要读取方案参数的单元板地址列表
        /// </summary>
        List<ScanBoardAddrInfo> _readParamtersList = null;

        /// <summary>
        /// Scratch field for the candidate address. The Find and Exists delegates read this field
        /// rather than a local, so each comparison uses the candidate assigned just before it.
        /// </summary>
        ScanBoardAddrInfo _oneScanBoardAddrTemp = null;
        #endregion

        /// <summary>
        /// One candidate read target. Entries count as duplicates when all four fields match.
        /// </summary>
        private class ScanBoardAddrInfo
        {
            public string CommPort = "";
            public byte SenderAddr = 0;
            public byte PortAddr = 0;
            public ushort ScanBoardAddr = 0;
        }

        /// <summary>
        /// 保存请求返回的数据包
        /// </summary>
        PackageBase _requestData = null;

  

        #endregion

        #region
        /// <summary>
        /// The parameter shadows the field of the same name and is passed by ref. Only LS9929,
        /// LS9935, LS9926 and LS9930 are processed, so an LS9918 property is left as copied by the
        /// caller.
        /// </summary>
        private void SaveLS99XXChipConfig(ref ScanBoardProperty _scanBdProperty)
        {
            // A null property is skipped without error.
            if (null == _scanBdProperty)
            {
                return;
            }
            try
            {
                // Each chip branch works the same way. It clones the chip data into a calculator
                // and recomputes it from the decoder type and data group count. It then overwrites
                // the gamma table with RedGammaTable and copies the result back into the property.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    LS9929Caculater.LS9929SpecialParamterCaculate LS9929 = new LS9929Caculater.LS9929SpecialParamterCaculate();
                    LS9929.ls9929Data = (LS9929Data)_scanBdProperty.LS9929Data.Clone();
                    DecodeType _dec = _scanBdProperty.StandardLedModuleProp.DecType;
                    LS9929.ReadParamaters(false,_dec);
                    LS9929.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    LS9929.Initailize(false);
                    LS9929.UpdateParamaters(true);
                    // The copy length is RedGammaTable's length, so the calculator's GameTable
                    // must be at least that long or the catch below takes over.
                    Array.Copy(_scanBdProperty.RedGammaTable, LS9929.ls9929Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    LS9929.ls9929Data.CopyTo(_scanBdProperty.LS9929Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    LS9935Caculater.LS9935SpecialParamterCaculate LS9935 = new LS9935Caculater.LS9935SpecialParamterCaculate();
                    LS9935.ls9935Data = (LS9935Data)_scanBdProperty.LS9935Data.Clone();
                    DecodeType _dec = _scanBdProperty.StandardLedModuleProp.DecType;
                    LS9935.ReadParamaters(false, _dec);
                    LS9935.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    LS9935.Initailize(false);
                    LS9935.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, LS9935.ls9935Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    LS9935.ls9935Data.CopyTo(_scanBdProperty.LS9935Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    LS9926Caculater.LS9926SpecialParamterCaculate LS9926 = new LS9926Caculater.LS9926SpecialParamterCaculate();
                    LS9926.ls9926Data = (LS9926Data)_scanBdProperty.LS9926Data.Clone();
                    DecodeType _dec = _scanBdProperty.StandardLedModuleProp.DecType;
                    LS9926.ReadParamaters(false, _dec);
                    LS9926.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    LS9926.Initailize(false);
                    LS9926.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, LS9926.ls9926Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    LS9926.ls9926Data.CopyTo(_scanBdProperty.LS9926Data);
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    LS9930Caculater.LS9930SpecialParamterCaculate LS9930 = new LS9930Caculater.LS9930SpecialParamterCaculate();
                    LS9930.ls9930Data = (LS9930Data)_scanBdProperty.LS9930Data.Clone();
                    DecodeType _dec = _scanBdProperty.StandardLedModuleProp.DecType;
                    LS9930.ReadParamaters(false, _dec);
                    LS9930.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
                    LS9930.Initailize(false);
                    LS9930.UpdateParamaters(true);
                    Array.Copy(_scanBdProperty.RedGammaTable, LS9930.ls9930Data.GameTable, _scanBdProperty.RedGammaTable.Length);
                    LS9930.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the debug output, and the property may keep a
                // partial update.
                Debug.WriteLine(ex.ToString());
            }


        }
        #endregion

        #region 生成扫描板地址的列表(仅用于方案读取命令)
        /// <summary>
        /// 生成扫描板地址的列表(仅用于方案读取命令)
        /// 读取方案的顺序采用先列后行顺序，如按图3-3所示的分布， 
        /// 则先发送卡列中扫描板地址分别是（255，0），（0，0）， （1，0），（2， 0）进行方案参数的读取， 
        /// 读完当前列的这些扫描板后接着读取下一列扫描板的方案参数。
        /// 但主发送卡用来进行单一屏方案参数的读取，
        /// 同时兼容用两张发送卡读取多个屏幕方案的发送卡逻辑地址分配与计算方法，
        /// 当只有一个屏时，所有发送卡的起始单元板地址都到（0，0）
        /// </summary>
        /// <returns>单元板地址列表</returns>
        ReadScanBoardParametersResult GetScanBoardAddrListForRead()
        {
            //没有有效的屏幕信息时，返回
            if (null == _screenInfo)
            {
                // No screen object means no addresses can be derived.
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            List<ScreenPortAddrInfo> screenAddrList = new List<ScreenPortAddrInfo>();
            // The out parameter replaces the list created on the line above.
            _screenInfo.GetScreenPortAddrInfo(out screenAddrList);

            //没有屏幕的信息时返回
            if (null == screenAddrList || screenAddrList.Count == 0)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            // Rebuilt on each call, so any earlier list and read position are discarded.
            _readParamtersList = new List<ScanBoardAddrInfo>();

            //首先从主卡开始计算
            for (int j = 0; j < screenAddrList.Count; j++)
            {
                // Stops adding once the cap of 64 entries is reached.
                if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                {
                    break;
                }
                // Entries whose SenderIndex is 0xFF are skipped.
                if (screenAddrList[j].SenderIndex == 0xFF)
                {
                    continue;
                }
                _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                _oneScanBoardAddrTemp.CommPort = _portName;
                _oneScanBoardAddrTemp.SenderAddr = screenAddrList[j].SenderIndex;
                _oneScanBoardAddrTemp.PortAddr = screenAddrList[j].PortIndex;
                _oneScanBoardAddrTemp.ScanBoardAddr = 0;
                // Skips an address already in the list, so two screen entries with the same sender
                // and port add board 0 only once.
                var retlist = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                {
                    if (a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                            a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
                if (retlist == null)
                {
                    _readParamtersList.Add(_oneScanBoardAddrTemp);
                }
            }

            //读取第一张发送卡的地址表，方便统一配置
            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                // Adds the boards behind the first screen entry's port, up to LoadScannerCount −
                // 1. For example, a count of 3 adds boards 1 and 2 after all the board-0 entries.
                // A count of 0 or 1 adds nothing.
                for (int k = 1; k < screenAddrList[0].LoadScannerCount; k++)
                {
                    if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                    {
                        break;
                    }
                    // This checks the first entry on every pass, so when its SenderIndex is 0xFF
                    // the whole loop adds nothing.
                    if (screenAddrList[0].SenderIndex == 0xFF)
                    {
                        continue;
                    }
                    _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                    _oneScanBoardAddrTemp.CommPort = _portName;
                    _oneScanBoardAddrTemp.SenderAddr = screenAddrList[0].SenderIndex;
                    _oneScanBoardAddrTemp.PortAddr = screenAddrList[0].PortIndex;
                    _oneScanBoardAddrTemp.ScanBoardAddr = (ushort)k;
                    var retlist = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                    {
                        if (a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                                a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    if (retlist == null)
                    {
                        _readParamtersList.Add(_oneScanBoardAddrTemp);
                    }
                }
            }

            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                // Reached with an empty list when every screen entry was skipped, for example all
                // SenderIndex values were 0xFF.
                if (_readParamtersList.Count <= 0)
                {
                    return ReadScanBoardParametersResult.ScreenInfoInvalid;
                }
                //对不足READ_PARAMATERS_SC_COUNT的情况下，用前面的扫描板补齐
                for (int f = 0; f < MaxReadParamtersSBCount; f++)
                {
                    if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                    {
                        break;
                    }
                    _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                    _oneScanBoardAddrTemp.CommPort = _portName;
                    _oneScanBoardAddrTemp.SenderAddr = _readParamtersList[0].SenderAddr;
                    _oneScanBoardAddrTemp.PortAddr = _readParamtersList[0].PortAddr;
                    _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[0].ScanBoardAddr;
                    var retlist = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                    {
                        if (a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                                a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    if (retlist == null)
                    {
                        _readParamtersList.Add(_oneScanBoardAddrTemp);
                    }
                }
            }

            // Works on the finished list. Example: entries (0,0,0), (0,0,1) with a record mapping
            // master (0,0) to slave (1,0) add (1,0,0) and (1,0,1) at the end, so slaves are tried
            // after all master addresses.
            if (null != _senderRedundancyInfo)
            {
                // Count is read again on each pass, so slave entries appended here are visited as
                // well. A slave that is itself a master in another record adds its own slave.
                for (int i = 0; i < _readParamtersList.Count; i++)
                {
                    for (int j = 0; j < _senderRedundancyInfo.Count; j++)
                    {
                        // A record matches on master sender and master port. The scan board
                        // address is carried over unchanged.
                        if (_senderRedundancyInfo[j].MasterSenderIndex == _readParamtersList[i].SenderAddr &&
                            _senderRedundancyInfo[j].MasterPortIndex == _readParamtersList[i].PortAddr)
                        {
                            _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                            _oneScanBoardAddrTemp.CommPort = _portName;
                            _oneScanBoardAddrTemp.SenderAddr = _senderRedundancyInfo[j].SlaveSenderIndex;
                            _oneScanBoardAddrTemp.PortAddr = _senderRedundancyInfo[j].SlavePortIndex;
                            _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[i].ScanBoardAddr;
                            var retlist = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                            {
                                if (a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                                        a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            });
                            if (retlist == null)
                            {
                                _readParamtersList.Add(_oneScanBoardAddrTemp);
                            }
                            // Only the first matching redundancy record is used for each entry.
                            break;
                        }
                    }
                }
            }

            // OK is returned even when the list holds more than 64 entries after slaves are added.
            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// 生成本屏扫描板地址的列表
        /// </summary>
        /// <returns>单元板地址列表</returns>
        ReadScanBoardParametersResult GetOneScreenScanBoardAddrListForRead()
        {
            //没有有效的屏幕信息时，返回
            if (null == _screenInfo)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            List<ScreenPortAddrInfo> screenAddrList = new List<ScreenPortAddrInfo>();
            // As in GetScanBoardAddrListForRead, the out parameter replaces the empty list.
            _screenInfo.GetScreenPortAddrInfo(out screenAddrList);

            //没有屏幕的信息时返回
            if (null == screenAddrList || screenAddrList.Count == 0)
            {
                return ReadScanBoardParametersResult.ScreenInfoInvalid;
            }

            // Rebuilt on every call. Only board 0 of each port is listed, and LoadScannerCount is
            // not used.
            _readParamtersList = new List<ScanBoardAddrInfo>();

            //首先从主卡开始计算
            for (int j = 0; j < screenAddrList.Count; j++)
            {
                if (_readParamtersList.Count >= MaxReadParamtersSBCount)
                {
                    break;
                }
                // Entries whose SenderIndex is 0xFF are skipped, as in the full list builder.
                if (screenAddrList[j].SenderIndex == 0xFF)
                {
                    continue;
                }
                _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                _oneScanBoardAddrTemp.CommPort = _portName;
                _oneScanBoardAddrTemp.SenderAddr = screenAddrList[j].SenderIndex;
                _oneScanBoardAddrTemp.PortAddr = screenAddrList[j].PortIndex;
                _oneScanBoardAddrTemp.ScanBoardAddr = 0;
                var retlist = _readParamtersList.Find(delegate(ScanBoardAddrInfo a)
                {
                    if (a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                            a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
                if (retlist == null)
                {
                    _readParamtersList.Add(_oneScanBoardAddrTemp);
                }
            }
            if (_readParamtersList.Count < MaxReadParamtersSBCount)
            {
                // Empty only when every screen entry was skipped or the screen list gave nothing
                // usable.
                if (_readParamtersList.Count <= 0)
                {
                    return ReadScanBoardParametersResult.ScreenInfoInvalid;
                }
            }

            if (null != _senderRedundancyInfo)
            {
                // As in the full builder, the growing Count also brings appended slave entries
                // into the loop.
                for (int i = 0; i < _readParamtersList.Count; i++)
                {
                    for (int j = 0; j < _senderRedundancyInfo.Count; j++)
                    {
                        if (_senderRedundancyInfo[j].MasterSenderIndex == _readParamtersList[i].SenderAddr &&
                            _senderRedundancyInfo[j].MasterPortIndex == _readParamtersList[i].PortAddr)
                        {
                            _oneScanBoardAddrTemp = new ScanBoardAddrInfo();
                            _oneScanBoardAddrTemp.CommPort = _portName;
                            _oneScanBoardAddrTemp.SenderAddr = _senderRedundancyInfo[j].SlaveSenderIndex;
                            _oneScanBoardAddrTemp.PortAddr = _senderRedundancyInfo[j].SlavePortIndex;
                            _oneScanBoardAddrTemp.ScanBoardAddr = _readParamtersList[i].ScanBoardAddr;
                            // As in GetScanBoardAddrListForRead, slave entries are added only when
                            // not already listed, and the list is neither padded nor capped
                            // beyond the first loop.
                            if (!_readParamtersList.Exists(a => a.CommPort == _oneScanBoardAddrTemp.CommPort && a.PortAddr == _oneScanBoardAddrTemp.PortAddr &&
                                                    a.ScanBoardAddr == _oneScanBoardAddrTemp.ScanBoardAddr && a.SenderAddr == _oneScanBoardAddrTemp.SenderAddr))
                            {
                                _readParamtersList.Add(_oneScanBoardAddrTemp);
                            }
                            break;
                        }
                    }
                }
            }

            return ReadScanBoardParametersResult.OK;
        }

        /// <summary>
        /// 通过发送单元地址对，获得扫描板的表示字符串
        /// </summary>
        /// <param name="portAddr"></param>
        /// <returns></returns>
        string GetScanBoardAddrStr(string commPort, byte senderIndex, byte portIndex, uint scanBoardIndex)
        {
            // Joins port name, sender, port and board index with hyphens. For example, "COM1", 0,
            // 1, 2 gives "COM1-0-1-2".
            return commPort + "-" + senderIndex.ToString() + "-" + portIndex.ToString() + "-" + scanBoardIndex.ToString();
        }

     
        #endregion
    }
}
