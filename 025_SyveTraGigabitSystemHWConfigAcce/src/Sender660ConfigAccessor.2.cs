/*
 * Reads and writes a sender's 660 configuration through a server proxy using asynchronous package
 * requests. The replies all arrive in CompleteRequestDealing and are dispatched by tag in
 * RequestComplete. Each public entry point checks the proxy and a busy flag, stores its callback
 * and user token in fields, and then queues requests. The busy flag is cleared only when
 * OnCompleteReadSender660ConfigCallBack or OnCompleteSetSender660ConfigCallBack runs. A write
 * sends one request per non-empty item, and only the last one's reply moves on to the next sender
 * address or to the closing file-send-over command. GetStorageSpaceSize is the one synchronous
 * call and blocks on an event until its reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class Sender660ConfigAccessor : HWConfigAccessorBase
    {
       /// <summary>
       /// Rides on each write request's UserToken, so the completion handler can repeat the same
       /// write with the same lists for the next sender address.
       /// </summary>
       class LoopParams
       {
           public SendTo660ConfigParams SetPatams { get; set; }
           public List<Common.ScanBdRecordNoSendParams> ParamsList { get; set; }
           public List<string> FileList { get; set; }
       }

        

        #region 成员变量

        /// <summary>
        /// Set by GetSender660Config and cleared only in OnCompleteReadSender660ConfigCallBack;
        /// while it is true, further read calls return false.
        /// </summary>
        bool _isReadBusy = false;

        /// <summary>
        /// Set by every public SetSender660Config overload and cleared only in
        /// OnCompleteSetSender660ConfigCallBack; while it is true, further write calls return
        /// false.
        /// </summary>
        bool _isWriteBusy = false;
        
        // 读数据对象
        object _readUserToken = null;

        // 写数据对象
        object _writeUserToken = null;

        /// <summary>
        /// Records a failed reply to any non-final write request. It is reset only by the public
        /// entry points, not between address passes, so a failure at any address turns the final
        /// result into CommunicateError.
        /// </summary>
        private bool _isHasError = false;

        // 回调类
        private CompleteReadSender660ConfigCallBack _callBack = null;

        // 回调类
        private CompleteWriteSender660ConfigCallBack _writeCallBack = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化一个新的 Sender660ConfigAccessor 类的新实例
        /// </summary>
        /// <param name="serverProxy">用于Server访问的代理</param>
        /// <param name="selectedPortName">选择的端口名</param>
        public Sender660ConfigAccessor(Message.Client.ILCTServerBaseProxy serverProxy,
            string selectedPortName)
            : base(serverProxy, selectedPortName)
        {

        }
        #endregion

        #region 外层函数


        /// <summary>
        /// Returns false and does nothing when there is no proxy or a read is pending. True only
        /// means the read was started; the data arrives later through callBack, which runs before
        /// this returns if the send itself fails.
        /// </summary>
        public bool GetSender660Config(CompleteReadSender660ConfigCallBack callBack,
            object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isReadBusy)
            {
                //正在忙      
                return false;
            }

            _isReadBusy = true;
            _callBack = callBack;
            _readUserToken = userToken;

            ReadSender660Config();

            return true;

        }


        /// <summary>
        /// Writes with no address list: passing null leaves the target address at 0xFF. The
        /// broadcast reply then goes straight to the file-send-over step.
        /// </summary>
        public bool SetSender660Config(List<Common.ScanBdRecordNoSendParams> paramsList,
             CompleteWriteSender660ConfigCallBack callBack,
             object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                //正在忙      
                return false;
            }

            _isWriteBusy = true;
            _writeCallBack = callBack;
            _writeUserToken = userToken;
            _isHasError = false;

            // With two arguments, this resolves to the private (SendTo660ConfigParams, List)
            // overload rather than to a public one.
            SetSender660Config(null, paramsList);

            return true;
        }

        /// <summary>
        /// Same as the broadcast write, but items marked as file transfers take their file names
        /// from fileList in order.
        /// </summary>
        public bool SetSender660Config(List<Common.ScanBdRecordNoSendParams> paramsList,
            List<string> fileList,
             CompleteWriteSender660ConfigCallBack callBack,
             object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                //正在忙      
                return false;
            }

            _isWriteBusy = true;
            _writeCallBack = callBack;
            _writeUserToken = userToken;
            _isHasError = false;

            SetSender660Config(null, paramsList, fileList);

            return true;
        }

        /// <summary>
        /// Writes to each address in setPatams.SenderAddrList in turn, one full pass per address,
        /// advanced by RequestComplete.
        /// </summary>
        public bool SetSender660Config(SendTo660ConfigParams setPatams, List<Common.ScanBdRecordNoSendParams> paramsList,
            CompleteWriteSender660ConfigCallBack callBack,
            object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                //正在忙      
                return false;
            }

            _isWriteBusy = true;
            _writeCallBack = callBack;
            _writeUserToken = userToken;
            _isHasError = false;
            if (setPatams!=null)
            {
                // Restarts the address walk at the first entry. The index lives on the caller's
                // object, and RequestComplete increments it after each pass.
                setPatams.CurrentSetIndex = 0;
            }
            SetSender660Config(setPatams, paramsList);

            return true;
        }

        /// <summary>
        /// Per-address write that also carries file names, which are reused on every address pass.
        /// </summary>
        public bool SetSender660Config(SendTo660ConfigParams setPatams, 
            List<Common.ScanBdRecordNoSendParams> paramsList,
            List<string> fileList,
            CompleteWriteSender660ConfigCallBack callBack,
            object userToken)
        {
            if (_serverProxy == null)
            {
                return false;
            }

            if (_isWriteBusy)
            {
                //正在忙      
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
            SetSender660Config(setPatams, paramsList,fileList);

            return true;
        }

        #endregion

        #region 内层（供外层函数调用）

        /// <summary>
        /// Sends one pass of every non-empty item to the current sender address. Items whose third
        /// data byte is 0x55 go as file writes, and the rest go as data writes.
        /// </summary>
        private void SetSender660Config(SendTo660ConfigParams setPatams, List<Common.ScanBdRecordNoSendParams> paramsList,List<string> fileList)
        {
            if (paramsList == null || paramsList.Count == 0)
            {
                // Reporting through the callback also clears _isWriteBusy, so the caller can
                // retry.
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }
            byte senderAddr = 0xFF;
            if (setPatams != null && setPatams.SenderAddrList != null &&
                setPatams.SenderAddrList.Count > 0)
            {
                // The address is chosen by CurrentSetIndex; for example, with SenderAddrList [3,
                // 5] and index 1, this pass targets address 5.
                senderAddr = (byte)setPatams.SenderAddrList[(int)setPatams.CurrentSetIndex];
            }
            // One instance is shared by every request of this pass and keeps the file list, so a
            // later pass repeats file transfers.
            LoopParams loopParams = new LoopParams() 
            { 
                SetPatams = setPatams ,ParamsList = paramsList, FileList = fileList
            };


            string strTag = "SetSender660Config";
            Queue<Common.ScanBdRecordNoSendParams> sendParamsStack = null;
            // Items with empty ParamsData are dropped; if none remain, nothing is sent and the
            // write ends with an error.
            if (!GetEffectiveParamsStack(paramsList, out sendParamsStack))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            Queue<string> sendFileParamsStack = null;
            // The return value is ignored; when no names are given, the queue is simply empty.
            GetEffectiveFileStack(fileList, out sendFileParamsStack);

            // 队列中是否还有指令，
            while (sendParamsStack.Count>0)
            {

                // Only the last queued item gets the _Complete tag. Its reply decides the outcome,
                // while replies to earlier items can only set _isHasError.
                if (sendParamsStack.Count == 1)
                {
                    strTag = "SetSender660Config_Complete";
                }
                else
                {
                    strTag = "SetSender660Config";
                }

                Common.ScanBdRecordNoSendParams item = sendParamsStack.Dequeue();

                // ScanBdAddr packs two halves: 0x00020010 gives scanFactor 0x0002 and dataFactor
                // 0x0010.
                ushort scanFactor = (ushort)(item.ScanBdAddr >> 16);
                ushort dataFactor = (ushort)(item.ScanBdAddr);

                // 判断是否是文件下发
                if (item.ParamsData.Length>2 && item.ParamsData[2] == 0x55)
                {
                    // Names are consumed in order, one per file-marked item. Callers must supply
                    // at least as many non-empty names as marked items, or Dequeue throws
                    // InvalidOperationException.
                    string filename = sendFileParamsStack.Dequeue();
                    Nova.Message.Common.PackageRequestWriteFile request = new Nova.Message.Common.PackageRequestWriteFile(_selectedPortName,
                           (byte)254,
                           (byte)senderAddr, (byte)0, (byte)0, (ushort)0,
                           scanFactor, dataFactor, 0,
                           CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, strTag,false,filename,0, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                    // Lets RequestComplete recover the lists and the address index when this
                    // request's reply arrives.
                    request.UserToken = loopParams;
                    // A failed send is reported at once only for the final request; a failed send
                    // of an earlier item does not raise an error here.
                    if (!_serverProxy.SendRequestWriteFile(request) && strTag == "SetSender660Config_Complete")
                    {
                        OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                    }
                }
                else
                {
                    Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(_selectedPortName,
                           (byte)254,
                           (byte)senderAddr, (byte)0, (byte)255, (ushort)65535,
                           scanFactor, dataFactor, 0,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag,false,
                           item.ParamsData, item.ParamsData.Length, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                    request.UserToken = loopParams;
                    if (!_serverProxy.SendRequestWriteData(request) && strTag == "SetSender660Config_Complete")
                    {
                        OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                    }

                }


            }
        }

        /// <summary>
        /// Reads one byte at 0x2020000 and blocks the calling thread until the reply arrives or
        /// twice the command timeout passes. It returns 0 for an invalid server or port, a failed
        /// send, a timeout or a failed reply, so 0 cannot be told apart from a real size of 0.
        /// </summary>
        public byte GetStorageSpaceSize()
        {
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy)||
                string.IsNullOrEmpty(_selectedPortName))
            {
                return 0;
            }
            // Captured by the anonymous callback, which writes it before signalling the event, so
            // the value is in place when WaitOne returns true.
            byte spaceSize = 0;

            AutoResetEvent locker = new AutoResetEvent(false);


            // 读取状态地址量为
            uint address = 0x2020000;

            // 0x2020000 splits into high word 0x0202 and low word 0x0000, and the read length is 1
            // byte. This request has its own delegate, so it bypasses RequestComplete.
            Nova.Message.Common.PackageRequestReadData request = new Nova.Message.Common.PackageRequestReadData(_selectedPortName,
                   (byte)254,
                   (byte)0, (byte)0, (byte)0, (ushort)0,
                   (ushort)(address >> 16), (ushort)address, 0,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", 1,
                   null, delegate(object send, Nova.Message.Common.CompletePackageRequestEventArgs e)
                   {
                       Nova.Message.Common.PackageRequestReadData tmp = e.Request as Nova.Message.Common.PackageRequestReadData;
                       // On a failed reply, spaceSize keeps its initial 0.
                       if (Nova.Lct.Framework.Global.Global.IsCompleteOK(tmp))
                       {
                           spaceSize = tmp.Data[0];
                           
                       }
                       // The event is signalled on failure too, so the waiting thread wakes
                       // without waiting out the timeout.
                       locker.Set();
                   });

            if (!_serverProxy.SendRequestReadData(request))
            {
                return 0;
            }

            //等待返回，以处理过程中的信号抛出返回值，超时时间为命令的两倍
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                return 0;
            }

            return spaceSize;
        }

        /// <summary>
        /// Requests 0x3000 (12288) bytes at high address 0x0F00, low address 0. The reply is copied
        /// and parsed in RequestComplete under the ReadSender660Config tag.
        /// </summary>
        private void ReadSender660Config()
        {
            // 读取状态地址量为
            ushort address1 = 0xF00;
            ushort address2 = 0;
            int readLength = 0x3000;
      

            Nova.Message.Common.PackageRequestReadData request = new Nova.Message.Common.PackageRequestReadData(_selectedPortName,
                (byte)254, (byte)0, (byte)0, (byte)0, (ushort)0,
                address1, address2, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadSender660Config", readLength,
                null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));


            if (!_serverProxy.SendRequestReadData(request))
            {
                // A failed send is reported synchronously, which clears _isReadBusy.
                OnCompleteReadSender660ConfigCallBack(new ReadSsender660ConfigInfo(null, false,
                    ReadConfigRes.CommunicateError), _readUserToken);
            }
        }

        /// <summary>
        /// Same single pass as the file-aware overload, but every item goes out as a data write.
        /// </summary>
        private void SetSender660Config(SendTo660ConfigParams setPatams,
            List<Common.ScanBdRecordNoSendParams> paramsList)
        {
            if (paramsList == null || paramsList.Count == 0)
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }

            byte senderAddr = 0xFF;
            if (setPatams != null && setPatams.SenderAddrList != null &&
                setPatams.SenderAddrList.Count > 0)
            {
                // As in the file-aware overload, the index picks this pass's address; without a
                // usable list, the target stays the broadcast value 0xFF.
                senderAddr = (byte)setPatams.SenderAddrList[(int)setPatams.CurrentSetIndex];
            }
            // FileList stays null here, so RequestComplete re-sends through this overload on later
            // passes.
            LoopParams loopParams = new LoopParams()
            {
                SetPatams = setPatams,
                ParamsList = paramsList
            };


            string strTag = "SetSender660Config";
            Queue<Common.ScanBdRecordNoSendParams> sendParamsStack = null;
            if (!GetEffectiveParamsStack(paramsList, out sendParamsStack))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                return;
            }
            // 队列中是否还有指令，
            while (sendParamsStack.Count > 0)
            {

                // Only the last item's tag makes its reply continue or finish the write.
                if (sendParamsStack.Count == 1)
                {
                    strTag = "SetSender660Config_Complete";
                }
                else
                {
                    strTag = "SetSender660Config";
                }

                Common.ScanBdRecordNoSendParams item = sendParamsStack.Dequeue();

                // The high 16 bits of ScanBdAddr become scanFactor and the low 16 bits become
                // dataFactor.
                ushort scanFactor = (ushort)(item.ScanBdAddr >> 16);
                ushort dataFactor = (ushort)(item.ScanBdAddr);



                Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(_selectedPortName,
                        (byte)254,
                        (byte)senderAddr, (byte)0, (byte)255, (ushort)65535,
                        scanFactor, dataFactor, 0,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag,false,
                        item.ParamsData, item.ParamsData.Length, null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                request.UserToken = loopParams;
                // As above, only the final request's send failure is reported immediately.
                if (!_serverProxy.SendRequestWriteData(request) && strTag == "SetSender660Config_Complete")
                {
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                }

                
                
            }
        }

        /// <summary>
        /// 获得有效的配置
        /// </summary>
        /// <param name="paramsList"></param>
        /// <param name="parmsStack"></param>
        /// <returns></returns>
        private bool GetEffectiveParamsStack(List<Common.ScanBdRecordNoSendParams> paramsList,
            out Queue<Common.ScanBdRecordNoSendParams> parmsStack)
        {
            // Keeps list order and skips items with zero-length ParamsData; false means there is
            // nothing to send.
            parmsStack = new Queue<Common.ScanBdRecordNoSendParams>();
            int effectiveCount = 0 ;
            foreach (Common.ScanBdRecordNoSendParams item in paramsList)
            {
                if (item.ParamsData.Length != 0)
                {
                    parmsStack.Enqueue(item);
                }
            }
            effectiveCount = parmsStack.Count;
            if (effectiveCount == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取发送文件的参数
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="parmsStack"></param>
        /// <returns></returns>
        private bool GetEffectiveFileStack(List<string> fileList,out Queue<string> parmsStack)
        {
            // Skips empty names, so the nth file-marked item receives the nth non-empty name.
            parmsStack = new Queue<string>();
            int effectiveCount = 0;
            foreach (string item in fileList)
            {
                if (item.Length != 0)
                {
                    parmsStack.Enqueue(item);
                }
            }
            effectiveCount = parmsStack.Count;
            if (effectiveCount == 0)
            {
                return false;
            }
            return true;
        }
      
        /// <summary>
        /// Sends the closing command built by TGProtocolParser.Set660ConfigFileSendOver. Its
        /// successful reply reports Succeed, while a failed send or a failed reply reports
        /// CommunicateError.
        /// </summary>
        private void SetFileSendCompleted(string portName,byte senderAddr)
        {
            Nova.Message.Common.PackageRequestWriteData request = Equipment.Protocol.TGProtocol.TGProtocolParser.Set660ConfigFileSendOver(portName, senderAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetFileSendCompleted", false, 0,
                null, new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing)); 
            if (!_serverProxy.SendRequestWriteData(request))
            {
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
            }
        }
        #endregion

        #region 通讯处理
        /// <summary>
        /// Completion handler for every request sent by this class except GetStorageSpaceSize. A
        /// null request is ignored, which means no callback runs and the busy flag stays set.
        /// </summary>
        private void CompleteRequestDealing(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            Nova.Message.Common.PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }
        #endregion

        #region 处理回复
        /// <summary>
        /// 返回包完成的情况
        /// </summary>
        /// <param name="packageRes">包结果</param>
        /// <param name="comRes">通讯结果</param>
        /// <param name="ackType">ack 类型</param>
        /// <param name="strTag">字符串</param>
        /// <param name="request">请求</param>
        private void RequestComplete(Nova.Message.Common.PackageResults packageRes, IO.Port.CommResults comRes,
            AckResults ackType, string strTag, Nova.Message.Common.PackageBase request)
        {
            //处理通讯失败
            if ((ackType != AckResults.OK) || (comRes != IO.Port.CommResults.OK) || (packageRes != Nova.Message.Common.PackageResults.Successful))
            {
                // Failures are routed by tag: a read failure ends the read, a failure on an
                // intermediate write is only recorded, and a failure on the final write or on the
                // closing command ends the write.
                if (strTag == "ReadSender660Config")
                {
                    ReadSsender660ConfigInfo readInfo = new ReadSsender660ConfigInfo(null,false,
                           ReadConfigRes.CommunicateError);

                    OnCompleteReadSender660ConfigCallBack(readInfo, _readUserToken);

                }
                else if (strTag == "SetSender660Config")
                {
                    // The write is not ended here because later requests of the pass are still in
                    // flight; the final reply checks this flag.
                    _isHasError = true;
                }
                else if (strTag == "SetSender660Config_Complete" || strTag == "SetFileSendCompleted")
                {
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);  
                }
                // Returning here keeps a failed reply out of the success handling below.
                return;
            }

            //完成的相关处理
            if (strTag == "ReadSender660Config")
            {
                // The copy trims the buffer to DataLength, so the parser sees only the bytes
                // actually received.
                Nova.Message.Common.PackageRequestReadData dataRequest = request as Nova.Message.Common.PackageRequestReadData;
                byte[] data = new byte[dataRequest.DataLength];
                Array.Copy(dataRequest.Data, 0, data, 0, dataRequest.DataLength);

                ReadSsender660ConfigInfo readInfo;
                    ParseSender660Data(data, out readInfo);
                    OnCompleteReadSender660ConfigCallBack(readInfo, _readUserToken);

            }
            else if (strTag == "SetSender660Config_Complete")
            {
                // Any earlier failure in the run ends the write with an error instead of moving to
                // the next address.
                if (_isHasError)
                {
                    OnCompleteSetSender660ConfigCallBack(WriteConfigRes.CommunicateError, _writeUserToken);
                    return;
                }
                // 广播切广播发送会卡文件结束
                if (request.DesAddr == 255)
                {
                    // A broadcast pass already reached every sender, so the write goes straight to
                    // the closing command.
                    SetFileSendCompleted(request.PortName,255);
                }
                else
                {

                    try
                    {
                        // Any exception here, such as a null SetPatams or a token that is not
                        // LoopParams, is caught below and ends the run with the closing command.
                        LoopParams loopParams = (LoopParams)request.UserToken;
                        // For example, with SenderAddrList [3, 5], the index becomes 1 after the
                        // first pass and triggers a pass for address 5. After that pass it becomes
                        // 2, equal to Count, so the run ends.
                        loopParams.SetPatams.CurrentSetIndex += 1;
                        if (loopParams.SetPatams.CurrentSetIndex ==
                            loopParams.SetPatams.SenderAddrList.Count)
                        {
                            // 发送会卡文件结束
                            SetFileSendCompleted(request.PortName, 255);
                            return;
                        }
                        // The re-send carries the file list forward when one was given, so later
                        // addresses receive the same file transfers.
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
                        // 发送会卡文件结束
                        SetFileSendCompleted(request.PortName, 255);
                        return;
                    }
                }
            }
            else if (strTag == "SetFileSendCompleted")
            {
                // This is the only path that reports Succeed for a write.
                OnCompleteSetSender660ConfigCallBack(WriteConfigRes.Succeed, _writeUserToken);
            }
        }



        /// <summary>
        /// The busy flag is cleared before the callback runs, so the callback itself can start
        /// another read.
        /// </summary>
        private void OnCompleteReadSender660ConfigCallBack(ReadSsender660ConfigInfo readInfo, object userToken)
        {
            _isReadBusy = false;
            //发生了回调函数的调用
            if (_callBack != null)
            {
                _callBack(readInfo, userToken);
            }
        }

        /// <summary>
        /// The busy flag is cleared before the callback runs, so the callback can start a new write
        /// immediately.
        /// </summary>
        private void OnCompleteSetSender660ConfigCallBack(WriteConfigRes res,object userToken)
        {
            _isWriteBusy = false;
            //发生了回调函数的调用
            if (_writeCallBack != null)
            {
                _writeCallBack (res,userToken);
            }
        }

        /// <summary>
        /// Byte 0 must be 0x9A and byte 1 gives the file count. Entry i has a 24-byte header at
        /// 32+32i, a 64-byte name at 2048+64i and a 256-byte block at 0x1000+256i. A missing marker
        /// or data shorter than 2 bytes yields a null list with false and ReadConfigRes.Succeed.
        /// </summary>
        private void ParseSender660Data(byte[] data,
            out ReadSsender660ConfigInfo readInfo)
        {
            readInfo = null;
            if (data == null || data.Length < 2 || data[0] != 0x9A)
            {
                readInfo = new ReadSsender660ConfigInfo(null,false,
                          ReadConfigRes.Succeed);
                return;
            }
            int FileCount = data[1];
            // 获取地址起始位置

            int addrAPos = 32;
            // This expression evaluates to 2048. For entry i=2, the offsets come out as A=96,
            // B=2176 and C=0x1200.
            int addrBPos = 2048+0*2048/64;
            int addrCPos = 0x1000;
            int addrPos = 32;
            int addrB1Pos = 64;
            int addrCPos1 = 0x100;

            List<Configuration660DataPrams> datalist = new List<Configuration660DataPrams>() ;
            for (int i = 0; i < FileCount; i++)
            {
                int addrPosA = addrAPos + i * addrPos;
                int addrPosB = addrBPos + i * addrB1Pos;
                int addrPosC = addrCPos + i * addrCPos1;

                // Parsing stops at the first entry whose regions do not fit. With the 0x3000-byte
                // read, entry 32 would need bytes up to 0x3100, so at most 32 entries (0 to 31)
                // are parsed.
                if (addrPosA + 24 > data.Length ||
                    addrPosB + addrB1Pos > data.Length ||
                    addrPosC + addrCPos1 > data.Length)
                {
                    break;
                }

                Configuration660DataPrams paramsData = new Configuration660DataPrams();

                // Each field is a little-endian uint32; for example, bytes 01 02 00 00 give
                // 0x0201.
                paramsData.ConfigFileID = data[addrPosA+0] + ((uint)data[addrPosA+1] <<8) + 
                    ((uint)data[addrPosA+2] <<16) + ((uint)data[addrPosA+3] <<24);
                paramsData.ParamsAddr = data[addrPosA+4] + ((uint)data[addrPosA+5] << 8) +
                  ((uint)data[addrPosA+6] << 16) + ((uint)data[addrPosA+7] << 24);
                paramsData.BrightAdjustAddr = data[addrPosA+8] + ((uint)data[addrPosA+9] << 8) +
                  ((uint)data[addrPosA+10] << 16) + ((uint)data[addrPosA+11] << 24);
                paramsData.CharLibAddr = data[addrPosA+12] + ((uint)data[addrPosA+13] << 8) +
                  ((uint)data[addrPosA+14] << 16) + ((uint)data[addrPosA+15] << 24);
                paramsData.ParamsDateLength = data[addrPosA+16] + ((uint)data[addrPosA+17] << 8) +
                ((uint)data[addrPosA+18] << 16) + ((uint)data[addrPosA+19] << 24);
                paramsData.BrightDateLength = data[addrPosA+20] + ((uint)data[addrPosA+21] << 8) +
                  ((uint)data[addrPosA+22] << 16) + ((uint)data[addrPosA+23] << 24);

                // 文件名转换字符串
                byte[] tmp = new byte[addrB1Pos];

                Array.Copy(data, addrPosB, tmp, 0, addrB1Pos);
                // The name is decoded as UTF-16LE, so 64 bytes hold up to 32 characters. Every NUL
                // character is then removed, not only the trailing ones.
                string name = Encoding.Unicode.GetString(tmp);
                paramsData.ConfigFileName = name.Replace("\0","");

                // 伪编码
                byte[] tmp1 = new byte[addrCPos1];
                Array.Copy(data, addrPosC, tmp1, 0, addrCPos1);
                // The 256-byte block is kept raw, without decoding.
                paramsData.FilePseudoCode = tmp1;
                // Every parsed entry starts with status None.
                paramsData.ConfigFileStatus = One660FileStatus.None;
                datalist.Add(paramsData);
            }

            // The result is marked true and Succeed even when FileCount is 0 or the loop stopped
            // early, so the list may hold fewer entries than FileCount.
            readInfo = new ReadSsender660ConfigInfo(datalist,
                    true,ReadConfigRes.Succeed);
        }

        #endregion
    }
}
