/*
 * Turns request-and-callback exchanges with sending cards, receiving cards or LCM devices into
 * blocking calls that return a value. Each method builds a request package, hands it to the server
 * proxy or to a polling accessor, and blocks on an AutoResetEvent. The event is set by the
 * completion callback, by a promise's Then or Catch, or directly when the send itself is refused,
 * and the method then returns whatever the callback stored. The position helpers fill in an
 * unknown sender, port or receiving card by polling for linked hardware, and the Check methods map
 * polling promises onto ResultData codes. The only shared state is the static timeout multiplier,
 * which scales most of the waits.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System;
using System.Collections.Generic;
using System.Threading;
using Lct = Nova.Lct;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Mars 系列命令数据透传辅助类.
    /// </summary>
    public class CommonMarsTransportOperate
    {
        /// <summary>
        /// 扫描确认命令发送超时的倍数提高
        /// </summary>
        public static int _timeoutMultiple = 90;

        /// <summary>
        /// 发送写数据请求是否返回OK.
        /// </summary>
        /// <param name="pack">读请求应答包.</param>
        /// <returns>true 表示是OK.</returns>
        public static bool IsCompleteOK(PackageBase pack)
        {
            // All three must hold: the package completed, the port reported a good transfer, and
            // the device acknowledged with code 0; a failure on any one gives false.
            return pack.PackResult == PackageResults.ok && pack.CommResult == Nova.IO.Port.CommResults.Ok && pack.AckCode == 0;
        }

        /// <summary>
        /// 发送简单的命令到发送卡接收卡或者LCM.
        /// </summary>
        /// <param name="serverProxy">服务器端调用接口.</param>
        /// <param name="commPort">串口号.</param>
        /// <param name="deviceTypes">目的设备类型.</param>
        /// <param name="scanBoardPosition">目的接收卡位置.</param>
        /// <param name="addr">访问地址.</param>
        /// <param name="strTag">标签.</param>
        /// <param name="data">待写入数据数据.</param>
        /// <returns>true 表示成功.</returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, byte[] data)
        {
            // The result starts false, so if the callback has not run by the end of the wait, the
            // caller gets false.
            bool bRes = false;
            // The event starts unsignalled; either the completion callback or a refused send
            // signals it to release the wait.
            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit address is split into two 16-bit halves for the package, e.g. 0x12345678
            // gives highAddr 0x1234 and lowAddr 0x5678.
            ushort highAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowAddr = (ushort)(addr & 0x0000FFFF);

            // The sender and port indices are narrowed to byte and the receiving card index to
            // ushort, so out-of-range values wrap; a null payload is sent with length 0.
            PackageRequestWriteData pack = new PackageRequestWriteData(commPort, PackageAddr.LCTSERVER_ADRESS, (byte)scanBoardPosition.SenderIndex,
                                                            (byte)deviceTypes, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, highAddr, lowAddr,
                                                            0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, (data == null) ? 0 : data.Length,
                                                            null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                            {
                                                                // The callback judges success from the completed
                                                                // request's result and ack codes, not from whether a
                                                                // reply arrived at all.
                                                                bRes = IsCompleteOK(readResult.Request);
                                                                locker.Set();
                                                            });
            // If the proxy refuses to queue the request, no callback will come, so the event is
            // set here to end the wait at once with false.
            if (!serverProxy.SendRequestWriteData(pack))
            {
                bRes = false;
                locker.Set();
            }
            // The wait is the simple-command timeout times the multiplier; the wait result is
            // ignored, and bRes is returned as it stands when the wait ends.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple);

            return bRes;
        }

        /// <summary>
        /// 发送简单的命令到发送卡接收卡或者LCM.
        /// </summary>
        /// <param name="serverProxy">服务器端调用接口.</param>
        /// <param name="commPort">串口号.</param>
        /// <param name="deviceTypes">目的设备类型.</param>
        /// <param name="scanBoardPosition">目的接收卡位置.</param>
        /// <param name="addr">访问地址.</param>
        /// <param name="strTag">标签.</param>
        /// <returns>准许读到的数据，如果为null表示未读到.</returns>
        public static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen)
        {
            // Same blocking pattern as CommonSendCommand, but returns the reply bytes instead of a
            // success flag.
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort highAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowAddr = (ushort)(addr & 0x0000FFFF);

            // Stays null when the send is refused or no callback arrives in time, which is how
            // callers detect a failed read.
            byte[] data = null;
            // replayDataLen is the reply length the request expects. The request carries the
            // save-params timeout, while the wait below is scaled from the simple-command timeout.
            // The callback takes Data as delivered without checking the result codes.
            PackageRequestReadData request = new PackageRequestReadData(commPort, PackageAddr.LCTSERVER_ADRESS, (byte)scanBoardPosition.SenderIndex,
                                                                    (byte)deviceTypes, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, highAddr, lowAddr,
                                                                    0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, strTag, replayDataLen, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                                    {
                                                                        // 获取回复命令数据结果.
                                                                        data = (readResult.Request as PackageRequestReadData).Data;
                                                                        locker.Set();
                                                                    });
            // A refused send releases the wait immediately and leaves data null.
            if (!serverProxy.SendRequestReadData(request))
            {
                locker.Set();
            }
            // The wait result is ignored; a timeout is seen only as a null return.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple);
            return data;
        }


        /// <summary>
        /// 发送简单的命令到发送卡接收卡或者LCM.
        /// </summary>
        /// <param name="serverProxy">服务器端调用接口.</param>
        /// <param name="commPort">串口号.</param>
        /// <param name="deviceTypes">目的设备类型.</param>
        /// <param name="scanBoardPosition">目的接收卡位置.</param>
        /// <param name="addr">访问地址.</param>
        /// <param name="strTag">标签.</param>
        /// <returns>准许读到的数据，如果为null表示未读到.</returns>
        public static byte[] MultiCommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen, int count)
        {
            byte[] result = null;

            // Up to count attempts, each with its full scaled wait; e.g. count 3 with the first
            // two reads returning null and the third returning bytes gives those bytes. A count of
            // 0 or less sends nothing and returns null.
            for (int i = 0; i < count; i++)
            {
                result = CommonReceiveCommand(serverProxy, commPort, deviceTypes, scanBoardPosition, addr, strTag, replayDataLen);
                // Stops at the first non-null reply; if every attempt fails, the last null is
                // returned.
                if (result != null) break;
            }

            return result;
        }

        /// <summary>
        /// 如果智能配屏的型号监测到接收卡丢失 则需要重新获取当前显示屏是否有接收卡 false没有 true有
        /// </summary>
        /// <param name="scanBoard">扫描板信息类</param>
        /// <param name="serverProxy">服务接口</param>
        /// <param name="selectedPortName">当前操作串口</param>
        /// <returns></returns>
        public static ScanBoardPosition GetScanBoardPositionAlive(ScanBoardPosition scanBoard, ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Both -1 and the all-ones value of the field's wire width count as unknown. Only the
            // first unknown level is repaired per call, checked in the order sender, port,
            // receiving card. An unknown sender replaces the whole position with a polled one.
            if (scanBoard.SenderIndex == -1 || scanBoard.SenderIndex == 255)
            {
                //1、扫描第一个连通的点
                scanBoard = CommonMarsTransportOperate.GetScanBoardLinkNew(serverProxy, selectedPortName, ledDisplay);
            }
            else if (scanBoard.PortIndex == -1 || scanBoard.PortIndex == 255)
            {
                //2、扫描第一个连通的点的端口
                scanBoard.PortIndex = CommonMarsTransportOperate.GetSenderLink(serverProxy, selectedPortName, scanBoard.SenderIndex);
            }
            else if (scanBoard.ScanBdIndex == -1 || scanBoard.ScanBdIndex == 65535)
            {
                // A known sender and port with an unknown receiving card falls back to the first
                // card, index 0, without polling.
                scanBoard.ScanBdIndex = 0;
            }
            // The same object is returned; in the sender case it is the newly built position.
            return scanBoard;
        }

        /// <summary>
        /// 自动配屏处理 获取连接发送卡的端口
        /// </summary>
        /// <returns></returns>
        public static int GetSenderLink(ILCTServerBaseProxy serverProxy, string selectedPortName, int sendindex)
        {
            // A new accessor is created per call, so no link state is kept between calls.
            SenderPortLinkStatusAccessor _Accessorlinkstate = new SenderPortLinkStatusAccessor(serverProxy);
            // Stays 0 if no reply arrives within the wait, so a timeout reads the same as port 0
            // being linked.
            int portIndex = 0;
            AutoResetEvent pollLinkPortAutoResetEvent = new AutoResetEvent(false);
            // The callback receives one status entry per sender in the reply.
            _Accessorlinkstate.GetSenderPortLinkStateByComSenderIndex(selectedPortName, sendindex, (List<SenderPortStatus> readAck) =>
            {
                foreach (SenderPortStatus senderPortStatus in readAck)
                {
                    // The port index is the first true in the link list, or -1 if no port is
                    // linked; with several entries, the last one processed wins.
                    portIndex = senderPortStatus.LinkList.IndexOf(true);
                    // The event is set inside the loop, so an empty reply list never signals it,
                    // and the wait then runs its full second.
                    pollLinkPortAutoResetEvent.Set();
                }
            });
            // The wait is a fixed 1000 ms and does not use the multiplier; the outcome is not
            // checked.
            pollLinkPortAutoResetEvent.WaitOne(1000);
            // Returns 0 on timeout, -1 if the answering sender reports no linked port, otherwise
            // the first linked port.
            return portIndex;
        }

        /// <summary>
        /// 获取第一个连通的位置
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        public static ScanBoardPosition GetScanBoardLinkNew(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // 轮询指定串口下正常连接的接收卡.
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo scannerInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);

            // The first receiving card in the display's list is the default position, used as is
            // when polling finds nothing alive.
            ScanBoardRegionInfo scan;
            ledDisplay.GetFirstScanBoardInList(out scan);
            // A live scanner, when found, overrides the sender, port and connect index taken from
            // the display list.
            if (scannerInfo != null)
            {
                scan.SenderIndex = scannerInfo.Sender;
                scan.PortIndex = scannerInfo.Port;
                scan.ConnectIndex = scannerInfo.Scanner;
            }
            // The connect index from the region info becomes the receiving card index of the
            // returned position.
            ScanBoardPosition position = new ScanBoardPosition { SenderIndex = scan.SenderIndex, PortIndex = scan.PortIndex, ScanBdIndex = scan.ConnectIndex };
            return position;
        }

        public static SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Blocks on the polling promise, with the event set from both the Then and the Catch
            // branch.
            AutoResetEvent locker = new AutoResetEvent(false);
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor pollingScanner = new PollingScannerRegisterAccessor(serverProxy);
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            // An empty port name or missing display aborts before any polling and returns null.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Error(string.Format("#devuser >> FormMain >> GetScanFunction >> param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }
            // If the promise is rejected, the error is logged and the event is set, so the wait
            // below ends at once and null is returned.
            pollingScanner.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                linkInfo = ren;
                locker.Set();
            })
            .Catch((Exception ex) =>
            {
                SystemLogCtrl.Error("#devuser >> FormMain >> GetScanFunction >> " + ex.Message);
                locker.Set();
            });

            // The wait is a fixed 20 s; on timeout the failure is only logged and the null or late
            // value of linkInfo is returned.
            if (!locker.WaitOne(20000, false))
            {
                SystemLogCtrl.Error("#devuser >> FormMain >> GetScanFunction >> locker.WaitOne == false");
            }
            // Null means bad input, a rejected poll or no answer in time; otherwise it is the
            // first alive scanner the accessor reported.
            return linkInfo;
        }

        /// <summary>
        /// 查询下面是否有接收卡
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public static Nova.Lct.Framework.Common.ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            // Blocks on the accessor's check promise and maps the outcome to a ResultData code.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            // pollResult starts as Success, so a timeout is caught only by the wait's return value
            // in the test below.
            CheckResult pollResult = CheckResult.Success;
            // A non-empty message marks the promise as rejected.
            string exMessage = string.Empty;

            //指定位置空闲判断
            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
            // The position is packed into a PackInfo; connectIndex is cast to ushort, so 65536
            // wraps to 0. Internal and excutCount go to the accessor unchanged, and timeout bounds
            // only the wait here.
            accessor.ExcuteCheck(serverProxy, new SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo
            {
                Com = selectedPortName,
                Sender = senderIndex,
                Port = portIndex,
                Scanner = ((ushort)connectIndex)
            }, Internal, excutCount)
          .Then(result =>
          {
              pollResult = result;
              pollAutoResetEvent.Set();
          })
          .Catch((Exception ex) =>
          {
              exMessage = ex.Message;
              pollAutoResetEvent.Set();
          });
            // Any of three failures enters this branch: the wait ran past timeout ms, the check
            // returned something other than Success, or the promise was rejected.
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                // A rejection takes priority and yields ERR_COMMUICATION carrying the exception
                // message. Without one, DataError maps to DL_READ_SCANBOARD_ERROR and every other
                // failure, timeout included, to UpdateFail_TIME_OUT.
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != CheckResult.DataError)
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT, ResultMsg = Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT.ToString() };
                    else
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR, ResultMsg = Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR.ToString() };
                }
                else
                    return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.ERR_COMMUICATION, ResultMsg = exMessage };
            }
            // Continue with an empty message is the only success outcome.
            return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Continue, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 查询下面是否有接收卡(切物理层成源数据)
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public static Nova.Lct.Framework.Common.ResultData CheckScannerNCPReduction(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            // Same wait and result mapping as CheckScannerIsFree; only the accessor method
            // differs.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            //指定位置空闲判断
            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
            // Hands the same PackInfo, interval and count to the accessor's NCP reduction check.
            accessor.NCPReductionExcuteCheckState(serverProxy, new SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo
            {
                Com = selectedPortName,
                Sender = senderIndex,
                Port = portIndex,
                Scanner = ((ushort)connectIndex)
            }, Internal, excutCount)
          .Then(result =>
          {
              pollResult = result;
              pollAutoResetEvent.Set();
          })
          .Catch((Exception ex) =>
          {
              exMessage = ex.Message;
              pollAutoResetEvent.Set();
          });
            // The mapping matches CheckScannerIsFree: rejection gives ERR_COMMUICATION, DataError
            // gives DL_READ_SCANBOARD_ERROR, anything else that failed gives UpdateFail_TIME_OUT.
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != CheckResult.DataError)
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT, ResultMsg = Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT.ToString() };
                    else
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR, ResultMsg = Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR.ToString() };
                }
                else
                    return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.ERR_COMMUICATION, ResultMsg = exMessage };
            }
            // Continue signals that the check succeeded within the timeout.
            return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Continue, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 查询一个com下面是否有接收卡
        /// </summary>
        /// <param name="serverProxy">服务接口</param>
        /// <param name="selectedPortName">串口</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="Internal">查询暂停间隔</param>
        /// <param name="excutCount">查询次数 目的上电未查到</param>
        /// <returns></returns>
        public static Nova.Lct.Framework.Common.ResultData CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            // Same pattern as CheckScannerIsFree, but it checks a whole port with no sender, port
            // or card position.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            //指定位置空闲判断
            PollingScannerRegisterAccessor poll = new PollingScannerRegisterAccessor(serverProxy);
            // Only the port name, interval and count reach the accessor; timeout applies to the
            // wait below.
            poll.CheckOneComScannerState(selectedPortName, Internal, excutCount)
          .Then(result =>
          {
              pollResult = result;
              pollAutoResetEvent.Set();
          })
          .Catch((Exception ex) =>
          {
              exMessage = ex.Message;
              pollAutoResetEvent.Set();
          });
            // For example, with timeout 5000 and no settled promise after 5 s, the result is
            // UpdateFail_TIME_OUT.
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != CheckResult.DataError)
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT, ResultMsg = Lct.Framework.Common.ReplyPackageResult.UpdateFail_TIME_OUT.ToString() };
                    else
                        return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR, ResultMsg = Lct.Framework.Common.ReplyPackageResult.DL_READ_SCANBOARD_ERROR.ToString() };
                }
                else
                    return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.ERR_COMMUICATION, ResultMsg = exMessage };
            }
            // Reached only when the check settles in time with Success and no rejection.
            return new Nova.Lct.Framework.Common.ResultData { ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult.Continue, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 发送简单的命令到发送卡接收卡或者LCM.
        /// </summary>
        /// <param name="serverProxy">服务器端调用接口.</param>
        /// <param name="commPort">串口号.</param>
        /// <param name="deviceTypes">目的设备类型.</param>
        /// <param name="scanBoardPosition">目的接收卡位置.</param>
        /// <param name="addr">访问地址.</param>
        /// <param name="strTag">标签.</param>
        /// <returns>准许读到的数据，如果为null表示未读到.</returns>
        public static byte[] CommonReceiveCommandEx(Nova.Lct.Framework.Common.DataType dataType, ILCTServerBaseProxy serverProxy, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr,
                                                    ushort highAddr, ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength,
                                                      string fileNameWithPath)
        {
            // Generalised read: the caller supplies every header field and chooses between a byte
            // reply and a file reply.
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = null;
            // For Data, the reply bytes come straight from the completed request, as in
            // CommonReceiveCommand.
            if (dataType == Lct.Framework.Common.DataType.Data)
            {
                PackageRequestReadData request = new PackageRequestReadData(portName, scrAddr, desAddr,
                                                                        deviceType, portAddr, scanBoardAddr, highAddr, lowAddr,
                                                                        reserved2, timeout, tag, replyDataLength, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                                        {
                                                                            // 获取回复命令数据结果.
                                                                            data = (readResult.Request as PackageRequestReadData).Data;
                                                                            locker.Set();
                                                                        });
                if (!serverProxy.SendRequestReadData(request))
                {
                    locker.Set();
                }
            }
            else if (dataType == Lct.Framework.Common.DataType.File)
            {
                // For File, the reply is written to a file and read back into memory in the
                // callback.
                PackageRequestReadFile request = new PackageRequestReadFile(portName, scrAddr, desAddr,
                                                                        deviceType, portAddr, scanBoardAddr, highAddr, lowAddr,
                                                                        reserved2, timeout, tag, replyDataLength, fileNameWithPath, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                                                        {
                                                                            string fileName = string.Empty;
                                                                            // ParseFileData's return value is not used; fileName
                                                                            // stays empty unless the file exists with exactly
                                                                            // replyDataLength bytes, and then the Exists check
                                                                            // below fails and data stays null.
                                                                            ParseFileData(readResult.Request as PackageRequestReadFile, replyDataLength, out fileName);
                                                                            // Opening with FileShare.ReadWrite lets the read
                                                                            // proceed even if another handle still has the file
                                                                            // open for writing.
                                                                            if (System.IO.File.Exists(fileName))
                                                                            {
                                                                                try
                                                                                {
                                                                                    // Any exception while opening or reading is
                                                                                    // swallowed, and the event is still set after the
                                                                                    // try block.
                                                                                    using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                                                                                    {
                                                                                        data = new byte[fileStream.Length];
                                                                                        fileStream.Read(data, 0, (int)fileStream.Length);
                                                                                    }
                                                                                }
                                                                                catch { }
                                                                            }
                                                                            // 获取回复命令数据结果.
                                                                            locker.Set();
                                                                        });
                if (!serverProxy.SendRequestReadFile(request))
                {
                    locker.Set();
                }
            }
            else if (dataType == Lct.Framework.Common.DataType.MemData)
            {
                // MemData is rejected before any request is sent, so the caller gets an exception
                // and no wait happens.
                throw new NotSupportedException();
            }
            // The wait is the caller's timeout times the multiplier, e.g. 1000 ms becomes 90 s
            // with the default value of 90.
            locker.WaitOne(timeout * _timeoutMultiple);
            return data;
        }


        /// <summary>
        /// 发送简单的命令到发送卡接收卡或者LCM.
        /// </summary>
        /// <param name="serverProxy">服务器端调用接口.</param>
        /// <param name="commPort">串口号.</param>
        /// <param name="deviceTypes">目的设备类型.</param>
        /// <param name="scanBoardPosition">目的接收卡位置.</param>
        /// <param name="addr">访问地址.</param>
        /// <param name="strTag">标签.</param>
        /// <returns>准许读到的数据，如果为null表示未读到.</returns>
        public static bool CommonSendCommandEx(Nova.Lct.Framework.Common.DataType dataType, ILCTServerBaseProxy serverProxy, string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr,
                                                ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2, int timeout,
                                                    string tag, bool bBroadcast,
                                                    byte[] data, string fileNameWithPath = "", int offset = 0)
        {
            // Starts false so a timeout or refused send reports failure.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // Stays null for any dataType other than Data or File; SendRequestWrite then returns
            // false and the method returns false at once.
            PackageRequestWrite pack = null;
            // For Data, a null payload is sent with length 0, as in CommonSendCommand.
            if (dataType == Lct.Framework.Common.DataType.Data)
            {
                pack = new PackageRequestWriteData(portName, scrAddr, desAddr,
                                                            deviceType, portAddr, scanBoardAddr, highAddr, lowAddr,
                                                            reserved2, timeout, tag, bBroadcast, data, (data == null) ? 0 : data.Length, null, (object sender, CompletePackageRequestEventArgs writeResult) =>
                                                            {
                                                                // Success is judged by the framework's
                                                                // Global.IsCompleteOK, not by this class's
                                                                // IsCompleteOK.
                                                                bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(writeResult.Request);

                                                                // 发送写请求成功.
                                                                locker.Set();
                                                            });
            }
            else if (dataType == Lct.Framework.Common.DataType.File)
            {
                // For File, the content comes from fileNameWithPath starting at offset; the data
                // argument is not used on this path.
                pack = new PackageRequestWriteFile(portName, scrAddr, desAddr,
                                                            deviceType, portAddr, scanBoardAddr, highAddr, lowAddr,
                                                            reserved2, timeout, tag, bBroadcast, fileNameWithPath, offset, null, (object sender, CompletePackageRequestEventArgs writeResult) =>
                                                            {
                                                                bRes = Nova.Lct.Framework.Global.Global.IsCompleteOK(writeResult.Request);

                                                                // 发送写请求成功.
                                                                locker.Set();
                                                            });
            }
            else if (dataType == Lct.Framework.Common.DataType.MemData)
            {
                // MemData throws before anything is sent.
                throw new NotSupportedException();
            }
            // Send is routed by the runtime type of the package; a refusal releases the wait at
            // once with false.
            if (!SendRequestWrite(serverProxy, pack))
            {
                bRes = false;
                locker.Set();
            }
            // The wait result is ignored; bRes as it stands when the wait ends is returned.
            locker.WaitOne(timeout * _timeoutMultiple);
            return bRes;
        }

        /// <summary>
        /// 网络访问启动.
        /// </summary>
        /// <param name="serverProxy">访问服务代理.</param>
        /// <param name="writePack">写请求.</param>
        /// <returns>true:成功 false:失败.</returns>
        static bool SendRequestWrite(ILCTServerBaseProxy serverProxy, PackageRequestWrite writePack)
        {
            // A missing proxy or package is reported as a refused send rather than raising an
            // exception.
            if (null == serverProxy || null == writePack)
            {
                return false;
            }
            // 写数据透传
            if (writePack is PackageRequestWriteData)
            {
                // Checked before the file type; packages of any other type go to the memory-data
                // sender at the end.
                return serverProxy.SendRequestWriteData(writePack as PackageRequestWriteData);
            }
            // 写文件透传
            else if (writePack is PackageRequestWriteFile)
            {
                return serverProxy.SendRequestWriteFile(writePack as PackageRequestWriteFile);
            }
            else
            {
                // Everything that is neither write-data nor write-file is cast with as and passed
                // to the memory-data send.
                return serverProxy.SendRequestWriteMemData(writePack as PackageRequestWriteMemData);
            }
        }

        /// <summary>
        /// 发送启动专有访问命令。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="id">专有命令编号</param>
        /// <param name="timeOut">请求超时</param>
        /// <param name="result">发送专有访问命令，如果</param>
        /// <returns>成功返回true,失败返回false。</returns>
        public static bool SendStartRequestSpecialPacke(ILCTServerBaseProxy serverProxy, byte id, ushort timeOut, out int result)
        {
            // Builds the request from the command id and timeout only; the proxy's status comes
            // back through result.
            SpecialPackageRequest request = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendStartRequestSpecialPacke(request, out result);
        }

        /// <summary>
        /// 发送结束专有访问命令。
        /// </summary>
        /// <param name="id">专有命令编号</param>
        /// <param name="timeOut">请求超时.</param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool SendEndRequestSpecialPacke(ILCTServerBaseProxy serverProxy, byte id, ushort timeOut, out int result)
        {
            // Mirrors the start call with the same id and timeout arguments, forwarding to the
            // proxy's end method.
            SpecialPackageRequest request = new SpecialPackageRequest(id, timeOut);
            return serverProxy.SendEndRequestSpecialPacke(request, out result);
        }

        /// <summary>
        /// Accepts the reply file only when it exists and its size equals the expected reply
        /// length.
        /// </summary>
        static bool ParseFileData(PackageRequestReadFile pack, int replyDataLength, out string fileName)
        {
            fileName = string.Empty;
            // A missing file returns false with fileName left empty.
            if (!System.IO.File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(pack.FileNameWithPath);
            // A size mismatch, e.g. 512 bytes on disk against an expected 1024, also returns false
            // with an empty name.
            if (fileInfo.Length != replyDataLength)
            {
                return false;
            }
            // The name is exposed only after both checks pass, so callers can test it with
            // File.Exists.
            fileName = pack.FileNameWithPath;
            return true;
        }

    }
}
