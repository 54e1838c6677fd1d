/*
 * Reads a sender card's function table through the server proxy and reports the outcome to a
 * callback supplied by the caller. GetOneSenderFunctionList first asks whether the sender supports
 * reading the table. It then reads the raw bytes and has SenderFunctionTableInfo parse them,
 * calling NotifyCompleteGetSenderFunctionInfo once on each path with a result code. Each read
 * turns the proxy's asynchronous completion into a blocking call by waiting on an AutoResetEvent.
 * The proxy, callback, result args and parsed table are instance fields shared by all calls, so
 * _callLock serializes whole calls.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.DataClass;
using Nova.Message.Common;
using SyveTra.Message.Client;
using System;
using System.Threading;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SenderFunctionManagementAccessor
    {
        #region atribute
        /// <summary>
        /// Set from each call's proxy argument and used by both read helpers; it stays set after
        /// the call returns.
        /// </summary>
        ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// One parse target reused by every call; on success this same instance is handed out as
        /// SenderFunctionTable, so a later call parses into the object earlier callers received.
        /// </summary>
        private SenderFunctionTableInfo _senderFunctionListInfo = new SenderFunctionTableInfo();
        private event CompleteGetSenderFunctionListInfoEventHandler _callBack;//表的完成事件
        /// <summary>
        /// Reused for every call and never reset, so any field not set on a given path keeps the
        /// previous call's value, e.g. SenderFunctionTable after a CheckFail.
        /// </summary>
        private GetSenderFunctionListInfoEventArgs _functionInfo = new GetSenderFunctionListInfoEventArgs();//作为返回值，将应用层传下来的...及获取到的值赋给args
        private static SenderFunctionManagementAccessor _instance = null;
        private static readonly object _lockobj = new object();
        private readonly object _callLock = new object();
        /// <summary>
        /// Created lazily; the second null check inside the lock stops two threads that both saw
        /// null from each creating an instance.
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
        #endregion

        /// <summary>
        /// Public, so instances besides Instance can be made, each with its own fields and its own
        /// _callLock.
        /// </summary>
        public SenderFunctionManagementAccessor() { }

        #region apply functions
        public void GetOneSenderFunctionList(ILCTServerBaseProxy proxy, string portName, byte senderIndex, CompleteGetSenderFunctionListInfoEventHandler callBaclk)
        {
            // Held across both reads and the callback, so the callback runs on the calling thread
            // before this method returns, and concurrent calls on one instance wait their turn.
            lock (_callLock)
            {
            _callBack = callBaclk;
            _serverProxy = proxy;

            if (GetIsSupportFunctionTableRead(portName, senderIndex))
            {
                _functionInfo.IsSupportSenderFunctionTable = true;
                byte[] senderFunctionArray;

                if (GetSenderFunctionTable(portName, senderIndex, out senderFunctionArray))
                {
                    if (_senderFunctionListInfo.GetSenderFunctionInfoFromBytes(senderFunctionArray))//对表进行解析
                    {
                        _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;
                        _functionInfo.SenderFunctionTable = _senderFunctionListInfo;
                        NotifyCompleteGetSenderFunctionInfo(true, _functionInfo);
                    }
                    else
                    {
                        // Bytes were read but parsing returned false.
                        _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.CheckFail;
                        NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                    }

                }
                else
                {
                    // Any read failure, including a send the proxy refused, is reported as
                    // ReadTimeOut.
                    _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.ReadTimeOut;
                    NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
                }
            }
            else
            {
                // Unsupported is reported with the Succeed code but a false result flag; callers
                // tell it apart by IsSupportSenderFunctionTable.
                _functionInfo.GetSenderFunctionInfoRes = GetSenderFunctionInfoRes.Succeed;
                _functionInfo.IsSupportSenderFunctionTable = false;
                NotifyCompleteGetSenderFunctionInfo(false, _functionInfo);
            }
            }
        }
        #endregion

        #region Read
        /// <summary>
        /// 获取发送卡是否支持查询功能表
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        private bool GetIsSupportFunctionTableRead(string portName, byte senderIndex)
        {
            // A proxy failing verification or an empty port name counts as not supported, and
            // nothing is sent.
            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy) || string.IsNullOrEmpty(portName))
            {
                return false;
            }

            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Split into two 16-bit halves below: 0x47 >> 16 gives 0 and (ushort)0x47 gives 0x47.
            uint unit = 0x47;
            PackageRequestReadData request = new PackageRequestReadData(
                portName,
                0xFE,
                senderIndex,
                0x00,
                0x00,
                0,
                (ushort)(unit >> 16),
                (ushort)unit,
                0x00,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "",
                1,
                null,
                (object send, CompletePackageRequestEventArgs completeArgs) =>
                {
                    PackageRequestReadData req = completeArgs.Request as PackageRequestReadData;
                    if (Nova.Lct.Framework.Global.Global.IsCompleteOK(req))
                    {
                        // Only the first byte of the one-byte reply is checked; 0x5A means
                        // supported, anything else not, and a failed completion leaves res false.
                        if (req.Data[0] == 0x5A)
                        {
                            res = true;
                        }
                        else
                        {
                            res = false;
                        }
                    }
                    // Signalled on every completion, failed or not, so the waiting thread wakes.
                    locker.Set();
                });

            // If the proxy refuses the request no completion is expected, so return without
            // waiting.
            if (!_serverProxy.SendRequestReadData(request))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ELLA >> SenderFunctionManagementAccessor >> GetIsSupportFunctionTableRead >> SendRequestReadData False"));
                return res;
            }

            // Waits twice the command timeout; on expiry the method returns false whatever a late
            // completion sets, and the event is closed only when it was signalled.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ELLA >> SenderFunctionManagementAccessor >> GetIsSupportFunctionTableRead >> locker.WaitOne == false"));
            }
            else
            {
                locker.Close();
            }

            return res;
        }

        /// <summary>
        /// 获取功能表数据
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool GetSenderFunctionTable(string portName, byte senderIndex, out byte[] data)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Sized to the full table length and handed back through data even when the read
            // fails, so callers must check the return value first.
            byte[] tempData = new byte[MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN];
            data = null;
            // Split below into 0x0202 (high half) and 0x0000 (low half).
            uint constAdd = 0x02020000;

            if (!Nova.Lct.Framework.Global.Global.VerifyLCTServer(_serverProxy) || string.IsNullOrEmpty(portName))
            {
                return false;
            }

            PackageRequestReadData request = new PackageRequestReadData(
                portName,
                0xFE,
                senderIndex,
                0x00,
                0x00,
                0,
                (ushort)(constAdd >> 16),
                (ushort)constAdd,
                0x00,
                CommandTimeOut.SENDER_COMMONCOMMAND_TIMEOUT,
                "",
                MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN,
                null,
                (object send, CompletePackageRequestEventArgs completeArgs) =>
                {
                    PackageRequestReadData readedRequest = completeArgs.Request as PackageRequestReadData;
                    if (Nova.Lct.Framework.Global.Global.IsCompleteOK(readedRequest))
                    {
                        // Copies the fixed table length from the reply into the local buffer
                        // before signalling.
                        System.Buffer.BlockCopy(readedRequest.Data, 0, tempData, 0, MaxValueInfo.MAX_SENDER_FUNCTION_TABLE_LEN);
                        res = true;
                    }
                    locker.Set();
                }
                );

            if (!_serverProxy.SendRequestReadData(request))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ELLA >> SenderFunctionManagementAccessor >> GetSenderFunctionTable >> SendRequestReadData False"));
                return res;
            }

            // Same wait-and-timeout pattern as the support query.
            if (!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#ELLA >> SenderFunctionManagementAccessor >> GetSenderFunctionTable >> locker.WaitOne == false"));
            }
            else
            {
                locker.Close();
            }

            // A buffer is assigned on timeout as well; it holds whatever was copied, or zeros if
            // no completion arrived.
            data = tempData;
            return res;
        }
        #endregion

        /// <summary>
        /// Does nothing when no callback was supplied; otherwise passes the flag and args through
        /// unchanged.
        /// </summary>
        private void NotifyCompleteGetSenderFunctionInfo(bool result, GetSenderFunctionListInfoEventArgs args)
        {
            if (null != _callBack)
            {
                _callBack(result, args);
            }
        }
    }
}
