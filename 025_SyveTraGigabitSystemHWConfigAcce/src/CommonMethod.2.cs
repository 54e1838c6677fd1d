/*
 * Turns a selected screen into per-port lists of sender, port and scan-board addresses, sends
 * commands to them through a caller-supplied delegate, then waits on a scanner polling promise
 * before reporting a result. The screen is either one LED display or a physical display that
 * groups several LED displays under port keys. CommonSend and CommonSendEx run the same sequence:
 * CommonSendArgsHandle may switch a full-screen request to an explicit scan-board list,
 * GetSendCurrentSceenPartAddrInfo and ScreenPortProcess build the address map, the loops send to
 * each address and remember the last one as the poll target, and PollingScanner is awaited. The
 * other helpers split a 32-bit register address into 16-bit halves for Send and Receive, block on
 * scanner-free checks, short-circuit start and end special packets under SystemType.Mars, and
 * replay write-data or write-file packages. Each promise result is turned into a blocking return
 * value through an AutoResetEvent and captured local variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.UI;
using System.Drawing;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using System.Threading;
using SyveTra.GigabitSystem.Common.Model;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using Nova.Lct.Framework.Global;
using Nova.Message.Common;
using Nova.Message.Common.EnumDefine;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Static helpers with no fields, so calls share no state apart from what the caller passes in
    /// and the ApplicationService singleton used by the package senders.
    /// </summary>
    public class CommonMethod
    {
        /// <summary>
        /// Acts only when the physical display holds exactly one LED display under commPort. It
        /// then asks that display for the scan boards inside the rectangle of the first
        /// LedScreenInfoList entry, and replaces selectAreaList with one entry per board, anchored
        /// at the board's X and Y. When the display is null or the port holds more than one LED
        /// display, all three ref arguments come back unchanged. Both callers wrap this call in an
        /// empty catch, so any exception thrown here leaves the caller's flags as they were.
        /// </summary>
        internal static void CommonSendArgsHandle(PhysicalDisplayInfo physicalDisplayInfo, string commPort, ref bool isFullScreenSelected, ref bool isSingleCombScreen, ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic[commPort].Count == 1)
            {
                ILEDDisplayInfo ledDisplayInfo = physicalDisplayInfo.LedInfoDic[commPort][0];
                // Each coordinate and size of the first combined screen entry is cast to int
                // before it builds the query rectangle.
                List<ScanBoardRegionInfo> boardList = ledDisplayInfo.GetAreaScanBdList(
                           new Rectangle((int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < boardList.Count; i++)
                {
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(boardList[i], null, new Point((int)boardList[i].X, (int)boardList[i].Y)));
                }
                // A single combined screen now has a concrete board list, so the flags route the
                // send loop to address each board by its ConnectIndex instead of broadcasting per
                // port.
                isFullScreenSelected = false;
                isSingleCombScreen = true;
            }
        }
        /// <summary>
        /// Returns true only when a port map with at least one key was built. The early check
        /// rejects a null list or an index past the last element, for example Count 3 with index 3
        /// gives 2 &lt; 3 and returns false. This check reads ledDisplayInfoList even in
        /// ComplexDevice mode. A mode that is neither SimpleDevice nor ComplexDevice also ends in
        /// false, because ScreenPortProcess returns IndexOut for it.
        /// </summary>
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex, string selectedPortName, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            // The out parameter has to be assigned before the early return. Callers must test the
            // bool before they use the map, because here it stays null.
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            ScreenGetPortEnum ret = ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            // ScreenPortProcess always assigns an empty dictionary first, so on IndexOut the map
            // is empty, not null, and reading Count does not throw.
            return ret == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0 ? false : true;
        }

        /// <summary>
        /// Same contract as the overload above, but the result is nested per port and then per LED
        /// display, which gives the nested ScreenPortProcess overload.
        /// </summary>
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList,
    int curScreenIndex, string selectedPortName, out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            ScreenGetPortEnum ret = ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            return ret == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0 ? false : true;
        }


        /// <summary>
        /// Builds a map from port key to the address list. In SimpleDevice mode there is one entry,
        /// keyed by commPort, holding ledList[screenIndex]'s addresses. In ComplexDevice mode there
        /// is one entry per key of the physical display's LedInfoDic, holding the combined
        /// addresses of every LED display under that key. Any other mode returns IndexOut with the
        /// empty map. When isSort is true, the lists are ordered by sender and then by port before
        /// they are stored.
        /// </summary>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex,
            string commPort, List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, bool isSort = false)
        {
            screenPortInfos = new Dictionary<string, List<ScreenPortAddrInfo>>();
            if (screenOperationMode == ScreenOperationMode.SimpleDevice)
            {
  
                // Only the upper bound is checked here. Any index from Count upward yields
                // IndexOut instead of an exception.
                if (ledList == null || screenIndex >= ledList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }

                List<ScreenPortAddrInfo> sendAddrList;
                ledList[screenIndex].GetScreenPortAddrInfo(out sendAddrList);
                if (isSort)
                {
                    // The null-conditional makes a null list compare as not greater than 1, so
                    // sorting is skipped for a null, empty or single-element list.
                    if (sendAddrList?.Count > 1)
                    {
                        // Orders by SenderIndex ascending, then by PortIndex ascending. For
                        // example (S1,P2), (S0,P3), (S1,P0) becomes (S0,P3), (S1,P0), (S1,P2).
                        // Entries with equal sender and port compare as 0, and List.Sort is not
                        // stable, so their relative order may change.
                        sendAddrList.Sort((fir, sec) =>
                        {

                            if (fir.SenderIndex < sec.SenderIndex)
                            {
                                return -1;
                            }
                            else if (fir.SenderIndex > sec.SenderIndex)
                            {
                                return 1;
                            }
                            else
                            {
                                if (fir.PortIndex < sec.PortIndex)
                                {
                                    return -1;
                                }
                                else if (fir.PortIndex > sec.PortIndex)
                                {
                                    return 1;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        });

                    }
                }
                // Dictionary.Add throws ArgumentNullException if commPort is null. The list is
                // stored as the display returned it, sorted in place when isSort is set.
                screenPortInfos.Add(commPort, sendAddrList);
               

                return ScreenGetPortEnum.OK;
            }
            else if (screenOperationMode == ScreenOperationMode.ComplexDevice)
            {
                if (phyList == null || screenIndex >= phyList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                // Each port key of the physical display becomes exactly one output entry,
                // gathering every LED display attached to that port.
                foreach (var ledInfoItem in phyList[screenIndex].LedInfoDic)
                {
                    List<ScreenPortAddrInfo> singleSendAddrList = new List<ScreenPortAddrInfo>();
                    foreach (ILEDDisplayInfo ledDispInfo in ledInfoItem.Value)
                    {
                        List<ScreenPortAddrInfo> sendAddrList;
                        ledDispInfo.GetScreenPortAddrInfo(out sendAddrList);
                        if (isSort)
                        {
                            if (sendAddrList?.Count > 1)
                            {
                                // Same sender-then-port ordering as the SimpleDevice branch.
                                // Sorting happens per display, before the lists are merged, so the
                                // merged list is not sorted as a whole.
                                sendAddrList.Sort((fir, sec) =>
                                {

                                    if (fir.SenderIndex < sec.SenderIndex)
                                    {
                                        return -1;
                                    }
                                    else if (fir.SenderIndex > sec.SenderIndex)
                                    {
                                        return 1;
                                    }
                                    else
                                    {
                                        if (fir.PortIndex < sec.PortIndex)
                                        {
                                            return -1;
                                        }
                                        else if (fir.PortIndex > sec.PortIndex)
                                        {
                                            return 1;
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                });
                            }
                        }
                        // List.AddRange throws ArgumentNullException if a display produced a null
                        // list, so each display must return a list here.
                        singleSendAddrList.AddRange(sendAddrList);
                    }
                    // Distinct drops entries that ScreenPortAddrInfo's equality treats as the
                    // same, for example when two displays on one port report the same sender and
                    // port entry.
                    screenPortInfos.Add(ledInfoItem.Key, singleSendAddrList.Distinct().ToList());
                }
                return ScreenGetPortEnum.OK;
            }
            // Reached only for a mode other than SimpleDevice and ComplexDevice. IndexOut doubles
            // as the unsupported-mode result.
            return ScreenGetPortEnum.IndexOut;
        }


        /// <summary>
        /// Nested variant: maps port key to LED display to that display's address list, with no
        /// sorting and no de-duplication. SimpleDevice yields one port key, commPort, holding one
        /// display. ComplexDevice yields one inner dictionary per LedInfoDic key. The same
        /// out-of-range and unknown-mode rules as the flat overload apply.
        /// </summary>
        internal static ScreenGetPortEnum ScreenPortProcess(ScreenOperationMode screenOperationMode, int screenIndex,
            string commPort, List<ILEDDisplayInfo> ledList, List<PhysicalDisplayInfo> phyList, out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            screenPortInfos = new Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>>();
            if (screenOperationMode == ScreenOperationMode.SimpleDevice)
            {

                if (ledList == null || screenIndex >= ledList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }

                List<ScreenPortAddrInfo> sendAddrList;
                ledList[screenIndex].GetScreenPortAddrInfo(out sendAddrList);
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> screenVsSendAddrs = new Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>();
                screenVsSendAddrs.Add(ledList[screenIndex], sendAddrList);
                screenPortInfos.Add(commPort, screenVsSendAddrs);


                return ScreenGetPortEnum.OK;
            }
            else if (screenOperationMode == ScreenOperationMode.ComplexDevice)
            {
                if (phyList == null || screenIndex >= phyList.Count)
                {
                    return ScreenGetPortEnum.IndexOut;
                }
                foreach (var ledInfoItem in phyList[screenIndex].LedInfoDic)
                {
                    foreach(ILEDDisplayInfo ledDispInfo in ledInfoItem.Value)
                    {
                        List<ScreenPortAddrInfo> sendAddrList;
                        ledDispInfo.GetScreenPortAddrInfo(out sendAddrList);
                        // The first display under a port key creates that key's inner dictionary,
                        // and later displays under the same key are added to it. If the same
                        // display object appears twice under one key, the later list overwrites
                        // the earlier one instead of throwing on a duplicate key.
                        if (screenPortInfos.ContainsKey(ledInfoItem.Key))
                        {
                            if (screenPortInfos[ledInfoItem.Key].ContainsKey(ledDispInfo))
                            {
                                screenPortInfos[ledInfoItem.Key][ledDispInfo] = sendAddrList;
                            }
                            else
                            {
                                screenPortInfos[ledInfoItem.Key].Add(ledDispInfo, sendAddrList);
                            }
                        }
                        else
                        {
                            Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> screenVsSendAddrs = new Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>();
                            screenVsSendAddrs.Add(ledDispInfo, sendAddrList);
                            screenPortInfos.Add(ledInfoItem.Key, screenVsSendAddrs);
                        }
                    }
                }
                return ScreenGetPortEnum.OK;
            }
            return ScreenGetPortEnum.IndexOut;
        }

        /// <summary>
        /// Sends one command to every target of the current screen and then blocks until scanner
        /// polling confirms the last target. It returns a ResultData: Unknow when the address map
        /// cannot be built, when sendFunc is null or when any send fails; ExceptionOcurred,
        /// GetError or Timeout when polling does not succeed; and Success with tipStr plus a
        /// success suffix otherwise. Sends that succeeded before a failure are not undone.
        /// </summary>
        internal static ResultData CommonSend(SoftwareSystemType systemType,
            IMarsServiceCommunicationAdapter serverProxy,
            ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName,
            Func<IMarsServiceCommunicationAdapter, string, byte, byte, ushort, bool, object[], bool> sendFunc, object[] exArgs, bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList,
            int pollScannerInterval, int pollScannerExecuteCount,
            string tipStr = "")
        {

            // The empty catch lets a bad curScreenIndex or port key in CommonSendArgsHandle fall
            // back to the caller's original flags and selection.
            try
            {
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch { }

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // The map is needed only for a single combined screen or a full-screen send. When
            // isSingleCombScreen is true and isFullScreenSelected is false, the map only has to be
            // obtainable, because the loop below still walks selectAreaList. With neither flag
            // set, screenPortInfos stays null and every send uses selectAreaList.
            if (isSingleCombScreen || isFullScreenSelected)
            {
                if (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Unknow,
                        ResultMsg = "获取屏体信息失败！"
                    };
                }
            }
            // The poll target stays at sender 0, port 0, address 0 when the loops send nothing,
            // for example with an empty selection. Polling still runs with those values.
            byte pollSenderId = 0;
            byte pollPortId = 0;
            ushort pollSendDesAddr = 0;
            // Full-screen mode makes one outer pass per port key. Otherwise there is a single pass
            // whose inner loop covers selectAreaList.
            int cnt = isFullScreenSelected ? screenPortInfos.Count : 1;

            for (int i = 0; i < cnt; i++)
            {
                // ElementAt on Values walks the dictionary from the start each time, so pass i
                // takes the i-th port in enumeration order.
                List<ScreenPortAddrInfo> sendAddrInfos = isFullScreenSelected ? screenPortInfos.Values.ElementAt(i) : null;
                int sendAddrInfosCount = isFullScreenSelected ? sendAddrInfos.Count : selectAreaList.Count;
                for (int j = 0; j < sendAddrInfosCount; j++)
                {
                    // Marks the final address of each port, or the final selected board, and is
                    // handed to sendFunc as its last-in-group flag.
                    bool isSendLast = j == sendAddrInfosCount - 1;
                    // Only the last address of the last pass becomes the poll target. For example,
                    // with two ports holding 3 and 2 addresses, the target is set at i=1, j=1.
                    bool isPollSender = isSendLast && i == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1;
                    if (isPollSender)
                    {
                        pollSenderId = isFullScreenSelected ? sendAddrInfos[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex;
                        pollPortId = isFullScreenSelected ? sendAddrInfos[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex;
                        // A full-screen poll targets the port entry's MaxConnectIndex cast to
                        // ushort. A per-board poll uses that board's own ConnectIndex.
                        pollSendDesAddr = isFullScreenSelected ? (ushort)sendAddrInfos[j].MaxConnectIndex : selectAreaList[j].ScanBoardInfo.ConnectIndex;
                    }
                    // The null check runs inside the loop, so when nothing is iterated a null
                    // sendFunc goes unnoticed and polling still happens.
                    if (sendFunc == null)
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Unknow,
                            ResultMsg = "sendFunc为空！"
                        };
                    }
                    // Full-screen sends address every scan board on a sender and port at once
                    // through the broadcast address. Per-board sends use each board's
                    // ConnectIndex. The first false return stops the whole loop.
                    if (!sendFunc(serverProxy, selectedPortName,
                        isFullScreenSelected ? sendAddrInfos[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex,
                        isFullScreenSelected ? sendAddrInfos[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex,
                        isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[j].ScanBoardInfo.ConnectIndex,
                        isSendLast,
                        exArgs))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.Unknow,
                            ResultMsg = tipStr + "失败！"
                        };
                    }
                }
            }
            
            // Turns the asynchronous polling promise into a blocking wait. The callbacks write the
            // captured pollResult and exMessage and then signal the event.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            var pollResult = CheckResult.Success;
            string exMessage = string.Empty;
            var promise = serverProxy.PollingScanner(systemType, selectedPortName, pollSenderId, pollPortId, pollSendDesAddr, pollScannerInterval, pollScannerExecuteCount);
            // A null promise skips waiting entirely and the method reports success.
            if (promise != null)
            {
                promise.Then(result =>
                {
                    pollResult = result;
                    pollAutoResetEvent.Set();
                }).Catch(ex =>
                {
                    exMessage = ex.Message;
                    Log.LogException(ex);
                    pollAutoResetEvent.Set();
                });

                // Waits at most 300 * 1000 ms, which is five minutes, for either callback.
                bool pollSignaled = pollAutoResetEvent.WaitOne(300 * 1000, false);
                // Once signaled, no callback touches the event again, so it can be released here.
                // After a timeout a late callback may still set it, so finalization releases it.
                if (pollSignaled)
                {
                    pollAutoResetEvent.Dispose();
                }
                // Precedence: an exception message gives ExceptionOcurred, then
                // CheckResult.DataError gives GetError, and every other case gives Timeout. That
                // covers a real timeout and any other non-Success CheckResult. retMsg stays empty
                // in all three cases.
                if (!pollSignaled || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                {
                    ReplyPackageResult ret;
                    string retMsg = string.Empty;
                    if (!string.IsNullOrEmpty(exMessage))
                    {
                        ret = ReplyPackageResult.ExceptionOcurred;
                    }
                    else if (pollResult == CheckResult.DataError)
                    {
                        ret = ReplyPackageResult.GetError;
                    }
                    else
                    {
                        ret = ReplyPackageResult.Timeout;
                    }
                    return new ResultData()
                    {
                        ReplyPackageResult = ret,
                        ResultMsg = retMsg
                    };
                }
            }
            // Reached after a successful poll or a null promise. Calling Dispose again after the
            // earlier disposal has no further effect on a WaitHandle.
            pollAutoResetEvent.Dispose();
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = tipStr + "成功！"
            };
        }
        /// <summary>
        /// Runs the send-then-poll sequence of CommonSend once per delegate in sendFuncList,
        /// pairing delegate n with exArgsList[n] and resultActions[n], and reports through those
        /// callbacks instead of a return value. exArgsList and resultActions must be at least as
        /// long as sendFuncList. A failure stops the sequence, and later delegates are neither run
        /// nor called back.
        /// </summary>
        internal static void CommonSendEx(SoftwareSystemType systemType,
            IMarsServiceCommunicationAdapter serverProxy,
            ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName,
            List<Func<IMarsServiceCommunicationAdapter, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList,
            bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList,
            List<Action<ResultData>> resultActions,
            int pollScannerInterval, int pollScannerExecuteCount,
            string tipStr = "")
        {
            try
            {
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch { }

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            if (isSingleCombScreen || isFullScreenSelected)
            {
                if (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos))
                {
                    // An address-map failure happens before any delegate runs, so it is reported
                    // only to the last callback in resultActions.
                    resultActions.Last()(new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Unknow,
                         ResultMsg = "获取屏体信息失败！"                      
                    });
                    return;
                }
            }
            // Each delegate finishes all its sends and its own poll before the next one starts, so
            // delegate n+1 begins only after scanner polling for delegate n has returned.
            for (int n = 0; n < sendFuncList.Count; n++)
            {
                byte pollSenderId = 0;
                byte pollPortId = 0;
                ushort pollSendDesAddr = 0;
                // Same target layout as CommonSend: one pass per port key in full-screen mode,
                // otherwise one pass over selectAreaList. The poll target is reset for every
                // delegate.
                int cnt = isFullScreenSelected ? screenPortInfos.Count : 1;
                for (int i = 0; i < cnt; i++)
                {
                    List<ScreenPortAddrInfo> sendAddrInfos = isFullScreenSelected ? screenPortInfos.Values.ElementAt(i) : null;
                    int sendAddrInfosCount = isFullScreenSelected ? sendAddrInfos.Count : selectAreaList.Count;
                    for (int j = 0; j < sendAddrInfosCount; j++)
                    {
                        bool isSendLast = j == sendAddrInfosCount - 1;
                        bool isPollSender = isSendLast && i == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1;
                        if (isPollSender)
                        {
                            pollSenderId = isFullScreenSelected ? sendAddrInfos[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex;
                            pollPortId = isFullScreenSelected ? sendAddrInfos[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex;
                            pollSendDesAddr = isFullScreenSelected ? (ushort)sendAddrInfos[j].MaxConnectIndex : selectAreaList[j].ScanBoardInfo.ConnectIndex;
                        }
                        // A null delegate ends the whole sequence without calling any callback.
                        if (sendFuncList[n] == null)
                        {
                            return;
                        }
                        if (!sendFuncList[n](serverProxy,
                            selectedPortName,
                            isFullScreenSelected ? sendAddrInfos[j].SenderIndex : selectAreaList[j].ScanBoardInfo.SenderIndex,
                            isFullScreenSelected ? sendAddrInfos[j].PortIndex : selectAreaList[j].ScanBoardInfo.PortIndex,
                            isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[j].ScanBoardInfo.ConnectIndex,
                            isSendLast,
                            exArgsList[n]))
                        {
                            // A null callback is skipped, but the sequence still stops on this
                            // failure.
                            if(resultActions[n]!=null)
                            {
                                resultActions[n](new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.Unknow,
                                    ResultMsg = tipStr + "失败！"
                                });
                            }
                            return;
                        }
                    }
                }
                AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                var pollResult = CheckResult.Success;
                string exMessage = string.Empty;
                var promise = serverProxy.PollingScanner(systemType, selectedPortName, pollSenderId, pollPortId, pollSendDesAddr, pollScannerInterval, pollScannerExecuteCount);
                if (promise != null)
                {
                    promise.Then(result =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch(ex =>
                    {
                        exMessage = ex.Message;
                        Log.LogException(ex);
                        pollAutoResetEvent.Set();
                    });

                    // Same five-minute wait and the same result precedence as CommonSend:
                    // ExceptionOcurred, then GetError, then Timeout.
                    if (!pollAutoResetEvent.WaitOne(300 * 1000, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult ret;

                        string retMsg = string.Empty;
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            ret = ReplyPackageResult.ExceptionOcurred;
                        }
                        else if (pollResult == CheckResult.DataError)
                        {
                            ret = ReplyPackageResult.GetError;
                        }
                        else
                        {
                            ret = ReplyPackageResult.Timeout;
                        }
                        if(resultActions[n]!=null)
                        {
                            resultActions[n](new ResultData()
                            {
                                ReplyPackageResult = ret,
                                ResultMsg = retMsg
                            });
                        }
                        return;
                    }
                }
                // Each delegate gets its own success callback before the next delegate runs.
                if (resultActions[n] != null)
                {
                    resultActions[n](new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Success,
                        ResultMsg = tipStr + "成功！"
                    });
                }
            } 
        }

        //普通数据和文件
        internal static bool CommonSendCommand(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy,
            DataType dataType, string commPort,
            DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, bool bBroadcast,
            byte[] data, string fileNameWithPath, int offset,byte reserved2 = 0)
        {

            // Splits the 32-bit register address into two 16-bit halves, for example 0x12345678
            // gives high 0x1234 and low 0x5678. Because 0xFFFF0000 is a uint literal, the mask is
            // done in long, so a negative addr such as -1 still gives 0xFFFF for each half.
            ushort highAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowAddr = (ushort)((addr & 0xFFFF) >> 0);

            // The command code is always CMD_READ_WRITE. For a file send the caller passes the
            // file path and offset, and for a data send it passes the byte array.
            return serverProxy.Send(systemType, dataType, commPort, Message.Common.Communication.CMD_READ_WRITE, (byte)senderIndex, (byte)deviceType, (byte)portIndex, scanBdIndex, highAddr, lowAddr,
                                    reserved2, timeout, strTag, bBroadcast, data, fileNameWithPath, offset);
        }

        /// <summary>
        /// Read counterpart of CommonSendCommand. It uses the same address split and command code,
        /// forwards replayDataLen, and returns whatever byte array Receive yields.
        /// </summary>
        internal static byte[] CommonReceiveCommand(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy,
            DataType dataType, string commPort,
            DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, int timeout, string strTag, int replayDataLen,
            string fileNameWithPath,byte reserved2 = 0)
        {
            ushort highAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowAddr = (ushort)((addr & 0xFFFF) >> 0);
            return serverProxy.Receive(systemType, dataType, commPort, Message.Common.Communication.CMD_READ_WRITE, (byte)senderIndex, (byte)deviceType, (byte)portIndex, scanBdIndex, highAddr, lowAddr,
                                    reserved2, timeout, strTag, replayDataLen, fileNameWithPath);

        }

        /// <summary>
        /// Checks one scan board, addressed by sender, port and connectIndex, through a
        /// PollingScannerRegisterAccessor built over the proxy stored for systemType. serverProxy
        /// must be a MarsServiceCommunicationWindowsMessageAdapter, because the as-cast result is
        /// dereferenced directly. The result is ExceptionOcurred carrying the message, GetError for
        /// DataError, or HWError1 for a timeout or any other non-Success result.
        /// </summary>
        internal static ResultData CheckScannerIsFree(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string selectedPortName,
            byte senderIndex, byte portIndex, ushort connectIndex, int timeout, int interval, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            var pollResult = CheckResult.Success;
            var exMessage = string.Empty;
            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType]);
            var promise = accessor.ExcuteCheck((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType],
                new PollingScannerRegisterAccessor.PackInfo
                {
                    Com = selectedPortName,
                    Sender = senderIndex,
                    Port = portIndex,
                    Scanner = connectIndex
                }, interval, excutCount);
            // ExcuteCheck's promise is used without a null check, so the accessor must return one.
            promise.Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // timeout is in milliseconds, the unit of WaitHandle.WaitOne(int, bool).
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                return !string.IsNullOrEmpty(exMessage) ? new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionOcurred,
                    ResultMsg = exMessage
                } : pollResult == CheckResult.DataError ? new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.GetError
                } : new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.HWError1
                };
            }
            return new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = string.Empty
            };
        }
        /// <summary>
        /// Same pattern as CheckScannerIsFree, but it checks the scanner state of a whole port
        /// through CheckOneComScannerState. On failure ResultMsg holds the enum name, for example
        /// "GetError" or "HWError1". The exception branch does not log, unlike CommonSend.
        /// </summary>
        internal static ResultData CheckOneComScannerIsFree(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string selectedPortName,
         int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            var pollResult = CheckResult.Success;
            var exMessage = string.Empty;
            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor((serverProxy as MarsServiceCommunicationWindowsMessageAdapter).ServerProxyDic[systemType]);
            var promise = accessor.CheckOneComScannerState(selectedPortName, Internal, excutCount);
            promise.Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                return !string.IsNullOrEmpty(exMessage) ? new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ExceptionOcurred,
                    ResultMsg = exMessage
                } : pollResult == CheckResult.DataError ? new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.GetError,
                     ResultMsg = ((ReplyPackageResult.GetError).ToString())
                } : new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.HWError1,
                   ResultMsg = ((ReplyPackageResult.HWError1).ToString())
                };
            }
            return new ResultData
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = string.Empty
            };
        }
        /// <summary>
        /// Under SystemType.Mars the start packet is not sent at all: result is set to 0 and true
        /// is returned. Otherwise the proxy's own call decides both.
        /// </summary>
        internal static bool SendStartRequestSpecialPacke(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, byte id, ushort timeOut, out int result)
        {
            if (Global.G_SystemType == SystemType.Mars)
            {
                result = 0;
                return true;
            }
            else
            {
                return serverProxy.SendStartRequestSpecialPacke(systemType, id, timeOut, out result);
            }
        }

        /// <summary>
        /// Mirrors SendStartRequestSpecialPacke: under SystemType.Mars it reports success with
        /// result 0 and sends nothing.
        /// </summary>
        internal static bool SendEndRequestSpecialPacke(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, byte id, ushort timeOut, out int result)
        {
            if (Global.G_SystemType == SystemType.Mars)
            {
                result = 0;
                return true;
            }
            else
            {
                return serverProxy.SendEndRequestSpecialPacke(systemType, id, timeOut, out result);
            }
        }
        /// <summary>
        /// Sends each non-null package in list order through the ApplicationService singleton and
        /// returns Unknow at the first failed send. A null or empty list returns Success. Every
        /// non-null package must be a PackageRequestWrite, because bBroadcast is read through an
        /// as-cast before the subtype is checked. A package that is neither PackageRequestWriteData
        /// nor PackageRequestWriteFile leaves sendRet false and also yields Unknow.
        /// </summary>
        public static ResultData SendAllPackageList(SoftwareSystemType systemType,List<PackageBase> packageList)
        {
            if (packageList!=null&&packageList.Count>0)
            {
                for (int i = 0; i < packageList.Count; i++)
                {
                    PackageBase onepackageBase = packageList[i];
                    if (onepackageBase != null)
                    {
                        DataType dataType = DataType.DATATYPE;
                        bool isBroadcast = (onepackageBase as PackageRequestWrite).bBroadcast;
                        bool sendRet = false;
                        if (onepackageBase is PackageRequestWriteData)
                        {
                            // The 32-bit address is rebuilt as LowAddr | HighAddr << 16, the
                            // inverse of the split in CommonSendCommand, since << binds tighter
                            // than |. For example, HighAddr 0x0012 and LowAddr 0x0034 give
                            // 0x00120034. DeviceType is converted by name through ToString and
                            // GetEnum.
                            sendRet = ApplicationService.Instance().CommonSendCommand(systemType,
                                dataType,  onepackageBase.PortName,
                                CommonHelper.GetEnum<DeviceTypes>(onepackageBase.DeviceType.ToString()),  onepackageBase.DesAddr, onepackageBase.PortAddr, onepackageBase.ScanBoardAddr,
                                onepackageBase.LowAddr | onepackageBase.HighAddr << 16, onepackageBase.Timeout, onepackageBase.Tag, isBroadcast,
                                (onepackageBase as PackageRequestWriteData).Data, "", 0, onepackageBase.Reserved2);
                        }
                        else if (onepackageBase is PackageRequestWriteFile)
                        {
                            // File packages switch the data type to DATATYPE_FILE and pass null
                            // data with the file path and offset, where data packages pass their
                            // byte array, an empty path and offset 0.
                            dataType = DataType.DATATYPE_FILE;
                            sendRet = ApplicationService.Instance().CommonSendCommand(systemType,
                                dataType, onepackageBase.PortName,
                                CommonHelper.GetEnum<DeviceTypes>(onepackageBase.DeviceType.ToString()), onepackageBase.DesAddr, onepackageBase.PortAddr, onepackageBase.ScanBoardAddr,
                                onepackageBase.LowAddr | onepackageBase.HighAddr << 16, onepackageBase.Timeout, onepackageBase.Tag, isBroadcast,
                                null, (onepackageBase as PackageRequestWriteFile).FileNameWithPath,(onepackageBase as PackageRequestWriteFile).Offset, onepackageBase.Reserved2);
                        }
                        if (!sendRet)
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.Unknow
                            };
                        }
                    }
               
                }
               
            }
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success
            };
        }
        /// <summary>
        /// Single-package version of SendAllPackageList with the same rules: a null package returns
        /// Success, it must be a PackageRequestWrite, and only the data and file subtypes can
        /// succeed.
        /// </summary>
        public static ResultData SendPackage(SoftwareSystemType systemType, PackageBase onePackage)
        {
            if (onePackage != null)
            {
                DataType dataType = DataType.DATATYPE;
                bool isBroadcast = (onePackage as PackageRequestWrite).bBroadcast;
                bool sendRet = false;
                if (onePackage is PackageRequestWriteData)
                {

                    sendRet = ApplicationService.Instance().CommonSendCommand(systemType,
                        dataType, onePackage.PortName,
                        CommonHelper.GetEnum<DeviceTypes>(onePackage.DeviceType.ToString()), onePackage.DesAddr, onePackage.PortAddr, onePackage.ScanBoardAddr,
                        onePackage.LowAddr | onePackage.HighAddr << 16, onePackage.Timeout, onePackage.Tag, isBroadcast,
                        (onePackage as PackageRequestWriteData).Data, "", 0, onePackage.Reserved2);
                }
                else if (onePackage is PackageRequestWriteFile)
                {
                    dataType = DataType.DATATYPE_FILE;
                    sendRet = ApplicationService.Instance().CommonSendCommand(systemType,
                        dataType, onePackage.PortName,
                        CommonHelper.GetEnum<DeviceTypes>(onePackage.DeviceType.ToString()), onePackage.DesAddr, onePackage.PortAddr, onePackage.ScanBoardAddr,
                        onePackage.LowAddr | onePackage.HighAddr << 16, onePackage.Timeout, onePackage.Tag, isBroadcast,
                        null, (onePackage as PackageRequestWriteFile).FileNameWithPath, (onePackage as PackageRequestWriteFile).Offset, onePackage.Reserved2);
                }
                if (!sendRet)
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.Unknow
                    };
                }

            }
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success
            };
        }

    }
}
