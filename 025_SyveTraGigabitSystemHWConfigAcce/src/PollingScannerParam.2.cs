/*
 * Checks that a scan board answers by reading a 0x100-byte block at register address 0x02000200
 * through the server proxy, retrying up to a given count. There are three entry points, each
 * choosing the board address differently. One uses a COM port alone and takes the first linked
 * port from a link-status query, at board 0. One matches a ScannerInfo against the linked ports of
 * its sender. One reads straight from a ScanBoardPosition. Each resolves an RSG promise with a
 * PollingResult; reject is not called here, so failures resolve as DataError or as the link
 * query's own Result. ExcuteCheck runs the blocking reads on a task, where ReadRegisterState waits
 * on an AutoResetEvent until the read ends.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Main;

using SyveTra.Message.Client;
using SyveTra.Message.ViewModel;
using Nova.Message.Common;
using Nova.Monitoring;
using RSG;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取扫描板寄存器状态
    /// </summary>
    public class PollingScannerParam
    {
        /// <summary>
        /// Every link query and register read in this class goes through this proxy.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;

        /// <summary>
        /// ReadRegisterState splits this into 16-bit halves: 0x02000200 gives high 0x0200 and low
        /// 0x0200.
        /// </summary>
        private readonly uint REGISTERSTATE_ADDR = 0x02000200;

        /// <summary>
        /// 256 bytes per read; the returned content is not inspected, only whether the read
        /// completed OK.
        /// </summary>
        private readonly int REGISTERSTATE_LEN = 0x100;
        public PollingScannerParam(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        public Promise<PollingResult> CheckOneComScannerState(string com, int interalTime, int excutCount)
        {
            Promise<PollingResult> promise = new RSG.Promise<PollingResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com))
                {
                    resolver(PollingResult.DataError);
                }
                else
                {
                    // On success PortInfos lists every linked port on the COM in sender then port
                    // order, and only the first entry, at board address 0, is checked.
                    GetCurrentComPortList(com).Then(res =>
                    {
                        if (res.Result != PollingResult.Success)
                        {
                            resolver(res.Result);
                        }
                        else
                        {
                            ExcuteCheck(res.PortInfos[0], interalTime, excutCount).Then(re => resolver(re));
                        }
                    }).Catch(ex =>
                    {
                        // Errors in the lookup or its continuation resolve DataError instead of
                        // rejecting, so callers get a result either way.
                        resolver(PollingResult.DataError);
                        SystemLogCtrl.Error(string.Format("#LD >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{0}",
                            ex.Message));
                    });
                    ;
                }
            });
            return promise;
        }

        public Promise<PollingResult> CheckOneScannerState(string com,ScannerInfo scannerInfo, int interalTime, int excutCount)
        {
            Promise<PollingResult> promise = new RSG.Promise<PollingResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com)|| scannerInfo==null)
                {
                    resolver(PollingResult.DataError);
                }
                else
                {
                    // The query covers only the requested sender, so the match below compares port
                    // addresses alone.
                    GetCurrentSenderPortList(com, scannerInfo.SenderAddr).Then(res =>
                    {
                        if (res.Result != PollingResult.Success)
                        {
                            resolver(res.Result);
                        }
                        else
                        {
                            if (res.PortInfos == null || res.PortInfos.Count == 0)
                            {
                                resolver(PollingResult.DataError);
                            }
                            else
                            {
                                bool IsFind = false;
                                foreach (ScannerInfo item in res.PortInfos)
                                {
                                    if (item.PortAddr == scannerInfo.PortAddr)
                                    {
                                        IsFind = true;
                                        // The matched entry carries board 0 from
                                        // GetFirstLinkedPort, so the requested sender and board
                                        // addresses are copied in before the read.
                                        item.SenderAddr = scannerInfo.SenderAddr;
                                        item.ScanBoardAddr = scannerInfo.ScanBoardAddr;
                                        ExcuteCheck(item, interalTime, excutCount).Then(re => resolver(re));
                                        // Stops at the first matching port; ExcuteCheck is
                                        // asynchronous, so the loop does not wait for the read.
                                        break;
                                    }
                                }
                                // A port with no link (or an unknown port address) resolves
                                // DataError without any register read.
                                if (IsFind == false)
                                {
                                    resolver(PollingResult.DataError);
                                }
                            }
                        }
                    });
                    ;
                }
            });
            return promise;
        }

        /// <summary>
        /// Skips the link lookup and reads at the given position directly. A sender or port index
        /// of -1 casts to 0xFF, a board index of -1 casts to 0xFFFF, and ReadRegisterState maps
        /// those to 0.
        /// </summary>
        public Promise<PollingResult> CheckOneScannerState(string com, ScanBoardPosition scannerPosition, int interalTime, int excutCount)
        {
            Promise<PollingResult> promise = new RSG.Promise<PollingResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) )
                {
                    resolver(PollingResult.DataError);
                }
                else
                {
                    // The casts wrap values outside byte or ushort range, so only -1 and in-range
                    // indices keep their meaning.
                    ScannerInfo scannerAdr = new ScannerInfo() { PortName = com, SenderAddr =(byte)scannerPosition.SenderIndex ,PortAddr=(byte)scannerPosition.PortIndex, ScanBoardAddr =(ushort)scannerPosition.ScanBdIndex ,IsBroadcast=true};
                    ExcuteCheck(scannerAdr, interalTime, excutCount).Then(re => resolver(re));
                }
            });
            return promise;
        }

        private Promise<SenderPortResult> GetCurrentComPortList(string portName)
        {
            Promise<SenderPortResult> promise = new Promise<SenderPortResult>((resolver, reject) =>
            {
                SenderPortResult result = new SenderPortResult();
                // Only the empty string is rejected here; the public callers screen null with
                // IsNullOrEmpty first.
                if (portName == "")
                {
                    result.Result = PollingResult.DataError;
                    SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null"));
                    resolver(result);
                    return;
                }
                SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy);
                accessor.PackLockID = 0;
                // The callback resolves the promise. A false return means the request was not
                // sent; result is then resolved with Result still at its default.
                bool isSuccess = accessor.GetSenderPortStatusByCom(portName, (s) =>
                {
                    // One entry with a non-success read code fails the whole lookup, even if other
                    // senders answered.
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {

                        SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                        result.Result = PollingResult.DataError;
                        resolver(result);
                    }
                    else
                    {
                        result.PortInfos = new List<ScannerInfo>();               
                        // Returns every linked port, not just one; PortInfos is replaced only when
                        // that list is non-empty.
                        var res = GetFirstLinkedPort(s);
                        if (res != null && res.Count > 0)
                        {
                            result.PortInfos = res;
                            result.Result = PollingResult.Success;                          
                        }
                        else
                        {
                            result.Result = PollingResult.DataError;                          
                        }
                        resolver(result);
                    }
                });
                if (!isSuccess)
                {

                    SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败"));
                    resolver(result);
                }
            });
            return promise;
        }

        private Promise<SenderPortResult> GetCurrentSenderPortList(string portName,int senderIndex)
        {
            Promise<SenderPortResult> promise = new Promise<SenderPortResult>((resolver, reject) =>
            {
                SenderPortResult result = new SenderPortResult();
                if (portName == "")
                {
                    result.Result = PollingResult.DataError;
                    SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null"));
                    resolver(result);
                    return;
                }
                SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy);
                accessor.PackLockID = 0;
                // Same flow as GetCurrentComPortList, narrowed to a single sender index.
                bool isSuccess = accessor.GetSenderPortLinkStateByComSenderIndex(portName, senderIndex, (s) =>
                {
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {

                        SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                        result.Result = PollingResult.DataError;
                        resolver(result);
                    }
                    else
                    { 
                        result.PortInfos = new List<ScannerInfo>();
                        var res = GetFirstLinkedPort(s);
                        if (res != null && res.Count > 0)
                        {
                            result.PortInfos = res;
                            result.Result = PollingResult.Success;
                        }
                        else
                        {
                            result.Result = PollingResult.DataError;
                        }
                        resolver(result);
                    }
                });
                if (!isSuccess)
                {

                    SystemLogCtrl.Error(string.Format("#lina >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败"));
                    resolver(result);
                }
            });
            return promise;
        }

        /// <summary>
        /// Flattens link flags into one ScannerInfo per true flag, using the flag's index as port
        /// address and board 0. Example: a sender 2 entry with LinkList [false, true, true] yields
        /// ports 1 and 2 on sender 2. Returns null for null or empty input and an empty list when
        /// nothing is linked; callers treat both as DataError.
        /// </summary>
        private List<ScannerInfo> GetFirstLinkedPort(List<SenderPortStatus> senderPortList)
        {
            if (senderPortList == null || senderPortList.Count == 0)
            {
                return null;
            }
            List<ScannerInfo> backList = new List<ScannerInfo>();
            for (int i = 0; i < senderPortList.Count; i++)
            {
                if (senderPortList[i].LinkList == null || senderPortList[i].LinkList.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < senderPortList[i].LinkList.Count; j++)
                {
                    if (senderPortList[i].LinkList[j])
                    {
                        ScannerInfo scannerInfo = new ScannerInfo();
                        scannerInfo.PortName = senderPortList[i].Com;
                        scannerInfo.SenderAddr = (byte)senderPortList[i].SenderIndex;
                        scannerInfo.PortAddr = (byte)j;
                        scannerInfo.ScanBoardAddr = 0;
                        backList.Add(scannerInfo);
                    }
                }
            }
            return backList;
        }

        /// <summary>
        /// 执行自检
        /// </summary>

        public Promise<PollingResult> ExcuteCheck(ScannerInfo scannerAddr, int Internal, int excutCount)
        {
            Promise<PollingResult> promise = new Promise<PollingResult>((resolver, reject) =>
            {
                // ReadRegisterState blocks on a wait handle, so the reads run on a task instead of
                // the caller's thread, and the promise resolves from that task.
                Task.Factory.StartNew(() =>
                {
                    bool succ = false;
                    // The loop bound is copied first, so decrementing excutCount does not shorten
                    // the run: a count of 3 gives up to three reads. A count of zero or less makes
                    // no read and resolves DataError.
                    int tempT = excutCount;
                    for (int i = 0; i < tempT; i++)
                    {
                        succ = ReadRegisterState(scannerAddr);
                        if (succ)
                        {
                            break;
                        }
                        excutCount--;
                        // The delay follows every failed read, including the last one, before the
                        // result is resolved.
                        CustomTransform.Delay(Internal, 10);
                    }
                    PollingResult result = succ ? PollingResult.Success : PollingResult.DataError;
                    resolver(result);
                });
            });
            return promise;
        }

        private bool ReadRegisterState(ScannerInfo item)
        {
            if (item == null || string.IsNullOrEmpty(item.PortName))
            {
                return false;
            }
            // These writes change the ScannerInfo passed in, so a caller reusing it afterwards
            // sees address 0 rather than the sentinel.
            if (item.SenderAddr == (byte)ConstValue.INVALID_DATA_FFBYTE)
            {
                item.SenderAddr = 0;
            }
            if (item.PortAddr == (byte)ConstValue.INVALID_DATA_FFBYTE)
            {
                item.PortAddr = 0;
            }
            if (item.ScanBoardAddr == ConstValue.INVALID_DATA_FFFFWORD)
            {
                item.ScanBoardAddr = 0;
            }
            // Turns the callback-based read into a blocking call: either the completion callback
            // or a refused send sets the event, and WaitOne returns after one of them.
            AutoResetEvent locker = new AutoResetEvent(false);
            bool res = false;
            ushort hByte = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort lByte = (ushort)REGISTERSTATE_ADDR;
            //读取某一扫描板
            PackageRequestReadData pack = new PackageRequestReadData(item.PortName, (byte)0xFE,
                item.SenderAddr, (byte)1, item.PortAddr,
                item.ScanBoardAddr, hByte, lByte, (byte)0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                "", this.REGISTERSTATE_LEN, null,
                (sender, readResult) =>
                {
                    res = this.IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            // A refused send sets the event here, so WaitOne returns with res false.
            if (!_proxy.SendRequestReadData(pack))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// 是否读取寄存器完成
        /// </summary>
        protected bool IsCompleteOK(PackageBase pack)
        {
            // A read counts as done only when the package result is OK, the port communication
            // succeeded and the acknowledge code is 0. Any failure makes this attempt fail, and
            // ExcuteCheck retries while attempts remain.
            if (pack.PackResult != PackageResults.OK || pack.CommResult != Nova.IO.Port.CommResults.SUCCESS ||
                pack.AckCode != 0)
            {
                return false;
            }
            return true;
        }
    }
}
