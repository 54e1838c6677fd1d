/*
 * Shared helpers that push configuration data to LED display hardware and then confirm that it
 * arrived. ScreenPortProcess, wrapped by GetSendCurrentSceenPartAddrInfo, turns a logical or
 * physical screen index into lists of sender, port and connection addresses grouped by port name.
 * CommonSend and CommonSendEx walk those lists, or a caller-chosen set of scan-board areas, and
 * call a caller-supplied send delegate for each target. They then issue one polling request for
 * the last target and block until it answers or five minutes pass. CommonSendCommand and
 * CommonReceiveCommand split a 32-bit address into two 16-bit words for the service adapter, the
 * CheckScanner methods wait on polling accessors for a caller-given time, and results come back as
 * ResultData whose ReplyPackageResult tells a timeout, a data mismatch and an exception apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using PackageRequestWrite = Nova.Message.Common.PackageRequestWrite;
using ResultData = Nova.Lct.Framework.Common.ResultData;
using ScreenOperationMode = SyveTra.CorrectionProtocol.ScreenOperationMode;
using PackageRequestWriteData = Nova.Message.Common.PackageRequestWriteData;
using PackageRequestWriteFile = Nova.Message.Common.PackageRequestWriteFile;
using SystemType = Nova.Lct.Framework.Common.SystemType;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Holds only static members and keeps no state between calls; every wait handle and polling
    /// result lives in locals of the method that uses it.
    /// </summary>
    public class CommonMethod
    {
        #region 公共方法
        /// <summary>
        /// 当屏体信息为一个屏且该屏为一个接收卡时，将满屏发送相关设备参数（如ColorType、AddrOffset、阈值等）设为单个接收卡发送，且此时被发送屏信息即为本屏信息
        /// </summary>
        /// <param name="physicalDisplayInfo"></param>
        /// <param name="commPort"></param>
        /// <param name="isFullScreenSelected"></param>
        /// <param name="isSingleCombScreen"></param>
        /// <param name="selectAreaList"></param>
        internal static void CommonSendArgsHandle(PhysicalDisplayInfo physicalDisplayInfo, string commPort, ref bool isFullScreenSelected, ref bool isSingleCombScreen, ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // Applies only when the physical screen has exactly one logical screen on this port. A
            // missing commPort key throws from the dictionary indexer; CommonSend and CommonSendEx
            // call this inside an empty catch, so the flags and the area list then stay as the
            // caller passed them.
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic[commPort].Count == 1)
            {
                // The rectangle is the first combined LED screen's position and size, so every
                // scan board inside that screen is returned and the whole single screen becomes
                // the selected area.
                List<ScanBoardRegionInfo> scanBoardInfos = physicalDisplayInfo.LedInfoDic[commPort][0].GetAreaScanBdList(new Rectangle(physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));
                // Replaces the caller's list through ref, so any area selection that came in is
                // discarded.
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < scanBoardInfos.Count; i++)
                {
                    // Each area's point is the scan board's own X and Y, and the second
                    // constructor argument is left null.
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(scanBoardInfos[i], null, new Point(scanBoardInfos[i].X, scanBoardInfos[i].Y)));
                }
                
                //以下赋值会影响整个方法内的调用选择逻辑，如发送某发送Q10阈值会影响下方轮询单接收卡取消阈值
                isFullScreenSelected = false;
                // With these two values CommonSend takes its per-area branch: it fetches the
                // screen's port info only as a check, then sends to each scan board in
                // selectAreaList by that board's own connection index rather than by the broadcast
                // address.
                isSingleCombScreen = true;
            }
        }

        /// <summary>
        /// 是否成功获取选择屏的指定端口及对应数据（指定下拉框选择的屏体端口）
        /// </summary>
        /// <param name="screenOperationMode">显示模式</param>
        /// <param name="ledDisplayInfoList">逻辑屏列表</param>
        /// <param name="phyDisplayInfoList">物理屏列表</param>
        /// <param name="curScreenIndex">选中的配置屏号</param>
        /// <param name="selectedPortName">选择的端口名</param>
        /// <param name="screenPortInfos">获取到指定端口及对应数据的结果</param>
        /// <returns>是否成功获取选择屏的指定端口及对应数据</returns>
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex, string selectedPortName, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            // Set before the range check so that the out parameter is null, not an empty map, when
            // the method returns false early.
            screenPortInfos = null;
            // The range check uses the logical list even in physical mode, so a physical-screen
            // call also needs a logical list with more than curScreenIndex entries. Example: with
            // 3 logical screens and curScreenIndex 3, 3 - 1 < 3 holds and the method returns
            // false.
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            // Success needs both a status other than IndexOut and at least one port key. Logical
            // mode always yields exactly one key, while in physical mode an empty LedInfoDic
            // yields zero keys and so false.
            return ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos) !=
                   ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        /// <summary>
        /// 是否成功获取选择屏的指定端口及对应数据（发送卡）
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex, string selectedPortName, out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            // Same rules as the flat overload above, but the out map groups the port lists by
            // logical display under each port key, as built by the matching ScreenPortProcess
            // overload.
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            return ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos) !=
                   ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        /// <summary>
        /// 获取屏体指定端口及端口对应的信息
        /// </summary>
        /// <param name="screenOperationMode">显示模式</param>
        /// <param name="screenIndex">需要查询的屏体索引</param>
        /// <param name="commPort">端口名</param>
        /// <param name="ledList">逻辑屏列表</param>
        /// <param name="phyList">物理屏列表</param>
        /// <param name="screenPortInfos">指定端口与端口对应的信息结果值</param>
        /// <param name="isSort">是否排序</param>
        /// <returns></returns>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex, string commPort, List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList,
            out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, bool isSort = false)
        {
            // Created before any check, so callers get an empty map rather than null even when
            // IndexOut is returned.
            screenPortInfos = new Dictionary<string, List<ScreenPortAddrInfo>>();
            // Any mode other than logical or physical falls through to the final else and reports
            // IndexOut.
            if (screenOperationMode == ScreenOperationMode.LogicDisplay)
            {
                //逻辑屏时，物理屏没有配置
                if (ledList == null || screenIndex >= ledList.Count)
                {
                    // Returns with the map still empty.
                    return ScreenGetPortEnum.IndexOut;
                }
                List<ScreenPortAddrInfo> retPortList;
                // The logical screen fills the list itself. The result may be null, which the ?.
                // check below tolerates, and a null list is then stored as it is under commPort.
                ledList[screenIndex].GetScreenPortAddrInfo(out retPortList);
                // Sorts only when asked to and only when the list has at least two entries.
                if (isSort && retPortList?.Count > 1)
                {
                    // Orders by SenderIndex ascending, then by PortIndex ascending, and returns 0
                    // only when both match. Example: the entries (sender 1, port 0), (0, 2), (0,
                    // 1) end up as (0, 1), (0, 2), (1, 0). List.Sort is not stable, so entries
                    // that compare equal may change their relative order.
                    retPortList.Sort((fir, sec) =>
                    {
                        if (fir.SenderIndex >= sec.SenderIndex)
                        {
                            if (fir.SenderIndex <= sec.SenderIndex)
                            {                            
                                if (fir.PortIndex >= sec.PortIndex)
                                {
                                    return fir.PortIndex <= sec.PortIndex ? 0 : 1;
                                }
                                return -1;
                            }
                            return 1;
                        }
                        return -1;
                    });
                }
                // In logical mode the caller's commPort becomes the only key, whatever ports the
                // entries themselves refer to.
                screenPortInfos.Add(commPort, retPortList);
                
            }
            else if (screenOperationMode == ScreenOperationMode.PhysicsDisplay)
            {
                //物理屏时，必须先配置物理屏
                if (phyList == null || screenIndex >= phyList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                // Makes one output key for each port name in the physical screen's LedInfoDic, and
                // every logical screen listed under that port adds its entries to it.
                foreach (var kvp in phyList[screenIndex].LedInfoDic)
                {
                    List<ScreenPortAddrInfo> commPortAddList = new List<ScreenPortAddrInfo>();
                    foreach (var oneLogicLed in kvp.Value)
                    {
                        List<ScreenPortAddrInfo> retPortList;
                        // Each logical screen's list is sorted on its own before it is appended,
                        // so with isSort the combined list is ordered within each logical screen,
                        // not as a whole.
                        oneLogicLed.GetScreenPortAddrInfo(out retPortList);
                        if (isSort && retPortList?.Count > 1)
                        {
                            retPortList.Sort((fir, sec) =>
                            {
                                if (fir.SenderIndex >= sec.SenderIndex)
                                {
                                    if (fir.SenderIndex <= sec.SenderIndex)
                                    {
                                        if (fir.PortIndex >= sec.PortIndex)
                                        {
                                            return fir.PortIndex <= sec.PortIndex ? 0 : 1;
                                        }
                                        return -1;
                                    }
                                    return 1;
                                }
                                return -1;
                            });
                        }
                        commPortAddList.AddRange(retPortList);
                    }
                    // Distinct removes entries that several logical screens on the same port
                    // share, judged by ScreenPortAddrInfo's equality; the first occurrence of each
                    // entry keeps its place.
                    screenPortInfos.Add(kvp.Key, commPortAddList.Distinct().ToList());
                }
            }
            else
            {
                // An unknown mode leaves the map empty and reports IndexOut.
                return ScreenGetPortEnum.IndexOut;
            }
            return ScreenGetPortEnum.OK;
        }

        /// <summary>
        /// 获取指定端口与端口对应的信息（发送卡）
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="screenIndex"></param>
        /// <param name="commPort"></param>
        /// <param name="ledList"></param>
        /// <param name="phyList"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex, string commPort, List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList,
            out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            // Unlike the flat overload, this one neither sorts nor removes duplicates; entries
            // stay grouped by the logical display that reported them.
            screenPortInfos = new Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>>();
            if (screenOperationMode == ScreenOperationMode.LogicDisplay)
            {
                //逻辑屏时，物理屏没有配置
                if (ledList == null || screenIndex >= ledList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                List<ScreenPortAddrInfo> retPortList;
                ledList[screenIndex].GetScreenPortAddrInfo(out retPortList);
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dicLogicSentInfo = new Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>();
                // The logical display object itself is the inner key, so callers can tell which
                // display each port list belongs to.
                dicLogicSentInfo.Add(ledList[screenIndex], retPortList);
                screenPortInfos.Add(commPort, dicLogicSentInfo);

            }
            else if (screenOperationMode == ScreenOperationMode.PhysicsDisplay)
            {
                //物理屏时，必须先配置物理屏
                if (phyList == null || screenIndex >= phyList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                // Builds each port's inner map on demand: the first logical screen seen for a port
                // creates the map, and later ones add to it.
                foreach (var kvp in phyList[screenIndex].LedInfoDic)
                {
                    foreach (var oneLogicLed in kvp.Value)
                    {
                        List<ScreenPortAddrInfo> retPortList;
                        oneLogicLed.GetScreenPortAddrInfo(out retPortList);
                        if (screenPortInfos.ContainsKey(kvp.Key))
                        {
                            // If the same logical display object is listed twice under one port,
                            // the later list overwrites the earlier one rather than throwing on a
                            // duplicate key.
                            if (screenPortInfos[kvp.Key].ContainsKey(oneLogicLed))
                            {
                                screenPortInfos[kvp.Key][oneLogicLed] = retPortList;
                            }
                            else
                            {
                                screenPortInfos[kvp.Key].Add(oneLogicLed, retPortList);
                            }
                        }
                        else
                        {
                            Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dicLogicSentInfo = new Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>();
                            dicLogicSentInfo.Add(oneLogicLed, retPortList);
                            screenPortInfos.Add(kvp.Key, dicLogicSentInfo);
                        }
                        
                    }
                }
            }
            else
            {
                // An unknown mode reports IndexOut with the map left empty.
                return ScreenGetPortEnum.IndexOut;
            }
            return ScreenGetPortEnum.OK;
        }
        /// <summary>
        /// C#层的公共Send(处理了Client端的超时)
        /// 公共的Send逻辑：
        /// 1. 发送数据
        /// 2. 发送轮训查询
        /// 3. 等待轮训结果
        /// </summary>
        /// <param name="serverProxy">服务端Proxy</param>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="sendFunc"></param>
        /// <param name="exArgs"></param>
        /// <param name="isFullScreenSelected">是否选择满屏</param>
        /// <param name="isSingleCombScreen">该物理屏是否为单组合屏物理屏</param>
        /// <param name="selectAreaList">区域时被选中的扫描板配置索引以及其扫描板区域的坐标范围（用于发送换算出一个接收卡索引下的所有扫描板）</param>
        /// <param name="pollScannerInterval">发送轮询命令时的间隔（毫秒）</param>
        /// <param name="pollScannerExecuteCount">轮询单个接收卡次数</param>
        /// <param name="tipStr">发送提示文字</param>
        /// <returns></returns>
        internal static ResultData CommonSend(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, Func<IMarsServiceCommunicationAdapter, string, byte, byte, ushort, bool, object[], bool> sendFunc,
            object[] exArgs, bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList, int pollScannerInterval, int pollScannerExecuteCount, string tipStr = "")
        {
            // Any exception while adjusting the arguments for the single-screen case, such as an
            // out-of-range curScreenIndex, is swallowed, and the send goes on with the flags
            // exactly as the caller passed them.
            try
            {
                // When phyDisplayInfoList is null, null != 0 holds, the ?[] index yields null and
                // CommonSendArgsHandle returns at its own null check. An empty list skips the
                // call.
                if (phyDisplayInfoList?.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList?[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch
            {
            }
            //待发送屏体信息
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortAddrInfo = null;
            //待发送屏体信息
            if ((isSingleCombScreen || isFullScreenSelected) 
                && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, 
                out screenPortAddrInfo))
            {
                // Reached only when screen info was needed, for a single combined screen or for
                // full screen, and could not be resolved. The failure is reported as the enum
                // value -1 with a fixed message, and nothing is sent.
                return new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "获取屏体信息失败！" };
            }

            // These three values and sendPortName describe the single target polled after sending.
            // They are set only on the last item of the last port, so they keep these defaults if
            // that port has no items.
            byte sendSenderIndex = 0;
            byte sendPortIndex = 0;
            ushort sendChannel = 0;
            

            // Starts as the selected port, so a run that sends nothing still polls under that port
            // name.
            string sendPortName = selectedPortName;
            //发送各个指定端口配置数据
            for (int i = 0; i < (isFullScreenSelected ? screenPortAddrInfo.Count : 1); i++)
            {
                // Full screen walks every port key of the fetched map. Otherwise a single pass is
                // made under selectedPortName with a null list, and the areas in selectAreaList
                // supply the targets.
                var portEntry = isFullScreenSelected ? screenPortAddrInfo.ElementAt(i) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                List<ScreenPortAddrInfo> screenPortAddrList = portEntry.Value;
                // Number of sends for this port: its address entries in full-screen mode, or the
                // selected areas otherwise. Example: port A with 3 entries and port B with 2
                // entries give 5 sendFunc calls in all.
                var lastIndex = isFullScreenSelected ? screenPortAddrList.Count : selectAreaList.Count;
                //发送指定端口屏号对应的数据
                for (int j = 0; j < lastIndex; j++)
                {
                    // True on the last item of each port and passed on to sendFunc, so in the
                    // example above it is true for A's third call and for B's second call.
                    bool islastIndex = j == lastIndex - 1;
                    // Only the last item of the last port becomes the poll target, which in the
                    // example is B's second entry. In full-screen mode the polled channel is that
                    // entry's MaxConnectIndex cast to ushort, while in area mode it is the area's
                    // own ConnectIndex.
                    if (islastIndex && i == (isFullScreenSelected ? screenPortAddrInfo.Count : 1) - 1)
                    {
                        sendPortName = portEntry.Key;
                        sendSenderIndex = isFullScreenSelected ? screenPortAddrList[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex;
                        sendPortIndex = isFullScreenSelected ? screenPortAddrList[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex;
                        sendChannel = isFullScreenSelected ? (ushort)screenPortAddrList[j].MaxConnectIndex : selectAreaList[j].ScanBoardInfo.ConnectIndex;
                    }
                    // Checked inside the loop, so a null delegate is reported only when at least
                    // one item is to be sent; with no items the method goes straight to polling.
                    if (sendFunc == null)
                    {
                        return new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "sendFunc为空！" };
                    }
                    // Full screen sends each entry to the broadcast scan-board address, and area
                    // mode addresses each area's scan board by its connection index. The delegate
                    // receives the proxy, port name, sender, port, scan-board address, last-item
                    // flag and exArgs.
                    if (!sendFunc(serverProxy, portEntry.Key,
                        isFullScreenSelected ? screenPortAddrList[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex,
                        isFullScreenSelected ? screenPortAddrList[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex,
                        isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[j].ScanBoardInfo.ConnectIndex,
                        islastIndex, exArgs))
                    {
                        // The first failed send stops the whole operation. Earlier sends are not
                        // undone, and no polling takes place.
                        return new ResultData {  ReplyPackageResult= (ReplyPackageResult)(-1), ResultMsg = tipStr + "失败！" };
                    }
                }
            }

            // The promise callbacks record their outcome first and then signal this event, which
            // the wait below blocks on before it reads that outcome.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            // Starts as Success, so if the wait runs out with no callback it is still Success, and
            // the failure mapping below picks LocalTimeOut.
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            //发送查询消息
            var promiseSend = serverProxy.PollingScanner(systemType, sendPortName, sendSenderIndex, sendPortIndex, sendChannel, pollScannerInterval, pollScannerExecuteCount);

            //处理返回值
            if (promiseSend != null)
            {
                // Then stores the poll outcome, and Catch logs the exception and keeps its
                // message; both signal the event, so the wait is released either way.
                promiseSend.Then(result =>
                {
                    pollResult = result;
                    pollAutoResetEvent.Set();
                }).Catch(ex =>
                {
                    exMessage = ex.Message;
                    Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                    pollAutoResetEvent.Set();
                });

                //等待轮询结果
                if (!pollAutoResetEvent.WaitOne(300000, false)
                    || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                {
                    // Failure mapping, checked in this order: any exception message gives
                    // LocalUnKnownError; otherwise a DataError result gives
                    // ContentDateMismatchError; anything else gives LocalTimeOut, including a wait
                    // that ran out after 300000 ms (five minutes) with pollResult still at its
                    // initial Success.
                    ReplyPackageResult replayCode;
                    string returnMsg = string.Empty;

                    if (!string.IsNullOrEmpty(exMessage))
                    {
                        // The exception text was only logged; the returned message becomes the
                        // enum name.
                        replayCode = ReplyPackageResult.LocalUnKnownError;
                    }
                    else if (pollResult == CheckResult.DataError)
                    {
                        replayCode = ReplyPackageResult.ContentDateMismatchError;
                    }
                    else
                    {
                        replayCode = ReplyPackageResult.LocalTimeOut;
                        // Only the timeout branch sets its own text; the other two branches fall
                        // through to the enum name below.
                        returnMsg = "HardWareTimeout";
                    }

                    if (string.IsNullOrEmpty(returnMsg))
                    {
                        // Example: a DataError poll returns ResultMsg "ContentDateMismatchError".
                        returnMsg = replayCode.ToString();
                    }
                   
                    return new ResultData { ReplyPackageResult = replayCode, ResultMsg = returnMsg };
                }
            }
                    
            // Also reached when PollingScanner returned null, in which case nothing was waited on.
            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" };
        }

        /// <summary>
        /// C#层的公共Send(处理了Client端的超时)
        /// </summary>
        /// <param name="systemType"></param>
        /// <param name="serverProxy">服务端Proxy</param>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="sendFuncList"></param>
        /// <param name="exArgsList"></param>
        /// <param name="isFullScreenSelected">是否选择满屏</param>
        /// <param name="isSingleCombScreen">该物理屏是否为单组合屏物理屏</param>
        /// <param name="selectAreaList">区域时被选中的扫描板配置索引以及其扫描板区域的坐标范围（用于发送换算出一个接收卡索引下的所有扫描板）</param>
        /// <param name="resultActions"></param>
        /// <param name="pollScannerInterval">发送轮询命令时的间隔（毫秒）</param>
        /// <param name="pollScannerExecuteCount">轮询单个接收卡次数</param>
        /// <param name="tipStr">发送提示文字</param>
        /// <returns></returns>
        internal static void CommonSendEx(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, List<Func<IMarsServiceCommunicationAdapter, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList, bool isFullScreenSelected,
            bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList,List<Action<ResultData>> resultActions, int pollScannerInterval, int pollScannerExecuteCount,string tipStr = "")
        {
            // Adjusts the arguments as CommonSend does, and likewise swallows any exception.
            try
            {
                if (phyDisplayInfoList?.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList?[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch
            {
            }
            //待发送屏体信息
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortAddrInfo = null;
            //待发送屏体信息
            if ((isSingleCombScreen || isFullScreenSelected)
                && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName,
                out screenPortAddrInfo))
            {
                // A lookup failure is reported only to the last result action, before any send
                // function runs; resultActions must be non-empty here, or Last throws.
                resultActions.Last()(new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "获取屏体信息失败！" });
                return;
            }
            // Send functions run one after another, and sendFuncList, exArgsList and resultActions
            // are matched by index. Each function sends to every target and polls before the next
            // one starts, so function 1 begins only after function 0's poll has succeeded.
            for (int indexSend = 0; indexSend < sendFuncList.Count;indexSend++)
            {
                //需要轮询的对象
                string sendPortName = selectedPortName;
                // Reset for each send function; the poll target is again the last item of the last
                // port.
                byte sendSenderIndex = 0;
                byte sendPortIndex = 0;
                ushort sendChannel = 0;

                //发送各个指定端口配置数据
                for (int i = 0; i < (isFullScreenSelected ? screenPortAddrInfo.Count : 1); i++)
                {
                    var portEntry = isFullScreenSelected ? screenPortAddrInfo.ElementAt(i) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                    List<ScreenPortAddrInfo> screenPortAddrList = portEntry.Value;
                    var lastIndex = isFullScreenSelected ? screenPortAddrList.Count : selectAreaList.Count;
                    //发送指定端口屏号对应的数据
                    for (int j = 0; j < lastIndex; j++)
                    {
                        bool islastIndex = j == lastIndex - 1;
                        if (islastIndex && i == (isFullScreenSelected ? screenPortAddrInfo.Count : 1) - 1)
                        {
                            sendPortName = portEntry.Key;
                            sendSenderIndex = isFullScreenSelected ? screenPortAddrList[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex;
                            sendPortIndex = isFullScreenSelected ? screenPortAddrList[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex;
                            sendChannel = isFullScreenSelected ? (ushort)screenPortAddrList[j].MaxConnectIndex : selectAreaList[j].ScanBoardInfo.ConnectIndex;
                        }
                        if(sendFuncList[indexSend]==null)
                        {
                            // A null delegate ends the whole run without calling any result
                            // action, so a caller waiting on one gets no notification.
                            return;
                        }
                        if (!sendFuncList[indexSend](serverProxy, portEntry.Key,
                            isFullScreenSelected ? screenPortAddrList[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex,
                            isFullScreenSelected ? screenPortAddrList[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex,
                            isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[j].ScanBoardInfo.ConnectIndex,
                            islastIndex, exArgsList[indexSend]))
                        {
                            // A failed send is reported to the action at the same index, if there
                            // is one, and the later send functions are skipped.
                            if (resultActions[indexSend] != null)
                            {
                                resultActions[indexSend](new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = tipStr + "失败！" });
                            }
                            return;
                        }
                    }
                }

                // A fresh event for each send function, so a late callback from an earlier poll
                // signals that poll's own event and cannot release this wait.
                AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                CheckResult pollResult = CheckResult.Success;
                string exMessage = string.Empty;

                //发送查询消息
                var promiseSend = serverProxy.PollingScanner(systemType, sendPortName, sendSenderIndex, sendPortIndex, sendChannel,
                    pollScannerInterval, pollScannerExecuteCount);

                //处理返回值
                if (promiseSend != null)
                {
                    // The callbacks capture this iteration's locals, so each poll writes only its
                    // own result.
                    promiseSend.Then(result =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch(ex =>
                    {
                        exMessage = ex.Message;
                        Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                        pollAutoResetEvent.Set();
                    });

                    //等待轮询结果
                    if (!pollAutoResetEvent.WaitOne(300000, false)
                        || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                    {
                        // Maps the failure as CommonSend does, checking exception, then DataError,
                        // then timeout; the action at the failing index receives the result, and
                        // the remaining functions are not run.
                        ReplyPackageResult replayCode;
                        string returnMsg = string.Empty;

                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            replayCode = ReplyPackageResult.LocalUnKnownError;
                        }
                        else if (pollResult == CheckResult.DataError)
                        {
                            replayCode = ReplyPackageResult.ContentDateMismatchError;
                        }
                        else
                        {
                            replayCode = ReplyPackageResult.LocalTimeOut;
                            returnMsg = "HardWareTimeout";
                        }

                        if (string.IsNullOrEmpty(returnMsg))
                        {
                            returnMsg = replayCode.ToString();
                        }
                        if (resultActions[indexSend] != null)
                        {
                            resultActions[indexSend](new ResultData { ReplyPackageResult = replayCode, ResultMsg = returnMsg });
                        }
                        return;
                    }
                }
                // Each successful function reports its own success, so a caller sees one callback
                // for each completed function.
                if (resultActions[indexSend] != null)
                {
                    resultActions[indexSend](new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
                }
            }
        }

        /// <summary>
        /// 公共下发命令
        /// </summary>
        /// <param name="dataType">命令下发/固件下发</param>
        /// <param name="serverProxy">api代理</param>
        /// <param name="commPort">端口</param>
        /// <param name="deviceType">下发设备类型</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">网口索引</param>
        /// <param name="scanBdIndex">接收卡索引</param>
        /// <param name="addr">下发参数地址</param>
        /// <param name="timeout">下发超时时间</param>
        /// <param name="strTag">命令标签</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="systemType">系统类型</param>
        /// <param name="reserved2">Send命令中的Reserved2值</param>
        /// <param name="data">命令下发时的下发数据</param>
        /// <param name="fileNameWithPath">固件下发时的固件文件路径名</param>
        /// <param name="offset">固件下发时的下发数据偏移值</param>
        /// <returns></returns>
        internal static bool CommonSendCommand(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy,
            DataType dataType, string commPort, DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag,
            bool bBroadcast, byte[] data, string fileNameWithPath, int offset, byte reserved2 = 0)
        {
            // Splits the 32-bit address into two words. Example: addr 0x00120034 gives highWord
            // 0x0012 and loWord 0x0034, and addr -1 gives 0xFFFF for both, since the mask keeps
            // only the upper 16 bits before the shift.
            ushort highWord = (ushort)((addr & 0xFFFF0000) >> 16);
            // The words go to the adapter as separate arguments, high before low, with deviceType
            // narrowed to a byte; the adapter's boolean is returned unchanged.
            ushort loWord = (ushort)(addr & 0x0000FFFF);

            //发送函数中，将addr中的Hi和Low分别付值
            return serverProxy.Send(systemType, dataType, commPort, 254, senderIndex,
              (byte)deviceType, portIndex, scanBdIndex, highWord, loWord, reserved2, timeout, strTag, bBroadcast, data, fileNameWithPath, offset);
        }

        /// <summary>
        /// 公共接收函数
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="serverProxy">api代理</param>
        /// <param name="dataType">命令下发/固件下发</param>
        /// <param name="commPort">端口</param>
        /// <param name="deviceType">下发设备类型</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">网口索引</param>
        /// <param name="scanBdIndex">接收卡索引</param>
        /// <param name="addr">下发参数地址</param>
        /// <param name="timeout">下发超时时间</param>
        /// <param name="strTag">命令标签</param>
        /// <param name="replayDataLen">回读数据长度</param>
        /// <param name="fileNameWithPath">固件数据存储路径名</param>
        /// <param name="reserved2"></param>
        /// <returns>回读数据</returns>
        internal static byte[] CommonReceiveCommand(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, DataType dataType, string commPort, DeviceTypes deviceType,
            byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag,
            int replayDataLen, string fileNameWithPath, byte reserved2 = 0)
        {
            // Splits the address as CommonSendCommand does, the inverse of the LowAddr | (HighAddr
            // << 16) form that the package methods below use.
            ushort highWord = (ushort)((addr & 0xFFFF0000) >> 16);
            // Returns whatever bytes the adapter reads back for the requested replayDataLen; the
            // length is not checked here.
            ushort loWord = (ushort)(addr & 0x0000FFFF);

            //接收函数中，将addr中的Hi和Low分别付值
            return serverProxy.Receive(systemType, dataType, commPort, 254, senderIndex,
              (byte)deviceType, portIndex, scanBdIndex, highWord, loWord, reserved2, timeout, strTag, replayDataLen, fileNameWithPath);
        }

        /// <summary>
        /// ：扫描卡指定连接索引状态查询
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="serverProxy">api代理</param>
        /// <param name="selectedPortName">端口名</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="connectIndex">连接索引</param>
        /// <param name="timeout">轮询超时等待时间ms</param>
        /// <param name="interval">轮询间隔 ms</param>
        /// <param name="excutCount">轮询次数</param>
        /// <returns></returns>
        internal static ResultData CheckScannerIsFree(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string selectedPortName,
            byte senderIndex, byte portIndex, ushort connectIndex, int timeout, int interval, int excutCount)
        {
            // Waits at most timeout milliseconds for a single-scanner poll; unlike CommonSend, the
            // caller chooses how long.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            // serverProxy must be a MarsServiceCommunicationWindowsMessageAdapter with an entry
            // for systemType; otherwise the as-cast yields null and the member access throws. A
            // new accessor is created on every call.
            PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType]);

            // The target is one scanner, named by port name, sender, port and connection index,
            // polled excutCount times at interval milliseconds.
            pollingScannerRegisterAccessor.ExcuteCheck((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType], new PollingScannerRegisterAccessor.PackInfo { Com = selectedPortName, Port = portIndex, Sender = senderIndex, Scanner = connectIndex}, interval, excutCount).Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                // Unlike CommonSend, the exception is not logged here; its message goes back to
                // the caller instead.
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });

            //等待轮询结果
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                // Mapping: no exception and no DataError, which includes running out of time,
                // gives NoResult; DataError gives ContentDateMismatchError; an exception gives
                // LocalUnKnownError with its message. The first two leave ResultMsg unset.
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != CheckResult.DataError)
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.NoResult };
                    }
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.ContentDateMismatchError };
                }
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.LocalUnKnownError, ResultMsg = exMessage };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// :轮询单个端口单接收卡状态
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="serverProxy">api代理</param>
        /// <param name="selectedPortName">端口索引</param>
        /// <param name="timeout">超时</param>        
        /// <param name="Internal">间隔</param>
        /// <param name="excutCount">次数</param>
        /// <returns></returns>
        internal static ResultData CheckOneComScannerIsFree(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string selectedPortName,
            int timeout, int Internal, int excutCount)
        {
            // Waits and maps the result as CheckScannerIsFree does, but the poll covers one port's
            // scanner state by port name alone, and failures without an exception also set
            // ResultMsg to the enum name.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            PollingScannerRegisterAccessor pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType]);
            // Internal is passed on unchanged as the polling interval, together with the execution
            // count.
            pollingScannerRegisterAccessor.CheckOneComScannerState(selectedPortName, Internal, excutCount).Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });

            //等待轮询结果
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != CheckResult.DataError)
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.NoResult,ResultMsg=ReplyPackageResult.NoResult.ToString()};
                    }
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.ContentDateMismatchError ,ResultMsg=ReplyPackageResult.ContentDateMismatchError.ToString()};
                }
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.LocalUnKnownError, ResultMsg = exMessage };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// When the global system type is Interface, returns success with result 0 without calling
        /// the adapter; otherwise the adapter decides both the return value and result.
        /// </summary>
        internal static bool SendStartRequestSpecialPacke(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, byte id, ushort timeOut, out int result)
        {
            if (Global.G_SystemType == SystemType.Interface)
            {
                result = 0;
                return true;
            }
            return serverProxy.SendStartRequestSpecialPacke(systemType, id, timeOut, out result);
        }

        /// <summary>
        /// Mirrors SendStartRequestSpecialPacke for the end packet, with the same short-cut for
        /// Interface.
        /// </summary>
        internal static bool SendEndRequestSpecialPacke(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, byte id, ushort timeOut, out int result)
        {
            if (Global.G_SystemType == SystemType.Interface)
            {
                result = 0;
                return true;
            }
            return serverProxy.SendEndRequestSpecialPacke(systemType, id, timeOut, out result);
        }
        #endregion

        #region 已经废弃
        /// <summary>
        /// 发送包列表
        /// </summary>
        /// <param name="systemType"></param>
        /// <param name="packageList"></param>
        /// <returns></returns>
        public static ResultData SendAllPackageList(SoftwareSystemType systemType, List<PackageBase> packageList)
        {
            // A null or empty list sends nothing and reports Success.
            if (packageList != null && packageList.Count > 0)
            {
                for (int i = 0; i < packageList.Count; i++)
                {
                    PackageBase onePackage = packageList[i];

                    // Null entries are skipped rather than failing the list.
                    if (onePackage != null)
                    {
                        var dataType = DataType.Command;
                        // Every non-null package must be a PackageRequestWrite; otherwise the
                        // as-cast gives null and reading bBroadcast throws.
                        var bBroadcast = (onePackage as PackageRequestWrite).bBroadcast;
                        var ret = false;
                        // Data packages go out as Command with their byte payload and no file, and
                        // file packages below go out as File with a path and an offset and no
                        // payload. Any other subtype leaves ret false and fails the list.
                        if (onePackage is PackageRequestWriteData)
                        {
                            // The device type is converted by its enum name, and the address is
                            // rebuilt from its two 16-bit halves, the inverse of the split in this
                            // class's CommonSendCommand. Example: HighAddr 0x0012 and LowAddr
                            // 0x0034 give 0x00120034.
                            ret = ApplicationService.Instance().CommonSendCommand(systemType,
                                dataType,
                                onePackage.PortName,
                                onePackage.DeviceType.ToString().GetEnum<DeviceTypes>(),
                                onePackage.DesAddr,
                                onePackage.PortAddr,
                                onePackage.ScanBoardAddr,
                                onePackage.LowAddr | (onePackage.HighAddr << 16),
                                onePackage.Timeout,
                                onePackage.Tag,
                                bBroadcast,
                                (onePackage as PackageRequestWriteData).Data,
                                string.Empty,
                                0, onePackage.Reserved2);
                        }
                        else if (onePackage is PackageRequestWriteFile)
                        {
                            dataType = DataType.File;
                            ret = ApplicationService.Instance().CommonSendCommand(systemType,
                                dataType,
                                onePackage.PortName,
                                onePackage.DeviceType.ToString().GetEnum<DeviceTypes>(),
                                onePackage.DesAddr,
                                onePackage.PortAddr,
                                onePackage.ScanBoardAddr,
                                onePackage.LowAddr | (onePackage.HighAddr << 16),
                                onePackage.Timeout,
                                onePackage.Tag,
                                bBroadcast,
                                null,
                                (onePackage as PackageRequestWriteFile).FileNameWithPath,
                                (onePackage as PackageRequestWriteFile).Offset,
                                onePackage.Reserved2);
                        }

                        // The first failed package stops the loop, and packages already sent stay
                        // sent.
                        if (!ret)
                        {
                            return new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1) };
                        }
                    }
                }
            }

            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
        }

        /// <summary>
        /// 发送包
        /// </summary>
        /// <param name="systemType"></param>
        /// <param name="onePackage"></param>
        /// <returns></returns>
        public static ResultData SendPackage(SoftwareSystemType systemType, PackageBase onePackage)
        {
            // Single-package form of SendAllPackageList with the same rules: null gives Success, a
            // package that is not a write throws on the cast, and any subtype other than data or
            // file fails.
            if (onePackage != null)
            {
                var dataType = DataType.Command;
                var bBroadcast = (onePackage as PackageRequestWrite).bBroadcast;
                var ret = false;
                if (onePackage is PackageRequestWriteData)
                {
                    ret = ApplicationService.Instance().CommonSendCommand(systemType, 
                        dataType,
                        onePackage.PortName,
                        onePackage.DeviceType.ToString().GetEnum<DeviceTypes>(),
                        onePackage.DesAddr,
                        onePackage.PortAddr,
                        onePackage.ScanBoardAddr,
                        onePackage.LowAddr | (onePackage.HighAddr << 16),
                        onePackage.Timeout,
                        onePackage.Tag,
                        bBroadcast,
                        (onePackage as PackageRequestWriteData).Data,
                        string.Empty,
                        0, onePackage.Reserved2);
                }
                else if (onePackage is PackageRequestWriteFile)
                {
                    dataType = DataType.File;
                    ret = ApplicationService.Instance().CommonSendCommand(systemType, 
                        dataType,
                        onePackage.PortName,
                        onePackage.DeviceType.ToString().GetEnum<DeviceTypes>(),
                        onePackage.DesAddr,
                        onePackage.PortAddr,
                        onePackage.ScanBoardAddr,
                        onePackage.LowAddr | (onePackage.HighAddr << 16),
                        onePackage.Timeout,
                        onePackage.Tag, bBroadcast,
                        null,
                        (onePackage as PackageRequestWriteFile).FileNameWithPath,
                        (onePackage as PackageRequestWriteFile).Offset,
                        onePackage.Reserved2);
                }

                if (!ret)
                {
                    // Reported as the enum value -1 with no message.
                    return new ResultData { ReplyPackageResult = (ReplyPackageResult)(-1) };
                }
            }

            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
        }
        #endregion
    }
}
