/*
 * Reads a sender's function table through a server proxy and reports the result to a callback the
 * caller supplies. One shared accessor first reads a single byte to learn whether the table can be
 * read, and only then reads the whole table and parses it into a table object that is reused
 * across calls. Each read is sent asynchronously, and the calling thread blocks on an
 * AutoResetEvent until the response handler signals it or the wait expires. The result code and
 * the table go into one reused event-args object, which is passed to the callback before the
 * public call returns.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SenderFunctionManagementAccessor
    {
        private ILCTServerBaseProxy _serverProxy;
        private SenderFunctionTableInfo _senderFunctionListInfo = new SenderFunctionTableInfo();
        /// <summary>
        /// This one args object is reused for every call, and each path sets its result code before
        /// passing it to the callback.
        /// </summary>
        private GetSenderFunctionListInfoEventArgs _functionInfo = new GetSenderFunctionListInfoEventArgs();
        /// <summary>
        /// GetOneSenderFunctionList assigns this with =, so each call replaces the handler set by
        /// the previous call.
        /// </summary>
        private event CompleteGetSenderFunctionListInfoEventHandler _callBack;

        private static SenderFunctionManagementAccessor _instance = null;
        private static readonly object _lockobj = new object();
        private readonly object _callLock = new object();
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static SenderFunctionManagementAccessor Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lockobj)
                    {
                        if (_instance == null)
                        {
                            _instance = new SenderFunctionManagementAccessor();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Runs synchronously, and the callback fires on the caller's thread before this method
        /// returns. A table that is read and parsed gives Succeed with true. A table that is read
        /// but fails parsing gives CheckFail. A failed read gives ReadTimeOut. An unsupported
        /// sender gives Succeed, with IsSupportSenderFunctionTable false and the bool false.
        /// </summary>
        public void GetOneSenderFunctionList(ILCTServerBaseProxy proxy
            , string portName
            , byte senderIndex
            , CompleteGetSenderFunctionListInfoEventHandler callBaclk)
        {
            // The callback and proxy are held in fields, so calls on this shared instance are
            // serialized to keep each call's callback, proxy and result together.
            lock (_callLock)
            {
            _callBack = callBaclk;
            // Both private read methods use this field, so it has to be set before either of them
            // runs.
            _serverProxy = proxy;

            // This also returns false when the proxy fails verification or the port name is null
            // or empty, so those cases are reported as an unsupported sender.
            bool isSupport = GetIsSupportFunctionTableRead(portName, senderIndex);
            if (isSupport)
            {
                _functionInfo.IsSupportSenderFunctionTable = true;

                //获取发送卡功能表
                byte[] outData;
                // Every false result is reported as ReadTimeOut: a failed send, an error response
                // or an expired wait.
                bool isOk = GetSenderFunctionTable(portName, senderIndex, out outData);
                if (isOk)
                {
                    // The table object's own check can still reject the raw bytes, and that case
                    // gives CheckFail.
                    if (_senderFunctionListInfo.GetSenderFunctionInfoFromBytes(outData))
                    {
                        _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;
                        _functionInfo.SenderFunctionTable = _senderFunctionListInfo;
                        NotifyCompleteGetSenderFunctionInfo(true, _functionInfo);
                    }
                    else
                    {
                        _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.CheckFail;
                        NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                    }
                }
                else
                {
                    _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                    NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                }
            }
            else
            {
                // The result code is Succeed, but the callback's bool is false and no new table is
                // attached.
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;
                _functionInfo.IsSupportSenderFunctionTable = false;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
            }
            }
        }

        #region private method
        /// <summary>
        /// 是否支持发送卡功能表读取
        /// </summary>
        /// <param name="portName">端口</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <returns>是否支持，0x5A：支持发送卡功能表,0xA5：不支持发送卡功能表或者其它错误。</returns>
        private bool GetIsSupportFunctionTableRead(string portName, byte senderIndex)
        {
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy)
                || string.IsNullOrEmpty(portName))
            {
                return false;
            }
            bool res = false;
            // The response handler signals this event from another thread, and the lambda writes
            // the captured res before calling Set.
            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit address is sent as two 16-bit halves, so 0x47 becomes high 0x0000 and low
            // 0x0047.
            uint regAddr = 0x47;

            PackageRequestReadData readData = new 
                PackageRequestReadData(portName
                , 0xFE, senderIndex
                , 0x00, 0x00
                , 0x00
                , (ushort)(regAddr >> 16)
                , (ushort)(regAddr & 0xffff)
                , 0x00
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , string.Empty, 1, null, (send, request) =>
                    {
                        PackageRequestReadData req = request.Request as PackageRequestReadData;
                        if (Nova.Lct.Framework.Global.Global.IsCompleteOK(req))
                        {
                            // Only a first reply byte of 0x5A means supported. Any other value, or
                            // a response that is not complete, leaves res false.
                            if (0x5A == req.Data[0])
                            {
                                res = true;   
                            }
                        }
                        locker.Set();
                    });

            // If the request cannot be sent, no handler will run, so the method returns at once
            // instead of waiting.
            if (!_serverProxy.SendRequestReadData(readData))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ZOE >> SenderFunctionManagementAccessor >> GetIsSupportFunctionTableRead >> SendRequestReadData False"));
                return res;
            }

            // Waits twice the simple-command timeout. When the wait expires, res is forced false,
            // and a handler that runs later cannot change the value already returned.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ZOE >> SenderFunctionManagementAccessor >> GetIsSupportFunctionTableRead >> locker.WaitOne == false"));
            }
            return res;
        }

        /// <summary>
        /// 转入字节流的发送卡功能表
        /// </summary>
        /// <param name="portName">端口</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="data">取回的数据</param>
        /// <returns>取数据是否成功</returns>
        private bool GetSenderFunctionTable(string portName, byte senderIndex, out byte[] data)
        {
            bool            res = false;
            AutoResetEvent  locker = new AutoResetEvent(false);
            byte[]          tempData = new byte[MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN];
            data = null;
            // This address splits into high half 0x0202 and low half 0x0000.
            uint regAddr = 0x02020000;

            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy) 
                || string.IsNullOrEmpty(portName))
            {
                return false;
            }

            PackageRequestReadData readData = new
                PackageRequestReadData(portName
                , 0xFE, senderIndex
                , 0x00, 0x00
                , 0x00
                , (ushort)(regAddr >> 16)
                , (ushort)(regAddr & 0xffff)
                , 0x00
                , CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT
                , string.Empty, MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN, null, (send, request) =>
                {
                    PackageRequestReadData req = request.Request as PackageRequestReadData;
                    if (Nova.Lct.Framework.Global.Global.IsCompleteOK(req))
                    {
                        // Copies exactly the table length, which is the length requested, from the
                        // reply into the buffer.
                        System.Buffer.BlockCopy(req.Data, 0, tempData, 0, MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN);
                        res = true;   
                    }
                    locker.Set();
                });

            if (!_serverProxy.SendRequestReadData(readData))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ZOE >> SenderFunctionManagementAccessor >> GetSenderFunctionTable >> SendRequestReadData False"));
                return res;
            }

            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ZOE >> SenderFunctionManagementAccessor >> GetSenderFunctionTable >> locker.WaitOne == false"));
            }

            // This line is reached both on success and after a timed-out wait. After a timeout,
            // res is false, so the caller does not parse the buffer. Only a failed send leaves
            // data null.
            data = tempData;
            return res;
        }

        /// <summary>
        /// Invokes the stored handler synchronously if one is set. If none is set, the result is
        /// dropped.
        /// </summary>
        private void NotifyCompleteGetSenderFunctionInfo(bool result
            , GetSenderFunctionListInfoEventArgs args)
        {
            if (_callBack != null)
            {
                _callBack(result, args);
            }
        }
        #endregion private method
    }
}
