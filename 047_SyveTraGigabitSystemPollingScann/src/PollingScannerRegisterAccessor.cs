/*
 * Checks whether scan boards behind sender-card ports answer a register read, finds the first
 * board that answers, and polls a board's factory-area value with timed retries. The check paths
 * first turn screen layouts or a port name into a list of PackInfo addresses. These come either
 * from every scan board of the screens, filtered by the sender ports whose link flag is set, or
 * from the first linked port of a port name. A fixed 256-byte block at 0x02000200 is then read
 * from each address. Each register read blocks on an AutoResetEvent until the proxy's callback
 * fires, so callers run the reads on a Task and return RSG promises that resolve with a
 * CheckResult or a PackInfo and never call reject. Polling is separate:
 * WheelReadingScannerRegister sends a tagged request, CompletePackageRequest resends it while
 * PollingParameter.PollingTimes lasts, and the outcome arrives through PollingAccessorResultEvent.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.PollingScannerRegister
{
    /// <summary>
    /// 轮询扫描板寄存器[发送卡]
    /// </summary>
    public class PollingScannerRegisterAccessor
    {
        #region Private Member
        /// <summary>
        /// Proxy that carries every request built here except those of the public ExcuteCheck
        /// overload. The polling callback returns early when it is null.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        private readonly string DebugConstValue ="" ;
        /// <summary>
        /// Stamped on polling requests and compared in CompletePackageRequest, so only completions
        /// of requests sent by WheelReadingScannerRegister enter the polling retry and result
        /// logic.
        /// </summary>
        private readonly string PollingAccessorTag = "PollingAccessorTag";

        /// <summary>
        /// 扫描板寄存器读发送卡端口号映射的帧内存的开始地址
        /// </summary>
        private readonly uint REGISTERSTATE_ADDR = 0x02000200;

        /// <summary>
        /// 扫描板寄存器读发送卡端口号映射的帧内存的长度
        /// </summary>
        private readonly int REGISTERSTATE_LEN = 256;

        #endregion
        /// <summary>
        /// Raised only by the polling path, carrying the final state and the PollingParameter. The
        /// register-check methods report through their promises instead. The callback invokes it
        /// directly, so handlers should be attached before WheelReadingScannerRegister is called.
        /// </summary>
        public event PollingScannerRegisterAccessorEventHandle PollingAccessorResultEvent;

        #region Public Method

        /// <summary>
        /// 扫描板寄存器访问器类构造函数
        /// </summary>
        public PollingScannerRegisterAccessor(ILCTServerBaseProxy proxy)
        {
            // The proxy is stored as given, and each SenderPortLinkStatusAccessor created later is
            // built on it as well.
            _proxy = proxy;
        }

        /// <summary>
        /// Checks one screen on one port with a caller-chosen lock id, retry interval and attempt
        /// budget. The screen is wrapped into a one-entry port-to-screens map so the shared
        /// GetAllScreenPortLinkInfo can resolve the linked scan-board addresses, which then go to
        /// the private ExcuteCheck. Bad input or any exception resolves DataError, a failed lookup
        /// passes its own Result through, and otherwise the promise resolves with the check's
        /// outcome.
        /// </summary>
        public RSG.Promise<CheckResult> CheckOneScreenScannerState(string com, byte lockId, int Internal, int excutCount, ILEDDisplayInfo led)
        {
            return new RSG.Promise<CheckResult>(
                         (resolver, reject) => {
                             // A missing port name or screen is logged and resolved as DataError
                             // at once, before any request is sent.
                             if (string.IsNullOrEmpty(com) || led == null)
                             {
                                 SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState >> com:{com} >> led is null:{(led == null ? "true" : "false")}");
                                 resolver.Invoke(CheckResult.DataError);
                                 return;
                             }
                             Dictionary<string, List<ILEDDisplayInfo>> com_led = new Dictionary<string, List<ILEDDisplayInfo>>();
                             List<ILEDDisplayInfo> lis = new List<ILEDDisplayInfo>();
                             lis.Add(led);
                             // The map key is the port name. Every screen listed under it is later
                             // expanded into its scan boards by GetCurruntPortList.
                             com_led.Add(com, lis);
                             // lockId also becomes the PackLockID of the link-status accessor, so
                             // the link query and the later reads carry the same id.
                             GetAllScreenPortLinkInfo(lockId, com_led).Then(res =>
                                {
                                    if (res.Result != CheckResult.Success)
                                    {
                                        resolver.Invoke(res.Result);
                                        return;
                                    }
                                    // SelectPerSenderOnePort builds fresh PackInfo objects whose
                                    // ID is 0. The lock id therefore has to be stamped here, after
                                    // the lookup, for ReadRegisterState to send it with each read.
                                    res.PortInfos.ForEach(s => { s.ID = lockId; });
                                    ExcuteCheck(res.PortInfos, Internal, excutCount).Then(re => {
                                        resolver.Invoke(re);
                                    });
                                }).Catch(ex => {
                                    // Exceptions raised anywhere in the lookup chain are logged
                                    // and turned into DataError, so the promise is resolved rather
                                    // than rejected.
                                    Exception e = ex;
                                    SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{e.Message}");
                                    resolver.Invoke(CheckResult.DataError);
                                });
                         });
        }

        /// <summary>
        /// Same flow as the lock-id overload, but with lock id 0 for the link query and a fixed
        /// 1000 as the interval between failed attempts. The addresses are not stamped, so each
        /// read sends ID 0. Only the attempt budget is chosen by the caller.
        /// </summary>
        public RSG.Promise<CheckResult> CheckOneScreenScannerState(string com,ILEDDisplayInfo led,int excutCount)
        {
            return new RSG.Promise<CheckResult>(
                         (resolver, reject) => {
                             if (string.IsNullOrEmpty(com) || led == null)
                             {
                                 resolver.Invoke(CheckResult.DataError);
                                 return;
                             }
                             Dictionary<string, List<ILEDDisplayInfo>> com_led = new Dictionary<string, List<ILEDDisplayInfo>>();
                             List<ILEDDisplayInfo> lis = new List<ILEDDisplayInfo>();
                             lis.Add(led);
                             com_led.Add(com, lis);
                             GetAllScreenPortLinkInfo(0, com_led).Then(res =>
                             {
                                 if (res.Result != CheckResult.Success)
                                 {
                                     resolver.Invoke(res.Result);
                                     return;
                                 }
                                 ExcuteCheck(res.PortInfos, 1000, excutCount).Then(re => {
                                     resolver.Invoke(re);
                                 });
                             }).Catch(ex => {
                                 Exception e = ex;
                                 resolver.Invoke(CheckResult.DataError);
                                 SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{e.Message}");
                             });
                         });
        }

        /// <summary>
        /// Checks one port without any screen layout. GetCurrentComPortList picks only the first
        /// linked sender port and addresses scanner 0 on it, so a single address is read with the
        /// given interval and attempt budget.
        /// </summary>
        public RSG.Promise<CheckResult> CheckOneComScannerState(string com, int interalTime, int excutCount)
        {
            return new RSG.Promise<CheckResult>(
                         (resolver, reject) => {
                             if (string.IsNullOrEmpty(com))
                             {
                                 resolver.Invoke(CheckResult.DataError);
                                 return;
                             }
                             GetCurrentComPortList(com).Then(res =>
                             {
                                 if (res.Result != CheckResult.Success)
                                 {
                                     resolver.Invoke(res.Result);
                                     return;
                                 }
                                 ExcuteCheck(res.PortInfos, interalTime, excutCount).Then(re => {
                                     resolver.Invoke(re);
                                 });
                             }).Catch(ex => {
                                 Exception e = ex;
                                 resolver.Invoke(CheckResult.DataError);
                                 SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{e.Message}");
                             });
                         });
        }

        /// <summary>
        /// Retries one register read at a known address through the supplied proxy instead of
        /// _proxy. Up to excutCount reads are made, and the first success ends the loop. For
        /// example, excutCount 3 with the second read answering gives two reads, one pause and
        /// Success, while excutCount 0 makes no read and resolves DataError.
        /// </summary>
        public RSG.Promise<CheckResult> ExcuteCheck(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr, int Internal, int excutCount)
        {
            return new RSG.Promise<CheckResult>(
                          (resolver, reject) => {
                              // Each read blocks its thread until the reply arrives, so the loop
                              // runs on a task and the caller's thread is not held for the whole
                              // retry sequence.
                              Task.Factory.StartNew(new Action(() =>
                              {
                                  bool res = false;
                                  for (int i = excutCount; i > 0; i--)
                                  {
                                      res = ReadRegisterState(serverProxy, scannerAddr);
                                      if (res)
                                      {
                                          break;
                                      }
                                      // A pause follows every failed read, including the last one,
                                      // so three failures in a row cost three pauses before
                                      // DataError is resolved.
                                      CustomTransform.Delay(Internal, 10);
                                  }
                                  // Only the last read decides the outcome: it is either the first
                                  // success or the final failure.
                                  CheckResult rr = res ? CheckResult.Success : CheckResult.DataError;
                                  resolver.Invoke(rr);
                              }));
                          });
        }

      /// <summary>
      /// Checks a ready port-to-screens map in one go, using lock id 0 and a 1000 interval. Every
      /// linked address found across the whole map goes to the private ExcuteCheck, which shares
      /// one attempt budget among them.
      /// </summary>
      public RSG.Promise<CheckResult> CheckAllComScreenScannerState(Dictionary<string, List<ILEDDisplayInfo>> led,int excutCount)
        {
            return new RSG.Promise<CheckResult>(
                         (resolver, reject) => {
                             GetAllScreenPortLinkInfo(0, led).Then(res =>
                             {
                                 if (res.Result != CheckResult.Success)
                                 {
                                     resolver.Invoke(res.Result);
                                     return;
                                 }
                                 ExcuteCheck(res.PortInfos, 1000, excutCount).Then(re => {
                                     resolver.Invoke(re);
                                 });
                             }).Catch(ex => {
                                 Exception e = ex;
                                 resolver.Invoke(CheckResult.DataError);
                                 SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> CheckAllComScreenScannerState Exception:{e.Message}");
                             });
                         });
        }
       /// <summary>
       /// 轮询扫描板区域帧内存数据
       /// </summary>
       /// <param name="pollingParameter">帧头信息</param>
       /// <returns></returns>
       public bool WheelReadingScannerRegister(PollingParameter pollingParameter)
        {
            // A null parameter returns false without sending anything or raising the event.
            if (null == pollingParameter)
            {
                return false;
            }
            // Builds a read of the factory-area value at the address held in ReadAddress. The
            // request is tagged with PollingAccessorTag and routed to CompletePackageRequest,
            // which drives any retries.
            PackageRequestReadData data = TGProtocolParser.ReadWheelReadingCureParameterToFactoryAreaData(pollingParameter.ReadAddress.PortName, pollingParameter.ReadAddress.SenderAddr, pollingParameter.ReadAddress.PortAddr, pollingParameter.ReadAddress.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, PollingAccessorTag,null, CompletePackageRequest);
            // The PollingParameter rides on the request as UserToken, so the callback can recover
            // its address and the remaining PollingTimes.
            data.UserToken = pollingParameter;
            // true only means the request was handed to the proxy. The polled value and the final
            // state arrive later through PollingAccessorResultEvent.
            if (!_proxy.SendRequestReadData(data))
            {
                OutputTraceInfo("轮询失败！");
                return false;
            }
            return true;

        }

        /// <summary>
        /// 获取屏体中连接的第一个扫描;
        /// </summary>
        /// <param name="com"></param>
        /// <param name="led"></param>
        /// <returns></returns>
        public RSG.Promise<PackInfo> GetFirstAliveScan(string com, ILEDDisplayInfo led)
        {
            // Resolves null for bad input, a failed link lookup or an exception. Otherwise it
            // resolves with the first address that answers a single register read, tried in
            // ascending port order by FindFirstAliveScan. A null result can also mean that no
            // address answered.
            return new RSG.Promise<PackInfo>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || led == null)
                {
                    resolver.Invoke(null);
                    return;
                }
                Dictionary<string, List<ILEDDisplayInfo>> com_led = new Dictionary<string, List<ILEDDisplayInfo>>();
                List<ILEDDisplayInfo> lis = new List<ILEDDisplayInfo>();
                lis.Add(led);
                com_led.Add(com, lis);
                // Lock id 0 is used for the link query, and the addresses keep ID 0 for their
                // reads.
                GetAllScreenPortLinkInfo(0, com_led).Then(res =>
                {
                    if (res.Result != CheckResult.Success)
                    {
                        resolver.Invoke(null);
                        return;
                    }
                    FindFirstAliveScan(res.PortInfos).Then(re => {
                        resolver.Invoke(re);
                    });
                }).Catch(ex => {
                    Exception e = ex;
                    resolver.Invoke(null);
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> GetFirstAliveScan Exception:{e.Message}");
                });
            });
        }


        /// <summary>
        /// 获取屏体中连接的第一个扫描;
        /// </summary>
        /// <param name="com"></param>
        /// <param name="led"></param>
        /// <returns></returns>
        public RSG.Promise<PackInfo> GetFirstAliveOfSender(string com, ILEDDisplayInfo led,byte senderIndex)
        {
            // Same as GetFirstAliveScan, except the lookup keeps only scan boards on the given
            // sender index. The answer therefore comes from that sender's linked ports alone.
            return new RSG.Promise<PackInfo>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || led == null)
                {
                    resolver.Invoke(null);
                    return;
                }
                Dictionary<string, List<ILEDDisplayInfo>> com_led = new Dictionary<string, List<ILEDDisplayInfo>>();
                List<ILEDDisplayInfo> lis = new List<ILEDDisplayInfo>();
                lis.Add(led);
                com_led.Add(com, lis);
                GetAllScreenPortLinkInfoNew(0, com_led,senderIndex).Then(res =>
                {
                    if (res.Result != CheckResult.Success)
                    {
                        resolver.Invoke(null);
                        return;
                    }
                    FindFirstAliveScan(res.PortInfos).Then(re => {
                        resolver.Invoke(re);
                    });
                }).Catch(ex => {
                    Exception e = ex;
                    resolver.Invoke(null);
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> GetFirstAliveScan Exception:{e.Message}");
                });
            });
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Finds one address to read on a port by querying the sender port link states for that
        /// port name. It keeps only the first linked port from GetFirstLinkedPort, with scanner 0
        /// on it, so PortInfos holds one entry on Success.
        /// </summary>
        private RSG.Promise<PortResult> GetCurrentComPortList(string portName)
        {
            return new RSG.Promise<PortResult>((resolver, reject) =>
            {
                PortResult result = new PortResult();
                // Only an empty string is caught here. CheckOneComScannerState has already turned
                // away null and empty names before calling.
                if (portName == "")
                {
                    result.Result = CheckResult.DataError;
                    SystemLogCtrl.Error("#devD >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null");
                    resolver.Invoke(result);
                    return;
                }
                // PackLockID 0 is used for this link query.
                SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy)
                {
                    PackLockID = 0
                };

                // A false return resolves straight away in the branch below; otherwise the promise
                // is resolved from inside this callback.
                if (!accessor.GetSenderPortStatusByCom(portName, s =>
                {
                    // A sender whose status read did not succeed fails the whole lookup, even when
                    // other senders answered.
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {
                        SystemLogCtrl.Error("#devD >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess");
                        result.Result = CheckResult.DataError;
                        resolver.Invoke(result);
                        return;
                    }
                    result.PortInfos = new List<PackInfo>();
                    PackInfo firstPort = GetFirstLinkedPort(s);
                    if (firstPort != null)
                    {
                        result.PortInfos.Add(firstPort);
                        result.Result = CheckResult.Success;
                    }
                    else
                    {
                        // PortInfos is left as an empty list on this path, not null.
                        result.Result = CheckResult.DataError;
                    }
                    resolver.Invoke(result);
                }))
                {
                    SystemLogCtrl.Error("#devD >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败");
                    // result.Result is never assigned on this path, so it carries the default
                    // value of the CheckResult enum.
                    resolver.Invoke(result);
                }
            });
        }

        /// <summary>
        /// Scans senders in list order and, within each sender, ports in LinkList index order,
        /// returning the first port whose link flag is true, with Scanner 0. For example, sender A
        /// with flags false,false and sender B with false,true gives B's SenderIndex and Port 1. It
        /// returns null for an empty list or when nothing is linked.
        /// </summary>
        private PackInfo GetFirstLinkedPort(List<SenderPortStatus> senderPortList)
        {
            if (senderPortList == null || senderPortList.Count == 0)
            {
                return null;
            }
            PackInfo port = new PackInfo();
            for (int i = 0; i < senderPortList.Count; i++)
            {
                // A sender with no link data is skipped rather than failing the search.
                if (senderPortList[i].LinkList == null || senderPortList[i].LinkList.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < senderPortList[i].LinkList.Count; j++)
                {
                    if (senderPortList[i].LinkList[j])
                    {
                        port.Com = senderPortList[i].Com;
                        port.Sender = (byte)senderPortList[i].SenderIndex;
                        // The position in LinkList is taken as the port number.
                        port.Port = (byte)j;
                        port.Scanner = 0;
                        return port;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads each address in order with one attempt budget shared by all of them: excutCount
        /// drops by one on each failed read and is not restored between addresses. For example,
        /// with excutCount 3 and two addresses where the first never answers, all three reads go to
        /// the first. The second address then hits the excutCount &lt;= 0 break, and the result is
        /// DataError. The outcome is that of the last address processed.
        /// </summary>
        RSG.Promise<CheckResult> ExcuteCheck(List<PackInfo> linkPortInfo,int Internal,int excutCount)
        {
            return new RSG.Promise<CheckResult>(
                          (resolver, reject) => {

                              // An empty address list is logged and resolves DataError without
                              // starting a task.
                              if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                              {
                                  resolver.Invoke(CheckResult.DataError);
                                  SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> ExcuteCheck >>: linkPortInfo == null || linkPortInfo.Count() <= 0");
                                  return;
                              }
                              // The reads block, so they run off the caller's thread on a task.
                              Task.Factory.StartNew(new Action(() =>
                              {
                                  bool res = false;
                                  foreach (var item in linkPortInfo)
                                  {
                                      // Reset for each address, so a success on an earlier address
                                      // does not count for a later one.
                                      res = false;
                                      if(excutCount<=0)
                                      {
                                          break;
                                      }
                                      for (int i = excutCount; i >0; i--)
                                      {
                                          res = ReadRegisterState(item);
                                          if (res)
                                          {
                                              break;
                                          }
                                          // Because the shared budget falls with each failure, a
                                          // success on the second try out of a budget of 3 leaves
                                          // 2 attempts for the next address.
                                          excutCount--;
                                          CustomTransform.Delay(Internal, 10);
                                      }
                                  }
                                  // If the loop broke on an exhausted budget, res is still false
                                  // and the whole check resolves DataError.
                                  CheckResult rr = res ? CheckResult.Success : CheckResult.DataError;
                                  resolver.Invoke(rr);
                              }));
                          });
        }


        /// <summary>
        /// Tries each address once, with no retry and no pause, and resolves the first that
        /// answers.
        /// </summary>
        RSG.Promise<PackInfo> FindFirstAliveScan(List<PackInfo> linkPortInfo)
        {
            return new RSG.Promise<PackInfo>(
                         (resolver, reject) => {

                             if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                             {
                                 resolver.Invoke(null);
                                 return;
                             }
                             Task.Factory.StartNew(new Action(() =>
                             {
                                 PackInfo scan = null;
                                 // Sorted by port number ascending. OrderBy is stable, so
                                 // addresses on the same port keep their input order.
                                 List<PackInfo> ports = linkPortInfo.OrderBy(a => a.Port).ToList();
                                 for (int i = 0; i < ports.Count; i++)
                                 {
                                     if (ReadRegisterState(ports[i]))
                                     {
                                         scan = ports[i];
                                         break;
                                     }
                                 }
                                 // scan stays null when no address answered, and callers pass that
                                 // null straight through.
                                 resolver.Invoke(scan);
                             }));
                         });
        }

        /// <summary>
        /// Sends one register read to the address and waits until the completion callback has set
        /// res, so the call blocks for as long as the proxy takes to complete the request. A null
        /// address or an empty Com returns false without sending.
        /// </summary>
        private bool ReadRegisterState(PackInfo item)
        {
            bool res = false;
            if (item == null || string.IsNullOrEmpty(item.Com))
            {
                return res;
            }
            // Signalled either by the completion callback or by the send-failure branch below, so
            // WaitOne returns in both cases.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit address is sent as two 16-bit words, high word first.
            ushort writeAddrHigh = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort writeAddrLow = (ushort)REGISTERSTATE_ADDR;
            // The address fields come from item. item.ID holds the lock id set by
            // CheckOneScreenScannerState and is 0 on every other path.
            var data = new PackageRequestReadData(item.Com,
                               254,
                               item.Sender,
                               1,
                               item.Port,
                               item.Scanner,
                               writeAddrHigh,
                               writeAddrLow,
                               item.ID,
                               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                               "",
                               REGISTERSTATE_LEN,
                               null, (s, readResult) =>
                               {
                                   var pack = readResult.Request;
                                   // Only the completion status is judged, through IsCompleteOK.
                                   // The data read back is ignored.
                                   res = IsCompleteOK(readResult.Request);
                                   locker.Set();
                               });
            // When the request cannot be handed to the proxy, the event is set here so WaitOne
            // returns with false.
            if (!_proxy.SendRequestReadData(data))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return res;
        }


        /// <summary>
        /// Same blocking read as the other overload, but sent through the given proxy and with a
        /// fixed 9 where the other overload passes the PackInfo's ID. Only the public ExcuteCheck
        /// overload uses it.
        /// </summary>
        private bool ReadRegisterState(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr)
        {
            bool res = false;
            if (scannerAddr == null || string.IsNullOrEmpty(scannerAddr.Com))
            {
                return res;
            }
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort writeAddrHigh = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort writeAddrLow = (ushort)REGISTERSTATE_ADDR;
            var data = new PackageRequestReadData(scannerAddr.Com,
                               254,
                               scannerAddr.Sender,
                               1,
                               scannerAddr.Port,
                               scannerAddr.Scanner,
                               writeAddrHigh,
                               writeAddrLow,
                               9,
                               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                               "",
                               REGISTERSTATE_LEN,
                               null, (s, readResult) =>
                               {
                                   var pack = readResult.Request;
                                   res = IsCompleteOK(readResult.Request);
                                   locker.Set();
                               });
            // A send failure sets the event itself, so the wait below ends with false.
            if (!serverProxy.SendRequestReadData(data))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// Outcome of an address lookup: Result says whether PortInfos can be used. PortInfos is
        /// assigned only on paths that got as far as the link states.
        /// </summary>
        class PortResult
        {
            public CheckResult Result { get; set; }

            public List<PackInfo> PortInfos { get; set; }
        }


        /// <summary>
        /// Turns a port-to-screens map into scan-board addresses that can be read. It lists every
        /// board of every screen through GetCurruntPortList, asks the sender cards for their port
        /// link states, and cross-joins the two lists. It keeps boards whose Com and sender match a
        /// status entry with a true LinkList flag at the board's port, then keeps one board per
        /// Com, sender and port via SelectPerSenderOnePort. packID becomes the link accessor's
        /// PackLockID.
        /// </summary>
        RSG.Promise<PortResult> GetAllScreenPortLinkInfo(byte packID, Dictionary<string, List<ILEDDisplayInfo>> led)
        {
            return new RSG.Promise<PortResult>((resolver, reject) =>
            {
                PortResult result = new PortResult();
                try
                {
                    // An absent or empty map is DataError before any request is made.
                    if (led == null || led.Count() <= 0)
                    {
                        result.Result = CheckResult.DataError;
                        if (led == null)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");

                        }
                        else
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");
                        }
                        resolver.Invoke(result);
                        return;
                    }

                    List<PackInfo> portInfos = new List<PackInfo>();
                    // A single screen that fails to list its scan boards, or lists none, fails the
                    // whole lookup.
                    var readOk = GetCurruntPortList(led, out portInfos);
                    if (!readOk || portInfos == null || portInfos.Count <= 0)
                    {
                        result.Result = CheckResult.DataError;

                        if (led == null)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");

                        }
                        else
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");
                        }
                        resolver.Invoke(result);
                        return;
                    }
                    SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy)
                    {
                        PackLockID = packID
                    };

                    if (!accessor.GetScreenSenderPortStatus(led, s =>
                    {
                        // Every sender's status read must have succeeded; one failure rejects
                        // every screen in the map.
                        if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess");
                            result.Result = CheckResult.DataError;
                            resolver.Invoke(result);
                            return;
                        }
                        // Cross join of every board address with every status entry. The where
                        // clause below keeps only the pairs that match and are linked.
                        var flatList = from screenPort in portInfos
                                       from linkPort in s
                                       select new
                                       {
                                           screenPort,
                                           linkPort
                                       };

                        // Worked example: boards (COM3, sender 0, port 1, scanner 5), (COM3, 0, 1,
                        // 2) and (COM3, 0, 2, 0), with sender 0 on COM3 flagged true at index 1
                        // and false at index 2. The two port-1 boards remain, and
                        // SelectPerSenderOnePort reduces them to (COM3, 0, 1, 2).
                        var Accessorports = from screenPort in flatList
                                            where screenPort.linkPort.Com == screenPort.screenPort.Com
                                                    && screenPort.linkPort.SenderIndex == screenPort.screenPort.Sender
                                                    && screenPort.linkPort.LinkList[screenPort.screenPort.Port] == true
                                            select screenPort.screenPort;

                        // The query is lazy, so it is evaluated here and again by ToList below. No
                        // linked board at all means DataError.
                        if (Accessorports == null || Accessorports.Count() <= 0)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : ports == null || ports.Count() <= 0");

                            result.Result = CheckResult.DataError;
                            resolver.Invoke(result);
                            return;
                        }

                        result.PortInfos = SelectPerSenderOnePort(Accessorports.ToList());
                        result.Result = CheckResult.Success;
                        resolver.Invoke(result);
                        return;
                    }))
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> 获取发送卡link状态失败");
                        // If the status query cannot be started, the result is resolved with
                        // Result unassigned, holding the enum default.
                        resolver.Invoke(result);
                        return;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions thrown while listing boards or starting the query are logged and
                    // resolve DataError.
                    SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo Exception:{e.Message}");
                    result.Result = CheckResult.DataError;
                    resolver.Invoke(result);
                }
            });





        }

         /// <summary>
         /// Same lookup as GetAllScreenPortLinkInfo with one more filter that keeps only boards
         /// whose sender equals senderIndex. If that sender has no linked board, the result is
         /// DataError even when other senders do.
         /// </summary>
         RSG.Promise<PortResult> GetAllScreenPortLinkInfoNew(byte packID, Dictionary<string, List<ILEDDisplayInfo>> led,byte senderIndex)
        {
            return new RSG.Promise<PortResult>((resolver, reject) =>
            {
                PortResult result = new PortResult();
                try
                {
                    if (led == null || !led.Any())
                    {
                        result.Result = CheckResult.DataError;
                        if (led == null)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");

                        }
                        else
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");
                        }
                        resolver.Invoke(result);
                        return;
                    }

                    List<PackInfo> portInfos = new List<PackInfo>();
                    var readOk = GetCurruntPortList(led, out portInfos);
                    if (!readOk || portInfos == null || portInfos.Count <= 0)
                    {
                        result.Result = CheckResult.DataError;

                        if (led == null)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");

                        }
                        else
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");
                        }
                        resolver.Invoke(result);
                        return;
                    }
                    SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy)
                    {
                        PackLockID = packID
                    };

                    if (!accessor.GetScreenSenderPortStatus(led, s =>
                    {
                        if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess");
                            result.Result = CheckResult.DataError;
                            resolver.Invoke(result);
                            return;
                        }
                        var flatList = from screenPort in portInfos
                                       from linkPort in s
                                       select new
                                       {
                                           screenPort,
                                           linkPort
                                       };

                        // The senderIndex test sits in the same where clause, so it applies before
                        // one board per port is chosen.
                        var Accessorports = (from screenPort in flatList
                                            where screenPort.linkPort.Com == screenPort.screenPort.Com
                                                    && screenPort.linkPort.SenderIndex == screenPort.screenPort.Sender
                                                    && screenPort.screenPort.Sender == senderIndex
                                                    && screenPort.linkPort.LinkList[screenPort.screenPort.Port] == true
                                            select screenPort.screenPort);

                        if (Accessorports == null || !Accessorports.Any())
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : ports == null || ports.Count() <= 0");

                            result.Result = CheckResult.DataError;
                            resolver.Invoke(result);
                            return;
                        }

                        result.PortInfos = SelectPerSenderOnePort(Accessorports.ToList());
                        result.Result = CheckResult.Success;
                        resolver.Invoke(result);
                        return;
                    }))
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> 获取发送卡link状态失败");
                        resolver.Invoke(result);
                    }
                }
                catch (Exception e)
                {
                    SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo Exception:{e.Message}");
                    result.Result = CheckResult.DataError;
                    resolver.Invoke(result);
                }
            });

        }

        /// <summary>
        /// Flattens every screen under every port name into PackInfo addresses. Com comes from the
        /// map key, and Sender, Port and Scanner from each ScanBoardRegionInfo's SenderIndex,
        /// PortIndex and ConnectIndex. At the first screen that fails or has no boards it returns
        /// false, leaving in portInfos whatever was added before.
        /// </summary>
        private bool GetCurruntPortList(Dictionary<string, List<ILEDDisplayInfo>> led, out List<PackInfo> portInfos)
        {
            portInfos = new List<PackInfo>();
            foreach (var com_led in led)
            {
                var com_port = com_led.Key;
                foreach (var led_rem in com_led.Value)
                {
                    List<ScanBoardRegionInfo> portLis = new List<ScanBoardRegionInfo>();
                    bool gRes = GetOneScreenScanners(led_rem, out portLis);
                    if (!gRes || portLis == null || portLis.Count <= 0)
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >>gRes= {gRes}");
                        if (portLis == null)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis == null");
                        }
                        else if (portLis.Count <= 0)
                        {
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis.Count <= 0");
                        }
                        return false;
                    }
                    foreach (var port in portLis)
                    {
                        PackInfo pro = new PackInfo();
                        pro.Com = com_port;
                        pro.Sender = port.SenderIndex;
                        pro.Port = port.PortIndex;
                        pro.Scanner = port.ConnectIndex;
                        portInfos.Add(pro);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the screen's scan-board list from GetFirstScanBoardInList through
        /// GetNextScanBoardInList until the index is -1, adding each board in the screen's own
        /// order. It returns true even when the screen has no boards; the caller treats an empty
        /// list as failure.
        /// </summary>
        private bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetOneScreenScanners >> : screenInfo == null");
                return false;
            }
            ScanBoardRegionInfo item = null;
            int index = screenInfo.GetFirstScanBoardInList(out item);
            while (index != -1)
            {
                scanLis.Add(item);
                // Each step passes the previous index to get the next board.
                index = screenInfo.GetNextScanBoardInList(index, out item);
            }
            return true;
        }

        /// <summary>
        /// 保证扫描板向前寻找的时候没有相同发送卡相同端口的扫描板 只取第一个对应扫描板;
        /// 对于同一个端口，要取得connectindex最小值的扫描板用来读取;
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<PackInfo> SelectPerSenderOnePort(List<PackInfo> list)
        {
            List<PackInfo> temp = new List<PackInfo>();
            // An empty list returns an empty list.
            if (list.Count() == 0)
            {
                return temp;
            }
            // Groups by Com, sender and port and keeps the lowest Scanner of each group, so one
            // address per sender port remains. Groups come out in the order their first member
            // appears. For example, (COM3,0,1,5) and (COM3,0,1,2) become a single (COM3,0,1,2).
            // The new PackInfo objects carry ID 0.
            list.GroupBy(s => new { s.Com, s.Sender, s.Port })
                .Select(s => new
                {
                    s.Key.Com,
                    s.Key.Sender,
                    s.Key.Port,
                    Scanner = s.Min(item => item.Scanner)
                }).ToList().ForEach(s =>
                {
                    PackInfo pro = new PackInfo();
                    pro.Com = s.Com;
                    pro.Sender = s.Sender;
                    pro.Port = s.Port;
                    pro.Scanner = s.Scanner;
                    temp.Add(pro);
                });
            return temp;
        }

       
        #endregion

        #region Over write virtual methods
        /// <summary>
        /// 扫描板完成读写发送卡FIFO寄存器包参数是否合理判定
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <returns>如果合理返回true，否则返回false</returns>
        protected bool IsCompleteOK(PackageBase pack)
        {
            // A completion counts as good only when AckCode is 0, PackResult is ok and CommResult
            // is Success. Any one of these failing makes the read a failure.
            if ((pack.AckCode != 0)
                                || (pack.PackResult != PackageResults.ok)
                                || (pack.CommResult != CommResults.Success))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Private EventHandlers
        /// <summary>
        /// 扫描板通信库读写FIFO数据包回调函数
        /// </summary>
        /// <param name="e"> 扫描板通信库读写数据包回调参数</param>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Without a proxy no resend is possible, so the completion is ignored and no event is
            // raised.
            if (null == _proxy)
            {
                return;
            }
            // Applies the same three tests as IsCompleteOK, inverted, to choose the failure
            // branch.
            if ((PackageResults.ok != e.Request.PackResult)
                || (CommResults.Success != e.Request.CommResult)
                || (0 != e.Request.AckCode))
            {
                // Completions carrying another tag are ignored here.
                if (e.Request.Tag == PollingAccessorTag)
                {
                    var para = e.Request.UserToken as PollingParameter;
                    // PollingTimes counts the resends still allowed, and at 0 the failure is
                    // final. For example, PollingTimes 3 allows three resends, so up to four reads
                    // with one-second sleeps between them before Polling_Fail is raised.
                    if (para.PollingTimes== 0)
                    {
                        PollingAccessorResultEvent(this, new PollingTypeResultEventArgs { PollingResult = ScanerRegisterPollingType.Polling_Fail, PollingParameter = para });
                        return;
                    }
                    // Blocks the thread running this callback for one second before the resend.
                    System.Threading.Thread.Sleep(1000);
                    para.PollingTimes--;
                    // If the resend cannot be queued, a failure is raised for this run.
                    if (!WheelReadingScannerRegister(para))
                    {
                        PollingAccessorResultEvent(this, new PollingTypeResultEventArgs { PollingResult = ScanerRegisterPollingType.Polling_Fail, PollingParameter = para });
                    }
                }
            }
            else
            {
                // data receives the value parsed from the reply. If parsing fails, no event is
                // raised and polling ends there.
                ushort data = 0;
                var dataPack = (PackageRequestReadData)(e.Request);
                if (e.Request.Tag == PollingAccessorTag)
                {
                    var para = e.Request.UserToken as PollingParameter;
                    if (TGProtocolParser.ParseWheelReadingCureParameterToFactoryAreaData(dataPack, out data))
                    {
                        // The parsed value and the parameter go on to decide between success, a
                        // further retry, or a final report.
                        CurrentProcessingSate(data,para);
                    }
                }
            }
        }
      

        /// <summary>
        /// 显示当前进度
        /// </summary>
        private void CurrentProcessingSate(ushort data, PollingParameter frameParams)
        {
            ScanerRegisterPollingType state = ScanerRegisterPollingType.Polling_Start;
            // 0x5A ends polling with Polling_Success at once, whatever PollingTimes remains.
            if (data == 0X5A)//表示设置成功
            {
                state = ScanerRegisterPollingType.Polling_Success;
                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs { PollingResult = state, PollingParameter = frameParams });
                return;
            }
            else if (data == 0XAA)
            {
                // 0xAA and every other value go through the retry overload. It reports
                // Polling_Fail or Polling_Start only once PollingTimes reaches 0.
                state = ScanerRegisterPollingType.Polling_Fail;
                CurrentProcessingSate(frameParams, state);
            }
            else
            {
                state = ScanerRegisterPollingType.Polling_Start;
                CurrentProcessingSate(frameParams, state);
            }           
        }
        /// <summary>
        /// Retries a poll whose value was not 0x5A. At PollingTimes 0 it raises the given state;
        /// otherwise it sleeps one second, spends one retry and sends the request again, whose
        /// completion comes back through CompletePackageRequest.
        /// </summary>
        private void CurrentProcessingSate(PollingParameter frameParams, ScanerRegisterPollingType pollingType)
        {
            if (frameParams.PollingTimes == 0)
            {
                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs { PollingResult = pollingType, PollingParameter = frameParams });
                return;
            }
            System.Threading.Thread.Sleep(1000);
            frameParams.PollingTimes--;
            WheelReadingScannerRegister(frameParams);
        }
        #endregion

        #region Debug print trace
        /// <summary>
        /// 调试例程默认输出模式定义
        /// </summary>
        private void OutputTraceInfo(string info)
        {
            // Adds the fixed prefix and a trailing marker to the text and logs it at info level.
            SystemLogCtrl.Info(DebugConstValue + info + ":@@@@@@@@");
        }

        /// <summary>
        /// One scan-board address used in register reads. Sender, Port and Scanner come either from
        /// a board's SenderIndex, PortIndex and ConnectIndex, or from a linked port with Scanner 0.
        /// </summary>
        public class PackInfo
        {
            public string Com { get; set; }

            public byte Sender { get; set; }

            public byte Port { get; set; }

            /// <summary>
            /// SelectPerSenderOnePort keeps the smallest value of this field for each Com, Sender
            /// and Port.
            /// </summary>
            public ushort Scanner { get; set; }

            /// <summary>
            /// Set only by the lock-id overload of CheckOneScreenScannerState and left at 0 on
            /// every other path. ReadRegisterState sends it with the read.
            /// </summary>
            public byte ID { get; set; }
        }
        #endregion
    }
}
