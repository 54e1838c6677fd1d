/*
 * Restores a sender card and the scan cards behind it from a backup file. The file has a 256-byte
 * header, a sender parameter block, a run of scan card records, and a 128-byte trailer that holds
 * integrity tags and block lengths. RestoreBackUpParamToHW resets the shared progress fields,
 * validates the file, and starts a chain of asynchronous requests. Each completion handler checks
 * the result and then issues the next request, so the steps run strictly in order. A scan restore
 * probes ports for a matching scan card and then writes its records. A sender restore writes the
 * header, then the sender data in chunks, then polls the card's verification flags. Every outcome
 * is reported through the constructor's callback.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Nova.Message.Common;

using SyveTra.GigabitSystem.Common;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Files;
using SyveTra.Message.Client;
using Nova.IO.Port;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 还原系统配置参数
    /// </summary>
    public class RestoreSystemParamAccessor : HWConfigAccessorBase
    {

        #region privatefields
        /// <summary>
        /// Request tags let a shared completion handler tell which step finished:
        /// CompleteWriteScanData and CompleteWriteRestoreFinishFlag branch on e.Request.Tag.
        /// </summary>
        private readonly string STR_TAG_ReadScanModuleID = "StrReadScanModuleID";
        private readonly string STR_TAG_SendDataToSender = "StrSenderToSender";
        private readonly string STR_TAG_SendDataToScander_Begin = "StrSenderToScander_Begin";
        private readonly string STR_TAG_SendDataToScander = "StrSenderToScander";
        private readonly string STR_TAG_SendDataToScaner_End = "StrSenderToScanerEnd";
        private readonly string STR_TAG_RestoreStart = "RestoreStart";
        private readonly string STR_TAG_Sender_RestoreFail = "StrSenderRestoreFail";
        private readonly string STR_TAG_Sender_RestoreSuceed = "StrSenderRestoreSuceed";
        /// <summary>
        /// Passed to CustomTransform.Delay seventeen times before the final hardware flag is read.
        /// </summary>
        private readonly int INTREVAL_TIME = 1000*5;
        /// <summary>
        /// Packet size for scan records at or above MAX_DATA_LEN. Each packet also advances the
        /// target scan address by this amount.
        /// </summary>
        private readonly int ONE_PACK_LEN = 4096;
        /// <summary>
        /// Chunk size for sender data. For example, 1064 bytes of sender data plus verify bytes go
        /// out as 512, 512 and 40.
        /// </summary>
        private readonly int ONE_PACK_SEND_LEN=512;
        /// <summary>
        /// Scan records of at least this many bytes (1 MiB) are split into ONE_PACK_LEN packets
        /// instead of being sent in one request.
        /// </summary>
        private readonly int MAX_DATA_LEN=1024*1024;

        private List<int> portList = new List<int>();
        private byte _portCount;
        private byte _curPortIndex;
        
        /// <summary>
        /// File offsets of the next byte to read. Both start at 256 to skip the header. The scan
        /// offset is moved past the sender block once the trailer gives its length.
        /// </summary>
        private uint _scandParamStartIndex = 256;
        private uint _senderParamStartIndex = 256;
        private RestoreType _restoreType = RestoreType.RestoreSysten;
        /// <summary>
        /// Whole backup file length. The trailer is read at _fileTotalLength - 128.
        /// </summary>
        private uint _fileTotalLength;
        /// <summary>
        /// Sum of ReadParamLength + 10 over every scan record begun so far. Scan restore ends once
        /// this reaches ScanderParamLen from the trailer.
        /// </summary>
        private uint _curSendScanLength;
        /// <summary>
        /// Bytes of _senderRestoreData already sent. The sender restore is complete when this
        /// reaches SenderParamLen + 64.
        /// </summary>
        private uint _curSendSenderLength;
        private string _backUpFilePath;
        /// <summary>
        /// Counts the sender packets issued in this restore; the count is logged when a sender
        /// write fails.
        /// </summary>
        private int errorPack = 0;
        private byte _senderIndex;
        private int _scanModuleID;
        private int _senderModuleID;
        /// <summary>
        /// Sender block followed by 64 verify bytes from the trailer, built once after the header
        /// write succeeds.
        /// </summary>
        private byte[] _senderRestoreData;
        /// <summary>
        /// The large scan record being sent in packets. Its ScanAddr is advanced after each packet.
        /// </summary>
        private ScanBackUpParamItem _tempScanItem;
        /// <summary>
        /// Offset within _tempScanItem's data already sent.
        /// </summary>
        private int _sendLargeLen;
        private CheckOutParams _checkOutParam;
        /// <summary>
        /// The only reporting channel used by the restore chain; it may be null, which
        /// InvokeCallBack tolerates.
        /// </summary>
        private CompleteRestoreEventHandler _callBack;
        #endregion

        public event BackUpFileCheckOutEventHandler BackUpFileCheckOutEvent;
        public event CompleteRestoreEventHandler CompleteRestoreEvent;

        #region initfunc
        public RestoreSystemParamAccessor(ILCTServerBaseProxy serverProxy,string selectedPortName,CompleteRestoreEventHandler callBack)
            : base(serverProxy, selectedPortName)
        {
            _callBack = callBack;
        }
        #endregion

        #region public
        /// <summary>
        /// 根据备份文件还原系统配置参数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="index">发送卡索引</param>
        public void RestoreBackUpParamToHW(string filePath, byte index,RestoreType restoreType)
        {
            // All progress state is reset here because one instance can run several restores and
            // the callbacks keep advancing these fields.
            errorPack = 0;       //出错包数
            _scandParamStartIndex = 256;
            _senderParamStartIndex = 256;
            _curSendScanLength = 0;
            _curSendSenderLength = 0;
            _backUpFilePath = filePath;
            _restoreType = restoreType;
            _senderIndex = index;
            _curPortIndex = 0;
            // Must run before validation: it loads _senderModuleID, which CheckOutSenderInfo
            // compares against the file. If the port is not in EquipmentTable, the earlier values
            // are kept.
            GetPortCount();
            // Parsing also sets _fileTotalLength and moves _scandParamStartIndex past the sender
            // block; every later read depends on these.
            if (ParseCheckInfoFromFile(filePath,out _checkOutParam))
            {
                // System and scan restores both start from the scan cards. A system restore goes
                // on to the sender afterwards, from CompleteWriteScanData.
                if ((_restoreType == RestoreType.RestoreSysten)||(_restoreType== RestoreType.RestoreScan))
                {
                    // Only a full system restore needs the sender to match the file before scan
                    // probing begins. A failed check has already reported its reason through the
                    // callback.
                    if ((_restoreType == RestoreType.RestoreScan) || CheckOutSenderInfo())
                    {
                        // Probing starts at port 0; CompleteModuleID walks the remaining ports.
                        ReadScanModuleID(_senderIndex, 0);
                    }
                }
                else
                {
                    // Sender-only restore skips the scan cards entirely and goes straight to the
                    // start command.
                    if(CheckOutSenderInfo())
                    {
                        InvokeCallBack(RestoreRes.RestoreSenderBegin);
                        SendRestoreStartCommand(_senderIndex);
                    }
                }
            }
            else
            {
                // Reported when the file is shorter than 256 bytes, cannot be read, its sender
                // block runs past the file end, or parsing throws.
                InvokeCallBack(RestoreRes.CheckOutFileFail);
            }
            
        }
        #endregion


        #region privateMethod
        /// <summary>
        /// 获取当前接口卡的端口数量
        /// </summary>
        private void GetPortCount()
        {
            int moudleID = 0;
            // The module ID of the selected equipment gives both the sender module ID checked
            // against the file and, through CustomTransform.GetPortNumber, how many ports to probe
            // for a scan card.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                moudleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                _senderModuleID = moudleID;
                _portCount = (byte)CustomTransform.GetPortNumber(moudleID);
                _curPortIndex = 0;
            }
        }

        /// <summary>
        /// 发送还原开始命令
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        private bool SendRestoreStartCommand(byte senderIndex)
        {
            // Flag byte written by the start command. Its completion triggers the header write.
            byte restoreStartFlag = 0XBA;
            PackageRequestWriteData writeData = TGProtocolParser.SetBackUpOrRestoreCmd(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_RestoreStart, false, restoreStartFlag, null, CompleteSendRestoreStartCommand);
            return _serverProxy.SendRequestWriteData(writeData);
        }

        /// <summary>
        /// 完成发送还原命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteSendRestoreStartCommand(object sender,CompletePackageRequestEventArgs e)
        {
            // Any failure of the start command ends a restore here with RestoreSystemConfigFail,
            // whatever the restore type.
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSystemConfigFail);
                return;
            }
            // The header goes first; the sender data follows only after the header write succeeds.
            SendBackUpFileHeader(_senderIndex);
        }


        /// <summary>
        /// 检验发送卡信息符合规则，返回true；否则，返回false
        /// </summary>
        /// <returns></returns>
        private bool CheckOutSenderInfo()
        {
            // The file's sender module ID (bytes 0–1 of the header) must equal the module ID of
            // the connected sender.
            if (_checkOutParam.SenderModuleID != _senderModuleID)
            {
                InvokeCallBack(RestoreRes.CheckOutSenModuleIDFail);
                return false;
            }
            // Both integrity tags in the trailer must equal 0x33CCAA55, stored little-endian as
            // the bytes 55 AA CC 33.
            if (_checkOutParam.SenderParamIntegrityTag != 0x33CCAA55u)
            {
                InvokeCallBack(RestoreRes.CheckOutSenIntegrityFail);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断扫描卡信息是否与备份文件中的信息吻合
        /// </summary>
        /// <returns></returns>
        private bool CheckOutScanInfo()
        {
            // Same rules as CheckOutSenderInfo, applied to the scan card ID read from the hardware
            // and the scan tag at trailer offset 64.
            if (_checkOutParam.ScanModuleID != _scanModuleID)
            {
                InvokeCallBack ( RestoreRes.CheckOutScanModuleIDFail);
                return false;
            }
            if (_checkOutParam.ScanParamIntegrityTag != 0x33CCAA55u)
            {
                InvokeCallBack( RestoreRes.CheckOutScaIntegrityFail);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 从备份文件中读取校验信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="checkOutParam"></param>
        /// <returns></returns>
        private bool ParseCheckInfoFromFile(string filePath, out CheckOutParams checkOutParam)
        {
            // The out value is always assigned, so callers get an empty CheckOutParams on any
            // failure path.
            checkOutParam = new CheckOutParams();
            if (BackUpFileCreator.GetBackUpFileLength(filePath, out _fileTotalLength))
            {
                // A file shorter than the 256-byte header cannot hold valid parameters.
                if (_fileTotalLength < 256)
                {
                    return false;
                }
                try
                {
                    byte[] checkData;
                    if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, 0, 256, out checkData))
                    {
                        // Module IDs are little-endian 16-bit values: the sender's at header
                        // offset 0 and the scan card's at offset 0x80.
                        checkOutParam.SenderModuleID = (UInt16)((checkData[1] << 8) + checkData[0]);
                        checkOutParam.ScanModuleID = (UInt16)((checkData[0x81] << 8) + checkData[0x80]);
                        // Bytes 6..45 of the header hold a UTF-8 tag, with trailing NUL padding
                        // removed.
                        checkOutParam.BackUpFileTag = Encoding.UTF8.GetString(checkData, 6, 40).Trim('\0');
                    }
                    else
                    {
                        return false;
                    }
                    byte[] checkData2;
                    // The trailer is the last 128 bytes. Only its first 72 bytes are decoded here.
                    if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, _fileTotalLength - 128, 128, out checkData2))
                    {
                        // Trailer fields are little-endian 32-bit values at offsets 0, 4, 64 and
                        // 68. The int shift can go negative for high bytes ≥ 0x80, but the cast to
                        // uint keeps the bit pattern in an unchecked context.
                        checkOutParam.SenderParamIntegrityTag = (uint)((checkData2[3] << 24) + (checkData2[2] << 16) + (checkData2[1] << 8) + (checkData2[0]));
                        checkOutParam.SenderParamLen = ((uint)checkData2[7] << 24) + ((uint)checkData2[6] << 16) + ((uint)checkData2[5] << 8) + checkData2[4];
                        checkOutParam.ScanParamIntegrityTag = (uint)((checkData2[67] << 24) + (checkData2[66] << 16) + (checkData2[65] << 8) + (checkData2[64]));
                        checkOutParam.ScanderParamLen = ((uint)checkData2[71] << 24) + ((uint)checkData2[70] << 16) + ((uint)checkData2[69] << 8) + checkData2[68];
                        // The widening to ulong keeps the sum from wrapping, so a huge
                        // SenderParamLen cannot pass this check. For example, 256 + 0xFFFFFF80
                        // exceeds any 32-bit length.
                        if ((ulong)_senderParamStartIndex + checkOutParam.SenderParamLen > _fileTotalLength)
                        {
                            return false;
                        }
                        // Scan records begin right after the sender block. With SenderParamLen
                        // 1000, scan data starts at offset 1256.
                        _scandParamStartIndex += checkOutParam.SenderParamLen;
                        checkOutParam.SenderParamLen = checkOutParam.SenderParamLen;
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }
                catch (System.Exception ex)
                {
                    SystemLogCtrl.Error("从备份文件中获取校验信息出错" +ex.ToString());
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取当前端口下扫描卡的ID号
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        private void ReadScanModuleID(byte senderIndex,byte portIndex)
        {
            // Asks the scan card on portIndex of sender senderIndex for its module ID. The reply
            // is handled in CompleteModuleID.
            PackageRequestReadData readData = TGProtocolParser.ReadScanCardModle(_selectedPortName, senderIndex, portIndex, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                STR_TAG_ReadScanModuleID, null, CompleteModuleID);
            _serverProxy.SendRequestReadData(readData);
        }

        /// <summary>
        /// 读取ModuleID完成
        /// </summary>
        private void CompleteModuleID(object sender,CompletePackageRequestEventArgs e)
        {
            // With _portCount 4, ports 0 to 3 are tried in turn before ReadScanModuleIDFail is
            // reported.
            if (!CheckResultOK(e))
            {
                // A failed read moves on to the next port. Probing stops once the next port
                // index is no longer below _portCount.
                if (e.Request.PortAddr + 1 < _portCount)
                {
                    _curPortIndex++;
                    ReadScanModuleID(e.Request.DesAddr, _curPortIndex);
                }
                else
                {
                    InvokeCallBack(RestoreRes.ReadScanModuleIDFail);
                }
                return;
            }
            // Overwrites _scanModuleID with the value read from the hardware, which
            // CheckOutScanInfo then compares.
            if (TGProtocolParser.ParseScanCardModle(e.Request as PackageRequestReadData, out _scanModuleID))
            {
                // The first port whose scan card matches the file's scan module ID is used for the
                // restore.
                if (_scanModuleID == _checkOutParam.ScanModuleID)
                {
                    // Pins the port index to the one that actually answered.
                    _curPortIndex = e.Request.PortAddr;
                    if (CheckOutScanInfo())
                    {
                        SendBackUpParamToHW();
                    }
                }
                else
                {
                    // A card of the wrong type is skipped the same way as a failed read.
                    // CheckOutScanModuleIDFail is reported only after the last port.
                    if (e.Request.PortAddr + 1 < _portCount)
                    {
                        _curPortIndex++;
                        ReadScanModuleID(e.Request.DesAddr, _curPortIndex);
                        return;
                    }
                    else
                    {
                        InvokeCallBack( RestoreRes.CheckOutScanModuleIDFail);
                        return;
                    }
                }
            }
            else
            {
                // A reply that cannot be parsed ends probing immediately, even if ports remain.
                InvokeCallBack(RestoreRes.ReadScanModuleIDFail);
                return;
            }
        }

        /// <summary>
        /// 根据还原方式，发送还原给硬件
        /// </summary>
        private void SendBackUpParamToHW()
        {
            // A sender-only restore does not reach this point from RestoreBackUpParamToHW, which
            // starts the sender directly.
            if (_restoreType == RestoreType.RestoreSender)
            {
                InvokeCallBack(RestoreRes.RestoreSenderBegin);
                SendRestoreStartCommand(_senderIndex);
                return;
            }
            else if ((_restoreType == RestoreType.RestoreScan) || (_restoreType == RestoreType.RestoreSysten))
            {
                // Scan records are written first. A system restore then continues to the sender
                // from CompleteWriteScanData.
                InvokeCallBack(RestoreRes.RestoreScanBegin);
                this.RestoreScanderParamConfig();
            }
        }


        /// <summary>
        /// 发送备份文件头数据
        /// </summary>
        /// <param name="senderIndex"></param>
        private void SendBackUpFileHeader(byte senderIndex)
        {
            byte[] headData;
            // The header sent to the sender is the first 256 bytes of the backup file, unchanged.
            if (BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, 0, 256, out headData))
            {
                PackageRequestWriteData writeData = TGProtocolParser.WriteBackUpFileHeader(_selectedPortName, _senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteSenderData", false, headData, null, CompleteWriteHeaderData);
                _serverProxy.SendRequestWriteData(writeData);
            }
            else
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }
        /// <summary>
        /// 头文件复值成功
        /// </summary>
        private void CompleteWriteHeaderData(object sender,CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            // The whole sender payload is built once here. RestoreSenderConfig then sends
            // consecutive slices of it.
            _senderRestoreData = GetSenderRestoreData();
            RestoreSenderConfig();
        }

        /// <summary>
        /// 获取发送卡还原数据
        /// </summary>
        /// <returns></returns>
        private byte[] GetSenderRestoreData()
        {
            // _senderParamStartIndex is still 256 at this point, so this reads the sender block
            // that ParseCheckInfoFromFile bounds-checked.
            byte[] senderData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex, _checkOutParam.SenderParamLen);
            byte[] verifyData;
            // The result is SenderParamLen + 64 bytes, which matches the totals used by
            // RestoreSenderConfig and CompleteWriteSenderData.
            byte[] retData= new byte [senderData.Length+64];
            // The 64 verify bytes are the first half of the trailer and include the integrity tags
            // and lengths.
            BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, _fileTotalLength - 0x80, 64, out verifyData);
            Array.Copy(senderData, 0, retData, 0, senderData.Length);   //发送卡数据
            Array.Copy(verifyData, 0, retData, senderData.Length, 64);        //校验数据

            return retData;
        }


        private void RestoreSenderConfig()
        {
            string tag = string.Empty;
            byte[] sendData;
            // Remaining bytes are measured against SenderParamLen + 64 because the verify bytes
            // are sent as part of the payload.
            int leftSenLen=(int)(_checkOutParam.SenderParamLen+64-_curSendSenderLength);
            // Sends a full 512-byte chunk while more remains; otherwise it sends the exact
            // remainder, so the last chunk can be shorter.
            if (leftSenLen > ONE_PACK_SEND_LEN)
            {
                sendData = new byte [ONE_PACK_SEND_LEN];
                Array.Copy(_senderRestoreData, _curSendSenderLength, sendData, 0, ONE_PACK_SEND_LEN);
                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;

            }
            else
            {
                sendData = new byte[leftSenLen];
                Array.Copy(_senderRestoreData, _curSendSenderLength, sendData, 0, leftSenLen);
                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;
            }
            // Counts the packets issued, so a failure log names the packet that failed.
            errorPack = errorPack+1;
            // Progress advances before the write completes. CompleteWriteSenderData compares this
            // total to decide whether to send again or finish.
            _curSendSenderLength += (uint)sendData.Length;
            SendDataToSender(sendData);
        }

        private void RestoreSenderParamConfig()
        {
            string tag = string.Empty;
            byte[] sendData;
            int leftSenLen=(int)(_checkOutParam.SenderParamLen-_curSendSenderLength);
            if (leftSenLen > ONE_PACK_SEND_LEN)
            {
                sendData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex, (uint)ONE_PACK_SEND_LEN);
                tag = STR_TAG_SendDataToSender;
                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;
            }
            else
            {
                byte[] oldSendData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex, (uint)leftSenLen);
                sendData = new byte[oldSendData.Length+64];
                byte[] verifyData;
                BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, _fileTotalLength-0x80, 64, out verifyData);
                Array.Copy(oldSendData, 0, sendData, 0, oldSendData.Length);
                Array.Copy(verifyData, 0, sendData, oldSendData.Length, 64);
            }
            if (sendData != null)
            {
                errorPack = errorPack + 1;
                _curSendSenderLength += (uint)sendData.Length;
                SendDataToSender(sendData);
            }
            else
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }

        private void SendDataToSender(byte[] sendData)
        {
            // Each chunk is one write request. Its completion drives the next chunk, so only one
            // chunk is in flight at a time.
            PackageRequestWriteData writeData = TGProtocolParser.RestoreSenderConfig(_selectedPortName, _senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteSenderData", false, sendData, null, CompleteWriteSenderData);
            this._serverProxy.SendRequestWriteData(writeData);
            
        }

        private void CompleteWriteSenderData(object sender, CompletePackageRequestEventArgs e)
        {
            // A failed chunk still writes a finish flag, 0x79, so the card learns the restore
            // failed. The fail tag makes CompleteWriteRestoreFinishFlag report RestoreSenderFail.
            if (!CheckResultOK(e))
            {
                this.SetRestoreFinishCmd(_senderIndex, 0x79, STR_TAG_Sender_RestoreFail);
                SystemLogCtrl.Error("==================发送卡还原时出错的数据包为：" + errorPack.ToString());
                return;
            }
            // Once every byte, including the 64 verify bytes, has been sent, finish flag 0x78 with
            // the success tag starts verification.
            if (_curSendSenderLength >= _checkOutParam.SenderParamLen+64)
            {
                this.SetRestoreFinishCmd(_senderIndex, 0x78, STR_TAG_Sender_RestoreSuceed);
            }
            else
            {
                RestoreSenderConfig();

            }
        }

        private void RestoreScanderParamConfig()
        {
            ScanBackUpParamItem scanderItem = new ScanBackUpParamItem();

            // Each scan record begins with 10 bytes: a 32-bit target address, a 16-bit delay in
            // milliseconds, and a 32-bit data length, all little-endian.
            byte[] scanCardInfoData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, 10);
            if (scanCardInfoData == null || scanCardInfoData.Length < 10)
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }
            // The offset advances past the header now, so the read below starts at the record's
            // data.
            _scandParamStartIndex +=10;  //扫描卡基本信息为10个字节
            scanderItem.ScanAddr = (((uint)(scanCardInfoData[3]) << 24) +
                                  ((uint)(scanCardInfoData[2]) << 16) +
                                  ((uint)(scanCardInfoData[1]) << 8) +
                                  (scanCardInfoData[0]));
            // DelayMillsecond is read from bytes 4–5. SendDataToScanEx sleeps for this long after
            // issuing each write for the record.
            scanderItem.DelayMillsecond = (scanCardInfoData[5] << 8) + scanCardInfoData[4];
            scanderItem.ReadParamLength = ((uint)(scanCardInfoData[9]) << 24) +
                                   (((uint)scanCardInfoData[8]) << 16) +
                                   ((uint)scanCardInfoData[7] << 8) +
                                     (scanCardInfoData[6]);
            // Rejects a record whose stated length runs past the file end, using ulong so the sum
            // cannot wrap.
            if ((ulong)_scandParamStartIndex + scanderItem.ReadParamLength > _fileTotalLength)
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }
            byte[] scanData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, scanderItem.ReadParamLength);
            if (scanData != null)
            {
                // The record is counted in full, header included, when it is started. For large
                // records this happens before their packets go out.
                _curSendScanLength = _curSendScanLength + scanderItem.ReadParamLength + 10;
                //超过1M的配置参数需要分批发送
                if (scanderItem.ReadParamLength >= MAX_DATA_LEN)
                {
                    // Large records keep their start offset unchanged. CompleteWriteScanData moves
                    // past them only after the last packet.
                    _sendLargeLen = 0;
                    _tempScanItem = scanderItem;
                    this.RestoreLargeDataToScander();
                    return;
                }
                // Small records are sent in one request, and the offset moves to the next record
                // header before the send.
                _scandParamStartIndex += scanderItem.ReadParamLength;
                this.SendDataToScanEx(scanData, scanderItem, STR_TAG_SendDataToScander);
            }
            else
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
            }

        }


        /// <summary>
        /// 发送大于1M的数据，每个包的长度仍保证在4K
        /// </summary>
        private void RestoreLargeDataToScander()
        {
            int sendLen=0;
            string tag ="";
            // The whole record is read from the file on each call, and only the slice at
            // _sendLargeLen is sent.
            byte[] scanData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, _tempScanItem.ReadParamLength);
            // Remaining bytes above 4096 are tagged Begin, so another packet follows; the rest are
            // tagged End. For a 1048576-byte record, 255 packets are Begin and the 256th, exactly
            // 4096 bytes, is End.
            if (_tempScanItem.ReadParamLength - _sendLargeLen > ONE_PACK_LEN)
            {
                sendLen = ONE_PACK_LEN;
                tag = STR_TAG_SendDataToScander_Begin;
            }
            else
            {
                sendLen = (int)(_tempScanItem.ReadParamLength - _sendLargeLen);
                tag = STR_TAG_SendDataToScaner_End;
            }
            byte[] sendData = new byte[sendLen];
            Array.Copy(scanData, _sendLargeLen, sendData, 0, sendLen);
            // Progress is updated before the send. The next call, from CompleteWriteScanData,
            // picks up at this offset.
            _sendLargeLen += sendLen;
            this.SendDataToScanEx(sendData,_tempScanItem,tag);
        }

        private void SendDataToScanEx(byte[] sendData,ScanBackUpParamItem item,string strTag)
        {
            // The 32-bit scan address is split into two 16-bit halves for the request. For
            // example, 0x00012000 gives H 0x0001 and L 0x2000.
            ushort scanAddr_H = (ushort)(item.ScanAddr >> 16);
            ushort scanAddr_L = (ushort)(item.ScanAddr);
            // The write goes to the port and scan board broadcast addresses under the chosen
            // sender index. The tag tells CompleteWriteScanData which step this packet was.
            PackageRequestWriteData writeData = new PackageRequestWriteData(_selectedPortName, 0xFE, this._senderIndex, 0x01,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, scanAddr_H, scanAddr_L, 00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, sendData, sendData.Length, null, CompleteWriteScanData);
            this._serverProxy.SendRequestWriteData(writeData);
            // The wait runs on the calling thread after the request is issued and before control
            // returns to the completion chain.
            if (item.DelayMillsecond > 0)
            {
                Thread.Sleep(item.DelayMillsecond);
            }

        }

        private void CompleteWriteScanData(object sender,CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }

            // The last packet of a large record either ends scan restore or moves on to the next
            // record.
            if(e.Request.Tag==STR_TAG_SendDataToScaner_End)
            {
                // All scan bytes counted. A system restore now starts the sender phase; a
                // scan-only restore reports success.
                if (_curSendScanLength >= _checkOutParam.ScanderParamLen)
                {
                    if (_restoreType == RestoreType.RestoreSysten)
                    {
                        InvokeCallBack(RestoreRes.RestoreSenderBegin);
                        SendRestoreStartCommand(_senderIndex);
                    }
                    else
                    {
                        InvokeCallBack(RestoreRes.RestoreScanSuceed);
                    }
                }
                else
                {
                    // The offset is moved past the large record's data here because
                    // RestoreScanderParamConfig left it at the data start.
                    _scandParamStartIndex += _tempScanItem.ReadParamLength;
                    RestoreScanderParamConfig();
                }
            }
            else if (e.Request.Tag == STR_TAG_SendDataToScander_Begin)
            {
                // Each 4096-byte packet targets the next 4096 bytes of scan address space.
                _tempScanItem.ScanAddr += (uint)ONE_PACK_LEN;
                RestoreLargeDataToScander();
            }
            else if (e.Request.Tag == STR_TAG_SendDataToScander)
            {
                // Same completion rule as for the End packet. Small records already advanced the
                // file offset before sending.
                if (_curSendScanLength >= _checkOutParam.ScanderParamLen)
                {
                    if (_restoreType == RestoreType.RestoreSysten)
                    {
                        InvokeCallBack(RestoreRes.RestoreSenderBegin);
                        SendRestoreStartCommand(_senderIndex);
                    }
                    else
                    {
                        InvokeCallBack(RestoreRes.RestoreScanSuceed);
                    }
                }
                else
                {
                    RestoreScanderParamConfig();
                }
            }

        }

        /// <summary>
        /// 检验数据包返回的结果
        /// </summary>
        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
            // A request counts as successful only when the package result, the communication
            // result and the device acknowledgement code are all good.
            if ((e.Request.PackResult == PackageResults.ok)
                && (e.Request.CommResult == CommResults.OK)
                && (e.Request.AckCode == 0))
            {
                return true;
            }
            return false;
            
        }

        /// <summary>
        /// 设置还原结束标记
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        private void SetRestoreFinishCmd(byte senderIndex,byte data,string strTag)
        {
            // data is 0x78 on success or 0x79 on failure, and strTag decides how
            // CompleteWriteRestoreFinishFlag continues.
            PackageRequestWriteData readData = TGProtocolParser.SetRestoreFinishFlag(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, null, CompleteWriteRestoreFinishFlag);
            _serverProxy.SendRequestWriteData(readData);
        }
        /// <summary>
        /// 完成写入还原标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteWriteRestoreFinishFlag(object sender,CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            // Only the success flag leads to reading the card's verification result. The fail flag
            // just reports the sender failure.
            if (e.Request.Tag == STR_TAG_Sender_RestoreSuceed)
            {
                this.ReadRestoreCheckOutResult(_senderIndex);
            }
            else if (e.Request.Tag == STR_TAG_Sender_RestoreFail)
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
            
        }
        /// <summary>
        /// 读取发送卡校验结果
        /// </summary>
        /// <param name="senderIndex"></param>
        private void ReadRestoreCheckOutResult(byte senderIndex)
        {
            // The reply is decoded by ParseRestoreFinishFlag in CompleteReadRestoreFinishFlag.
            PackageRequestReadData readData = TGProtocolParser.ReadRestoreFinishFlag(_selectedPortName, _senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadRestoreFinish", 1, null, CompleteReadRestoreFinishFlag);
            _serverProxy.SendRequestReadData(readData);
        }

        private void CompleteReadRestoreFinishFlag(object sender,CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            int resutl = 0;
            TGProtocolParser.ParseRestoreFinishFlag(e.Request as PackageRequestReadData, out resutl);
            // 0x80 means the card accepted the data; 0x81 means its own check failed; any other
            // value is treated as a sender failure.
            if (resutl == 0x80)
            {
                // Waits by calling CustomTransform.Delay seventeen times before asking for the
                // final hardware flag.
                for (int i = 0; i < 17; i++)
                {
                    CustomTransform.Delay(INTREVAL_TIME, 100);
                }
                ReadHWRestoreFinishFalg(_senderIndex);
            }
            else if (resutl == 0x81)
            {
                InvokeCallBack(RestoreRes.HWCheckOutFail);
            }
            else
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }

        }

        private void ReadHWRestoreFinishFalg(byte senderIndex)
        {
            PackageRequestReadData readData = TGProtocolParser.ReadHWRestoreFinishFlag(_selectedPortName,senderIndex, 1000, "ReadRestoreFinish",1, null, CompleteReadHWRestoreFinishFlag);
            _serverProxy.SendRequestReadData(readData);
        }

        private void CompleteReadHWRestoreFinishFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            int resutl = 0;
            TGProtocolParser.ParseRestoreFinishFlag(e.Request as PackageRequestReadData, out resutl);
            // Only 0x64 counts as a finished restore. The success or failure result depends on
            // whether this was a full system restore or sender-only.
            if (resutl == 0x64)
            {
                if (_restoreType == RestoreType.RestoreSysten)
                {
                    InvokeCallBack(RestoreRes.RestoreSystemCongigSuceed);
                }
                else
                {
                    InvokeCallBack(RestoreRes.RestoreSenderSuceed);
                }
            }
            else
            {
                if (_restoreType == RestoreType.RestoreSysten)
                {
                    InvokeCallBack(RestoreRes.RestoreSystemConfigFail);
                }
                else
                {
                    InvokeCallBack(RestoreRes.RestoreSenderFail);
                }
            }

        }


        /// <summary>
        /// 完成还原标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteSetRestoreFinishFlag(object sender,CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            InvokeCallBack(RestoreRes.RestoreSystemCongigSuceed);
        }

        #endregion

        #region eventTriger

        private void OnBackUpFileCheckOutEvent(Object sender,CheckOutRes res)
        {
            if (BackUpFileCheckOutEvent != null)
            {
                BackUpFileCheckOutEvent.BeginInvoke(sender, res, null, null);
            }
        }

        private void OnCompleteRestoreEvent(Object sender,RestoreRes res)
        {
            if (CompleteRestoreEvent != null)
            {
                CompleteRestoreEvent.BeginInvoke(res, null, null);
            }
        }

        /// <summary>
        /// Runs synchronously on whatever thread delivered the completion, so a slow callback
        /// delays the next step of the chain.
        /// </summary>
        private void InvokeCallBack(RestoreRes res)
        {
            if (_callBack != null)
            {
                _callBack.Invoke(res);
            }
        }
        #endregion
    }

}
