/*
 * Checks receiving-card (scan board) register state over a sender card's serial link, and
 * separately runs a repeating register poll that reports through an event. The promise-based
 * checks first turn screen layouts into scan-board addresses with GetCurruntPortList. They keep
 * only addresses whose sender port link bit is set in the status read by
 * SenderPortLinkStatusAccessor, reduce them to one entry per port, then poll the register on a
 * worker task until a read succeeds or the attempt budget runs out. Each register read sends one
 * PackageRequestReadData through a proxy and blocks on an AutoResetEvent until its completion
 * callback fires. The event-based poll starts with WheelReadingScannerRegister;
 * CompletePackageRequest and CurrentProcessingSate resend it after one-second pauses while
 * PollingParameter.PollingTimes remains, then raise PollingAccessorResultEvent with the final
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using RSG;
using System.Windows.Forms;
using SyveTra.CorrectionProtocol;
using System.Resources;
using System.Diagnostics;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.LctCommon;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister
{
    ///PollingScannerRegisterAccessor 寄存器状态
    public class PollingScannerRegisterAccessor
    {
        /// <summary>
        /// Proxy given at construction; the link-status lookups, the single-argument register read
        /// and the event-based poll all send through it.
        /// </summary>
        private ILCTServerBaseProxy _proxy;    // 与be交互的代理

        // 寄存器状态
        private readonly uint REGISTERSTATE_ADDR = 0x2000200;
        // 修正完成标志
        private readonly uint NCPRudection_ADDR = 0x2000000;

        // 寄存器状态写入长度
        private readonly int REGISTERSTATE_LEN = 256;

        // 修正完成标志写入长度
        private readonly int NCPRudection_LEN = 256;
        /// <summary>
        /// Prefix placed before every OutputTraceInfo message.
        /// </summary>
        private readonly string DebugConstValue = "";
        // 轮询接口标签
        private readonly string PollingAccessorTag = "PollingAccessorTag";

        /// <summary>
        /// Only stores the proxy; nothing is sent until a check or poll method is called.
        /// </summary>
        public PollingScannerRegisterAccessor(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }
        /// <summary>
        /// 检测单个屏的寄存器状态
        /// </summary>
        public Promise<CheckResult> CheckOneScreenScannerState(string com,  byte lockId, int Internal,int excutCount ,ILEDDisplayInfo led)
        {
            // Every outcome is delivered through resolver as a CheckResult value; the reject
            // callback is not called here.
            return new Promise<CheckResult>((resolver, reject) =>
            {
                // A null or empty port name or a missing screen resolves DataError at once,
                // without any hardware request.
                if (string.IsNullOrEmpty(com) || null == led)
                {
                    SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState >> com:{0} >> led is null:{1}", com, null == led ? "true" : "false"));
                    resolver(CheckResult.DataError);
                    return;
                }

                // Wraps the single screen in the port-to-screens map that GetAllScreenPortLinkInfo
                // expects, so this screen is treated as the only one on that port.
                Dictionary<string, List<ILEDDisplayInfo>> com2Led = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    {
                        com, new List<ILEDDisplayInfo> {led}
                    }
                };

                // lockId is used as the pack lock ID of the link-status read and, below, is
                // stamped on every selected port.
                GetAllScreenPortLinkInfo(lockId,com2Led).Then(
                    res =>
                    {
                        // A failed lookup passes its own Result through, so the caller sees the
                        // lookup's code rather than a generic one.
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(res.Result);
                            return;
                        }
                        // Must happen before ExcuteCheck: ReadRegisterState(PackInfo) copies ID
                        // into reserved2 of each request, and the ports otherwise carry ID 0.
                        res.PortInfos.ForEach(s=> s.ID = lockId);

                        // Interval and attempt budget come from the caller here, whereas the other
                        // overload fixes the interval at 1000.
                        ExcuteCheck( res.PortInfos,  Internal, excutCount).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                            {
                                SystemLogCtrl.Error(string.Format("#RB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{0}", ex.Message));
                                resolver(CheckResult.DataError);
                            });

            });
        }

        /// <summary>
        /// 检测单个屏的寄存器状态
        /// </summary>
        public Promise<CheckResult> CheckOneScreenScannerState(string com, ILEDDisplayInfo led, int excutCount)
        {
            // Same flow as the overload above but with pack lock ID 0, an interval of 1000, and no
            // ID stamped on the ports, so each read sends reserved2 as 0.
            return new Promise<CheckResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || null == led)
                {
                    resolver(CheckResult.DataError);
                    return;
                }

                Dictionary<string, List<ILEDDisplayInfo>> com2Led = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    {
                        com, new List<ILEDDisplayInfo> {led}
                    }
                };

                GetAllScreenPortLinkInfo(0, com2Led).Then(
                    res =>
                    {
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(res.Result);
                            return;
                        }

                        ExcuteCheck(res.PortInfos, 1000, excutCount).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                    {
                        resolver(CheckResult.DataError);
                        SystemLogCtrl.Error(string.Format("#RB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{0}", ex.Message));
                    });

            });
        }

        /// <summary>
        /// Checks a whole port without any screen layout: GetCurrentComPortList picks the first
        /// linked sender port reported for that port name, and ExcuteCheck polls scan board address
        /// 0 behind it.
        /// </summary>
        public Promise<CheckResult> CheckOneComScannerState(string com, int interalTime, int excutCount)
        {
            return new Promise<CheckResult>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com))
                {
                    resolver(CheckResult.DataError);
                    return;
                }

                // This port-wide lookup returns at most one address, so the budget below is spent
                // on a single target.
                GetCurrentComPortList(com).Then(
                    res =>
                    {
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(res.Result);
                            return;
                        }

                        ExcuteCheck(res.PortInfos, interalTime, excutCount).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                    {
                        resolver(CheckResult.DataError);
                        SystemLogCtrl.Error(string.Format("#RB >> PollingScannerRegisterAccessor >> CheckOneScreenScannerState Exception:{0}", ex.Message));
                    });

            });
        }




        /// <summary>
        /// 当前软件对应的com口下排序的接收卡端口
        /// </summary>
        private Promise<PortResult> GetCurrentComPortList(string portName)
        {
            var packs = new List<PackInfo>();
            return new Promise<PortResult>((resolver, reject) =>
            {
                PortResult res = new PortResult();
                // Only the empty string is rejected here; CheckOneComScannerState has already
                // screened null and empty names.
                if (portName == "")
                {
                    res.Result = CheckResult.DataError;
                    SystemLogCtrl.Error(string.Format("#mira >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> : portName == null"));
                    resolver(res);
                    return;
                }
                var packinfo = new List<PackInfo>();
                SenderPortLinkStatusAccessor linkStatusAccessor = new SenderPortLinkStatusAccessor(_proxy);
                // Lock ID 0 is used for this port-wide status read.
                linkStatusAccessor.PackLockID = 0;

                // When GetSenderPortStatusByCom returns false, the branch below resolves res
                // without having set Result or PortInfos.
                if (!linkStatusAccessor.GetSenderPortStatusByCom(portName, s =>
                    {
                        // Any missing list, or any sender whose read did not succeed, fails the
                        // whole lookup even if other senders answered.
                        if (s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                        {
                            SystemLogCtrl.Error(string.Format("#mira >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                            res.Result = CheckResult.DataError;
                            resolver(res);
                            return;
                        }
                        res.PortInfos = new List<PackInfo>();
                        PackInfo packInfo = new PackInfo();
                        // Only one address is kept: the first linked port found, with scanner 0; a
                        // null result means no link bit was set anywhere.
                        packInfo = GetFirstLinkedPort(s);
                        if (packInfo != null)
                        {
                            res.PortInfos.Add(packInfo);
                            res.Result = CheckResult.Success;
                        }
                        else
                        {
                            res.Result = CheckResult.DataError;
                            SystemLogCtrl.Error(string.Format("GetCurrentComPortList->packInfo == null,Result:{0}", res.Result));
                        }
                        resolver(res);
                        return;
                    }))
                {
                    SystemLogCtrl.Error(string.Format("#mira >> PollingScannerRegisterAccessor >> GetCurrentComPortList >> 获取发送卡link状态失败"));
                    resolver(res);
                }
            });

        }
        /// <summary>
        /// Scans senders in list order and each sender's LinkList in index order, returning the
        /// first set bit as port name, sender index and port index with scanner 0. It returns null
        /// when the list is empty or no bit is set. Example: senders [0: {false,false}, 1:
        /// {false,true}] give sender 1, port 1.
        /// </summary>
        private PackInfo GetFirstLinkedPort(List<SenderPortStatus> senderPortList)
        {
            if (senderPortList == null || senderPortList.Count == 0)
            {
                return null;
            }
            PackInfo info = new PackInfo();

            for (int i = 0; i < senderPortList.Count; i++)
            {
                // Senders without link data are skipped rather than ending the search.
                if (senderPortList[i].LinkList == null || senderPortList[i].LinkList.Count == 0)
                {
                    continue;
                }
                for (int j = 0; j < senderPortList[i].LinkList.Count; j++)
                {
                    if (senderPortList[i].LinkList[j])
                    {
                        info.Com = senderPortList[i].Com;
                        // SenderIndex and the loop index are narrowed to byte; values above 255
                        // wrap.
                        info.Sender = (byte)senderPortList[i].SenderIndex;
                        info.Port = (byte)j;
                        info.Scanner = 0;
                        return info;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 查询状态寄存器
        /// </summary>
        public Promise<CheckResult> ExcuteCheck(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr, int Internal, int excutCount)
        {
            // Polls one address through the given proxy, up to excutCount reads, on a worker task
            // because each read blocks until its reply arrives. Resolves Success on the first
            // successful read. It resolves DataError when every attempt fails, or when excutCount
            // is zero or less, since then no read is made.
            return new Promise<CheckResult>((resolver, reject) =>
            {
                // 执行轮询代码
                Task.Factory.StartNew(() =>
                {
                    bool res = false;
                    // count is fixed at the starting budget, so decrementing excutCount below does
                    // not change how many reads happen. Example with excutCount 3: fail, delay,
                    // fail, delay, success resolves Success after two delays.
                    for (int i = 0, count = excutCount; i < count; i++)
                    {
                        res = ReadRegisterState(serverProxy, scannerAddr);
                        if (res)
                        {
                            break;
                        }
                        excutCount--;
                        // The pause also follows the final failed attempt, so a fully failing run
                        // waits excutCount times before resolving.
                        CustomTransform.Delay(Internal, 10);
                    }
                    resolver(res ? CheckResult.Success : CheckResult.DataError);                    
                });
            });
        }

        /// <summary>
        /// Same retry loop as the public ExcuteCheck, but it reads the block at NCPRudection_ADDR
        /// through ReadNCPReductionState.
        /// </summary>
        public Promise<CheckResult> NCPReductionExcuteCheckState(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr, int Internal, int excutCount)
        {
            return new Promise<CheckResult>((resolver, reject) =>
            {
                // 执行轮询代码
                Task.Factory.StartNew(() =>
                {
                    bool res = false;
                    for (int i = 0, count = excutCount; i < count; i++)
                    {
                        res = ReadNCPReductionState(serverProxy, scannerAddr);
                        if (res)
                        {
                            break;
                        }
                        excutCount--;
                        CustomTransform.Delay(Internal, 10);
                    }
                    resolver(res ? CheckResult.Success : CheckResult.DataError);                    
                });
            });
        }

        /// <summary>
        /// 查询屏的寄存器状态 带Com口
        /// </summary>
        public Promise<CheckResult> CheckAllComScreenScannerState(Dictionary<string, List<ILEDDisplayInfo>> led, int excutCount)
        {

            // Accepts several ports and screens at once: every screen contributes its scan boards,
            // and the selected ports are checked with interval 1000 under one shared budget of
            // excutCount reads.
            return new Promise<CheckResult>((resolver, reject) =>
            {
                // Pack lock ID 0 is used, and the selected ports keep ID 0.
                GetAllScreenPortLinkInfo(0, led).Then(
                    res =>
                    {
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(res.Result);
                            return;
                        }

                        ExcuteCheck(res.PortInfos, 1000, excutCount).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                    {
                        resolver(CheckResult.DataError);
                        SystemLogCtrl.Error(string.Format("#RB >> PollingScannerRegisterAccessor >> CheckAllComScreenScannerState Exception:{0}", ex.Message));
                    });

            });
        }
        /// <summary>
        /// 执行寄存器轮询    发送读取接收卡寄存器轮询状态帧发送
        /// </summary>
        /// <param name="pollingParameter">轮询参数</param>
        public bool WheelReadingScannerRegister(PollingParameter pollingParameter)
        {
            // A null parameter returns false without sending and without raising any event.
            if (pollingParameter == null)
            {
                return false;
            }
            ////组织帧
            PackageRequestReadData packageRequestReadData = TGProtocolParser.ReadWheelReadingCureParameterToFactoryAreaData(pollingParameter.ReadAddress.PortName, pollingParameter.ReadAddress.SenderAddr,
                                                                    pollingParameter.ReadAddress.PortAddr, pollingParameter.ReadAddress.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                    PollingAccessorTag, null, CompletePackageRequest);
            // The parameter rides on the request so CompletePackageRequest can recover it, with
            // its remaining PollingTimes, when the reply arrives. The PollingAccessorTag set on
            // the frame is how that handler recognises these replies.
            packageRequestReadData.UserToken = pollingParameter;
            //发送帧
            if (!_proxy.SendRequestReadData(packageRequestReadData))
            {
                // A refused send is logged and reported only through the return value; no result
                // event is raised here.
                OutputTraceInfo("轮询失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves the first selected port, in ascending port order, whose register read succeeds
        /// once. It resolves null on bad input, a failed link lookup, an exception, or when no port
        /// answers.
        /// </summary>
        public Promise<PackInfo> GetFirstAliveScan(string com, ILEDDisplayInfo led)
        {
            return new Promise<PackInfo>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || null == led)
                {
                    resolver(null);
                    return;
                }

                Dictionary<string, List<ILEDDisplayInfo>> com2Led = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    {
                        com, new List<ILEDDisplayInfo> {led}
                    }
                };

                GetAllScreenPortLinkInfo(0, com2Led).Then(
                    res =>
                    {
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(null);
                            return;
                        }

                        // Each candidate gets a single read; there are no retries here.
                        FindFirstAliveScan(res.PortInfos).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                    {
                        resolver(null);
                        SystemLogCtrl.Error(string.Format("#JK >> PollingScannerRegisterAccessor >> GetFirstAliveScan Exception:{0}", ex.Message));
                    });
            });
        }

        /// <summary>
        /// Like GetFirstAliveScan, but the link lookup keeps only ports on the given sender index,
        /// so the answer is the first responding port of that sender.
        /// </summary>
        public Promise<PackInfo> GetFirstAliveOfSender(string com, ILEDDisplayInfo led, byte senderIndex)
        {
            return new Promise<PackInfo>((resolver, reject) =>
            {
                if (string.IsNullOrEmpty(com) || null == led)
                {
                    resolver(null);
                    return;
                }

                Dictionary<string, List<ILEDDisplayInfo>> com2Led = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    {
                        com, new List<ILEDDisplayInfo> {led}
                    }
                };

                // senderIndex filters the joined addresses inside GetAllScreenPortLinkInfoNew; a
                // sender with no linked ports resolves null.
                GetAllScreenPortLinkInfoNew(0, com2Led, senderIndex).Then(
                    res =>
                    {
                        if (res.Result != CheckResult.Success)
                        {
                            resolver(null);
                            return;
                        }

                        FindFirstAliveScan(res.PortInfos).Then(
                            (re) =>
                            {
                                resolver(re);
                            });

                    }).Catch((ex) =>
                    {
                        resolver(null);
                        SystemLogCtrl.Error(string.Format("#JK >> PollingScannerRegisterAccessor >> GetFirstAliveScan Exception:{0}", ex.Message));
                    });
            });
        }

        /// <summary>
        /// Polls each selected port in list order on a worker task, sharing one attempt budget
        /// across them all: every failed read decrements excutCount. A port that fails all its
        /// attempts uses up what remains of the budget. The result is Success only when every port
        /// succeeds before the budget runs out.
        /// </summary>
        private Promise<CheckResult> ExcuteCheck(List<PackInfo> linkPortInfo, int Internal, int excutCount)
        {
            return new Promise<CheckResult>((resolver, reject) =>
            {
                // An empty port list means nothing can be confirmed, so it is treated as
                // DataError.
                if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                {
                    resolver(CheckResult.DataError);
                    SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> ExcuteCheck >>: linkPortInfo == null || linkPortInfo.Count() <= 0"));
                    return;
                }

                // 执行轮询代码
                Task.Factory.StartNew(() =>
                {
                    bool res = false;
                    foreach(var item in linkPortInfo)
                    {
                        // res is cleared for each port, so the final value reflects the last port
                        // processed; breaking on an empty budget leaves it false.
                        res = false;
                        // Example with excutCount 3 and two ports: port A fails once and then
                        // succeeds, leaving a budget of 2, so port B gets up to 2 reads. Had A
                        // failed all 3, the budget would be 0 and B is skipped with res false,
                        // giving DataError.
                        if (excutCount <= 0)
                        {
                            break;
                        }
                        // count captures the budget remaining when this port starts, limiting its
                        // reads to what is left.
                        for (int i = 0, count = excutCount; i < count; i++)
                        {
                            // Reads through _proxy, with the port's ID sent as reserved2.
                            res = ReadRegisterState(item);
                            if (res)
                            {
                                break;
                            }
                            excutCount--;
                            CustomTransform.Delay(Internal, 10);
                        }
                    }
                    resolver(res ? CheckResult.Success : CheckResult.DataError);
                });
            });
        }

        /// <summary>
        /// Tries each port exactly once, with no retries or delays, and resolves the first that
        /// answers successfully.
        /// </summary>
        private Promise<PackInfo> FindFirstAliveScan(List<PackInfo> linkPortInfo)
        {
            return new Promise<PackInfo>((resolver, reject) =>
            {
                if (linkPortInfo == null || linkPortInfo.Count() <= 0)
                {
                    resolver(null);
                    return;
                }

                // 执行轮询代码
                Task.Factory.StartNew(() =>
                {
                    PackInfo first = null;
                    // Sorted only by Port; OrderBy keeps the original relative order among ports
                    // of different senders that share an index.
                    List<PackInfo> list = linkPortInfo.OrderBy(a => a.Port).ToList();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (ReadRegisterState(list[i]))
                        {
                            first = list[i];
                            break;
                        }
                    }
                    // null means no port answered successfully.
                    resolver(first);
                });
            });
        }
        /// <summary>
        /// 读寄存器状态
        /// </summary>
        private bool ReadRegisterState(PackInfo item)
        {
            // 执行轮询代码
            bool res = false;
            // A null item, or one without a port name, fails without sending anything.
            if (null == item || string.IsNullOrEmpty(item.Com))
            {
                return res;
            }
            // Signalled either by the completion callback or by a refused send; WaitOne blocks the
            // calling thread until one of them happens, which is why callers run this on a worker
            // task.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit register address is split into two 16-bit halves for the frame: 0x2000200
            // gives high 0x0200 and low 0x0200.
            ushort high = (ushort) (REGISTERSTATE_ADDR >> 16);
            ushort low = (ushort)REGISTERSTATE_ADDR;
            // Reply length is REGISTERSTATE_LEN (256), but only the packet's status codes are
            // inspected, never the returned bytes; reserved2 carries item.ID.
            PackageRequestReadData requestReadData = new PackageRequestReadData(
                     portName: item.Com,
                     scrAddr: 0xFE,
                     desAddr: item.Sender,
                     deviceType: 0x01,// 先发送卡串口 0x01
                     portAddr: item.Port,
                     scanBoardAddr: item.Scanner,
                     highAddr: high,
                     lowAddr: low,
                     reserved2: item.ID,
                     timeout: CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag: "",
                     replyDataLength: REGISTERSTATE_LEN,
                     beginRequestEvent: null,
                     completeRequestEvent: (sender, readResult) =>
                     {
                         var rev = readResult.Request;
                         // Success means IsCompleteOK accepted the reply status; res is assigned
                         // before Set, so it is ready when WaitOne returns.
                         bool r = IsCompleteOK(readResult.Request);
                         res = r;
                         locker.Set();
                         return;
                     });

            // When the proxy refuses the request, the event is set here so that WaitOne does not
            // block.
            if (!_proxy.SendRequestReadData(requestReadData))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// Same blocking read as ReadRegisterState, but at NCPRudection_ADDR (0x2000000, giving
        /// high 0x0200 and low 0x0000), with reply length NCPRudection_LEN, reserved2 fixed at 9,
        /// and the proxy passed in.
        /// </summary>
        private bool ReadNCPReductionState(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr)
        {
            // 执行轮询代码
            bool res = false;
            if (null == scannerAddr || string.IsNullOrEmpty(scannerAddr.Com))
            {
                return res;
            }
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort high = (ushort) (NCPRudection_ADDR >> 16);
            ushort low = (ushort)NCPRudection_ADDR;

            PackageRequestReadData requestReadData = new PackageRequestReadData(
                     portName: scannerAddr.Com,
                     scrAddr: 0xFE,
                     desAddr: scannerAddr.Sender,
                     deviceType: 0x01,// 先发送卡串口 0x01
                     portAddr: scannerAddr.Port,
                     scanBoardAddr: scannerAddr.Scanner,
                     highAddr: high,
                     lowAddr: low,
                     reserved2: 9,
                     timeout: CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag: "",
                     replyDataLength: NCPRudection_LEN,
                     beginRequestEvent: null,
                     completeRequestEvent: (sender, readResult) =>
                     {
                         bool r = IsCompleteOK(readResult.Request);

                         res = r;


                         locker.Set();
                         return;
                     });

            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// Reads the same status register as the single-argument overload, but through the supplied
        /// proxy and with reserved2 fixed at 9 instead of the address's ID; the public ExcuteCheck
        /// uses it.
        /// </summary>
        private bool ReadRegisterState(ILCTServerBaseProxy serverProxy, PackInfo scannerAddr)
        {
            // 执行轮询代码
            bool res = false;
            if (null == scannerAddr || string.IsNullOrEmpty(scannerAddr.Com))
            {
                return res;
            }
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort high = (ushort)(REGISTERSTATE_ADDR >> 16);
            ushort low = (ushort)REGISTERSTATE_ADDR;

            PackageRequestReadData requestReadData = new PackageRequestReadData(
                     portName: scannerAddr.Com,
                     scrAddr: 0xFE,
                     desAddr: scannerAddr.Sender,
                     deviceType: 0x01,// 先发送卡串口 0x01
                     portAddr: scannerAddr.Port,
                     scanBoardAddr: scannerAddr.Scanner,
                     highAddr: high,
                     lowAddr: low,
                     reserved2: 9,
                     timeout: CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                     tag: "",
                     replyDataLength: REGISTERSTATE_LEN,
                     beginRequestEvent: null,
                     completeRequestEvent: (sender, readResult) =>
                     {
                         var rev =  readResult.Request;
                         bool r = IsCompleteOK(readResult.Request);

                         res = r;

                         locker.Set();
                         return;
                     });

            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                res = false;
                locker.Set();
            }

            locker.WaitOne();
            locker.Dispose();
            return res;
        }

        /// <summary>
        /// Builds every scan-board address from the screen layouts, reads the sender port link
        /// status for those screens, and keeps only addresses whose sender reported the link bit
        /// set for their port. The survivors are reduced by SelectPerSenderOnePort to one entry per
        /// port. packID becomes the pack lock ID of the status read.
        /// </summary>
        private Promise<PortResult> GetAllScreenPortLinkInfo(byte packID, Dictionary<string, List<ILEDDisplayInfo>> led)
        {
            return new Promise<PortResult>((resolver, reject) =>
            {
                PortResult res = new PortResult();
                // An absent or empty map resolves DataError before any hardware request is made.
                if (null == led || led.Count() <= 0)
                {
                    res.Result = CheckResult.DataError;
                    if (null == led)
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null"));
                    else
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0"));
                    resolver(res);
                    return;
                }

                List<PackInfo> portInfos = new List<PackInfo>();
                // Fails if any screen yields no scan boards, because GetCurruntPortList stops at
                // the first such screen.
                if (!GetCurruntPortList(led, out portInfos) || null == portInfos || portInfos.Count <= 0)
                {
                    res.Result = CheckResult.DataError;
                    if (null == led)
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null"));
                    else
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0"));
                    resolver(res);
                    return;
                }

                SenderPortLinkStatusAccessor linkStatusAccessor = new SenderPortLinkStatusAccessor(_proxy);
                linkStatusAccessor.PackLockID = packID;

                // When GetScreenSenderPortStatus returns false, the branch below resolves res
                // without having set Result.
                if (!linkStatusAccessor.GetScreenSenderPortStatus(led, s =>
                        {
                            // Any sender whose status read did not succeed fails the whole lookup.
                            if (null == s || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                            {
                                SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                                res.Result = CheckResult.DataError;
                                resolver(res);
                                return;
                            }
                            List<SenderPortStatus> senderPortStatus = new List<SenderPortStatus>();
                            // Joins the expected addresses with the reported status. An address
                            // stays when a status entry has the same port name and sender index
                            // and its LinkList bit at the address's port index is set. Example:
                            // address (COM3, sender 0, port 2) stays only if sender 0 on COM3
                            // reports LinkList[2] true. Several scan boards on one port all pass,
                            // and duplicate status entries repeat them; both are collapsed below.
                            var ports = from screenPort in portInfos
                                        from linkPort in s
                                        where linkPort.Com == screenPort.Com
                                        && linkPort.SenderIndex == screenPort.Sender
                                        && linkPort.LinkList[screenPort.Port]
                                        select screenPort;
                            // ports is a deferred query, so Count() here and ToList() below each
                            // run the join again.
                            if (ports == null || ports.Count() <= 0)
                            {
                                SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : ports == null || ports.Count() <= 0"));
                                res.Result = CheckResult.DataError;
                                resolver(res);
                                return;
                            }

                            // One entry per port with its lowest scanner number; IDs are not
                            // carried over, so they stay 0 until a caller stamps them.
                            res.PortInfos = SelectPerSenderOnePort(ports.ToList());
                            res.Result = CheckResult.Success;
                            resolver(res);
                        }))
                {
                    SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> 获取发送卡link状态失败"));
                    resolver(res);
                }
            });
        }

        /// <summary>
        /// Same lookup as GetAllScreenPortLinkInfo with one more join condition, screenPort.Sender
        /// == senderIndex, so only that sender's ports survive. Exceptions raised within the try
        /// block resolve DataError instead of escaping.
        /// </summary>
        private Promise<PortResult> GetAllScreenPortLinkInfoNew(byte packID, Dictionary<string, List<ILEDDisplayInfo>> led, byte senderIndex)
        {
            return new Promise<PortResult>((resolver, reject) =>
            {
                PortResult result = new PortResult();

                try
                {
                    if (null == led || !led.Any())
                    {
                        result.Result = CheckResult.DataError;
                        if (null == led)
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null"));
                        else
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0"));
                        resolver(result);
                        return;
                    }

                    List<PackInfo> portInfos = new List<PackInfo>();
                    if (!GetCurruntPortList(led, out portInfos) || null == portInfos || portInfos.Count <= 0)
                    {
                        result.Result = CheckResult.DataError;
                        if (null == led)
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led == null"));
                        else
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : led.Count() <= 0"));
                        resolver(result);
                        return;
                    }

                    SenderPortLinkStatusAccessor linkStatusAccessor = new SenderPortLinkStatusAccessor(_proxy);
                    linkStatusAccessor.PackLockID = packID;

                    if (!linkStatusAccessor.GetScreenSenderPortStatus(led, s =>
                    {
                        if (null == s || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess))
                        {
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : s == null || s.Count <= 0 || s.Exists(li => li.Result != ReadResultCode.Sucess"));
                            result.Result = CheckResult.DataError;
                            resolver(result);
                            return;
                        }
                        
                        // If senderIndex matches no address, the query is empty and the lookup
                        // resolves DataError.
                        var ports = from screenPort in portInfos from linkPort in s where linkPort.Com == screenPort.Com && linkPort.SenderIndex == screenPort.Sender && screenPort.Sender == senderIndex && linkPort.LinkList[screenPort.Port] select screenPort;

                        if (ports == null || !ports.Any())
                        {
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> : ports == null || ports.Count() <= 0"));
                            result.Result = CheckResult.DataError;
                            resolver(result);
                            return;
                        }

                        result.PortInfos = SelectPerSenderOnePort(ports.ToList());
                        result.Result = CheckResult.Success;
                        resolver(result);
                    }))
                    {
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo >> 获取发送卡link状态失败"));
                        resolver(result);
                    }
                }
                catch (Exception e)
                {
                    SystemLogCtrl.Error(string.Format("#RB >> PollingScannerRegisterAccessor >> GetAllScreenPortLinkInfo Exception:{0}", e.Message));
                    result.Result = CheckResult.DataError;
                    resolver(result);
                }
            });
        }

        /// <summary>
        /// Flattens the map into one PackInfo per scan board: the map key becomes Com, and the
        /// board's SenderIndex, PortIndex and ConnectIndex become Sender, Port and Scanner. Returns
        /// false at the first screen with no boards; ID is left at 0.
        /// </summary>
        private bool GetCurruntPortList(Dictionary<string, List<ILEDDisplayInfo>> led, out List<PackInfo> portInfos)
        {
            portInfos = new List<PackInfo>();

            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> item in led)
            {
                string key = item.Key;
                List<ILEDDisplayInfo> value = item.Value;
                foreach (ILEDDisplayInfo oneScreen in value)
                {
                    List<ScanBoardRegionInfo> portLis;
                    bool gRes = GetOneScreenScanners(oneScreen, out portLis);
                    if (!gRes || null == portLis || portLis.Count <= 0)
                    {
                        SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetCurruntPortList >>gRes= {0}", gRes));
                        if (null == portLis)
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis == null"));
                        else if (portLis.Count <= 0)
                            SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetCurruntPortList >> : portLis.Count <= 0"));
                        return false;
                    }
                    foreach (var port in portLis)
                    {
                        PackInfo info = new PackInfo();
                        info.Com = key;
                        info.Sender = port.SenderIndex;
                        info.Port = port.PortIndex;
                        // ConnectIndex becomes the scan board address used later in the read
                        // frames.
                        info.Scanner = port.ConnectIndex;
                        portInfos.Add(info);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Walks the screen's scan boards with GetFirstScanBoardInList and GetNextScanBoardInList
        /// until the index is -1. Returns true even when no board is found; the caller treats an
        /// empty list as failure.
        /// </summary>
        private bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (null == screenInfo)
            {
                SystemLogCtrl.Error(string.Format("#alex >> PollingScannerRegisterAccessor >> GetOneScreenScanners >> : screenInfo == null"));
                return false;
            }

            ScanBoardRegionInfo item = null;
            // Each returned index is fed back to fetch the next board, so the list follows the
            // screen's own order.
            int index = screenInfo.GetFirstScanBoardInList(out item);
            while (-1 != index)
            {
                scanLis.Add(item);

                index = screenInfo.GetNextScanBoardInList(index, out item);
            }
            return true;
        }

        /// <summary>
        /// 从每张发送卡中选出一个可用端口
        /// </summary>
        private List<PackInfo> SelectPerSenderOnePort(List<PackInfo> list)
        {
            // Groups by port name, sender and port together, so each linked port keeps one entry
            // with the lowest scanner number seen on it. Example: (COM3,0,1,5), (COM3,0,1,2) and
            // (COM3,0,2,0) become (COM3,0,1,2) and (COM3,0,2,0). ID is not copied, so every result
            // has ID 0.
            List<PackInfo> temp = new List<PackInfo>();
            // Empty input yields an empty list.
            if (list.Count() == 0)
            {
                return temp;
            }

            list.GroupBy(s => new
            {
                Com = s.Com,
                Sender = s.Sender,
                Port = s.Port
            })
            .Select(s => new
            {
                Com = s.Key.Com,
                Sender = s.Key.Sender,
                Port = s.Key.Port,
                Scanner = s.Min(item => item.Scanner) //=最小也只有第一个扫描卡
            })
            .ToList()
            .ForEach(s =>
            {
                PackInfo info = new PackInfo();
                info.Com = s.Com;
                info.Sender = s.Sender;
                info.Port = s.Port;
                info.Scanner = s.Scanner;

                temp.Add(info);
            });

            return temp;
        }

        /// <summary>
        /// A reply counts as complete only when the package result is ok, the communication result
        /// is Ok and the acknowledge code is 0; any one failing returns false.
        /// </summary>
        protected bool IsCompleteOK(PackageBase pack)
        {
            if (pack.PackResult != PackageResults.ok
                || pack.CommResult != CommResults.Ok
                || pack.AckCode != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Completion handler for frames sent by WheelReadingScannerRegister. A failed reply is
        /// resent after a one-second pause while PollingTimes is above 0, decrementing it each
        /// time, and raises Polling_Fail once it reaches 0. A good reply is parsed into a 16-bit
        /// state and handed to CurrentProcessingSate. Example: PollingTimes 2 with every reply
        /// failing gives three sends and one Polling_Fail event.
        /// </summary>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Without a proxy, the reply is ignored and no event is raised.
            if (null == _proxy)
            {
                return;
            }

            if (e.Request.PackResult != PackageResults.ok
                || e.Request.CommResult != CommResults.Ok
                || e.Request.AckCode != 0)
            {
                // Only replies carrying PollingAccessorTag are retried; other failed replies are
                // dropped.
                if (e.Request.Tag == PollingAccessorTag)
                {
                    ////应答异常
                    PollingParameter frameParams = e.Request.UserToken as PollingParameter;
                    if (frameParams.PollingTimes == 0)
                    {
                        PollingAccessorResultEvent(this, new PollingTypeResultEventArgs()
                        {
                            PollingResult = ScanerRegisterPollingType.Polling_Fail,
                            PollingParameter = frameParams
                        });
                        return;
                    }

                    // Thread.Sleep blocks the thread that delivered this completion for the full
                    // second before the resend.
                    Thread.Sleep(1000);
                    frameParams.PollingTimes--;
                    // If the resend cannot be queued, a failure is raised for this run.
                    if (!WheelReadingScannerRegister(frameParams))
                    {
                        PollingAccessorResultEvent(this, new PollingTypeResultEventArgs()
                        {
                            PollingResult = ScanerRegisterPollingType.Polling_Fail,
                            PollingParameter = frameParams
                        });
                    }
                }

                return;
            }
            
            // data receives the parsed state; if parsing fails, nothing further is sent and no
            // event is raised.
            ushort data = 0;
            // Completions routed here come from the read frame built in
            // WheelReadingScannerRegister, which this cast relies on.
            PackageRequestReadData readPacket = (PackageRequestReadData)e.Request;
            // Successful replies without the polling tag are ignored.
            if (e.Request.Tag == PollingAccessorTag)
            {
                PollingParameter frameParams = e.Request.UserToken as PollingParameter;
                if (TGProtocolParser.ParseWheelReadingCureParameterToFactoryAreaData(readPacket, out data))
                {
                    // The success, failure and in-progress codes are all handled by
                    // CurrentProcessingSate.
                    CurrentProcessingSate(data, frameParams);
                }
            }
        }


        #region Private
        /// <summary>
        /// 当前轮询处理状态
        /// </summary>
        /// <param name="data">接收数据</param>
        /// <param name="frameParams">参数</param>
        private void CurrentProcessingSate(ushort data, PollingParameter frameParams)
        {
            //轮询中状态  5A：表示轮询结束  AA：表示轮询失败  其他：轮询中
            ScanerRegisterPollingType pollingType = ScanerRegisterPollingType.Polling_Start;
            // 0x5A ends the poll with Polling_Success at once, even if resends remain.
            if (data == 0x5A)
            {
                pollingType = ScanerRegisterPollingType.Polling_Success;
                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs()
                {
                    PollingResult = pollingType,
                    PollingParameter = frameParams
                });
                return;
            }
            // 0xAA is marked as failed, but the overload below still resends while PollingTimes is
            // above 0, so a later 0x5A can turn the run into success.
            if (data == 0xAA)
            {
                pollingType = ScanerRegisterPollingType.Polling_Fail;
                CurrentProcessingSate(frameParams, pollingType);
                return;
            }
            // Any other value means still in progress: the poll is resent, or Polling_Start is
            // reported if no resends remain.
            pollingType = ScanerRegisterPollingType.Polling_Start;
            CurrentProcessingSate(frameParams, pollingType);

        }


        /// <summary>
        /// 当前轮询处理状态
        /// </summary>
        /// <param name="frameParams">轮询参数</param>
        /// <param name="pollingType">轮询结果类型</param>
        private void CurrentProcessingSate(PollingParameter frameParams, ScanerRegisterPollingType pollingType)
        {
            // Raises the event with the last observed state only when PollingTimes is 0; otherwise
            // it waits one second, decrements and resends. Example: PollingTimes 1 and a reply of
            // 0xAA lead to one more send; if that reply is also 0xAA, Polling_Fail is raised.
            if (frameParams.PollingTimes == 0)
            {
                PollingAccessorResultEvent(this, new PollingTypeResultEventArgs()
                {
                    PollingResult = pollingType,
                    PollingParameter = frameParams
                });
                return;
            }

            Thread.Sleep(1000);
            frameParams.PollingTimes--;
            WheelReadingScannerRegister(frameParams);
        }

        // 寄存状态轮询
        public event PollingScannerRegisterAccessorEventHandle PollingAccessorResultEvent;

        #endregion

        #region Debug
        /// <summary>
        /// Writes an info-level log entry with DebugConstValue before the message and a fixed
        /// marker after it.
        /// </summary>
        private void OutputTraceInfo(string info)
        {
            SystemLogCtrl.Info(DebugConstValue + info + ":@@@@@@@@");
        }
        #endregion

        /// <summary>
        /// Outcome of a port lookup; PortInfos stays null on the early failure paths, and callers
        /// read it only when Result is Success.
        /// </summary>
        private class PortResult
        {
            public CheckResult Result
            {
                get;
                set;
            }

            public List<PackInfo> PortInfos
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Address of one scan board as used in read frames: port name, sender index (sent as the
        /// destination), port index and scanner number, plus an ID sent as reserved2 by
        /// ReadRegisterState(PackInfo).
        /// </summary>
        public class PackInfo
        {
            public string Com
            {
                get;
                set;
            }

            public byte Sender
            {
                get;
                set;
            }

            public byte Port
            {
                get;
                set;
            }

            /// <summary>
            /// Wider than the other address parts; it holds the layout's ConnectIndex, the lowest
            /// one per port after selection, or 0 from GetFirstLinkedPort.
            /// </summary>
            public ushort Scanner
            {
                get;
                set;

            }

            /// <summary>
            /// Defaults to 0; only the first CheckOneScreenScannerState overload assigns it.
            /// </summary>
            public byte ID
            {
                get;
                set;
            }
        }
    }
}
