/*
 * Backs up a sending card's parameters to a file in two phases, each driven by asynchronous
 * request callbacks. RequestBackUpParam stores the sender index and sends a start command. Its
 * reply callback waits through a fixed polling period, then reads the card's finish flag and
 * reports through events whether the data is ready, no scanner exists or the backup failed.
 * ReadAndSaveBackUpParam uses the sender index stored by that first call: it reads a 256-byte
 * header giving the data length, then requests the data in chunks of at most 512 bytes and saves
 * each chunk to the file. After the last chunk the file's checksums are verified against its
 * header and trailer, and a failure in this phase deletes the file.
 */
using System;
using System.IO;
using System.Text;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Nova.Database;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    //完成备份：CompleteBackUpFileEvent
    public class BackUpSystemParamAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Largest data length asked for in one read request; ReadBackUpFileParam splits the backup
        /// into chunks of this size plus one final chunk that may be shorter.
        /// </summary>
        private readonly UInt32 ONE_PACK_LENGTH = 512;
        private readonly int INTREVAL_TIME = 2000;//2秒
        /// <summary>
        /// Number of passes in CheckFinishedTag; progress after each pass is
        /// passes*100/TOTAL_POLLING_TIME.
        /// </summary>
        private readonly int TOTAL_POLLING_TIME = 30;//总的查询时间为30*2=60秒

        /// <summary>
        /// Set from header bytes 2 to 5 in GetBackUpFileHeader; the chunked reads end once the data
        /// count reaches it, and the 256 header bytes are not counted toward it.
        /// </summary>
        private UInt32 _totalLength;          //备份文件的总长度
        /// <summary>
        /// Reset to 0 in ReadAndSaveBackUpParam, then raised by each returned chunk; it sets both
        /// the next chunk size and the progress value.
        /// </summary>
        private UInt32 _curReadLength;        //发送卡已经完成的长度       
        private int _pollingTime;             //已经轮询的时间
        /// <summary>
        /// Set by RequestBackUpParam and used again when ReadAndSaveBackUpParam starts, so the save
        /// phase addresses the card chosen for the start command.
        /// </summary>
        private byte _senderIndex;
        /// <summary>
        /// Checked on every polling pass; while it is true a pass raises 100% progress instead of
        /// waiting.
        /// </summary>
        private bool _isPollEnd;              //标志是否停止轮询
        private CheckOutParams _checkOutParam;
        /// <summary>
        /// Both offsets are reset to 256 before reading; CheckOutBackUpParam recomputes them so
        /// that the scanner block directly follows the sender block.
        /// </summary>
        private int _scandParamStartIndex;    //文件中扫描板参数的起始位置
        private int _sendParamStartIndex;     //文件中发送卡数据的其实位置
       
        /// <summary>
        /// Filled by ParseCheckInfoFromFile and used to locate the 128-byte trailer at the end of
        /// the file.
        /// </summary>
        private UInt32 _fileTotalLength;      //文件的总长度

        private string _backUpFileName;     //如果是保存，保存的文件；如果是加载，读取的文件
        public string BackUpFileName
        {
            get { return _backUpFileName; }
            set { _backUpFileName = value; }
        }

        /// <summary>
        /// Request tags; CompleteReadBackUpFile compares the returned tag with these values to tell
        /// an intermediate chunk from the last one.
        /// </summary>
        private readonly string STR_TAG_SendBackUpCommand = "StrSendBackUpCommand";
        private readonly string STR_TAG_ReadBackUpParamData = "ReadBackUpParamData";
        private readonly string STR_TAG_ReadBackUpParamDataEnd = "ReadBackUpParamDataEnd";
        private readonly string STR_TAG_ReadBackUpFinishFlag = "ReadBackUpFinishFlag";
        private readonly string STR_TAG_ReadBackUpFileHeader = "ReadBackUpFileHeader";

        public event CompleteBackUpFileEventHandler CompleteBackUpFileEvent;//完成备份表示成功与否
        public event BackUpFileStatusEventHandler BackUpFileStatusEvent;

        public BackUpSystemParamAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        { 
        }

        #region 备份

        private object _bachUpLock = new object();

        /// <summary>
        /// 开始备份
        /// </summary>
        public void RequestBackUpParam(byte senderIndex)
        {
            // Clearing the poll flag and counter lets a repeated backup start a fresh polling
            // period.
            _senderIndex = senderIndex;
            _isPollEnd = false;
            _pollingTime = 0;
            SendBackUpStartCommand(senderIndex);
        }

        /// <summary>
        /// 读取发送卡的数据
        /// </summary>
        public void ReadAndSaveBackUpParam(string fileName)
        {
            // The name is kept for the later callbacks that save, verify and delete the file.
            _backUpFileName = fileName;
            _curReadLength = 0; //初始化4次读取的数据的总长度
            _scandParamStartIndex = 256;
            _sendParamStartIndex = 256;
            // Any existing file at that path is removed before the header and chunks are written
            // to the same path through SaveBackUpParamToFile.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // Starts the read chain; each reply callback issues the next request, so this method
            // returns before any data arrives.
            ReadBackUpFileHeader(_senderIndex);
        }

        #region 发送开始备份和轮询是否完成备份的命令

        //发送开始备份的命令
        private void SendBackUpStartCommand(byte senderIndex)
        {
            // Command type passed to SetBackUpOrRestoreCmd to start a backup; the reply is handled
            // by CompleteSendBackUpCommand.
            const byte k_type = 0x9A;
            var packageSend = 
                TGProtocolParser.SetBackUpOrRestoreCmd(_selectedPortName, senderIndex,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                               STR_TAG_SendBackUpCommand, false, k_type, null, CompleteSendBackUpCommand);
            _serverProxy.SendRequestWriteData(packageSend);
        }

        //回复开始备份的命令
        private void CompleteSendBackUpCommand(object sender, CompletePackageRequestEventArgs e)
        {
            // A failed reply ends the backup with HWBackUpFail and no polling is done.
            if (!CheckResultOK(e))
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                return;
            }
            CheckFinishedTag();
        }

        //发送卡备份完成标志
        private void CheckFinishedTag()
        {
            // This runs inside the start command's reply callback, so that callback returns only
            // after all polling passes and the finish-flag request.
            OnBackUpStatusEvent(this, BackUpStatus.SenderPrepareBackUpData);
            for (int i = 0; i < TOTAL_POLLING_TIME; ++i)
            {
                if (!_isPollEnd)
                {
                    //每隔2秒轮询一次，直到轮询30次（60秒）停止轮询或者接收到发送卡停止轮询命令
                    CustomTransform.Delay(INTREVAL_TIME, 50);
                    // Example: after the 15th pass, progress is 15*100.0/30 = 50.
                    _pollingTime++;
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = _pollingTime * 100.0 / TOTAL_POLLING_TIME, RequestPackageProgressState = ProgressState.PrepareBackUpData });
                }
                else
                {
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.PrepareBackUpData });
                }
            }

            // The flag is read once, after the whole loop, not on each pass.
            ReadBackUpFinishFlagEnd(_senderIndex);
        }

        /// <summary>
        /// Sends the same finish-flag read with no reply callback, so its answer is not processed
        /// in this class.
        /// </summary>
        private void ReadBackUpFinishFlag(byte senderIndex)
        {
            PackageRequestReadData packageSend =
                TGProtocolParser.ReadBackUpFinishFlag(_selectedPortName, senderIndex,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              STR_TAG_ReadBackUpFinishFlag, null, null);
            _serverProxy.SendRequestReadData(packageSend);
        }

        /// <summary>
        /// Same request as ReadBackUpFinishFlag but with CompleteReadBackUpFlag as its callback,
        /// which turns the answer into a result.
        /// </summary>
        private void ReadBackUpFinishFlagEnd(byte senderIndex)
        {
            PackageRequestReadData packageSend =
                TGProtocolParser.ReadBackUpFinishFlag(_selectedPortName, senderIndex,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              STR_TAG_ReadBackUpFinishFlag, null, CompleteReadBackUpFlag);
            _serverProxy.SendRequestReadData(packageSend);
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

        private void CheckHWIsFinishBackUp(PackageBase pack)
        {
            // The state value is taken from the data returned with the read request.
            PackageRequestReadData Packet = pack as PackageRequestReadData;
            int state = 0;
            // If the flag cannot be parsed, no event is raised for this phase.
            if (TGProtocolParser.ParseBackUpFinishFlag(Packet, out state))
            {
                if (state == 0x58)  //X表示完成
                {
                    // On success only a progress event is raised; CompleteBackUpFileEvent is
                    // raised just for the two other outcomes.
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.PrepareDataFinish });
                }
                else if (state == 0x59) //Y表示无扫描卡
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

        #region 读取回来数据写入文件

        private void ReadBackUpFileHeader(byte senderIndex)
        {
            PackageRequestReadData packageSend =
                TGProtocolParser.ReadBackUpFileHeader(_selectedPortName, senderIndex,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              STR_TAG_ReadBackUpFileHeader, null, CompleteReadBackUpFileHeader);
            _serverProxy.SendRequestReadData(packageSend);
        }

        private void CompleteReadBackUpFileHeader(object sender, CompletePackageRequestEventArgs e)
        {
            if (!CheckResultOK(e))
            {
                // A header failure reports progress 0, unlike the data phase which reports 100,
                // and no file is deleted here.
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 0, RequestPackageProgressState = ProgressState.Read_BackUp_FileHeaderFail });
                return;
            }

            //1、获取备份文件的总长度
            if (GetBackUpFileHeader(e.Request))
            {
                //2、读取备份的信息
                ReadBackUpFileParam(e.Request.DesAddr);
            }
            else
            {
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 0, RequestPackageProgressState = ProgressState.Read_BackUp_FileHeaderFail });
            }
        }

        private void ReadBackUpFileParam(byte senderIndex)
        {
            // Example with _totalLength 1300: reads of 512 and 512, then leftLen is 276, which
            // goes out as the End-tagged last chunk.
            UInt32 leftLen = _totalLength - _curReadLength;
            UInt32 curReadLen = 0;
            string strTag = "";

            // Equality counts as the last chunk: with exactly 512 bytes left, the End tag is used.
            if (leftLen <= ONE_PACK_LENGTH)
            {
                strTag = STR_TAG_ReadBackUpParamDataEnd;
                curReadLen = leftLen;
            }
            else
            {
                strTag = STR_TAG_ReadBackUpParamData;
                curReadLen = ONE_PACK_LENGTH;
            }
            PackageRequestReadData packageSend =
                TGProtocolParser.ReadBackUpParamFromSender(_selectedPortName, senderIndex,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag, (int)curReadLen, null, CompleteReadBackUpFile);
            _serverProxy.SendRequestReadData(packageSend);
        }

        private void CompleteReadBackUpFile(object sender, CompletePackageRequestEventArgs e)
        {
            // The tag set when the request was built tells which kind of chunk this reply carries.
            string tag = e.Request.Tag;
            if (!CheckResultOK(e))
            {
                // On a failed reply, the partly written file is deleted before HWBackUpFail is
                // reported.
                BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                return;
            }

            // Intermediate chunk: after a successful save, the next request goes to the address of
            // the card that replied, which continues the chain.
            if (tag == STR_TAG_ReadBackUpParamData)
            {
                //1、获取备份数据
                if (GetBackUpFileParam(e.Request))
                {
                    //继续读
                    ReadBackUpFileParam(e.Request.DesAddr);
                }
                else 
                {
                    //删除备份文件
                    BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                }
            }
            else if (tag == STR_TAG_ReadBackUpParamDataEnd)
            {
                //1、获取备份数据
                if (GetBackUpFileParam(e.Request))
                {
                    // Verification reads the finished file back, so it can only run after the last
                    // chunk is saved.
                    if (CheckOutBackUpParam(_backUpFileName))
                    {
                        OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.BackAllSuceed });
                    }
                    else
                    {
                        //删除备份文件
                        BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                        //备份失败，返回错误
                        OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.CheckOutFail });
                    }
                }
                else
                {
                    //删除备份文件
                    BackUpFileCreator.DeleteBackUpFile(_backUpFileName);
                    OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = 100, RequestPackageProgressState = ProgressState.HWBackUpFail });
                }
            }
        }

        #endregion

        #region 帮助函数

        //返回true表示校验成功
        private bool CheckOutBackUpParam(string filePath)
        {
            // Sender parameters start right after the 256-byte header, and scanner parameters
            // follow them; for example, SenderParamLen 1000 puts the scanner block at 1256.
            if (ParseCheckInfoFromFile(_backUpFileName, out _checkOutParam))
            {
               _sendParamStartIndex = 256;
               _scandParamStartIndex = (int)(_sendParamStartIndex + _checkOutParam.SenderParamLen);
               //计算校验信息
               UInt16 sendSum = GetCheckSum(_backUpFileName, (uint)_sendParamStartIndex, _checkOutParam.SenderParamLen);
               // This offset is the same as _scandParamStartIndex, computed again from 256.
               UInt16 scanSum = GetCheckSum(_backUpFileName, 256 + _checkOutParam.SenderParamLen, _checkOutParam.ScanderParamLen);
               // Both sums must match the values read from the header; a mismatch in either one
               // fails the whole file.
               if (sendSum != _checkOutParam.SenderCheckSum || scanSum != _checkOutParam.ScanCheckSum)
               {
                   return false;
               }

               return true;
            }

            return false;
        }

        private UInt16 GetCheckSum(string filePath, UInt32 startIndex, UInt32 readLen)
        {
            var dataSum = BackUpFileCreator.GetSendDataFromFile(filePath, startIndex, readLen);
            // The checksum is the 16-bit truncation of 21845 plus every byte read; for example,
            // bytes 1 and 2 give 21848, and a null read gives 21845.
            UInt32 sum = 21845;
            if (dataSum != null)
            {
                for (int i = 0; i < dataSum.Length; i++)
                {
                    sum += dataSum[i];
                }
            }
            return (UInt16)sum;
        }

        private bool GetBackUpFileParam(PackageBase pack)
        {
            PackageRequestReadData Packet = pack as PackageRequestReadData;
            // The copy is sized from DataLength, and the counter grows by the returned length
            // rather than the requested one.
            byte[] buffData = new byte[Packet.DataLength];
            System.Array.Copy(Packet.Data, buffData, buffData.Length);

            _curReadLength += (UInt32)Packet.DataLength; //已经完成的长度
            // Example: 1024 of 1300 bytes gives about 78.8.
            double progress = _curReadLength * 100.0 / _totalLength;
            OnProgressStateTrackingEvent(this, new ReadSenderStateEventArgs() { Progress = progress, RequestPackageProgressState = ProgressState.Read_BackUp_FileParam });

            // Progress is raised before the save, so a chunk whose save fails has already been
            // shown as read.
            var isOK = BackUpFileCreator.SaveBackUpParamToFile(_backUpFileName, buffData);

            return isOK;
        }

        /// <summary>
        /// 获取发送卡备份文件的头文件，包括文件的总长度
        /// 并把头文件写到备份文件
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        private bool GetBackUpFileHeader(PackageBase pack)
        {
            PackageRequestReadData Packet = pack as PackageRequestReadData;
            byte[] buffData = new byte[256];
            System.Array.Copy(Packet.Data, 0, buffData, 0, 256);
            // buffData[2] is the least significant byte and buffData[5] the most significant; for
            // example, bytes 00 10 00 00 at positions 2 to 5 give 4096.
            _totalLength = (((UInt32)buffData[5]) << 24) + (((UInt32)buffData[4]) << 16) + (((UInt32)buffData[3]) << 8) + buffData[2];   //大字节序
            // The 256 header bytes become the start of the file, which is why the parameter
            // offsets begin at 256.
            return BackUpFileCreator.SaveBackUpParamToFile(_backUpFileName, buffData);
        }

        private bool ParseCheckInfoFromFile(string filePath, out CheckOutParams checkOutParam)
        {
            checkOutParam = new CheckOutParams();
            if (BackUpFileCreator.GetBackUpFileLength(filePath, out _fileTotalLength))
            {
                // A file shorter than one header is rejected before any read.
                if (_fileTotalLength < 256u)
                {
                    return false;
                }
                try
                {
                    //校验参数从文件的结尾开始128字节长
                    byte[] head;
                    if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, 0u, 256u, out head))
                    {
                        // Two-byte values are stored low byte first; sender fields sit in the
                        // first half of the header and scanner fields from byte 128 on.
                        checkOutParam.SenderModuleID = (UInt16)((head[1] << 8) + head[0]);
                        checkOutParam.ScanModuleID = (UInt16)((head[129] << 8) + head[128]);
                        checkOutParam.SenderCheckSum = (UInt16)((head[7] << 8) + head[6]);
                        checkOutParam.ScanCheckSum = (UInt16)((head[131] << 8) + head[130]);
                        // The tag is the 40 bytes from offset 8, decoded as UTF-8, with NUL
                        // characters trimmed from both ends.
                        checkOutParam.BackUpFileTag = Encoding.UTF8.GetString(head, 8, 40).Trim('\0');
                    }
                    else { return false; }

                    byte[] buf;
                    // The trailer is the last 128 bytes; the length check above keeps this offset
                    // from wrapping below zero.
                    if (BackUpFileCreator.ReadChekOutDataFromFile(filePath, _fileTotalLength - 128u, 128u, out buf))
                    {
                        // Four-byte values are low byte first: the sender tag and length are at 0
                        // and 4, the scanner tag and length at 64 and 68.
                        checkOutParam.SenderParamIntegrityTag = (((UInt32)buf[3]) << 24) + (((UInt32)buf[2]) << 16) + (((UInt32)buf[1]) << 8) + buf[0];
                        checkOutParam.SenderParamLen = (((UInt32)buf[7]) << 24) + (((UInt32)buf[6]) << 16) + (((UInt32)buf[5]) << 8) + buf[4];

                        checkOutParam.ScanParamIntegrityTag = (((UInt32)buf[67]) << 24) + (((UInt32)buf[66]) << 16) + (((UInt32)buf[65]) << 8) + buf[64];
                        checkOutParam.ScanderParamLen = (((UInt32)buf[71]) << 24) + (((UInt32)buf[70]) << 16) + (((UInt32)buf[69]) << 8) + buf[68];
                    }
                    else { return false; }
                    return true;
                }
                catch (Exception ex)
                {
                    // An exception while reading or decoding is logged and turns into a false
                    // result.
                    SystemLogCtrl.Error("从备份文件中获取校验信息出错" + ex.ToString());
                }
                return false;
            }
            return false;
        }

        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
            // A reply counts as good only when the packing result, the communication result and
            // the acknowledgement code all indicate success.
            if (e.Request.PackResult != PackageResults.ok
                           || e.Request.CommResult != CommResults.CommPass
                           || e.Request.AckCode != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void OnCompletedBackUpEvent(object sender, BackUpFileRes e)
        {
            if (CompleteBackUpFileEvent != null)
            {
                // BeginInvoke runs the handlers asynchronously, so a caller on the reply path does
                // not wait for them, and the order between separate events is not guaranteed.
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
                // Progress events are also asynchronous, so a handler can receive a later progress
                // value before an earlier one.
                ProgressStateTrackingEvent.BeginInvoke(sender, args, null, null);
            }
        }
        #endregion
        #endregion


        public event ReadSenderPackageEventHandle ProgressStateTrackingEvent;
    }
}
