/*
 * Checks whether a receiving card answers a register read, returning RSG promises that resolve to
 * a PollingResult. Callers give a COM port plus nothing more, a ScannerInfo, or a
 * ScanBoardPosition. The first two ask SenderPortLinkStatusAccessor for sender-port link status to
 * find a linked port, while the third builds the address directly. All three end in ExcuteCheck,
 * which retries ReadRegisterState on a background task, and each read blocks that task until the
 * proxy's completion callback fires. Failures are resolved as values such as DataError or
 * HardwareOpError; reject is never called.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class PollingScannerParam
    {
        private ILCTServerBaseProxy _proxy;
        /// <summary>
        /// Start of the state register that is read; ReadRegisterState splits it into high and low
        /// 16-bit words.
        /// </summary>
        private readonly uint REGISTERSTATE_ADDR = 0x02000200;
        /// <summary>
        /// Each read asks for 0x100 = 256 bytes.
        /// </summary>
        private readonly int REGISTERSTATE_LEN = 0x100;

        public PollingScannerParam(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Checks the first linked port found on any sender behind the COM port. interalTime is the
        /// pause after each failed attempt and excutCount is the attempt limit. An exception from
        /// the status lookup is logged and resolves DataError.
        /// </summary>
        public Promise<PollingResult> CheckOneComScannerState(string com, int interalTime, int excutCount)
        {
            return new Promise<PollingResult>((resolver, reject) =>
                {
                    if (string.IsNullOrEmpty(com))
                    {
                        resolver.Invoke(PollingResult.DataError);
                        return;
                    }
                    GetCurrentComPortList(com).Then(res =>
                    {
                        if (res.Result != PollingResult.Success)
                        {
                            resolver.Invoke(res.Result);
                            return;
                        }
                        // A Success result from GetCurrentComPortList always holds at least one
                        // entry, so index 0 exists: the first linked port of the first listed
                        // sender, with card address 0.
                        ExcuteCheck(res.PortInfos[0], interalTime, excutCount).Then(re => { resolver.Invoke(re); });
                    }).Catch(ex =>
                    {
                        resolver.Invoke(PollingResult.DataError);
                        Log.SystemLogCtrl.Error(string.Format("#LD >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{0}", ex.Message));
                    });
                }
            );
        }


        /// <summary>
        /// Looks up link status for the given sender only, then requires scannerInfo.PortAddr to be
        /// among that sender's linked ports.
        /// </summary>
        public Promise<PollingResult> CheckOneScannerState(string com, ScannerInfo scannerInfo,int interalTime, int excutCount)
        {
            return new Promise<PollingResult>((resolver, reject) =>
                {
                    if (string.IsNullOrEmpty(com) || scannerInfo == null)
                    {
                        resolver.Invoke(PollingResult.DataError);
                        return;
                    }
                    GetCurrentSenderPortList(com, scannerInfo.SenderAddr).Then(res =>
                    {
                        if (res.Result != PollingResult.Success)
                        {
                            resolver.Invoke(res.Result);
                            return;
                        }
                        if (res.PortInfos == null||res.PortInfos.Count==0)
                        {
                            resolver.Invoke(PollingResult.DataError);
                            return;
                        }
                        bool isFind = false;
                        foreach (var item in res.PortInfos)
                        {
                            if (item.PortAddr==scannerInfo.PortAddr)
                            {
                                isFind = true;
                                // The matched entry takes the caller's sender and card addresses,
                                // so the read targets the requested card rather than card 0.
                                item.SenderAddr = scannerInfo.SenderAddr;
                                item.ScanBoardAddr = scannerInfo.ScanBoardAddr;
                                ExcuteCheck(item, interalTime, excutCount).Then(re => { resolver.Invoke(re); });
                                break;
                            }
                        }

                        // A port that is not linked resolves DataError without any register read.
                        if (!isFind)
                        {
                            resolver.Invoke(PollingResult.DataError);
                        }
                    });
                }
            );
        }


        /// <summary>
        /// Skips the link-status lookup and reads from the position directly. A -1 index wraps on
        /// the cast to 255 or 65535 (C# casts are unchecked by default), and ReadRegisterState then
        /// turns that into 0. For example, position (-1, -1, -1) reads sender 0, port 0, card 0.
        /// </summary>
        public Promise<PollingResult> CheckOneScannerState(string com,ScanBoardPosition scannerPosition, int interalTime, int excutCount)
        {
            return new Promise<PollingResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com))
                {
                    resolver.Invoke(PollingResult.DataError);
                    return;
                }
                    
                ScannerInfo portInfo = new ScannerInfo()
                {
                    PortName=com,
                    SenderAddr=(byte)scannerPosition.SenderIndex,
                    PortAddr=(byte)scannerPosition.PortIndex,
                    ScanBoardAddr=(ushort)scannerPosition.ScanBdIndex,
                    IsBroadcast=true
                };
                ExcuteCheck(portInfo, interalTime, excutCount).Then(re => { resolver.Invoke(re); });
            }
            );
        }
        /// <summary>
        /// Resolves link information for every sender behind portName. Only the empty string is
        /// turned away here; the public callers already filter null.
        /// </summary>
        private Promise<SenderPortResult> GetCurrentComPortList(string portName)
        {
            return new Promise<SenderPortResult>((resolver, reject) =>
            {
                SenderPortResult result = new SenderPortResult();
                if (portName == "")
                {
                    result.Result = PollingResult.DataError;
                    Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null"));
                    resolver.Invoke(result);
                    return;
                }
                SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(_proxy);
                senderPortLinkStatusAccessor.PackLockID = 0;
                // If the accessor refuses the request, the callback never runs and the promise
                // resolves with result as first constructed, with Result at its default value.
                if (!senderPortLinkStatusAccessor.GetSenderPortStatusByCom(portName, s =>
                {
                    // A single sender reading back with a code other than Sucess fails the whole
                    // list as DataError.
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {
                        Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                        result.Result = PollingResult.DataError;
                        resolver.Invoke(result);
                        return;
                    }
                    result.PortInfos = new List<ScannerInfo>();
                    // Success needs at least one linked port anywhere; if every link is down the
                    // result is DataError.
                    List<ScannerInfo> lsTemp =  GetFirstLinkedPort(s);
                    if (lsTemp!=null && lsTemp.Count>0)
                    {
                        result.PortInfos = lsTemp;
                        result.Result =PollingResult.Success;
                    }
                    else
                    {
                        result.Result = PollingResult.DataError;
                    }
                    resolver.Invoke(result);
                }))
                {
                    Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败"));
                    resolver.Invoke(result);
                    return;
                }
            });
        }

        /// <summary>
        /// Same flow as GetCurrentComPortList, but the accessor is asked about one sender index
        /// only, so PortInfos lists just that sender's linked ports.
        /// </summary>
        private Promise<SenderPortResult> GetCurrentSenderPortList(string portName,int senderIndex)
        {
            return new Promise<SenderPortResult>((resolver, reject) =>
            {
                SenderPortResult result = new SenderPortResult();
                if (portName == "")
                {
                    result.Result = PollingResult.DataError;
                    Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null"));
                    resolver.Invoke(result);
                    return;
                }
                SenderPortLinkStatusAccessor senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(_proxy);
                senderPortLinkStatusAccessor.PackLockID = 0;
                if (!senderPortLinkStatusAccessor.GetSenderPortLinkStateByComSenderIndex(portName, senderIndex, s =>
                 {
                     if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                     {
                         Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                         result.Result = PollingResult.DataError;
                         resolver.Invoke(result);
                         return;
                     }
                     result.PortInfos = new List<ScannerInfo>();
                     List<ScannerInfo> lsTemp = GetFirstLinkedPort(s);
                     if (lsTemp != null && lsTemp.Count > 0)
                     {
                         result.PortInfos = lsTemp;
                         result.Result = PollingResult.Success;
                     }
                     else
                     {
                         result.Result = PollingResult.DataError;
                     }
                     resolver.Invoke(result);
                 }))
                {
                    Log.SystemLogCtrl.Error(string.Format("#dev >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败"));
                    resolver.Invoke(result);
                    return;
                }
            });
        }



        /// <summary>
        /// Flattens the status list into one ScannerInfo per true link flag, in sender order and
        /// then link order, with the link index as port address and card address 0. Example: sender
        /// 0 with links [false, true] and sender 1 with [true] yield (0, 1) and (1, 0). Null or
        /// empty input returns null, and senders without a link list add nothing.
        /// </summary>
        private List<ScannerInfo> GetFirstLinkedPort(List<SenderPortStatus> senderPortList)
        {
            if (senderPortList == null || senderPortList.Count == 0)
            {
                return null;
            }
            List<ScannerInfo> senderInfoList = new List<ScannerInfo>();
            for (int sender = 0; sender < senderPortList.Count; sender++)
            {
                if (senderPortList[sender].LinkList==null || senderPortList[sender].LinkList.Count==0)
                {
                    continue;
                }
                for (int link = 0; link < senderPortList[sender].LinkList.Count; link++)
                {
                    if (senderPortList[sender].LinkList[link])
                    {
                        ScannerInfo info = new ScannerInfo();
                        info.PortName = senderPortList[sender].Com;
                        info.SenderAddr = (byte)senderPortList[sender].SenderIndex;
                        info.PortAddr = (byte)link;
                        info.ScanBoardAddr = 0;
                        senderInfoList.Add(info);
                    }
                }
            }
            return senderInfoList;
        }

        /// <summary>
        /// Runs the reads on a task so the blocking waits stay off the caller's thread, and
        /// resolves once a read succeeds or the attempts run out. Example: excutCount 3 with every
        /// read failing gives three reads, each followed by a delay, then HardwareOpError. An
        /// excutCount of 0 or less skips reading and yields HardwareOpError.
        /// </summary>
        public Promise<PollingResult> ExcuteCheck(ScannerInfo scannerAddr, int Internal, int excutCount)
        {
            return new Promise<PollingResult>((resolver, reject) =>
            {
                Task.Factory.StartNew(()=>
                    {
                        bool res = false;
                        // The loop bound is copied here, so decrementing excutCount below does not
                        // shorten the loop.
                        int count = excutCount;
                        for (int i = 0; i < count; i++)
                        {
                            res=ReadRegisterState(scannerAddr);
                            if (res)
                            {
                                break;
                            }
                            excutCount--;
                            // The delay also follows the last failed attempt, before the result is
                            // resolved.
                            CustomTransform.Delay(Internal, 10);
                        }
                        PollingResult Polling= res ? PollingResult.Success:PollingResult.HardwareOpError;
                        resolver.Invoke(Polling);
                    }
                );   
            });
        }


        /// <summary>
        /// Sends one read of the state register to the addressed card and blocks until it
        /// completes; it returns true only when IsCompleteOK accepts the reply. A null item or an
        /// empty port name returns false without sending.
        /// </summary>
        private bool ReadRegisterState(ScannerInfo item)
        {
            bool res = false;
            if (item == null || string.IsNullOrEmpty(item.PortName))
            {
                return res;
            }
            // The 255 and 65535 all-units markers are replaced by 0 in the caller's own object, so
            // later attempts and later users of that ScannerInfo already see 0.
            if (item.SenderAddr == 255)
            {
                item.SenderAddr = 0;
            }
            if (item.PortAddr == 255)
            {
                item.PortAddr = 0;
            }
            if (item.ScanBoardAddr == 65535)
            {
                item.ScanBoardAddr = 0;
            }
            AutoResetEvent locker = new AutoResetEvent(false);
            // 0x02000200 splits into high word 0x0200 and low word 0x0200.
            ushort baseAddrH = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort baseAddrL = (ushort)REGISTERSTATE_ADDR;
            PackageRequestReadData readPack = new PackageRequestReadData(
                        item.PortName,
                        254,
                        item.SenderAddr,
                        1,
                        item.PortAddr,
                        item.ScanBoardAddr,
                        baseAddrH,
                         baseAddrL,
                        0,
                        CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                        "",
                        REGISTERSTATE_LEN,
                        null,
                        (object sender, CompletePackageRequestEventArgs readResult) =>
                        {
                            res = IsCompleteOK(readResult.Request);
                            locker.Set();
                        }
                    );
            // If the proxy refuses the request, the event is set here so WaitOne returns with res
            // false instead of waiting for a callback.
            if (!_proxy.SendRequestReadData(readPack))
            {
                res = false;
                locker.Set();
            }
            // WaitOne has no timeout of its own; the task waits until the completion callback or
            // the refusal branch sets the event.
            locker.WaitOne();
            locker.Dispose();
            return res;
        }
        /// <summary>
        /// 判断请求返回的结果是否OK
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        protected bool IsCompleteOK(PackageBase pack)
        {
            // Package result, communication result and ack code must all report success; if any
            // one fails, the read counts as failed.
            if (pack.PackResult != PackageResults.ok ||
                pack.CommResult != Nova.IO.Port.CommResults.SUCCESS ||
                pack.AckCode != 0)
            {
                return false;
            }
            return true;
        }
    }
}
