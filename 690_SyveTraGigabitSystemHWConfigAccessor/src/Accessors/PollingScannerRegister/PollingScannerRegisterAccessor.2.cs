/*
 * Checks whether the scan boards behind one or more LED screens answer a read of a fixed status
 * register, and separately polls a register repeatedly and reports the outcome through an event.
 * The promise-based checks first expand screens into scanner addresses with GetCurruntPortList.
 * They then ask SenderPortLinkStatusAccessor which sender ports are linked and keep one scanner
 * per linked port. Finally ExcuteCheck or FindFirstAliveScan read the register on a Task thread,
 * each read blocking until its completion callback fires. The polling path is callback-driven:
 * WheelReadingScannerRegister sends a tagged read carrying a PollingParameter, and
 * CompletePackageRequest and CurrentProcessingSate decode the answer and either resend after one
 * second or raise PollingAccessorResultEvent. The shown code reports check failures by resolving
 * with DataError or Fail and never calls reject itself.
 */
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister
{
    public class PollingScannerRegisterAccessor
    {
        #region 字段

        /// <summary>
        /// Raised from the completion path when a wheel poll ends in success, in failure or with
        /// its retries used up; it is invoked without a null check, so a handler must be attached
        /// before WheelReadingScannerRegister is first called.
        /// </summary>
        public event PollingScannerRegisterAccessorEventHandle PollingAccessorResultEvent;

        /// <summary>
        /// Proxy that sends every register read except those of the public ExcuteCheck overload;
        /// CompletePackageRequest does nothing when it is null.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Prefix prepended to every trace line written by OutputTraceInfo.
        /// </summary>
        private readonly string DebugConstValue = "";

        /// <summary>
        /// Stamped on wheel-poll requests; CompletePackageRequest runs its polling logic only for
        /// completions whose Tag equals this string.
        /// </summary>
        private readonly string PollingAccessorTag = "PollingAccessorTag";

        //数据状态寄存器
        private readonly UInt32 REGISTERSTATE_ADDR = 0x02000200;
        /// <summary>
        /// Length requested from the status register by both ReadRegisterState overloads; only the
        /// completion status of that read is checked, never the returned bytes.
        /// </summary>
        private readonly int REGISTERSTATE_LEN = 0x100;


        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="proxy">服务代理.</param>
        public PollingScannerRegisterAccessor(ILCTServerBaseProxy proxy)
        {
            // Stored with no null check, and used by every check except the public ExcuteCheck
            // overload, so it must be set before any of them runs.
            this._proxy = proxy;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 读一下发送卡是否在特定时间间隔内触发3次(对异步过程加锁)  (单屏亮度修正)(坏点修正)(多层级修正检测)
        /// </summary>
        /// <param name="com"></param>
        /// <param name="lockId"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <param name="led"></param>
        /// <returns></returns>
        public Promise<CheckResult> CheckOneScreenScannerState(string com, byte lockId, int Internal, int excutCount, SyveTra.GigabitSystem.Common.ILEDDisplayInfo led)
        {
            // The executor only resolves: bad input and failed lookups become CheckResult values
            // such as DataError, so callers branch on the value instead of relying on Catch.
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || led == null)
                {
                    SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState >> com:{com} >> led is null:{(led==null?"true":"false")}");
                    resolver(CheckResult.DataError);
                    return;
                }

                // The single screen is wrapped into the COM-to-screens map that
                // GetAllScreenPortLinkInfo takes, so this overload reuses the multi-screen path.
                Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> desDevice = new Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>>();
                List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> led_ = new List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>();
                led_.Add(led);
                desDevice.Add(com, led_);

                //获得目标屏所有扫描板的Com串口
                this.GetAllScreenPortLinkInfo(lockId, desDevice).Then(res =>
                {
                    // Any non-success from the link lookup is passed straight through and no
                    // register is read.
                    if (res.Result != CheckResult.Success)
                    {
                        resolver(res.Result);
                        return;
                    }

                    // lockId is written into every selected address after deduplication, because
                    // SelectPerSenderOnePort builds new PackInfo objects without an ID;
                    // ReadRegisterState then sends it as the request ID.
                    res.PortInfos.ForEach(s =>
                    {
                        s.ID = lockId; //GCBControllerConfig三种坏点修正功能指定端口ID
                    });

                    //遍历Com串口上的所有扫描板，给出结论是否存在一个可用扫描板
                    this.ExcuteCheck(res.PortInfos, Internal, excutCount).Then(re => resolver(re));

                }).Catch(ex =>
                {
                    // Exceptions from the link lookup chain are logged and turned into DataError,
                    // so the returned promise still settles.
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{ex.Message}");
                    resolver(CheckResult.DataError);
                });
            });

            return prc;
        }

        /// <summary>
        /// 读一下发送卡是否在特定时间间隔内触发3次(对异步过程加锁)  (单屏亮度修正)(坏点修正)
        /// </summary>
        /// <param name="com"></param>
        /// <param name="led"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public Promise<CheckResult> CheckOneScreenScannerState(string com, SyveTra.GigabitSystem.Common.ILEDDisplayInfo led, int excutCount)
        {
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || led == null)
                {
                    resolver(CheckResult.DataError);
                    return;
                }

                Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> desDevice = new Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>>();
                List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> led_ = new List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>();
                led_.Add(led);
                desDevice.Add(com, led_);

                // Pack lock ID 0 is used for the link query and the IDs are not set afterwards, so
                // ReadRegisterState sends each address with its default ID.
                this.GetAllScreenPortLinkInfo(0, desDevice).Then(res =>
                {
                    if (res.Result != CheckResult.Success)
                    {
                        resolver(res.Result);
                        return;
                    }

                    // The interval between failed reads is fixed at 1000 here instead of being a
                    // parameter.
                    this.ExcuteCheck(res.PortInfos, 1000, excutCount).Then(re => resolver(re));

                }).Catch(ex =>
                {
                    resolver(CheckResult.DataError);
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{ex.Message}");
                });
            });
            return prc;
        }

        /// <summary>
        /// 读一下发送卡是否在特定时间间隔内触发3次  打开被测屏
        /// </summary>
        /// <param name="com"></param>
        /// <param name="interalTime"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public Promise<CheckResult> CheckOneComScannerState(string com, int interalTime, int excutCount)
        {
            // No screen layout is consulted here: GetCurrentComPortList yields at most one
            // address, the first linked port on that COM with scanner 0, so excutCount bounds the
            // attempts on that single scanner.
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com))
                {
                    resolver(CheckResult.DataError);
                    return;
                }

                //获得目标屏所有扫描板的Com串口
                this.GetCurrentComPortList(com).Then(res =>
                {
                    if (res.Result != CheckResult.Success)
                    {
                        resolver(res.Result);
                        return;
                    }

                    //遍历Com串口上的所有扫描板，给出结论是否存在一个可用扫描板
                    this.ExcuteCheck(res.PortInfos, interalTime, excutCount).Then(re => resolver(re));

                }).Catch(ex =>
                {
                    resolver(CheckResult.DataError);
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{ex.Message}");
                });
            });
            return prc;
        }

        /// <summary>
        /// Looks up the link status of the senders on one COM and keeps the first linked port. An
        /// empty name gives DataError, while a null name passes this check and reaches the
        /// accessor.
        /// </summary>
        private Promise<PortResult> GetCurrentComPortList(string portName)
        {
            Promise<PortResult> prc = new Promise<PortResult>((resolver, reject) =>
            {
                PortResult result = new PortResult();

                if (portName == "")
                {
                    result.Result = CheckResult.DataError;
                    SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null");
                    resolver(result);
                    return;
                }

                //获取链接信息
                SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy);
                // Pack lock ID 0 is used for this status query.
                accessor.PackLockID = 0;
                bool gRes = accessor.GetSenderPortStatusByCom(portName, s =>
                {
                    // The whole lookup fails if any sender's status read did not succeed, even
                    // when another sender reported a link.
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {
                        SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess");
                        result.Result = CheckResult.DataError;
                        resolver(result);
                        return;
                    }

                    result.PortInfos = new List<PackInfo>();

                    // The fresh PackInfo is replaced by GetFirstLinkedPort's result, which is null
                    // when no port is linked, giving DataError with an empty PortInfos list.
                    PackInfo item = new PackInfo();
                    item = GetFirstLinkedPort(s);
                    if (item != null)
                    {
                        result.PortInfos.Add(item);
                        result.Result = CheckResult.Success;
                    }
                    else
                    {
                        result.Result = CheckResult.DataError;
                    }
                    resolver(result);
                });

                // When the status request cannot be issued, the promise is resolved here with a
                // PortResult whose Result was never assigned on this path.
                if (!gRes)
                {
                    SystemLogCtrl.Error($"#devB >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败");
                    resolver(result);
                }
            });

            return prc;
        }

        //获取串口绑定设备列表中第一个存在链接的设备
        private PackInfo GetFirstLinkedPort(List<SenderPortStatus> senderPortList)
        {
            // Scans senders in list order and, within each, the link flags by index; the first
            // true flag wins, its index becomes the port and the scanner is 0. Example: sender 0
            // flags {false,false}, sender 1 flags {false,true} gives Sender 1, Port 1, Scanner 0;
            // with no true flag anywhere the result is null.
            if (senderPortList == null || senderPortList.Count == 0)
            {
                return null;
            }

            PackInfo screenPortInfo = new PackInfo();
            for (int i = 0; i < senderPortList.Count; i++)
            {
                if (senderPortList[i].LinkList == null || senderPortList[i].LinkList.Count == 0)
                {
                    continue;
                }

                for(int k = 0;k < senderPortList[i].LinkList.Count; k++)
                {
                    if(senderPortList[i].LinkList[k])
                    {
                        screenPortInfo.Com = senderPortList[i].Com;
                        // SenderIndex and the flag index are narrowed to byte by these casts.
                        screenPortInfo.Sender = (byte)senderPortList[i].SenderIndex;
                        screenPortInfo.Port = (byte)k;
                        screenPortInfo.Scanner = 0;

                        return screenPortInfo;
                    }
                }     
            }

            return null;
        }

        /// <summary>
        /// Retries one scanner through a caller-supplied proxy, up to excutCount reads with
        /// CustomTransform.Delay(Internal, 10) after each failure. It resolves Success at the first
        /// good read and Fail otherwise; an excutCount of 0 or less performs no read and gives
        /// Fail.
        /// </summary>
        public Promise<CheckResult> ExcuteCheck(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr, int Internal, int excutCount)
        {
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                // Running on a task keeps the blocking reads and delays off the caller's thread;
                // the promise resolves from that task.
                Task.Factory.StartNew(() =>
                {
                    bool res = false;
                    int count = excutCount;
                    // The loop bound is the copy held in count, so the decrement of excutCount
                    // below does not shorten this loop. Example: excutCount 3 with every read
                    // failing gives three reads, three delays and Fail.
                    for (int i = 0; i < count; i++)
                    {
                        res = this.ReadRegisterState(serverProxy, scannerAddr);
                        if (res)
                        {
                            break;
                        }
                        excutCount--;
                        SyveTra.GigabitSystem.Common.CustomTransform.Delay(Internal, 10);
                    }
                    CheckResult result = res ? CheckResult.Success : CheckResult.Fail;
                    resolver(result);
                });
            });
            return prc;
        }
        
        /// <summary>
        /// (多层级)-读一下所有串口的所有屏发送卡是否在特定时间间隔内触发3次
        /// </summary>
        /// <param name="led"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public Promise<CheckResult> CheckAllComScreenScannerState(Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> led, int excutCount)
        {
            // Checks every screen of every COM in the map in one pass: the link lookup uses pack
            // lock ID 0, and the merged, deduplicated address list goes to the shared-budget
            // ExcuteCheck with a 1000 interval. The result is therefore the outcome for the last
            // address read, not one per screen; a null or empty map gives DataError from
            // GetAllScreenPortLinkInfo.
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                this.GetAllScreenPortLinkInfo(0, led).Then(res =>//加载
                {
                    if (res.Result != CheckResult.Success)
                    {
                        resolver(res.Result);
                        return;
                    }

                    this.ExcuteCheck(res.PortInfos, 1000, excutCount).Then(re => resolver(re));//遍历Com串口上的所有扫描板，给出结论是否存在一个可用扫描板

                }).Catch(ex =>
                {
                    resolver(CheckResult.DataError);
                    SystemLogCtrl.Error($"#devC >> PollingScannerRegisterAccessor >> CheckAllComScreenScannerState Exception:{ex.Message}");
                });
            });
            return prc;
        }
    
        #region 多层级IO寄存器轮询使用(内部使用d.link避免服务端reset,屏幕参数备份)

        /// <summary>
        /// 轮询检测(转轮接口:用于速度较慢的异步过程-顺带去检测)
        /// </summary>
        /// <param name="pollingParameter">轮询参数</param>
        public bool WheelReadingScannerRegister(PollingParameter pollingParameter)
        {
            // Returns only whether the request was queued; the outcome arrives later through
            // CompletePackageRequest and PollingAccessorResultEvent. A null parameter returns
            // false without raising the event.
            if (null == pollingParameter)
            {
                return false;
            }

            //读指定地址数据
            var pack = TGProtocolParser.ReadWheelReadingCureParameterToFactoryAreaData(
                pollingParameter.ReadAddress.PortName,
                pollingParameter.ReadAddress.SenderAddr,
                pollingParameter.ReadAddress.PortAddr,
                pollingParameter.ReadAddress.ScanBoardAddr,
                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                PollingAccessorTag, null, CompletePackageRequest);

            // The PollingParameter travels on the request as UserToken so the completion callback
            // can recover it, decrement PollingTimes and resend to the same read address.
            pack.UserToken = pollingParameter;

            // A send that cannot be queued is reported only by the false return and a trace line,
            // not by the event.
            if (!_proxy.SendRequestReadData(pack))
            {
                OutputTraceInfo("轮询失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取目标屏指定Com中OK的Scan的PackID
        /// </summary>
        /// <param name="com">Com</param>
        /// <param name="led">led</param>
        /// <returns></returns>
        public Promise<PackInfo> GetFirstAliveScan(string com, SyveTra.GigabitSystem.Common.ILEDDisplayInfo led)
        {
            // Resolves null for empty input, a failed link lookup or when no scanner answers.
            // Otherwise it resolves the first scanner, in ascending port order, whose status read
            // succeeds.
            Promise<PackInfo> prc = new Promise<PackInfo>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || led == null)
                {
                    resolver(null);
                    return;
                }

                Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> desDevice = new Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>>();
                List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo> led_ = new List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>();
                led_.Add(led);
                desDevice.Add(com, led_);


                // Uses pack lock ID 0 and leaves IDs unset, as the two-argument
                // CheckOneScreenScannerState overload does.
                this.GetAllScreenPortLinkInfo(0, desDevice).Then(res =>
                 {
                     if (res.Result != CheckResult.Success)
                     {
                         resolver(null);
                         return;
                     }

                     this.FindFirstAliveScan(res.PortInfos).Then(re => resolver(re));

                 }).Catch(ex =>
                 {
                     resolver(null);
                     SystemLogCtrl.Error($"#devD >> PollingScannerRegisterAccessor >> GetFirstAliveScan Exception:{ex.Message}");
                 });
            });

            return prc;
        }
       
        /// <summary>
        /// ExcuteCheck
        /// </summary>
        /// <param name="linkPortInfo"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        private Promise<CheckResult> ExcuteCheck(List<PackInfo> linkPortInfo, int Internal, int excutCount)
        {
            // excutCount is one budget shared by all addresses: each failed read spends one
            // attempt, a success spends none, and reaching an address with no budget left ends the
            // loop.
            Promise<CheckResult> prc = new Promise<CheckResult>((resolver, reject) =>
            {
                if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                {
                    resolver(CheckResult.DataError);
                    SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> ExcuteCheck >>: linkPortInfo == null || linkPortInfo.Count() <= 0");
                    return;
                }

                Task.Factory.StartNew(() =>
                {
                    bool res = false;

                    // A success on one address does not stop the foreach; res is reset for the
                    // next one, so the resolved value is the outcome of the last address examined.
                    // Example: budget 3, A fails once then succeeds (budget 2), B fails twice
                    // (budget 0), giving Fail; had B succeeded, Success.
                    foreach (var item in linkPortInfo)
                    {
                        res = false;

                        // When the budget is gone the loop breaks with res still false from the
                        // reset above, so an earlier success is not reported.
                        if (excutCount <= 0)
                            break;

                        int count = excutCount;
                        for (int i = 0; i < count; i++)
                        {
                            res = ReadRegisterState(item);
                            if (res)
                            {
                                break;
                            }
                            excutCount--;
                            // The delay follows every failed read, including the last one for an
                            // address.
                            SyveTra.GigabitSystem.Common.CustomTransform.Delay(Internal, 10);
                        }
                    }

                    CheckResult result = res ? CheckResult.Success : CheckResult.Fail;
                    resolver(result);
                });
            });

            return prc;
        }

        /// <summary>
        /// FindFirstAliveScan
        /// </summary>
        /// <param name="linkPortInfo"></param>
        /// <returns></returns>
        private Promise<PackInfo> FindFirstAliveScan(List<PackInfo> linkPortInfo)
        {
            Promise<PackInfo> prc = new Promise<PackInfo>((resolver, reject) =>
            {
                if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                {
                    resolver(null);
                    return;
                }

                // The reads block, so they run on a pool thread and the promise resolves from
                // there, with null when none succeed.
                Task.Factory.StartNew(() =>
                {
                    bool res = false;
                    PackInfo packid = null;
                    //按端口从小到大排列

                    List<PackInfo> sortedList = linkPortInfo.OrderBy(a => a.Port).ToList();

                    // Each address gets exactly one read, in ascending port order (OrderBy keeps
                    // list order for equal ports); the first success is returned and the remaining
                    // addresses are not read.
                    for (int i = 0; i < sortedList.Count; i++)
                    {
                        res = ReadRegisterState(sortedList[i]);
                        if (res)
                        {
                            packid = sortedList[i];
                            break;
                        }
                    }

                    resolver(packid);
                });
            });

            return prc;
        }

        /// <summary>
        /// 读取寄存器状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool ReadRegisterState(PackInfo item)
        {
            bool res = false;

            // A null address or an empty COM returns false without sending anything.
            if (item == null || string.IsNullOrEmpty(item.Com))
            {
                return res;
            }

            // Turns the callback-based read into a blocking call. The handle is set either by the
            // completion callback or right after a rejected send, and WaitOne has no timeout. The
            // calling thread therefore waits until one of them happens, which is why callers run
            // this inside a task.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit register address is split into its upper and lower 16 bits for the
            // request: 0x02000200 gives high 0x0200 and low 0x0200.
            ushort high = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort low = (ushort)REGISTERSTATE_ADDR;

            // The address's ID is sent as the request ID; the result is whatever IsCompleteOK says
            // about the finished request.
            PackageRequestReadData register = new PackageRequestReadData(item.Com, 0xFE, item.Sender, 1, item.Port, item.Scanner,
                                                                               high,
                                                                               low,
                                                                               item.ID,
                                                                               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                               "",
                                                                               REGISTERSTATE_LEN, null, (sender, readResult) =>
                                                                               {
                                                                                   res = IsCompleteOK(readResult.Request);
                                                                                   locker.Set();
                                                                               });

            // A rejected send sets the handle here so the WaitOne below returns at once with
            // false.
            if (!_proxy.SendRequestReadData(register))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();

            return res;
        }

        /// <summary>
        /// 读取寄存器状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="scannerAddr"></param>
        /// <returns></returns>
        private bool ReadRegisterState(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr)
        {
            // Same blocking read as the other overload, but sent through the given proxy and with
            // a fixed request ID of 9 in place of the address's ID.
            bool res = false;

            if (scannerAddr == null || string.IsNullOrEmpty(scannerAddr.Com))
            {
                return res;
            }

            AutoResetEvent locker = new AutoResetEvent(false);
            ushort high = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort low = (ushort)REGISTERSTATE_ADDR;

            PackageRequestReadData register = new PackageRequestReadData(scannerAddr.Com, 0xFE, scannerAddr.Sender, 1, scannerAddr.Port, scannerAddr.Scanner,
                                                                               high,
                                                                               low,
                                                                               9,
                                                                               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                               "",
                                                                               REGISTERSTATE_LEN, null, (sender, readResult) =>
                                                                               {
                                                                                   res = IsCompleteOK(readResult.Request);
                                                                                   locker.Set();
                                                                               });

            // The supplied serverProxy, not the stored _proxy, sends this request.
            if (!serverProxy.SendRequestReadData(register))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// 获得目标屏所有的Com的名称
        /// </summary>
        /// <param name="packID"></param>
        /// <param name="led"></param>
        /// <returns></returns>
        private Promise<PortResult> GetAllScreenPortLinkInfo(byte packID, Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> led)
        {
            Promise<PortResult> prc = new Promise<PortResult>((resolver, reject) =>
            {
                // Result stays unassigned unless a branch below sets it; the failed-send path at
                // the end resolves with it in that state.
                PortResult result = new PortResult();
                
                if (led == null || led.Count() <= 0) //log记录提示
                {
                    result.Result = CheckResult.DataError;

                    //log记录提示
                    if (led == null)
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");
                    else
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");

                    resolver(result);
                    return;
                }

                //获取所有单屏配置信息中绑定的unicom的Com
                List<PackInfo> portInfos = new List<PackInfo>();
                // Every scan board of every screen becomes a candidate address first; one screen
                // without scan boards fails the whole lookup.
                bool eRes = this.GetCurruntPortList(led, out portInfos);
                if (!eRes || portInfos == null || portInfos.Count <= 0)
                {
                    result.Result = CheckResult.DataError;
                    //log记录提示
                    if (led == null)
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null");
                    else
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0");

                    resolver(result);
                    return;
                }

                //获取链接信息
                SenderPortLinkStatusAccessor accessor = new SenderPortLinkStatusAccessor(_proxy);
                // packID is the lock ID the accessor uses for its status reads; the screen checks
                // pass either the caller's lockId or 0.
                accessor.PackLockID = packID;
                // The remaining work happens in this callback, which resolves the promise; eRes
                // only tells whether the status request was issued.
                eRes = accessor.GetScreenSenderPortStatus(led, s =>
                {
                    if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess");
                        result.Result = CheckResult.DataError;
                        resolver(result);
                        return;
                    }

                    //遍历指定屏的所有扫描板
                    var ports = from screenPort in portInfos
                                from linkPort in s
                                where (linkPort.Com == screenPort.Com
                                    && linkPort.SenderIndex == screenPort.Sender
                                    && linkPort.LinkList[screenPort.Port] == true)
                                select screenPort;

                    // The query cross-joins candidate scanners with sender statuses, keeping
                    // scanners whose COM and sender match a status with a true link flag at the
                    // scanner's port index. A scanner matching several statuses appears several
                    // times. The query is lazy, so it is evaluated here and again by ToList below.
                    if (ports == null || ports.Count() <= 0)
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : ports == null || ports.Count() <= 0");
                        result.Result = CheckResult.DataError;
                        resolver(result);
                        return;
                    }

                    //去重
                    result.PortInfos = this.SelectPerSenderOnePort(ports.ToList());
                    result.Result = CheckResult.Success;
                    resolver(result);                                    

                });

                // If the status request could not be sent, the promise is resolved here with
                // Result still unassigned.
                if (!eRes)
                {
                    SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> 获取发送卡link状态失败");
                    resolver(result);
                }
            });

            return prc;
        }

        /// <summary>
        /// Flattens the COM-to-screens map into one PackInfo per scan board, taking the COM from
        /// the map key and sender, port and scanner from the board's SenderIndex, PortIndex and
        /// ConnectIndex. The first screen without scan boards makes it return false. Addresses
        /// already added stay in portInfos, but GetAllScreenPortLinkInfo treats false as failure
        /// and drops them.
        /// </summary>
        private bool GetCurruntPortList(Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> led, out List<PackInfo> portInfos)
        {
            portInfos = new List<PackInfo>();

            //遍历每一条LineInfo
            foreach (var screens in led)
            {
                string com = screens.Key;
                foreach (var screen in screens.Value)
                {
                    //遍历扫描板
                    List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo> portLis = new List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo>();
                    bool gRes = this.GetOneScreenScanners(screen, out portLis);
                    if (!gRes || portLis == null || portLis.Count <= 0)
                    {
                        SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >>gRes= {gRes}");

                        if (portLis == null)
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis == null");
                        else if (!(portLis.Count > 0))
                            SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis.Count <= 0");

                        return false;
                    }

                    foreach (var by in portLis)
                    {
                        PackInfo group = new PackInfo();
                        group.Com = com;
                        group.Sender = by.SenderIndex;
                        group.Port = by.PortIndex;
                        group.Scanner = by.ConnectIndex;
                        portInfos.Add(group);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Walks the screen's scan boards with an index cursor: GetFirstScanBoardInList starts it
        /// and GetNextScanBoardInList advances from the last index until -1. Returns true for any
        /// non-null screen even with no boards; the caller checks for an empty list.
        /// </summary>
        private bool GetOneScreenScanners(SyveTra.GigabitSystem.Common.ILEDDisplayInfo screenInfo, out List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                SystemLogCtrl.Error($"#devA >> PollingScannerRegisterAccessor >> GetOneScreenScanners >> : screenInfo == null");
                return false;
            }

            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanboard = null;
            int index = screenInfo.GetFirstScanBoardInList(out scanboard);
            while (index != -1)
            {
                scanLis.Add(scanboard);

                index = screenInfo.GetNextScanBoardInList(index, out scanboard);
            }

            return true;
        }


        /// <summary>
        /// Groups by COM, sender and port, so a sender with three linked ports keeps three entries,
        /// and each group keeps its lowest Scanner. Example: (COM3,0,1,5), (COM3,0,1,2),
        /// (COM3,0,2,0) becomes (COM3,0,1,2) and (COM3,0,2,0).
        /// </summary>
        private List<PackInfo> SelectPerSenderOnePort(List<PackInfo> list)
        {
            List<PackInfo> temp = new List<PackInfo>();
            if (list.Count() == 0)
            {
                return temp;
            }

            var result = list.GroupBy(s => new { s.Com, s.Sender, s.Port }).
                Select(s => new { s.Key.Com, s.Key.Sender, s.Key.Port, Scanner = s.Min(item => item.Scanner) }).
                ToList();
            result.ForEach(s =>
            {
                // New PackInfo objects are built, so ID is not carried over and stays at its
                // default until CheckOneScreenScannerState with a lockId sets it.
                PackInfo ss = new PackInfo();

                ss.Com = s.Com;
                ss.Sender = s.Sender;
                ss.Port = s.Port;
                ss.Scanner = s.Scanner;

                temp.Add(ss);
            });

            return temp;
        }

        /// <summary>
        /// A request counts as done only when PackResult and CommResult are both Success and
        /// AckCode is 0; any other combination gives false.
        /// </summary>
        protected bool IsCompleteOK(PackageBase pack)
        {
            if (pack.PackResult != PackageResults.Success
               || pack.CommResult != CommResults.Success
               || pack.AckCode != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Completion callback for wheel-poll requests, forming a retry loop with
        /// WheelReadingScannerRegister and CurrentProcessingSate whose state lives in the
        /// PollingParameter. The request's Tag selects the polling logic and its UserToken supplies
        /// that state.
        /// </summary>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this._proxy == null)
            {
                return;
            }

            if (e.Request.PackResult != PackageResults.Success
                || e.Request.CommResult != CommResults.Success
                || e.Request.AckCode != 0)
            {
                // A failed poll with retries left waits one second on this callback's thread,
                // decrements PollingTimes and resends; with none left, or if the resend cannot be
                // queued, Polling_Fail is raised.
                if (e.Request.Tag == this.PollingAccessorTag)
                {
                    var frameParams = e.Request.UserToken as PollingParameter;
                    // PollingTimes is compared with exactly zero, so a parameter that starts at
                    // zero gets a single attempt.
                    if (frameParams.PollingTimes == 0)
                    {
                        PollingAccessorResultEvent(this, new PollingTypeResultEventArgs() { PollingResult = ScanerRegisterPollingType.Polling_Fail, PollingParameter = frameParams });
                    }
                    else
                    {
                        //毫秒
                        Thread.Sleep(1000);

                        frameParams.PollingTimes--;
                        // If the resend cannot be queued, a failure is raised for this run.
                        if (!this.WheelReadingScannerRegister(frameParams))
                        {
                            PollingAccessorResultEvent(this, new PollingTypeResultEventArgs() { PollingResult = ScanerRegisterPollingType.Polling_Fail, PollingParameter = frameParams });
                        }
                    }
                }

                return;
            }

            // Successful reads without the polling tag are ignored. For tagged ones the parsed
            // value decides the state; if parsing fails, nothing is raised and no resend happens.
            ushort data = 0;
            var pack = e.Request as PackageRequestReadData;
            if (e.Request.Tag == this.PollingAccessorTag)
            {
                var frameParams = e.Request.UserToken as PollingParameter;

                if (TGProtocolParser.ParseWheelReadingCureParameterToFactoryAreaData(pack, out data))
                {
                    this.CurrentProcessingSate(data, frameParams);
                }
            }
        }

        /// <summary>
        /// Maps the parsed value to a poll state. 0x5A reports success at once and ends the loop
        /// whatever PollingTimes is. 0xAA becomes Polling_Fail and any other value Polling_Start,
        /// and these two are reported only once no retries remain.
        /// </summary>
        private void CurrentProcessingSate(ushort data,PollingParameter frameParams)
        {
            ScanerRegisterPollingType result = ScanerRegisterPollingType.Polling_Start;

            //轮询成功
            if (data == 0x5A)
            {
                result = ScanerRegisterPollingType.Polling_Success;

                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs() { PollingResult = result, PollingParameter = frameParams });
            }
            //轮询失败
            else if (data == 0xAA)
            {
                result = ScanerRegisterPollingType.Polling_Fail;

                this.CurrentProcessingSate(frameParams, result);
            }
            else
            {
                result = ScanerRegisterPollingType.Polling_Start;

                this.CurrentProcessingSate(frameParams, result);
            }
        }

        /// <summary>
        /// Reports the given state when PollingTimes is 0; otherwise sleeps one second, decrements
        /// and polls again, so the reported state is that of the last read. Example: PollingTimes 2
        /// with readings 0x00, 0x00, 0xAA makes three reads and raises Polling_Fail. Here the
        /// resend's return value is not used, so a resend that cannot be queued raises no event.
        /// </summary>
        private void CurrentProcessingSate(PollingParameter frameParams, ScanerRegisterPollingType pollingType)
        {
            if (frameParams.PollingTimes == 0)
            {
                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs() { PollingResult = pollingType, PollingParameter = frameParams });
            }
            else
            {
                //毫秒
                Thread.Sleep(1000);

                frameParams.PollingTimes--;
                this.WheelReadingScannerRegister(frameParams);
            }
        }
        #endregion

       #endregion

        #region 输出调试信息
        /// <summary>
        /// Writes to the System.Diagnostics.Trace listeners, between DebugConstValue and a fixed
        /// marker suffix; called only when a wheel-poll request cannot be sent.
        /// </summary>
        private void OutputTraceInfo(string info)
        {
            Trace.WriteLine(DebugConstValue + info + ":@@@@@@@@");
        }

        #endregion

        #region 类
        /// <summary>
        /// Address of one scanner as used in requests: COM name, sender index, port index and
        /// scanner index, plus the ID that the single-argument ReadRegisterState sends with the
        /// read.
        /// </summary>
        public class PackInfo
        {
            public string Com { get; set; }

            public byte Sender { get; set; }

            public byte Port { get; set; }

            public ushort Scanner { get; set; }

            public byte ID { get; set; }
        }

        /// <summary>
        /// Outcome of a link lookup; PortInfos is filled only on paths that reach the link data, so
        /// it can be null when Result is not Success.
        /// </summary>
        private class PortResult
        {
            public CheckResult Result { get; set; }
            public List<PackInfo> PortInfos { get; set; }
        }
        #endregion


    }
}
