/*
 * Backs up a sender card's parameters into a local file in two phases, driven by
 * request/completion callbacks. RequestBackUpParam sends a start command, waits through up to
 * TOTAL_POLLING_TIME delay rounds while reporting progress, then reads a finish flag whose value
 * decides the outcome reported. ReadAndSaveBackUpParam reads a 256-byte header carrying the
 * parameter length, then requests the parameters in chunks of at most 512 bytes, each completion
 * issuing the next request and saving its bytes. After the last chunk the file's checksums are
 * verified, and a failed read or check deletes the file. The second phase reuses the sender index
 * stored by the first.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    // 备份系统参数（媒体业务层)
    public class BackUpSystemParamAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Raised only from CheckHWIsFinishBackUp, for the no-scanner and hardware-failure results;
        /// a 0x58 flag reports progress instead.
        /// </summary>
        public event CompleteBackUpFileEventHandler CompleteBackUpFileEvent;
        public event BackUpFileStatusEventHandler BackUpFileStatusEvent;
        public event ReadSenderPackageEventHandle ProgressStateTrackingEvent;

        #region 全局属性和变量

        /// <summary>
        /// Filled by ParseCheckInfoFromFile during verification and read right after to get the
        /// section lengths and expected checksums.
        /// </summary>
        private CheckOutParams _checkOutParam;
        private string _backUpFileName;
        public string BackUpFileName
        {
            get { return _backUpFileName; }
            set { _backUpFileName = value; }
        }
        /// <summary>
        /// Taken from header bytes 2..5 and counts only the bytes requested after the header, so
        /// the 256 header bytes are not part of it.
        /// </summary>
        private uint _totalLength = 0; //发送卡参数总长度
        /// <summary>
        /// Reset to 0 by ReadAndSaveBackUpParam and increased by each chunk's DataLength; total
        /// minus this value is what is still to be read.
        /// </summary>
        private uint _curReadLength = 0; //发送卡当前已读取的长度
        /// <summary>
        /// Counts completed delay rounds and drives the preparation progress: after 6 of 24 rounds
        /// it reports 6 * 100.0 / 24 = 25 percent.
        /// </summary>
        private int _pollingTime = 0;
        /// <summary>
        /// Set by RequestBackUpParam and used again by ReadAndSaveBackUpParam, so a read reaches
        /// the sender that was last asked to prepare a backup.
        /// </summary>
        private byte _senderIndex = 0;
        /// <summary>
        /// Tested each polling round; once true, the remaining rounds skip the delay and report 100
        /// percent.
        /// </summary>
        private bool _isPollEnd = false;
        private int _scandParamStartIndex = 0; //接收卡参数起始地址
        private int _sendParamStartIndex = 0; //发送卡参数起始地址
        /// <summary>
        /// Written by ParseCheckInfoFromFile; the trailer holding the section lengths is read from
        /// its last 128 bytes.
        /// </summary>
        private uint _fileTotalLength = 0; //备份文件总长度

        /// <summary>
        /// Largest byte count for one read request; a longer remainder is split across several
        /// requests.
        /// </summary>
        private readonly uint ONE_PACK_LENGTH = 512;
        /// <summary>
        /// Milliseconds passed to CustomTransform.Delay for each polling round.
        /// </summary>
        private readonly int INTREVAL_TIME = 2000;
        private readonly int TOTAL_POLLING_TIME = 24; //50=100s，24=48s

        private readonly string STR_TAG_SendBackUpCommand = "StrSendBackUpCommand";
        /// <summary>
        /// CompleteReadBackUpFile tells chunks apart by these tags: a data tag means more reads
        /// follow, the end tag means the last chunk, followed by verification.
        /// </summary>
        private readonly string STR_TAG_ReadBackUpParamData = "ReadBackUpParamData";
        private readonly string STR_TAG_ReadBackUpParamDataEnd = "ReadBackUpParamDataEnd";
        private readonly string STR_TAG_ReadBackUpFinishFlag = "ReadBackUpFinishFlag";
        private readonly string STR_TAG_ReadBackUpFileHeader = "ReadBackUpFileHeader";

        private object _bachUpLock = new object();

        #endregion

        #region 构造函数
        public BackUpSystemParamAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }
        #endregion

        /// <summary>
        /// Resets the polling state before sending, so a repeated backup starts its count at zero
        /// instead of carrying over the last run's rounds.
        /// </summary>
        public void RequestBackUpParam(byte senderIndex)
        {
            _senderIndex = senderIndex;
            _isPollEnd = false;
            _pollingTime = 0;
            SendBackUpStartCommand(senderIndex);
        }

        /// <summary>
        /// The old file is deleted first so the header and chunks saved afterwards form a new file;
        /// the sender index is the one stored by RequestBackUpParam.
        /// </summary>
        public void ReadAndSaveBackUpParam(string fileName)
        {
            _backUpFileName = fileName;
            _curReadLength = 0;
            _scandParamStartIndex = 256; //512字节里有256字节的校对码
            _sendParamStartIndex = 256; //512字节里有256字节的校对码
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            ReadBackUpFileHeader(_senderIndex);
        }

        #region  发送开始备份命令

        private void SendBackUpStartCommand(byte senderIndex)
        {
            byte pack_type = 0x9a;
            PackageRequestWriteData packageRequest = TGProtocolParser.SetBackUpOrRestoreCmd(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_SendBackUpCommand, false, pack_type, null, new CompletePackageRequestEventHandler(CompleteSendBackUpCommand));
            _serverProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// Runs once the start command completes; a failed send, communication or nonzero
        /// acknowledgement ends the backup with HWBackUpFail and no polling.
        /// </summary>
        private void CompleteSendBackUpCommand(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                return;
            }

            CheckFinishedTag();
        }

        /// <summary>
        /// Blocks the callback thread for every round that is not ended, then always reads the
        /// finish flag, even if the hardware never reported done.
        /// </summary>
        private void CheckFinishedTag()
        {
            OnBackUpStatusEvent(this, BackUpStatus.SenderPrepareBackUpData);
            for (int i = 0; i < TOTAL_POLLING_TIME; i++)
            {
                if (!_isPollEnd)
                {
                    CustomTransform.Delay(INTREVAL_TIME, 50);
                    _pollingTime++;
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = (_pollingTime * 100.0 / TOTAL_POLLING_TIME), RequestPackageProgressState = ProgressState.PrepareBackUpData });
                }
                else
                {
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.PrepareBackUpData });
                }
            }
            ReadBackUpFinishFlagEnd(_senderIndex);
        }

        private void ReadBackUpFinishFlag(byte senderIndex)
        {
            PackageRequestReadData packreadRequest = TGProtocolParser.ReadBackUpFinishFlag(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ReadBackUpFinishFlag, null, null);
            _serverProxy.SendRequestReadData(packreadRequest);
        }

        private void ReadBackUpFinishFlagEnd(byte senderIndex)
        {
            // Unlike ReadBackUpFinishFlag, this request attaches CompleteReadBackUpFlag, so its
            // answer is parsed and turned into an outcome.
            PackageRequestReadData packreadRequest = TGProtocolParser.ReadBackUpFinishFlag(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ReadBackUpFinishFlag, null, new CompletePackageRequestEventHandler(CompleteReadBackUpFlag));
            _serverProxy.SendRequestReadData(packreadRequest);
        }

        private void CompleteReadBackUpFlag(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                return;
            }
            CheckHWIsFinishBackUp(e.Request);
        }

        /// <summary>
        /// Only when parsing succeeds is anything reported: 0x58 reports PrepareDataFinish at 100,
        /// 0x59 raises NoScander with progress 0, and any other value raises HWBackUpFail.
        /// </summary>
        private void CheckHWIsFinishBackUp(PackageBase pack)
        {
            PackageRequestReadData recvdata = pack as PackageRequestReadData;
            int recvSate = 0;
            bool parseRes = TGProtocolParser.ParseBackUpFinishFlag(recvdata, out recvSate);
            if (parseRes)
            {
                if (recvSate == 0x58)
                {
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.PrepareDataFinish });
                }
                else if (recvSate == 0x59)
                {
                    OnCompletedBackUpEvent(this, BackUpFileRes.NoScander);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 0, RequestPackageProgressState = ProgressState.NoScander });
                }
                else
                {
                    OnCompletedBackUpEvent(this, BackUpFileRes.HWBackUpFail);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                }
            }
        }

        #endregion

        #region  从硬件读取文件头

        private void ReadBackUpFileHeader(byte senderIndex)
        {
            PackageRequestReadData packreadRequest = TGProtocolParser.ReadBackUpFileHeader(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ReadBackUpFileHeader, null, new CompletePackageRequestEventHandler(CompleteReadBackUpFileHeader));
            _serverProxy.SendRequestReadData(packreadRequest);
        }

        /// <summary>
        /// A good header leads to the first parameter read, addressed to the device that answered
        /// (DesAddr) rather than the stored index.
        /// </summary>
        private void CompleteReadBackUpFileHeader(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 0, RequestPackageProgressState = ProgressState.Read_BackUp_FileHeaderFail });
                return;
            }

            if (GetBackUpFileHeader(e.Request))
            {
                ReadBackUpFileParam(e.Request.DesAddr);
            }
            else
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 0, RequestPackageProgressState = ProgressState.Read_BackUp_FileHeaderFail });

            }
        }

        #endregion

        #region 从硬件读取文件参数

        /// <summary>
        /// hasReadLen holds the bytes still to read. With 1300 in total: remaining 1300 and 788
        /// each ask for 512 under the data tag, then remaining 276 fits in one pack and is asked
        /// for under the end tag. An exact 1024 gives two reads, the second tagged as the end.
        /// </summary>
        private void ReadBackUpFileParam(byte senderIndex)
        {
            uint hasReadLen = _totalLength - _curReadLength;
            uint nextReadLen = 0;
            string curTag = "";
            if (hasReadLen <= ONE_PACK_LENGTH)
            {
                curTag = STR_TAG_ReadBackUpParamDataEnd;
                nextReadLen = hasReadLen;
            }
            else
            {
                curTag = STR_TAG_ReadBackUpParamData;
                nextReadLen = ONE_PACK_LENGTH;
            }
            PackageRequestReadData packreadRequest = TGProtocolParser.ReadBackUpParamFromSender(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, curTag, (int)nextReadLen, null, new CompletePackageRequestEventHandler(CompleteReadBackUpFile));
            _serverProxy.SendRequestReadData(packreadRequest);
        }

        /// <summary>
        /// The chain stops at the first failure, and the partial file is deleted so no incomplete
        /// backup is left; a tag matching neither branch is ignored.
        /// </summary>
        private void CompleteReadBackUpFile(object sender, CompletePackageRequestEventArgs e)
        {
            string recvTag = e.Request.Tag;
            if (!CheckResultOK(e))
            {
                BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                return;
            }

            if (recvTag == STR_TAG_ReadBackUpParamData)
            {
                if (GetBackUpFileParam(e.Request))
                {
                    ReadBackUpFileParam(e.Request.DesAddr);
                }
                else
                {
                    BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                }
            }
            else if (recvTag == STR_TAG_ReadBackUpParamDataEnd)
            {
                if (GetBackUpFileParam(e.Request))
                {
                    if (CheckOutBackUpParam(_backUpFileName))
                    {
                        OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.BackAllSuceed });
                    }
                    else
                    {
                        BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                        OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.CheckOutFail });
                    }
                }
                else
                {
                    BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                }
            }
        }
        //对已读取参数校验true表示备份文件无错，false表示备份文件存储错误
        private bool CheckOutBackUpParam(string filePath)
        {
            if (ParseCheckInfoFromFile(_backUpFileName, out _checkOutParam))
            {
                _sendParamStartIndex = 256; //512字节里有256字节的校对码
                _scandParamStartIndex = (int)(_sendParamStartIndex + (long)_checkOutParam.SenderParamLen);

                ushort sendCheckout = GetCheckSum(_backUpFileName, (uint)_sendParamStartIndex, _checkOutParam.SenderParamLen);
                ushort scanderCheckout = GetCheckSum(_backUpFileName, 256u + _checkOutParam.SenderParamLen, _checkOutParam.ScanderParamLen);
                if (sendCheckout != _checkOutParam.SenderCheckSum || (scanderCheckout != _checkOutParam.ScanCheckSum))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// The sum starts at 0x5555, adds each byte and keeps the low 16 bits, so bytes 01 02 give
        /// 0x5558; if no data is returned the result is 0x5555.
        /// </summary>
        private ushort GetCheckSum(string filePath, uint startIndex, uint readLen)
        {
            byte[] datas = BackUpFileCreator.GetSendDataFromFile(filePath, startIndex, readLen);
            uint sum = 0x5555;

            if (datas != null)
            {
                for (int i = 0; i < datas.Length; i++)
                {
                    sum += datas[i];
                }
            }
            return (ushort)sum;
        }

        /// <summary>
        /// Copies exactly DataLength bytes, because the data buffer may be longer than the useful
        /// part. Progress is read over total, so 1024 of 4096 bytes reports 25 percent.
        /// </summary>
        private bool GetBackUpFileParam(PackageBase pack)
        {
            PackageRequestReadData readData = pack as PackageRequestReadData;
            byte[] req_buf = new byte[readData.DataLength];
            Array.Copy(readData.Data, req_buf, req_buf.Length);
            _curReadLength += (uint)readData.DataLength;

            double prog = _curReadLength * 100.0 / _totalLength;
            OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = prog, RequestPackageProgressState = ProgressState.Read_BackUp_FileParam });

            return BackUpFileCreator.SaveBackUpParamToFile(_backUpFileName, req_buf);
        }

        private bool GetBackUpFileHeader(PackageBase pack)
        {
            PackageRequestReadData readData = pack as PackageRequestReadData;
            byte[] req_buf = new byte[256];
            Array.Copy(readData.Data, 0, req_buf, 0, 256);
            // Little-endian 32-bit length from bytes 2..5: bytes 00 10 00 00 give 0x1000 = 4096.
            _totalLength = ((uint)req_buf[5] << 24) + ((uint)req_buf[4] << 16) + ((uint)req_buf[3] << 8) + (uint)req_buf[2];
            return BackUpFileCreator.SaveBackUpParamToFile(_backUpFileName, req_buf);
        }

        #endregion

        //解析校验信息
        private bool ParseCheckInfoFromFile(string filePath, out CheckOutParams checkOutParam)
        {
            checkOutParam = new CheckOutParams();
            if (BackUpFileCreator.GetBackUpFileLength(filePath, out _fileTotalLength))
            {
                // A file shorter than the 256-byte header cannot hold check data, so it is
                // rejected before any read.
                if (_fileTotalLength < 256)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        byte[] headBytes;
                        if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, 0, 256, out headBytes))
                        {
                            checkOutParam.SenderModuleID = (ushort)((headBytes[1] << 8) + headBytes[0]);
                            checkOutParam.ScanModuleID = (ushort)((headBytes[129] << 8) + headBytes[128]);
                            checkOutParam.SenderCheckSum = (ushort)((headBytes[7] << 8) + headBytes[6]);
                            checkOutParam.ScanCheckSum = (ushort)((headBytes[131] << 8) + headBytes[130]);
                            checkOutParam.BackUpFileTag = Encoding.UTF8.GetString(headBytes, 8, 40).Trim('\0');
                        }
                        else
                        {
                            return false;
                        }

                        byte[] checkBytes;
                        if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, _fileTotalLength - 128, 128, out checkBytes))
                        {
                            checkOutParam.SenderParamIntegrityTag = ((uint)checkBytes[3] << 24) + ((uint)checkBytes[2] << 16) + ((uint)checkBytes[1] << 8) + (uint)checkBytes[0];
                            checkOutParam.SenderParamLen = ((uint)checkBytes[7] << 24) + ((uint)checkBytes[6] << 16) + ((uint)checkBytes[5] << 8) + (uint)checkBytes[4];
                            checkOutParam.ScanParamIntegrityTag = ((uint)checkBytes[67] << 24) + ((uint)checkBytes[66] << 16) + ((uint)checkBytes[65] << 8) + (uint)checkBytes[64];
                            checkOutParam.ScanderParamLen = ((uint)checkBytes[71] << 24) + ((uint)checkBytes[70] << 16) + ((uint)checkBytes[69] << 8) + (uint)checkBytes[68];
                        }
                        else
                        {
                            return false;
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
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
        /// A request counts as successful only when the package result and the communication result
        /// are both ok and the acknowledgement code is zero.
        /// </summary>
        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.ok || e.Request.AckCode != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// BeginInvoke runs handlers asynchronously, so the caller does not wait for them and
        /// events raised close together may be handled in either order.
        /// </summary>
        private void OnCompletedBackUpEvent(object sender, BackUpFileRes e)
        {
            if (CompleteBackUpFileEvent != null)
            {
                CompleteBackUpFileEvent.BeginInvoke(sender, e, null, null);
            }
        }

        private void OnBackUpStatusEvent(object sender, BackUpStatus e)
        {
            if (BackUpFileStatusEvent != null)
            {
                BackUpFileStatusEvent.BeginInvoke(sender, e, null, null);
            }
        }

        private void OnProgressStateTrackingEvent(object sender, ReadSenderStateEventArgs args)
        {
            if (ProgressStateTrackingEvent != null)
            {
                ProgressStateTrackingEvent.BeginInvoke(sender, args, null, null);
            }
        }
    }
}
