/*
 * Restores a backup file to the hardware through a chain of asynchronous proxy requests, where
 * each completion handler issues the next request. RestoreBackUpParamToHW resets the shared
 * progress fields and parses the file's 256-byte header and 128-byte trailer. It then checks
 * module IDs and integrity tags and runs the scan-board phase, the sender phase, or scan followed
 * by sender. The scan phase walks 10-byte records stored after the sender block and writes each
 * record to the boards. The sender phase writes the header, then the sender block plus 64 trailer
 * bytes in 512-byte packets, then sets and polls finish flags; outcomes are reported as RestoreRes
 * values through the constructor's callback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using System.Threading;
using System.Diagnostics;
using SyveTra.GigabitSystem.Files;
using System.Windows.Forms;
using SyveTra.GigabitSystem.SystemLogNamespace;
using SyveTra.GigabitSystem.ScanBoardCapabilityNamespace;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 处理器-系统还原
    /// </summary>
    public class RestoreSystemParamAccessor : HWConfigAccessorBase
    {
        #region 事件

        /// <summary>
        /// Raised only through OnBackUpFileCheckOutEvent; the restore chain itself reports its
        /// results through _callBack.
        /// </summary>
        public event BackUpFileCheckOutEventHandler BackUpFileCheckOutEvent;

        /// <summary>
        /// Raised only through OnCompleteRestoreEvent, asynchronously via BeginInvoke.
        /// </summary>
        public event CompleteRestoreEventHandler CompleteRestoreEvent;

        #endregion

        #region 常量

        /// <summary>
        /// 获取扫描板ID超时标签
        /// </summary>
        private readonly string STR_TAG_ReadScanModuleID = "StrReadScanModuleID";

        /// <summary>
        /// 发送数据标签
        /// </summary>
        private readonly string STR_TAG_SendDataToSender = "StrSenderToSender";

        /// <summary>
        /// 发送命令到扫描板超时标签
        /// </summary>
        private readonly string STR_TAG_SendDataToScander_Begin = "StrSenderToScander_Begin";

        /// <summary>
        /// 发送数据到扫描板超时标签
        /// </summary>
        private readonly string STR_TAG_SendDataToScander = "StrSenderToScander";

        /// <summary>
        /// 向扫描板发送结束命令
        /// </summary>
        private readonly string STR_TAG_SendDataToScaner_End = "StrSenderToScanerEnd";

        /// <summary>
        /// 还原开始标签
        /// </summary>
        private readonly string STR_TAG_RestoreStart = "RestoreStart";

        /// <summary>
        /// 发送卡还原失败标签
        /// </summary>
        private readonly string STR_TAG_Sender_RestoreFail = "StrSenderRestoreFail";

        /// <summary>
        /// 发送卡还原成功标签
        /// </summary>
        private readonly string STR_TAG_Sender_RestoreSuceed = "StrSenderRestoreSuceed";

        /// <summary>
        /// 读取扫描板还原结果时间
        /// </summary>
        private readonly int INTREVAL_TIME = 5000;

        /// <summary>
        /// 一包数据大小
        /// </summary>
        private readonly int ONE_PACK_LEN = 4 * 1024;

        /// <summary>
        /// Packet size for the sender phase: the sender buffer is written in pieces of at most 512
        /// bytes, while scan data uses ONE_PACK_LEN.
        /// </summary>
        private readonly int ONE_PACK_SEND_LEN = 512;
        

        /// <summary>
        /// 最大的数据长度
        /// </summary>
        private readonly int MAX_DATA_LEN = 1024 * 1024;

        #endregion

        #region 变量

        /// <summary>
        /// 备份文件路径
        /// </summary>
        private string _backUpFilePath;

        /// <summary>
        /// 端口数量
        /// </summary>
        private byte _portCount = 0;

        /// <summary>
        /// 当前端口号
        /// </summary>
        private byte _curPortIndex = 0;

        /// <summary>
        /// 数据校验参数
        /// </summary>
        private CheckOutParams _checkOutParam;

        /// <summary>
        /// 文件长度
        /// </summary>
        private uint _fileTotalLength = 0;

        /// <summary>
        /// 当前发送扫描参数长度
        /// </summary>
        private uint _curSendScanLength = 0;

        /// <summary>
        /// 当前发送发送卡参数长度
        /// </summary>
        private uint _curSendSenderLength = 0;

        /// <summary>
        /// 扫描配置参数起始地址
        /// </summary>
        private uint _scandParamStartIndex = 0x100;

        /// <summary>
        /// 发送卡配置参数起始地址
        /// </summary>
        private uint _senderParamStartIndex = 0x100;

        /// <summary>
        /// Receives every RestoreRes status that InvokeCallBack reports; when null, progress and
        /// results are silently dropped.
        /// </summary>
        private CompleteRestoreEventHandler _callBack;

        /// <summary>
        /// 错误的包检查
        /// </summary>
        int errorPack = 0;

        /// <summary>
        /// 发送卡索引
        /// </summary>
        private byte _senderIndex = 0;

        /// <summary>
        /// Module ID parsed from the scan board that answered CompleteModuleID; CheckOutScanInfo
        /// compares it with the file's value.
        /// </summary>
        private int _scanModuleID = 0;

        /// <summary>
        /// Module ID of the selected port's equipment, set by GetPortCount and compared with the
        /// file's sender ID in CheckOutSenderInfo.
        /// </summary>
        private int _senderModuleID = 0;

        /// <summary>
        /// Built once by GetSenderRestoreData before the first sender packet; RestoreSenderConfig
        /// slices it using _curSendSenderLength as the offset.
        /// </summary>
        private byte[] _senderRestoreData;

        /// <summary>
        /// Selects which phases run and decides, after the scan phase, whether the sender phase
        /// follows.
        /// </summary>
        private RestoreType _restoreType = RestoreType.RESTORE_SENDAND_SCAN;

        /// <summary>
        /// The scan record being sent in 4 KiB chunks; its ScanAddr is advanced by each completed
        /// chunk, so later chunks land at higher addresses.
        /// </summary>
        private ScanBackUpParamItem _tempScanItem;

        /// <summary>
        /// 发送的大数据长度
        /// </summary>
        int _sendLargeLen = 0;

        List<int> portList = new List<int>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">RCS服务代理</param>
        /// <param name="selectedPortName">端口名</param>
        /// <param name="callBack">回调函数</param>
        public RestoreSystemParamAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName, CompleteRestoreEventHandler callBack)
            : base(serverProxy, selectedPortName)
        {
            _callBack = callBack;
        }

        #endregion

        /// <summary>
        /// 从还原系统中还原参数
        /// </summary>
        /// <param name="filePath">备份文件路径</param>
        /// <param name="index">发送卡索引</param>
        /// <param name="restoreType">还原类型</param>
        public void RestoreBackUpParamToHW(string filePath, byte index, RestoreType restoreType)
        {
            // Progress fields live on the instance, so every run must reset them, or a second
            // restore would continue from the first run's offsets.
            errorPack = 0;
            // Both start offsets must be 0x100 before parsing, because ParseCheckInfoFromFile
            // checks the sender block from this offset and then moves the scan offset past it.
            _scandParamStartIndex = 0x100;
            _senderParamStartIndex = 0x100;
            _curSendScanLength = 0;
            _curSendSenderLength = 0;

            _backUpFilePath = filePath;
            _restoreType = restoreType;
            _senderIndex = index;

            _curPortIndex = 0;
            // Refreshes _portCount and _senderModuleID. The scan-board search and the sender ID
            // check both depend on these values, so this call must come before them.
            GetPortCount();

            // Fills _checkOutParam and _fileTotalLength; every later step reads these values.
            if (!ParseCheckInfoFromFile(filePath, out _checkOutParam))
            {
                InvokeCallBack(RestoreRes.CheckOutFileFail);

                return;
            }
            // Restore types that include scan boards start with the scan phase. For
            // RESTORE_SENDAND_SCAN the sender phase is started from CompleteWriteScanData once all
            // scan bytes are written.
            if(_restoreType == RestoreType.RESTORE_SENDAND_SCAN || _restoreType == RestoreType.RESTORE_SCAN)
            {
                // The sender ID and tag are checked before any board is written, so a mismatched
                // file fails without changing hardware. RESTORE_SCAN skips this check.
                if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN && !CheckOutSenderInfo())
                {
                    return;
                }
                // Starts the search for a matching scan board at port 0; CompleteModuleID moves on
                // to later ports.
                ReadScanModuleID(_senderIndex, 0);
            }
            else
            {
                 // Sender-only restore: after the check passes, the chain begins directly with the
                 // restore start command.
                 if(!CheckOutSenderInfo())
                 {
                     return;
                 }
                 InvokeCallBack(RestoreRes.RestoreSenderBegin);
                SendRestoreStartCommand(_senderIndex);
            }
        }

        /// <summary>
        /// 获取端口数量
        /// </summary>
        private void GetPortCount()
        {
            //获取接收卡的端口数
            int senderModuleID = 0; 
            // When the port name is not in the equipment table, _portCount and _senderModuleID
            // keep whatever values they already held.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                senderModuleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;

                _senderModuleID = senderModuleID;
                // The port count comes from the sender's module ID and limits how many ports
                // CompleteModuleID will try.
                _portCount = (byte)CustomTransform.GetPortNumber(senderModuleID);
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
            // Command byte passed unchanged to SetBackUpOrRestoreCmd; the success of the command
            // is judged only in CompleteSendRestoreStartCommand.
            byte command = 186;
            PackageRequestWriteData request = TGProtocol.TGProtocolParser.SetBackUpOrRestoreCmd(_selectedPortName,
                                                                            senderIndex,
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                            STR_TAG_RestoreStart, false,
                                                                            command, null, CompleteSendRestoreStartCommand);

            // Only tells whether the proxy accepted the request; the callers ignore this value and
            // rely on the completion handler.
            bool isPacket = _serverProxy.SendRequestWriteData(request);

            return isPacket;
        }

        /// <summary>
        /// 完成发送还原开始命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteSendRestoreStartCommand(object sender, CompletePackageRequestEventArgs e)
        {
            //如果应答不成功
            if (!CheckResultOK(e))
            {
                // A rejected start command ends the run before any sender data is written.
                InvokeCallBack(RestoreRes.RestoreSystemConfigFail);
                return;
            }
            // Next link in the sender chain: the 256-byte file header is written before the
            // parameter packets.
            SendBackUpFileHeader(_senderIndex);
        }

        /// <summary>
        /// 校验发送卡模块ID
        /// </summary>
        /// <returns></returns>
        private bool CheckOutSenderInfo()
        {
            //检验发送卡
            if (_checkOutParam.SenderModuleID != _senderModuleID)
            {
                InvokeCallBack(RestoreRes.CheckOutSenModuleIDFail);
                return false;
            }

            // Both the sender and scan sections must carry this exact 32-bit little-endian tag in
            // the trailer, or the restore stops with an integrity failure.
            if (_checkOutParam.SenderParamIntegrityTag != 0x33CCAA55)
            {
                InvokeCallBack(RestoreRes.CheckOutSenIntegrityFail);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 校验扫描板ID
        /// </summary>
        /// <returns></returns>
        private bool CheckOutScanInfo()
        {
            //检验扫描板
            if (_checkOutParam.ScanModuleID != _scanModuleID)
            {
                // CompleteModuleID only calls this after the IDs already matched, so on that path
                // only the tag check below can fail.
                InvokeCallBack(RestoreRes.CheckOutScanModuleIDFail);
                return false;
            }

            //检验扫描板参数
            if (_checkOutParam.ScanParamIntegrityTag != 0x33CCAA55)
            {
                InvokeCallBack(RestoreRes.CheckOutScaIntegrityFail);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 从备份文件中获取校验信息
        /// </summary>
        /// <param name="filePath">备份文件路径+名称</param>
        /// <returns>所有校验信息</returns>
        private bool ParseCheckInfoFromFile(string filePath, out CheckOutParams checkOutParam)
        {
            // Returns false when the length query fails, when the file is shorter than the
            // 256-byte header, when a read fails, when the sender block does not fit, or when an
            // exception occurs.
            checkOutParam = new CheckOutParams();

            //获取文件长度
            if (BackUpFileCreator.GetBackUpFileLength(filePath, out _fileTotalLength))
            {
                //还原系统配置参数文件不正确小于256字节
                if (_fileTotalLength < 0x100)
                {
                    return false;
                }
                else
                {
                    //获取备份文件的头部信息及发送卡ID
                    try
                    {
                        byte[] fileHeadData;
                        // Header fields are little-endian. For example, bytes 0x34 at 0x00 and
                        // 0x12 at 0x01 give SenderModuleID 0x1234. The scan ID is read the same
                        // way from 0x80–0x81.
                        if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, 0, 0X100, out fileHeadData))
                        {
                            checkOutParam.SenderModuleID = (ushort)((fileHeadData[0x01] << 8) + fileHeadData[0x00]);

                            checkOutParam.ScanModuleID = (ushort)((fileHeadData[0x81] << 8) + fileHeadData[0x80]);

                            // Reads 40 bytes starting at offset 6 as UTF-8 and trims trailing and
                            // leading NUL padding.
                            checkOutParam.BackUpFileTag = Encoding.UTF8.GetString(fileHeadData, 0x06, 0x28).Trim(new char[] { '\0' });
                        }
                        else
                        {
                            return false;
                        }

                        //获取发送卡与扫描板校验信息
                        byte[] checkOutData;
                        // The trailer is the last 128 bytes. Bytes 0–3 hold the sender tag and 4–7
                        // the sender length; bytes 64–67 hold the scan tag and 68–71 the scan
                        // length, all little-endian.
                        if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, _fileTotalLength - 128, 128, out checkOutData))
                        {
                            checkOutParam.SenderParamIntegrityTag = (uint)(checkOutData[3] << 24) + (uint)(checkOutData[2] << 16) +
                                                                    (uint)(checkOutData[1] << 8) + checkOutData[0];

                            checkOutParam.SenderParamLen = (uint)(checkOutData[7] << 24) + (uint)(checkOutData[6] << 16) +
                                                                    (uint)(checkOutData[5] << 8) + checkOutData[4];

                            checkOutParam.ScanParamIntegrityTag = (uint)(checkOutData[67] << 24) + (uint)(checkOutData[66] << 16) +
                                                                      (uint)(checkOutData[65] << 8) + checkOutData[64];

                            checkOutParam.ScanderParamLen = (uint)(checkOutData[71] << 24) + (uint)(checkOutData[70] << 16) +
                                                                     (uint)(checkOutData[69] << 8) + checkOutData[68];

                            //发送卡参数须位于文件头与校验信息之间
                            if ((ulong)_senderParamStartIndex + checkOutParam.SenderParamLen + 128 > _fileTotalLength)
                            {
                                // The file must hold the 256-byte header, the sender block and the
                                // 128-byte trailer; the ulong sum avoids uint wraparound. For
                                // example, with SenderParamLen 0x200 the file needs at least
                                // 256+512+128 = 896 bytes.
                                return false;
                            }

                            //重置扫描超始地址
                            _scandParamStartIndex += checkOutParam.SenderParamLen;

                            checkOutParam.SenderParamLen = checkOutParam.SenderParamLen;

                        }
                        else
                        {
                            return false;
                        }

                        // On success _scandParamStartIndex equals 0x100 + SenderParamLen, so scan
                        // records are read starting right after the sender block.
                        return true;

                    }
                    catch (System.Exception ex)
                    {
                        // Short arrays from the read helper surface as index exceptions here and
                        // turn into a false return.
                        Debug.WriteLine("从备份文件中获取校验信息出错" + ex.ToString());
                        return false;

                    }
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 读取扫描板ID
        /// </summary>
        private void ReadScanModuleID(byte senderIndex, byte portIndex)
        {
            // Reads the module ID of the scan board behind the given port; the answer is handled
            // by CompleteModuleID.
            PackageRequestReadData request0 = TGProtocol.TGProtocolParser.ReadScanCardModle(_selectedPortName,
                                                                     senderIndex, portIndex , 0,
                                                                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                     STR_TAG_ReadScanModuleID, null,
                                                                     CompleteModuleID);

            _serverProxy.SendRequestReadData(request0);
        }
        /// <summary>
        /// 完成读取扫描板ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteModuleID(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                // Ports are tried in order while a later one exists. With _portCount 4, ports 0 to
                // 3 are tried, and a failure on port 3 reports ReadScanModuleIDFail.
                if (e.Request.PortAddr + 1 < _portCount)
                {
                    _curPortIndex++;

                    // The retry uses the failed request's destination address as the sender index,
                    // so it stays on the same sender card.
                    ReadScanModuleID(e.Request.DesAddr, _curPortIndex);
                }
                else
                {
                    InvokeCallBack(RestoreRes.ReadScanModuleIDFail);
                }
                return;
            }

            //解析扫描板ID
            if (TGProtocol.TGProtocolParser.ParseScanCardModle(e.Request as PackageRequestReadData, out _scanModuleID))
            {
                //确保读取的扫描板ID与备份的扫描板ID是同一个
                if (_scanModuleID == _checkOutParam.ScanModuleID)
                {
                    // Records the port whose board matched before the scan phase starts.
                    _curPortIndex = e.Request.PortAddr;

                    if (CheckOutScanInfo())
                    {
                        SendBackUpParamToHW();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A board with a different module ID is skipped like a failed read; only when
                    // no port is left is the ID mismatch reported.
                    if (e.Request.PortAddr + 1 < _portCount)
                    {
                        _curPortIndex++;

                        ReadScanModuleID(e.Request.DesAddr, _curPortIndex);
                    }
                    else
                    {
                        InvokeCallBack(RestoreRes.CheckOutScanModuleIDFail);
                    }
                }
                return;
            }
            //读取扫描板ID失败
            else
            {
                // A response that cannot be parsed stops the search at once; other ports are not
                // tried.
                InvokeCallBack(RestoreRes.ReadScanModuleIDFail);
                return;
            }
        }

        /// <summary>
        /// 发送备份数据到硬件
        /// </summary>
        private void SendBackUpParamToHW()
        {
            // Dispatches on the restore type; the scan-including types continue with the first
            // scan record.
            if (_restoreType == RestoreType.RESTORE_SENDER)
            {
                InvokeCallBack(RestoreRes.RestoreSenderBegin);
                SendRestoreStartCommand(_senderIndex);
            }
            else if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN || _restoreType == RestoreType.RESTORE_SCAN)
            {
                InvokeCallBack(RestoreRes.RestoreScanBegin);
                RestoreScanderParamConfig();
            }
        }

        /// <summary>
        /// 发送备份文件头到发送卡
        /// </summary>
        /// <param name="senderIndex"></param>
        private void SendBackUpFileHeader(byte senderIndex)
        {
            byte[] headerData;
            // Reads the first 256 bytes of the file again and sends them unchanged as the header
            // write.
            if (BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, 0, 0X100, out headerData))
            {
                PackageRequestWriteData request = TGProtocol.TGProtocolParser.WriteBackUpFileHeader(_selectedPortName,
                                                                    _senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                    "WriteSenderData", false,
                                                                    headerData, null, CompleteWriteHeaderData);

                _serverProxy.SendRequestWriteData(request);
            }
            else
            {
                // Nothing has been sent yet, so a failed file read only reports the failure.
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }
        

        /// <summary>
        /// 完成备份文件头写入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteWriteHeaderData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            // The sender buffer is built once, after the header write succeeds;
            // RestoreSenderConfig then sends it in pieces.
            _senderRestoreData = GetSenderRestoreData();
            RestoreSenderConfig();
        }

        /// <summary>
        /// 获取发送卡还原数据
        /// </summary>
        /// <returns></returns>
        private byte[] GetSenderRestoreData()
        {
            //获取发送卡模块参数
            byte[] senderParamData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex,
                                                          (uint)_checkOutParam.SenderParamLen);

            byte[] senderCheckOut;
            // Buffer = sender block followed by the first 64 trailer bytes. For example,
            // SenderParamLen 1000 gives 1064 bytes. This reads from _senderParamStartIndex, which
            // is still 0x100 at this point.
            byte[] retSenderData = new byte[(senderParamData.Length + 64)];
            BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, _fileTotalLength - 128, 64, out senderCheckOut);

            System.Array.Copy(senderParamData, 0, retSenderData, 0, senderParamData.Length);
            // Appends the trailer's sender half (tag, length and the rest of its 64 bytes) so the
            // card receives its own check data after the parameters.
            System.Array.Copy(senderCheckOut, 0, retSenderData, senderParamData.Length, 64);


            return retSenderData;
        }
        /// <summary>
        /// 发送卡还原
        /// </summary>
        private void RestoreSenderConfig()
        {
            byte[] retSenderData;
            string strTag = string.Empty;

            // Remaining = SenderParamLen + 64 − bytes already sent. For a 1064-byte buffer the
            // packets are 512, 512 and 40 bytes.
            int curPackLen = (int)_checkOutParam.SenderParamLen + 64 - (int)_curSendSenderLength;
            if (curPackLen > ONE_PACK_SEND_LEN)
            {
                retSenderData = new byte[ONE_PACK_SEND_LEN];
                System.Array.Copy(_senderRestoreData, _curSendSenderLength, retSenderData, 0, ONE_PACK_SEND_LEN);
                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;
            }
            else
            {
                retSenderData = new byte[curPackLen];
                System.Array.Copy(_senderRestoreData, _curSendSenderLength, retSenderData, 0, curPackLen);
                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;
            }
            // Counts sent packets since the start of the run, so after a failure it gives the
            // 1-based number of the failing packet for the debug log.
            errorPack++;
            // CompleteWriteSenderData compares this total with SenderParamLen + 64 to decide
            // whether another packet follows.
            _curSendSenderLength += (uint)retSenderData.Length;

            SendDataToSender(retSenderData);

        }
        /// <summary>
        /// 发送卡还原
        /// </summary>
        private void RestoreSenderParamConfig()
        {
            byte[] retSenderData;
            string strTag = string.Empty;

            // Reads the sender block straight from the file in 512-byte pieces instead of from the
            // prebuilt buffer, adding the first 64 trailer bytes to the last piece. A null read
            // reports RestoreSenderFail.
            int curPackLen = (int)(_checkOutParam.SenderParamLen - _curSendSenderLength);
            if (curPackLen > ONE_PACK_SEND_LEN)
            {
                retSenderData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex,
                                                       (uint)ONE_PACK_SEND_LEN);

                strTag = STR_TAG_SendDataToSender;

                _senderParamStartIndex += (uint)ONE_PACK_SEND_LEN;
            }
            else
            {
                byte[] senderParamData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _senderParamStartIndex,
                                                          (uint)curPackLen);

                retSenderData = new byte[senderParamData.Length + 64];
                byte[] senderCheckOut;
                BackUpFileCreator.ReadChekOutDataFromFile(_backUpFilePath, _fileTotalLength - 128, 64, out senderCheckOut);

                System.Array.Copy(senderParamData, 0, retSenderData, 0, senderParamData.Length);
                System.Array.Copy(senderCheckOut, 0, retSenderData, senderParamData.Length, 64);
            }
            if (retSenderData != null)
            {
                errorPack++;
               _curSendSenderLength += (uint)retSenderData.Length;
                SendDataToSender(retSenderData);
            }
            //出错
            else
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }



        /// <summary>
        /// 发送还原数据到发送卡
        /// </summary>
        /// <param name="sendData"></param>
        private void SendDataToSender(byte[] sendData)
        {
            // Each packet's completion goes to CompleteWriteSenderData, which either sends the
            // next packet or finishes the sender phase.
            PackageRequestWriteData request = TGProtocol.TGProtocolParser.RestoreSenderConfig(_selectedPortName,
                                                                   _senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                   "WriteSenderData", false,
                                                                   sendData, null, CompleteWriteSenderData);

            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 完成发送卡参数包写入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteWriteSenderData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                // A failed packet still writes the finish flag, with byte 121 and the failure tag,
                // so that CompleteWriteRestoreFinishFlag reports RestoreSenderFail.
                SetRestoreFinishCmd(_senderIndex, 121, STR_TAG_Sender_RestoreFail);
                Debug.WriteLine("==================发送卡还原时出错的数据包为：" + errorPack.ToString());
                return;
            }
            // Packets keep going until the whole buffer (block plus 64 trailer bytes) has been
            // sent.
            if (_curSendSenderLength < _checkOutParam.SenderParamLen + 64)
            {
                RestoreSenderConfig();
            }
            else
            {
                // After the last packet, writes finish byte 120 with the success tag. Its
                // completion then starts the read-back of the card's check result.
                SetRestoreFinishCmd(_senderIndex, 120, STR_TAG_Sender_RestoreSuceed);
            }
        }

        /// <summary>
        /// 获取扫描配置数据到目标扫描板上
        /// </summary>
        private void RestoreScanderParamConfig()
        {
            ScanBackUpParamItem item = new ScanBackUpParamItem();

            byte[] retSettingData;
            // Each scan record starts with a 10-byte header that must end before the 128-byte
            // trailer; otherwise the scan phase fails.
            if ((ulong)_scandParamStartIndex + 10 + 128 > _fileTotalLength)
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }
            byte[] scandParamData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, 10);
            if (scandParamData == null || scandParamData.Length < 10)
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }
            // Skips past the record header; the record's data follows directly.
            _scandParamStartIndex += 10;

            // Record header, little-endian: bytes 0–3 hold ScanAddr, 4–5 DelayMillsecond, and 6–9
            // ReadParamLength. For example, a record at 0x300 with length 10 has data at
            // 0x30A–0x313, and the next record starts at 0x314.
            item.ScanAddr = (uint)(scandParamData[3] << 24) + (uint)(scandParamData[2] << 16) + (uint)(scandParamData[1] << 8)
                            + scandParamData[0];

            item.DelayMillsecond = (ushort)(scandParamData[5] << 8) + scandParamData[4];

            item.ReadParamLength = (uint)(scandParamData[9] << 24) + (uint)(scandParamData[8] << 16) + (uint)(scandParamData[7] << 8) + scandParamData[6];

            //扫描参数须位于校验信息之前
            if ((ulong)_scandParamStartIndex + item.ReadParamLength + 128 > _fileTotalLength)
            {
                // The record's data must also end before the trailer; the ulong sum keeps a huge
                // length from wrapping around.
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }

            retSettingData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, item.ReadParamLength);

            if (retSettingData != null)
            {
                // Progress counts header plus data of each record, because ScanderParamLen covers
                // whole records.
                _curSendScanLength = _curSendScanLength + item.ReadParamLength + 10;

                // Records of 1 MiB or more are sent in 4 KiB chunks. For these the start offset
                // stays at the record's data until the final chunk completes, because each chunk
                // re-reads from it.
                if (item.ReadParamLength >= MAX_DATA_LEN)
                {
                    _sendLargeLen = 0;
                    _tempScanItem = item;
                    RestoreLargeDataToScander();

                }

                else
                {
                    // Small records advance the offset right away and go out as a single packet,
                    // tagged for the continue branch of CompleteWriteScanData.
                    _scandParamStartIndex += item.ReadParamLength;
                    SendDataToScanEx(retSettingData, item, STR_TAG_SendDataToScander);
                }

            }
            //出错
            else
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
            }
        }
        /// <summary>
        /// 大数据发送
        /// </summary>
        private void RestoreLargeDataToScander()
        {
            int oneSendLen = 0;
            string strTag;

            // Reads the whole record again on every chunk and sends only the slice that starts at
            // _sendLargeLen.
            byte[] retSettingData = BackUpFileCreator.GetSendDataFromFile(_backUpFilePath, _scandParamStartIndex, _tempScanItem.ReadParamLength);

            // Chunks stay Begin-tagged while more than 4096 bytes remain. A record of exactly
            // 1,048,576 bytes is sent as 255 Begin chunks followed by one End chunk of 4096 bytes.
            if((_tempScanItem.ReadParamLength-_sendLargeLen)>ONE_PACK_LEN)
            {
                oneSendLen = ONE_PACK_LEN;
                strTag = STR_TAG_SendDataToScander_Begin;
            }
            else
            {
                 oneSendLen =(int)(_tempScanItem.ReadParamLength-_sendLargeLen);
                 strTag = STR_TAG_SendDataToScaner_End;
            }

            byte[] sendDataBySize = new byte[oneSendLen];
            System.Array.Copy(retSettingData, _sendLargeLen, sendDataBySize, 0, oneSendLen);
            // Offset within the record for the next chunk. It is reset to 0 only when a new large
            // record starts.
            _sendLargeLen += oneSendLen; 

            SendDataToScanEx(sendDataBySize, _tempScanItem, strTag);
        }



        /// <summary>
        /// Writes one scan packet addressed by the record's ScanAddr, using the port and scan-board
        /// broadcast addresses. It then pauses the calling thread for the record's DelayMillsecond
        /// after the request has been handed to the proxy.
        /// </summary>
        private void SendDataToScanEx(byte[] sendData, ScanBackUpParamItem item, string strTag)
        {
            // The high 16 bits of ScanAddr go into the module address and the low 16 bits into the
            // port address. For example, 0x00020003 gives 2 and 3.
            ushort desModelAddr = (ushort)(item.ScanAddr >> 16);
            ushort desPortAddr = (ushort)(item.ScanAddr);

            PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName, 254,
                                                                            _senderIndex, 1,
                                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                            desModelAddr, desPortAddr, 0, 
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                            strTag, false,
                                                                            sendData, sendData.Length, null, CompleteWriteScanData);
            _serverProxy.SendRequestWriteData(request);
            if (item.DelayMillsecond > 0)
            {
                Thread.Sleep(item.DelayMillsecond);
            }
        }

        /// <summary>
        /// Continues the scan phase according to the tag of the finished packet. Any failed packet
        /// ends the phase with RestoreScanFail.
        /// </summary>
        private void CompleteWriteScanData(object sender, CompletePackageRequestEventArgs e)
        {
            //出错
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreScanFail);
                return;
            }
            //发送结束命令
            if (e.Request.Tag == STR_TAG_SendDataToScaner_End)
            {
                //已经写完所有扫描板参数
                if (_curSendScanLength >= _checkOutParam.ScanderParamLen)
                {
                    //如果是还原全部
                    if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN)
                    {
                        // In a full restore, a finished scan phase starts the sender phase,
                        // beginning with the restore start command.
                        InvokeCallBack(RestoreRes.RestoreSenderBegin);
                        SendRestoreStartCommand(_senderIndex);
                    }
                    //还原扫描参数
                    else
                    {
                        InvokeCallBack(RestoreRes.RestoreScanSuceed);
                    }
                }
                else
                {
                    // Only now does the offset move past the large record, so the next header is
                    // read from the correct place.
                    _scandParamStartIndex += _tempScanItem.ReadParamLength;
                    RestoreScanderParamConfig();
                }
            }
            else if (e.Request.Tag == STR_TAG_SendDataToScander_Begin)
            {
                 // The next chunk is written 4096 addresses further on, matching the chunk size.
                 _tempScanItem.ScanAddr += (uint)ONE_PACK_LEN;
                RestoreLargeDataToScander();
            }
            //继续发送
            else if (e.Request.Tag == STR_TAG_SendDataToScander)
            {
                //已经写完所有扫描板参数
                if (_curSendScanLength >= _checkOutParam.ScanderParamLen)
                {
                    //如果是还原全部
                    if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN)
                    {
                        // Same ending as the large-record branch: switch to the sender phase or
                        // report scan success.
                        InvokeCallBack(RestoreRes.RestoreSenderBegin);
                        SendRestoreStartCommand(_senderIndex);
                    }
                    //还原扫描参数
                    else
                    {
                        InvokeCallBack(RestoreRes.RestoreScanSuceed);
                    }
                }
                else
                {
                    // The offset was already moved in RestoreScanderParamConfig, so the next
                    // record is parsed directly.
                    RestoreScanderParamConfig();
                }
            }
        }

        /// <summary>
        /// 校验结果
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
            // A request counts as successful only when the package result, the communication
            // result and the device ack code all indicate success.
            if (e.Request.PackResult != PackageResults.OK || //数据包结果异常
                e.Request.CommResult != Nova.IO.Port.CommResults.OK || //通讯网络结果异常
                e.Request.AckCode != 0)//返回码不是0
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置还原结束命令
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="data"></param>
        private void SetRestoreFinishCmd(byte senderIndex, byte data, string strTag)
        {
            // The data byte and tag are passed through; CompleteWriteRestoreFinishFlag tells
            // success from failure by the tag alone.
            PackageRequestWriteData request = TGProtocol.TGProtocolParser.SetRestoreFinishFlag(_selectedPortName,
                                                                            senderIndex,
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                            strTag, false,
                                                                            data, null, CompleteWriteRestoreFinishFlag);

            _serverProxy.SendRequestWriteData(request);

        }

        /// <summary>
        /// 完成设置还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteWriteRestoreFinishFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }

            // The success tag continues to the read-back of the card's restore check result; the
            // failure tag only reports failure.
            if (e.Request.Tag == STR_TAG_Sender_RestoreSuceed)
            {
                ReadRestoreCheckOutResult(_senderIndex);
            }
            else if (e.Request.Tag == STR_TAG_Sender_RestoreFail)
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }


        /// <summary>
        /// 读取发送卡还原校验结果
        /// </summary>
        /// <param name="senderIndex"></param>
        private void ReadRestoreCheckOutResult(byte senderIndex)
        {
            // Its completion, CompleteReadRestoreFinishFlag, decides from the returned value
            // whether to poll the hardware flag.
            PackageRequestReadData request = TGProtocol.TGProtocolParser.ReadRestoreFinishFlag(_selectedPortName,
                                                                        _senderIndex,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                       "ReadRestoreFinish", 1, (BeginPackageRequestEventHandler)null,
                                                                        CompleteReadRestoreFinishFlag);

            _serverProxy.SendRequestReadData(request);

        }

        /// <summary>
        /// 完成读取还原结束标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteReadRestoreFinishFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }

            int data = 0;
            PackageRequestReadData requestData = e.Request as PackageRequestReadData;

            // The parse result is not checked; if nothing is parsed, data stays 0 and falls
            // through to RestoreSenderFail.
            bool isOk = TGProtocol.TGProtocolParser.ParseRestoreFinishFlag(requestData,out data);

            //如果数据被读取出，查询读取结果
            if (data == 128)
            {
                // Value 128 leads to the hardware-flag read after CustomTransform.Delay has been
                // called 17 times with INTREVAL_TIME; this runs inside the completion handler.
                for (int i = 0; i < 17; i++)
                {
                    CustomTransform.Delay(INTREVAL_TIME, 100);
                }
                ReadHWRestoreFinishFalg(_senderIndex);
            }
            else if (data == 129)
            {
                // Value 129 maps to HWCheckOutFail; any other value maps to RestoreSenderFail.
                InvokeCallBack(RestoreRes.HWCheckOutFail);
            }
            else
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
            }
        }

        /// <summary>
        /// 读取发送卡还原校验结果
        /// </summary>
        /// <param name="senderIndex"></param>
        private void ReadHWRestoreFinishFalg(byte senderIndex)
        {
            // Uses a fixed 1000 timeout instead of SENDER_SIMPLYCOMMAND_TIMEOUT; the value is
            // handled by CompleteReadHWRestoreFinishFlag.
            PackageRequestReadData request = TGProtocol.TGProtocolParser.ReadHWRestoreFinishFlag(_selectedPortName,
                                                                        senderIndex,
                                                                        1000,
                                                                       "ReadRestoreFinish", 1, (BeginPackageRequestEventHandler)null,
                                                                        CompleteReadHWRestoreFinishFlag);

            _serverProxy.SendRequestReadData(request);

        }

        /// <summary>
        /// 完成发送卡还原读取完成标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteReadHWRestoreFinishFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            int data = 0;
            PackageRequestReadData requestData = e.Request as PackageRequestReadData;
            bool isOk = TGProtocol.TGProtocolParser.ParseRestoreFinishFlag(requestData, out data);

            //如果数据被读取出，查询读取结果
            if (data == 100)
            {
                // Value 100 is the only success value. A full restore then reports system success,
                // and a sender-only restore reports sender success.
                if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN)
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
                // Any other value, including 0 from an unparsed reply, reports failure matching
                // the restore type.
                if (_restoreType == RestoreType.RESTORE_SENDAND_SCAN)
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
        /// Reports RestoreSystemCongigSuceed when the request succeeded, and RestoreSenderFail
        /// otherwise.
        /// </summary>
        private void CompleteSetRestoreFinishFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                InvokeCallBack(RestoreRes.RestoreSenderFail);
                return;
            }
            InvokeCallBack(RestoreRes.RestoreSystemCongigSuceed);
        }

        /// <summary>
        /// 触发备份文件校验事件
        /// </summary>
        /// <param name="res"></param>
        private void OnBackUpFileCheckOutEvent(object sender, CheckOutRes res)
        {
            if (BackUpFileCheckOutEvent != null)
            {
                // BeginInvoke runs the handlers asynchronously, so the caller does not wait for
                // subscribers.
                BackUpFileCheckOutEvent.BeginInvoke(sender, res, null, null);
            }
        }
        /// <summary>
        /// 触发还原完成事件
        /// </summary>
        /// <param name="res"></param>
        private void OnCompleteRestoreEvent(object sender, RestoreRes res)
        {
            if (CompleteRestoreEvent != null)
            {
                // Only the result is passed to handlers; the sender argument is not forwarded.
                CompleteRestoreEvent.BeginInvoke(res, null, null);
            }
        }

        /// <summary>
        /// 调用回调方法
        /// </summary>
        /// <param name="res"></param>
        private void InvokeCallBack(RestoreRes res)
        {
            if (_callBack != null)
            {
                // Runs synchronously on the thread that delivered the current completion, so a
                // slow callback delays the next step of the chain.
                _callBack(res);
            }
        }
    }
}
