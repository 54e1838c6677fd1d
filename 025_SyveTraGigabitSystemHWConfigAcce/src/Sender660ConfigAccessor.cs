/*
 * Reads and writes a sender card's 660 configuration area through a server proxy, and reports each
 * result asynchronously through a caller-supplied callback. A public Get or Set call checks the
 * proxy and a busy flag, stores the callback and user token, and then calls a private routine that
 * builds tagged read or write packages. Every package completes into CompleteRequestDealing, and
 * RequestComplete then chooses what to do by the package's tag string. A write sends one segment
 * per non-empty record, and only the last segment is tagged "_Complete". Failures in earlier
 * segments are only recorded in _isHasError, which decides the outcome when the last segment
 * answers; a sender address list repeats the whole pass once per address. A write reports Succeed
 * only after a closing file-send-over command answers, while GetStorageSpaceSize instead blocks on
 * an AutoResetEvent and returns its value directly.
 */
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Every request here uses _serverProxy and _selectedPortName, which this class does not
    /// declare and which come from HWConfigAccessorBase through the base constructor.
    /// </summary>
    public class Sender660ConfigAccessor : HWConfigAccessorBase
    {
        #region 变量
        /// <summary>
        /// Set when a read is accepted and cleared only in OnCompleteReadSender660ConfigCallBack,
        /// so a second read while one is pending is refused with false.
        /// </summary>
        private bool _isReadBusy = false;
        /// <summary>
        /// Set when any Set overload accepts a write and cleared only in
        /// OnCompleteSetSender660ConfigCallBack, so only one write sequence runs at a time.
        /// </summary>
        private bool _isWriteBusy = false;
        /// <summary>
        /// Stored at call time and handed back unchanged to the read callback.
        /// </summary>
        private object _readUserToken = null;
        /// <summary>
        /// Stored at call time and handed back unchanged to the write callback.
        /// </summary>
        private object _writeUserToken = null;
        /// <summary>
        /// Reset by each public Set call and set by RequestComplete when a non-final segment reply
        /// fails. It is checked when a pass's final segment answers, and it is not reset between
        /// sender addresses, so an error in an earlier pass also fails the later ones.
        /// </summary>
        private bool _isHasError = false;

        /// <summary>
        /// Replaced on every accepted read; if it is null, completion only clears the busy flag.
        /// </summary>
        private CompleteReadSender660ConfigCallBack _callBack = null;
        /// <summary>
        /// Replaced on every accepted write; if it is null, completion only clears the busy flag.
        /// </summary>
        private CompleteWriteSender660ConfigCallBack _writeCallBack = null;
        #endregion

        #region 委托
        /// <summary>
        /// The busy flag is cleared before the user callback runs, so the callback may start a new
        /// read from inside itself.
        /// </summary>
        private void OnCompleteReadSender660ConfigCallBack(ReadSsender660ConfigInfo readInfo, object userToken)
        {
            _isReadBusy = false;

            if (_callBack != null)
            {
                _callBack(readInfo, userToken);
            }
        }

        /// <summary>
        /// Clears the write busy flag before invoking, so the callback can start another write;
        /// every write ending, success or error, passes through here.
        /// </summary>
        private void OnCompleteSetSender660ConfigCallBack(WriteConfigRes res, object userToken)
        {
            _isWriteBusy = false;

            if (_writeCallBack != null)
            {
                _writeCallBack.Invoke(res, userToken);
            }
        }
        #endregion


        #region 构造函数
        public Sender660ConfigAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {

        }
        #endregion

        #region 获取及配置发 送卡临时信息（660）
        /// <summary>
        /// 获取发 送卡临时信息（660）
        /// </summary>
        /// <param name="callBack"></param>
        /// <param name="userToken"></param>
        /// <returns>命令发送动作是否成功，非查询结果是否成功</returns>
        public bool GetSender660Config(CompleteReadSender660ConfigCallBack callBack, object userToken)
        {
            // A true result only means the request was accepted; the data or error arrives later
            // through the callback.
            if (_serverProxy == null)
            {
                return false;
            }

            // A pending read rejects the call without touching the stored callback or token.
            if (_isReadBusy)
            {
                return false;
            }
            // The flag is raised before sending, because ReadSender660Config may report a send
            // failure synchronously, and that report clears the flag again.
            _isReadBusy = true;

            _callBack = callBack;
            _readUserToken = userToken;
            // True is returned even when the send failed inside ReadSender660Config, since that
            // failure was already reported through the callback before this line returns.
            ReadSender660Config();
            return true;
        }

        //以下方法的  List<ScanBdRecordNoSendParams> paramsList  传入时需要注意，应该是将 ScanBdAddr 按大小分类。

        /// <summary>
        /// 临时写发 送卡参数
        /// </summary>
        /// <param name="paramsList"></param>
        /// <param name="callBack"></param>
        /// <param name="userToken"></param>
        /// <returns>命令发送动作是否成功，非设置结果是否成功</returns>
        public bool SetSender660Config(List<ScanBdRecordNoSendParams> paramsList, CompleteWriteSender660ConfigCallBack callBack, object userToken)
        {
            // Same gate as the read path: no proxy or a write in progress refuses the call, and
            // nothing is stored.
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;

            _writeCallBack = callBack;
            _writeUserToken = userToken;

            // Clears any error left from a previous write sequence so it cannot fail this one.
            _isHasError = false;
            // Null settings keep the target at AllSender, so one pass covers all senders and its
            // final reply goes straight to the closing command.
            SetSender660Config(null, paramsList);
            return true;
        }

        /// <summary>
        /// Variant whose records may include file transfers: a record whose data has 'U' at index 2
        /// is sent as the next file from fileList.
        /// </summary>
        public bool SetSender660Config(List<ScanBdRecordNoSendParams> paramsList, List<string> fileList, CompleteWriteSender660ConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;

            _writeCallBack = callBack;
            _writeUserToken = userToken;

            _isHasError = false;
            // Passes the file list on, so the continuation in RequestComplete re-enters the
            // file-aware routine.
            SetSender660Config(null, paramsList, fileList);
            return true;
        }

        /// <summary>
        /// Variant taking per-sender settings; with a non-empty SenderAddrList, the same records
        /// are written to each listed sender in turn.
        /// </summary>
        public bool SetSender660Config(SendTo660ConfigParams setPatams, List<ScanBdRecordNoSendParams> paramsList, CompleteWriteSender660ConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;

            _writeCallBack = callBack;
            _writeUserToken = userToken;

            _isHasError = false;

            if (setPatams != null)
            {
                // The index picks the current sender in the private routine and is advanced after
                // each pass, so every new sequence must restart at the first address. Settings
                // with a null or empty SenderAddrList still broadcast to AllSender.
                setPatams.CurrentSetIndex = 0;
            }

            SetSender660Config(setPatams, paramsList);
            return true;
        }

        /// <summary>
        /// Combines per-sender looping with file transfer; the index reset below has the same
        /// purpose as in the overload without files.
        /// </summary>
        public bool SetSender660Config(SendTo660ConfigParams setPatams, List<ScanBdRecordNoSendParams> paramsList, List<string> fileList, CompleteWriteSender660ConfigCallBack callBack, object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                return false;
            }
            _isWriteBusy = true;

            _writeCallBack = callBack;
            _writeUserToken = userToken;

            _isHasError = false;

            if (setPatams != null)
            {
                setPatams.CurrentSetIndex = 0;
            }

            // One call sends only the first pass; later passes are started from RequestComplete
            // when each pass's final segment succeeds.
            SetSender660Config(setPatams, paramsList, fileList);
            return true;
        }
        #endregion

        /// <summary>
        /// Attached as UserToken to every segment of a pass, so the completion handler can resend
        /// the same data to the next sender. A null FileList makes the continuation choose the
        /// data-only routine.
        /// </summary>
        private class LoopParams
        {
            public SendTo660ConfigParams SetPatams { get; set; }
            public List<ScanBdRecordNoSendParams> ParamsList { get; set; }
            public List<string> FileList { get; set; }
        }

        #region 检测发送卡FLASH剩余空间大小
        /// <summary>
        /// 检测发送卡FLASH剩余空间大小
        /// </summary>
        /// <returns>PayInfo扩展区域大小</returns>
        public byte GetStorageSpaceSize()
        {
            // Failed checks and failed reads both return 0, so a caller cannot tell a zero size
            // from an error.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy) || string.IsNullOrEmpty(_selectedPortName))
            {
                return 0;
            }

            // The lambda captures this variable; it is written on the completion callback and read
            // only after WaitOne returns.
            byte spaceSize = 0;
            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit address is split into two halves: 0x02020100 gives offsetH 0x0202 and
            // offsetL 0x0100.
            uint dataAddr = 0x02020100;
            ushort offsetH = (ushort)(dataAddr >> 16);
            ushort offsetL = (ushort)dataAddr;
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName,
                                                               (byte)SpecialAddr.PCAddr,
                                                               0,
                                                               0,
                                                               0,
                                                               0,
                                                               offsetH,
                                                               offsetL,
                                                               0,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "",
                                                               1,
                                                               null,
                                                               (object send, CompletePackageRequestEventArgs args) =>
                                                               {
                                                                   // Only the first byte of the returned data is used,
                                                                   // and only when IsCompleteOK accepts the package.
                                                                   PackageRequestReadData packackReadData = args.Request as PackageRequestReadData;
                                                                   if (Nova.Lct.Framework.Global.Global.IsCompleteOK(packackReadData))
                                                                   {
                                                                       //PayInfo扩展区域大小
                                                                       spaceSize = packackReadData.Data[0];
                                                                   }

                                                                   // Signalled on failure too, so the waiting thread is
                                                                   // released at once and spaceSize stays 0.
                                                                   locker.Set();
                                                               }
                                                               );
            // If sending fails, no wait is made and 0 is returned.
            if (!_serverProxy.SendRequestReadData(request))
            {
                return 0;
            }
            // Waits up to twice the command timeout; on expiry it returns 0 even if the callback
            // sets spaceSize later.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                return 0;
            }

            return spaceSize;
        }
        #endregion

        #region 发 送卡临时信息（660）配置通讯与解析
        /// <summary>
        /// 读取发 送卡的配置选项(660)
        /// </summary>
        private void ReadSender660Config()
        {
            // Reads start at offset 0x0F00 with a zero low address; the reply is parsed by
            // ParseSender660Data at fixed positions.
            ushort offset = 0x0F00;
            byte reserveAddr = 0;

            // The tag "ReadSender660Config" is what RequestComplete matches to send the reply to
            // the parser, and the 12 * 1024 argument is passed in the same position as
            // GetStorageSpaceSize's 1.
            PackageRequestReadData request = new PackageRequestReadData(_selectedPortName,
                                                               (byte)SpecialAddr.PCAddr,
                                                               0,
                                                               0,
                                                               0,
                                                               0,

                                                               offset,
                                                               reserveAddr,
                                                               0,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "ReadSender660Config",
                                                               12 * 1024,
                                                               null,
                                                               CompleteRequestDealing
                                                               );
            // A failed send is reported here as a CommunicateError read with no data, which also
            // clears the read busy flag.
            if (!_serverProxy.SendRequestReadData(request))
            {
                OnCompleteReadSender660ConfigCallBack(new ReadSsender660ConfigInfo(null, false, ReadConfigRes.CommunicateError), _readUserToken);
            }
        }

        /// <summary>
        /// 临时设置发 送卡配置选项(660),分段发送
        /// </summary>
        /// <param name="setPatams"></param>
        /// <param name="paramsList"></param>
        private void SetSender660Config(SendTo660ConfigParams setPatams, List<ScanBdRecordNoSendParams> paramsList)
        {
            // A null or empty list ends the write at once with CommunicateError, which clears the
            // busy flag.
            if (paramsList == null || paramsList.Count == 0)
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            // The default broadcasts to all senders; with an address list, each pass targets the
            // one sender at CurrentSetIndex.
            byte senderAddr = (byte)SpecialAddr.AllSender;
            if (setPatams != null && setPatams.SenderAddrList != null && setPatams.SenderAddrList.Count > 0)
            {
                // CurrentSetIndex is advanced by RequestComplete after each pass's final segment
                // succeeds, and it must be below the list's Count.
                senderAddr = (byte)setPatams.SenderAddrList[setPatams.CurrentSetIndex];
            }

            // This object is shared by every segment of this pass.
            LoopParams loopParams = new LoopParams
            {
                SetPatams = setPatams,
                ParamsList = paramsList
            };

            //发送后，当前查询结果的TAG，取得队列尾时需要更改此TAG
            string tagString = "SetSender660Config";

            // Built in list order, so the last non-empty record becomes the final "_Complete"
            // segment.
            Queue<ScanBdRecordNoSendParams> scanBdParmsStack;
            // Entries with empty ParamsData are dropped. If none remain, no request is sent and a
            // communication error is reported.
            if (!GetEffectiveParamsStack(paramsList, out scanBdParmsStack))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            // All segments are queued to the proxy one after another, with no wait for replies.
            // For three records the tags are "SetSender660Config", "SetSender660Config" and
            // "SetSender660Config_Complete", and only the third reply moves the sequence on.
            while (scanBdParmsStack.Count > 0)
            {
                if (scanBdParmsStack.Count == 1)
                {
                    tagString = "SetSender660Config_Complete";
                }
                else
                {
                    tagString = "SetSender660Config";
                }

                ScanBdRecordNoSendParams iaDatas = scanBdParmsStack.Dequeue();
                // The record's 32-bit ScanBdAddr is split into halves: 0x00120400 gives offset
                // 0x0012 and low address 0x0400.
                ushort iaOffset = (ushort)(iaDatas.ScanBdAddr >> 16);
                ushort iaSrcAddrL = (ushort)iaDatas.ScanBdAddr;
                PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName,
                                                                   (byte)SpecialAddr.PCAddr,
                                                                   senderAddr,
                                                                   0,
                                                                   255,
                                                                   0xFFFF,
                                                                   iaOffset,
                                                                   iaSrcAddrL,
                                                                   0,
                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                   tagString,
                                                                   false,
                                                                   iaDatas.ParamsData,
                                                                   iaDatas.ParamsData.Length,
                                                                   null,
                                                                   CompleteRequestDealing
                                                                   );
                // Lets RequestComplete recover the settings and list when the final segment
                // answers.
                request.UserToken = loopParams;
                // A send failure on a non-final segment is neither reported nor recorded in
                // _isHasError; only a failed send of the final segment ends the write here.
                if (!_serverProxy.SendRequestWriteData(request) && tagString == "SetSender660Config_Complete")
                {
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                }
            }
        }

        /// <summary>
        /// Same segmenting as the data-only routine, but a record marked 'U' is sent as a file
        /// instead of raw bytes.
        /// </summary>
        private void SetSender660Config(SendTo660ConfigParams setPatams, List<ScanBdRecordNoSendParams> paramsList, List<string> fileList)
        {
            if (paramsList == null || paramsList.Count == 0)
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            byte senderAddr = (byte)SpecialAddr.AllSender;
            if (setPatams != null && setPatams.SenderAddrList != null && setPatams.SenderAddrList.Count > 0)
            {
                senderAddr = (byte)setPatams.SenderAddrList[setPatams.CurrentSetIndex];
            }

            // FileList is filled in below, after the parameter queue is known to be non-empty.
            LoopParams loopParams = new LoopParams
            {
                SetPatams = setPatams,
                ParamsList = paramsList
            };

            //发送后，当前查询结果的TAG，取得队列尾时需要更改此TAG
            string tagString = "SetSender660Config";

            Queue<ScanBdRecordNoSendParams> scanBdParmsStack;
            if (!GetEffectiveParamsStack(paramsList, out scanBdParmsStack))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            // Storing the list makes the per-sender continuation re-enter this overload rather
            // than the data-only one.
            loopParams.FileList = fileList;
            Queue<string> fileListStack;
            // Its return value is ignored. Each 'U' record takes the next non-empty name in order,
            // so names must be listed in the same order as those records; if the names run out,
            // Queue.Dequeue throws InvalidOperationException.
            GetEffectiveFileStack(fileList, out fileListStack);

            // The tagging is the same as in the data-only loop: only the last queued record
            // carries "SetSender660Config_Complete", whether it goes as a file or as data.
            while (scanBdParmsStack.Count > 0)
            {
                if (scanBdParmsStack.Count == 1)
                {
                    tagString = "SetSender660Config_Complete";
                }
                else
                {
                    tagString = "SetSender660Config";
                }

                ScanBdRecordNoSendParams iaDatas = scanBdParmsStack.Dequeue();
                ushort iaOffset = (ushort)(iaDatas.ScanBdAddr >> 16);
                ushort iaSrcAddrL = (ushort)iaDatas.ScanBdAddr;

                //Params.dat 传输
                if (iaDatas.ParamsData.Length > 2 && iaDatas.ParamsData[2] == (byte)'U')
                {
                    string fileName = fileListStack.Dequeue();

                    // The file request uses the file timeout SENDER_SIMPLYFILE_TIMEOUT and the
                    // same offset and address halves as the data path.
                    PackageRequestWriteFile request = new PackageRequestWriteFile(_selectedPortName,
                                                                                  (byte)SpecialAddr.PCAddr,
                                                                                  senderAddr,
                                                                                  0,
                                                                                  0,
                                                                                  0,
                                                                                  iaOffset,
                                                                                  iaSrcAddrL,
                                                                                  0,
                                                                                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                                  tagString,
                                                                                  false,
                                                                                  fileName,
                                                                                  0,
                                                                                  null,
                                                                                  CompleteRequestDealing
                                                                                  );
                    // Shares the pass's loopParams, like the data segments.
                    request.UserToken = loopParams;
                    // As with data segments, only a failed send of the final segment is reported
                    // at once.
                    if (!_serverProxy.SendRequestWriteFile(request) && tagString == "SetSender660Config_Complete")
                    {
                        OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                    }
                }
                //亮度表传输
                else
                {
                    // Any other record is written as raw bytes, exactly as in the data-only
                    // routine.
                    PackageRequestWriteData request = new PackageRequestWriteData(_selectedPortName,
                                                                       (byte)SpecialAddr.PCAddr,
                                                                       senderAddr,
                                                                       0,
                                                                       255,
                                                                       0xFFFF,
                                                                       iaOffset,
                                                                       iaSrcAddrL,
                                                                       0,
                                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                       tagString,
                                                                       false,
                                                                       iaDatas.ParamsData,
                                                                       iaDatas.ParamsData.Length,
                                                                       null,
                                                                       CompleteRequestDealing
                                                                       );
                    request.UserToken = loopParams;
                    if (!_serverProxy.SendRequestWriteData(request) && tagString == "SetSender660Config_Complete")
                    {
                        OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                    }
                }
            }
        }

        /// <summary>
        /// 生成可设置的不为空的参数队列
        /// </summary>
        /// <param name="paramsList"></param>
        /// <param name="parmsStack"></param>
        private bool GetEffectiveParamsStack(List<ScanBdRecordNoSendParams> paramsList, out Queue<ScanBdRecordNoSendParams> parmsStack)
        {
            // A new queue is always created, even when false is returned.
            parmsStack = new Queue<ScanBdRecordNoSendParams>();

            foreach (ScanBdRecordNoSendParams record in paramsList)
            {
                // Records with zero-length data are skipped, while the remaining records keep
                // their order.
                if (record.ParamsData.Length != 0)
                {
                    parmsStack.Enqueue(record);
                }
                else
                {
                    continue;
                }
            }

            // False means there is nothing to send; both callers then report CommunicateError
            // without sending.
            if (parmsStack.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same filtering for file names; empty names are dropped and order is kept, because names
        /// are paired with 'U' records in sequence.
        /// </summary>
        private bool GetEffectiveFileStack(List<string> fileList, out Queue<string> parmsStack)
        {
            // Iterating a null fileList would throw here, so the file overloads need a list even
            // when no record is marked 'U'.
            parmsStack = new Queue<string>();

            foreach (string record in fileList)
            {
                if (record.Length != 0)
                {
                    parmsStack.Enqueue(record);
                }
                else
                {
                    continue;
                }
            }

            if (parmsStack.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文件发送完毕
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="senderAddr"></param>
        private void SetFileSendCompleted(string portName, byte senderAddr)
        {
            // This is the closing command of every write sequence. Its reply, tagged
            // "SetFileSendCompleted", gives the final Succeed or CommunicateError, and every shown
            // call sends it to AllSender.
            PackageRequestWriteData request = TGProtocolParser.Set660ConfigFileSendOver(portName,
                                                                                         senderAddr,
                                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                        "SetFileSendCompleted",
                                                                                        false,
                                                                                        0,
                                                                                        null,
                                                                                        CompleteRequestDealing
                                                                                        );
            // A failed send ends the write with CommunicateError, which clears the busy flag.
            if (!_serverProxy.SendRequestWriteData(request))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
            }
        }
        #endregion

        #region 包的数据处理
        /// <summary>
        /// 查询和设置结果的判断处理，其发送与接收都需调用此处
        /// PackageBase中的临时标记的状态变化
        /// 发送过程：在外部调用时添加
        /// 接收过程：解析结果之后到接口数据处理之前完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A null request is ignored: no callback runs and the matching busy flag stays set.
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                // The raw AckCode is cast to AckResults so it can be checked with the package and
                // communication results.
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }

        /// <summary>
        /// 发送控制卡与PC之间的数据，并处理通信结果，在事件回调函数中调用此函数
        /// </summary>
        /// <param name="comRes"></param>
        /// <param name="strTag"></param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // The reply counts as failed unless all three are OK: the acknowledgement, the
            // communication result and the package result.
            if (ackType != AckResults.Succeed || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {
                //以此判断是否发送为读取请求消息
                if (strTag == "ReadSender660Config")
                {
                    // A failed read is reported with no data and CommunicateError.
                    ReadSsender660ConfigInfo readInfo = new ReadSsender660ConfigInfo(null, false, ReadConfigRes.CommunicateError);
                    OnCompleteReadSender660ConfigCallBack(readInfo, _readUserToken);
                }
                //以此判断是否发送为写入请求消息
                else if (strTag == "SetSender660Config")
                {
                    // A non-final segment failure is only recorded; the pass goes on and the final
                    // segment's reply turns it into an error.
                    _isHasError = true;
                }
                else if (strTag == "SetSender660Config_Complete" || strTag == "SetFileSendCompleted")
                {
                    // A failed final segment or closing command ends the write at once.
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                }
            }
            else
            {
                //以此判断是否发送为读取请求消息
                if (strTag == "ReadSender660Config")
                {
                    //要读出的参数个数
                    PackageRequestReadData packackReadData = request as PackageRequestReadData;

                    // Only DataLength bytes are copied, but the parser indexes fixed positions, so
                    // a shorter reply makes it throw when entries are present.
                    byte[] allData = new byte[packackReadData.DataLength];
                    Array.Copy(packackReadData.Data, 0, allData, 0, packackReadData.DataLength);

                    //解析字符串
                    ReadSsender660ConfigInfo readInfo;
                    ParseSender660Data(allData, out readInfo);
                    OnCompleteReadSender660ConfigCallBack(readInfo, _readUserToken);
                }
                //以此判断是否发送为写入请求消息
                else if (strTag == "SetSender660Config_Complete")
                {
                    // An earlier segment of this or a previous pass failed, so the sequence ends
                    // with an error and no closing command is sent.
                    if (_isHasError)
                    {
                        OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                        return;
                    }

                    //发送文件标志
                    if (request.DesAddr == (byte)SpecialAddr.AllSender)
                    {
                        SetFileSendCompleted(request.PortName, (byte)SpecialAddr.AllSender);
                        return;
                    }

                    try
                    {
                        // A missing token or SetPatams makes this cast or the increment throw, and
                        // the catch below then sends the closing command.
                        LoopParams loopParams = (LoopParams)request.UserToken;
                        // Example with SenderAddrList [1, 2]: the first pass goes to 1, the index
                        // becomes 1, and the data is resent to 2; after that pass the index
                        // becomes 2, which equals Count, so the closing command is sent.
                        loopParams.SetPatams.CurrentSetIndex++;
                        if (loopParams.SetPatams.CurrentSetIndex == loopParams.SetPatams.SenderAddrList.Count)
                        {
                            SetFileSendCompleted(request.PortName, (byte)SpecialAddr.AllSender);
                            return;
                        }

                        // Re-enters the send routine from the completion handler; _isHasError
                        // carries over between passes, and the busy flag stays set throughout.
                        if (loopParams.FileList != null)
                        {
                            SetSender660Config(loopParams.SetPatams, loopParams.ParamsList, loopParams.FileList);
                        }
                        else
                        {
                            SetSender660Config(loopParams.SetPatams, loopParams.ParamsList);
                        }
                    }
                    catch
                    {
                        // Any exception in the continuation still finishes the write through the
                        // closing command instead of leaving it pending.
                        SetFileSendCompleted(request.PortName, (byte)SpecialAddr.AllSender);
                    }
                }
                else if (strTag == "SetFileSendCompleted")
                {
                    // This is the only place where a write reports Succeed.
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.Succeed, _writeUserToken);
                    return;
                }
            }
        }

        /// <summary>
        /// 解析数据(660)
        /// </summary>
        /// <param name="data">实际读出的参数值</param>
        /// <param name="readInfo">解析后的数据</param>
        private void ParseSender660Data(byte[] data, out ReadSsender660ConfigInfo readInfo)
        {
            // Assigned first so the out parameter is set on every path.
            readInfo = null;

            //数据解析
            if (data[0] != 0x9A)
            {
                readInfo = new ReadSsender660ConfigInfo(null, false, ReadConfigRes.Succeed);
                return;
            }

            // The entry count comes from byte 1, so 0 to 255 entries.
            int configFileNumber = data[1];
            // Entry i has a 32-byte record at 32 + 32i, a 64-byte name at 2048 + 64i and a
            // 256-byte block at 4096 + 256i; for example, i = 2 gives 96, 2176 and 4608.
            int cIndex = 32;
            int fileIndex = 2048;
            int pIndex = 4096;
            int configLength = 32;
            int fileNameLength = 64;
            int paramsLength = 256;

            List<Configuration660DataPrams> configParamsList = new List<Configuration660DataPrams>();
            for (int i = 0; i < configFileNumber; i++)
            {
                //参数偏移量
                int cDataIndex = cIndex + i * configLength;
                int fileNameDataIndex = fileIndex + i * fileNameLength;
                int outputLightDataIndex = pIndex + i * paramsLength;

                Configuration660DataPrams configParams = new Configuration660DataPrams();
                // Each field is a little-endian 32-bit value: bytes 0x01, 0x02, 0x00, 0x00 give
                // 0x0201.
                configParams.ConfigFileID = data[cDataIndex + 0] + (uint)(data[cDataIndex + 1] << 8) + (uint)(data[cDataIndex + 2] << 16) + (uint)(data[cDataIndex + 3] << 24);
                configParams.ParamsAddr = data[cDataIndex + 4] + (uint)(data[cDataIndex + 5] << 8) + (uint)(data[cDataIndex + 6] << 16) + (uint)(data[cDataIndex + 7] << 24);
                configParams.BrightAdjustAddr = data[cDataIndex + 8] + (uint)(data[cDataIndex + 9] << 8) + (uint)(data[cDataIndex + 10] << 16) + (uint)(data[cDataIndex + 11] << 24);
                configParams.CharLibAddr = data[cDataIndex + 12] + (uint)(data[cDataIndex + 13] << 8) + (uint)(data[cDataIndex + 14] << 16) + (uint)(data[cDataIndex + 15] << 24);
                configParams.ParamsDateLength = data[cDataIndex + 16] + (uint)(data[cDataIndex + 17] << 8) + (uint)(data[cDataIndex + 18] << 16) + (uint)(data[cDataIndex + 19] << 24);
                configParams.BrightDateLength = data[cDataIndex + 20] + (uint)(data[cDataIndex + 21] << 8) + (uint)(data[cDataIndex + 22] << 16) + (uint)(data[cDataIndex + 23] << 24);
                
                byte[] fileNameData = new byte[fileNameLength];
                Array.Copy(data, fileNameDataIndex, fileNameData, 0, fileNameLength);
                // The 64 name bytes decode as UTF-16 little-endian, up to 32 characters; the next
                // line removes every NUL character, not only trailing ones.
                string fileName = System.Text.UnicodeEncoding.Unicode.GetString(fileNameData);
                configParams.ConfigFileName = fileName.Replace("\0", "");

                byte[] pSeudoCodeData = new byte[paramsLength];
                Array.Copy(data, outputLightDataIndex, pSeudoCodeData, 0, paramsLength);
                // The 256 raw bytes are stored as they are, without interpretation.
                configParams.FilePseudoCode = pSeudoCodeData;

                // Every parsed entry starts with status None.
                configParams.ConfigFileStatus = One660FileStatus.None;
                configParamsList.Add(configParams);
            }

            // Success with a list, which may be empty when the count byte is 0.
            readInfo = new ReadSsender660ConfigInfo(configParamsList, true, ReadConfigRes.Succeed);
        }
        #endregion
    }

    #region 客户端委托
    /// <summary>
    /// 客户端与客户端代理之间接口
    /// </summary>
    public class CompleteReadHWScanInfoArgs
    {
        #region 构造函数
        /// <summary>
        /// 主监听事件方法构造函数
        /// </summary>
        public CompleteReadHWScanInfoArgs() { }
        #endregion

        #region 属性列表
        /// <summary>
        /// 主监听 返回完成主委托方法
        /// </summary>
        public bool IsSuccess { set; get; }
        #endregion
    }
    #endregion
}
