using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common;
using RSG;
using SyveTra.GigabitSystem.PollingScannerRegister;
using System.Threading.Tasks;
using System.Threading;
using Nova.Lct.Framework.Common.Config;
using Newtonsoft.Json;


namespace SyveTra.GigabitSystem.UI
{
    partial class CorrectionGlobal
    {
        /// <summary>
        /// 值：启用多层级校正时扫描次数：4、8、15
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.cs holds fuller
        internal static int MultiLightLayers_scan;
#endif

        /// <summary>
        /// This returns the absolute gap between the two times as days, hours, minutes, seconds and
        /// milliseconds, so the argument order does not matter. For example, a gap of 90061001 ms
        /// gives 1 day, 1 hour, 1 minute, 1 second and 1 ms. It returns null only if an exception
        /// is caught.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.cs holds fuller
        internal static string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            string dateDiff = null;
            try
            {
                TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
                TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
                TimeSpan ts = ts1.Subtract(ts2).Duration();
                dateDiff = ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分钟" + ts.Seconds.ToString() + "秒" + ts.Milliseconds.ToString() + "毫秒";
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
            return dateDiff;
        }

        /// <summary>
        /// This maps the current CorrectionCoefType to its localized label. Any type not listed
        /// returns an empty string.
        /// </summary>
        internal static string GetTipTag()
        {
            if (CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrection");
            }
            else if (CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFix");
            }
            else if (CorrectionCoefType == CoefType2.CommonCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("CommonCorrection");
            }
            else if (CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrection");
            }
            else if (CorrectionCoefType == CoefType2.BlueWhiteCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("BlueWhiteCorrection");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This does the same as the overload above, but for a coefficient type passed in by the
        /// caller.
        /// </summary>
        internal static string GetTipTag(CoefType2 coefType)
        {
            if (coefType == CoefType2.MultiLayerBrightCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrection");
            }
            else if (coefType == CoefType2.BrightDarkLineFix)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFix");
            }
            else if (coefType == CoefType2.CommonCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("CommonCorrection");
            }
            else if (coefType == CoefType2.LowLumCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrection");
            }
            else if (coefType == CoefType2.BlueWhiteCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("BlueWhiteCorrection");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A package counts as a success only when three things hold together: it is complete, it
        /// has no communication error, and it carries the success ack code.
        /// </summary>
        internal static bool IsCompleteOK(Nova.Message.Common.PackageBase pack)
        {
            return (pack.PackResult == Nova.Message.Common.PackageResults.Comlete)
                && (pack.CommResult == Nova.IO.Port.CommResults.None)
                && (pack.AckCode == (byte)SyveTra.GigabitSystem.Common.AckCodes.LCTC_SUCCESS);
        }
#endif

        /// <summary>
        /// 获取当前屏幕的发送卡端口等信息
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        internal static bool GetSendCurrentSceenPartAddrInfo(
            SyveTra.CorrectionProtocol.ScreenOperationMode screenOperationMode
            , List<ILEDDisplayInfo> ledDisplayInfoList
            , List<PhysicalDisplayInfo> phyDisplayInfoList
            , int curScreenIndex
            , string selectedPortName
            , out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            screenPortInfos = null;
            // The index is checked against the list before port lookup, so an out-of-range screen
            // fails early and ScreenPortProcess is never reached.
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            ScreenGetPortEnum state = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos, false);
            // An empty port map counts as a failure, so callers never get a success with nothing
            // to send.
            return state != ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        internal static bool GetSendCurrentSceenPartAddrInfo(
    SyveTra.CorrectionProtocol.ScreenOperationMode screenOperationMode
    , List<ILEDDisplayInfo> ledDisplayInfoList
    , List<PhysicalDisplayInfo> phyDisplayInfoList
    , int curScreenIndex
    , string selectedPortName
    , out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            ScreenGetPortEnum state = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            return state != ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        internal static void CommonSendArgsHandle(SyveTra.GigabitSystem.Common.PhysicalDisplayInfo physicalDisplayInfo,
          string commPort,
          ref bool isFullScreenSelected,
          ref bool isSingleCombScreen,
          ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // This applies only when exactly one LED display sits on this comm port. That port
            // must be a key in LedInfoDic, or the indexer throws.
            if ((physicalDisplayInfo != null) && (physicalDisplayInfo.LedInfoDic[commPort].Count == 1))
            {

                SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplayInfo = physicalDisplayInfo.LedInfoDic[commPort][0];
                // The selected area is the first combined screen's rectangle, with each coordinate
                // cut to an int. Only scanboards inside that rectangle are selected.
                var list = ledDisplayInfo.GetAreaScanBdList(new Rectangle(physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth,
                    physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < list.Count; i++)
                {
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(list[i], null, new Point(list[i].X, list[i].Y)));
                }
                // These flags are changed only when the single-display case applies. Otherwise,
                // the values the caller passed in are kept.
                isFullScreenSelected = false;
                isSingleCombScreen = true;
            }
        }

        internal static void CommonSend(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,
            SyveTra.CorrectionProtocol.ScreenOperationMode screenOperationMode,
            List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex,
            string selectedPortName,
            Func<SyveTra.Message.Client.ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> sendFunc,
            object[] exArgs,
            bool isFullScreenSelected,
            bool isSingleCombScreen,
            List<ScanBoardSelectedAreaInfo> selectAreaList,
            Action<ResultData> resultAction, string tipStr = "")
        {
            // isFullScreenSelected, isSingleCombScreen and selectAreaList are never read in this
            // method. It always broadcasts to every port of the screen.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            //获取当前屏幕的发送卡端口等信息并发送
            bool r = GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos);
            if (!r)
            {
                resultAction(new ResultData { ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.ParameterError, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") }); return;
            }


            foreach (var item1 in screenPortInfos)
            {
                foreach (var item2 in item1.Value)
                {
                    // Each sender-port pair about to be sent is written at error level, so it
                    // shows up in the error log.
                    SystemLogCtrl.Error(string.Format("{0}-{1};", item2.SenderIndex, item2.PortIndex));
                }
            }
            // The sends and the blocking poll wait run on a pool thread. resultAction is therefore
            // invoked off the UI thread, and any UI work in it must be marshalled back.
            Task.Factory.StartNew(() =>
            {
                byte rSender = 0;
                byte rPort = 0;
                ushort rScanner = 0;
                string rCom = selectedPortName;
                for (int j = 0; j < screenPortInfos.Count; j++)
                {
                    // ElementAt on the dictionary follows its current enumeration order.
                    // Sending and choosing the last target both depend on this order staying the
                    // same during the loop.
                    var portEntry = screenPortInfos.ElementAt(j);
                    List<ScreenPortAddrInfo> portInfoList = portEntry.Value;
                    for (int i = 0, count = portInfoList.Count; i < count; i++)
                    {
                        bool isLast = i == (count - 1);
                        // Only the very last item of the last port list is recorded as the poll
                        // target. Polling that card is taken to show that the whole broadcast has
                        // finished.
                        bool alias = isLast && j == screenPortInfos.Count - 1;
                        if (alias)
                        {
                            rCom = portEntry.Key;
                            rSender = portInfoList[i].SenderIndex;
                            rPort = portInfoList[i].PortIndex;
                            // MaxConnectIndex is polled here, not the broadcast address, because a
                            // poll needs one concrete card to answer.
                            rScanner = (ushort)portInfoList[i].MaxConnectIndex;
                        }
                        // A null send function ends the task with no callback at all, so the
                        // caller never hears a result. This check runs after the poll target is
                        // recorded but before anything is sent.
                        if (sendFunc == null)
                        {
                            return;
                        }
                        if (!sendFunc(serverProxy, portEntry.Key, portInfoList[i].SenderIndex,
                            portInfoList[i].PortIndex,
                            Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            isLast, exArgs))
                        {
                            resultAction(new ResultData { ReplyPackageResult = ReplyPackageResult.ParameterError, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                            return;
                        }
                    }
                }

                // The promise handlers set this event, possibly on another thread. Until that
                // happens, pollResult keeps its starting value of Success and exMessage stays
                // empty.
                AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                CheckResult pollResult = CheckResult.Success;
                string exMessage = string.Empty;

                SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor paccessor =
                     new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(serverProxy);
                // The 500 and 600 arguments are passed through to the polling accessor unchanged.
                // If the accessor returns no promise, no wait happens and the method reports
                // success straight away.
                Promise<CheckResult> promise = paccessor.ExcuteCheck(serverProxy, new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo
                {
                    Com = rCom,
                    Sender = rSender,
                    Port = rPort,
                    Scanner = rScanner
                    ,
                }, 500, 600);

                if (promise != null)
                {
                    promise.Then(delegate (CheckResult result)
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch(delegate (Exception ex)
                    {
                        exMessage = ex.Message;
                        SystemLogCtrl.Error(ex.Message);
                        pollAutoResetEvent.Set();
                    });
                    // The wait is capped at 300000 ms, five minutes. On a timeout, pollResult is
                    // still Success and exMessage is empty, so the final else branch is the one
                    // that picks HardWareTimeout.
                    bool signaled = pollAutoResetEvent.WaitOne(300000, false);
                    if (signaled)
                    {
                        pollAutoResetEvent.Dispose();
                    }
                    if ((!signaled) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult packageResult;
                        string resultMsg = string.Empty;
                        string statusKey = string.Empty;
                        // An exception takes priority over a Failure result when choosing the
                        // error kind.
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            packageResult = ReplyPackageResult.ExceptionIn;    // 异常
                        }
                        else if (pollResult == CheckResult.DataError)
                        {
                            packageResult = ReplyPackageResult.DataParsingFailure;   // 数据错误
                        }
                        else
                        {
                            packageResult = ReplyPackageResult.Timeout;    // 超时
                            statusKey = "HardWareTimeout";
                        }

                        if (string.IsNullOrEmpty(statusKey))
                        {
                            // For the exception and data-error cases, the enum name itself is used
                            // as the language key.
                            statusKey = packageResult.ToString();    // 指令失败
                        }
                        // If the language lookup throws, the error is only logged. The result is
                        // still reported, with an empty message.
                        try
                        {
                            resultMsg = Frm_CorrectionConfig.GetLanguageInfo(statusKey) + "！";
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        resultAction(new ResultData { ReplyPackageResult = packageResult, ResultMsg = resultMsg });
                        return;
                    }
                }
                else
                {
                    pollAutoResetEvent.Dispose();
                }
                // Success is reported both after a passed poll and when no promise was returned.
                resultAction(new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！" });

            }).ContinueWith(t => resultAction(SendFaultResult(t, tipStr)), TaskContinuationOptions.OnlyOnFaulted);

        }

        internal static void CommonSendEx(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,
            SyveTra.CorrectionProtocol.ScreenOperationMode screenOperationMode,
            List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex,
            string selectedPortName,
            List<Func<SyveTra.Message.Client.ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList,
            List<object[]> exArgsList,
            bool isFullScreenSelected,
            List<ScanBoardSelectedAreaInfo> selectAreaList,
            Action<ResultData> resultActions, string tipStr = "")
        {
            // screenPortInfos is filled only in full-screen mode. In area mode, every target comes
            // from selectAreaList instead.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            //获取当前屏幕的发送卡端口等信息并发送
            if (isFullScreenSelected)
            {
                bool r = GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos);
                if (!r)
                {
                    resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.ParameterError, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") }); return;
                }
            }
            Task.Factory.StartNew(() =>
            {
                // Each send function is a separate pass over all targets, followed by its own
                // poll. Functions run in list order, and the first failure stops any later ones.
                for (int k = 0; k < sendFuncList.Count; k++)
                {
                    byte rSender = 0;
                    byte rPort = 0;
                    ushort rScanner = 0;
                    string rCom = selectedPortName;
                    // In area mode, the outer loop runs exactly once, and selectAreaList supplies
                    // every target.
                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)//全屏时
                    {
                        var portEntry = isFullScreenSelected ? screenPortInfos.ElementAt(j) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                        List<ScreenPortAddrInfo> portInfoList = portEntry.Value;
                        for (int i = 0, count = isFullScreenSelected ? portInfoList.Count : selectAreaList.Count; i < count; i++)
                        {
                            bool isLast = i == (count - 1);
                            bool alias = isLast && j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1;
                            if (alias)
                            {
                                rCom = portEntry.Key;
                                rSender = isFullScreenSelected ? portInfoList[i].SenderIndex : selectAreaList[i].ScanBoardInfo.SenderIndex;
                                rPort = isFullScreenSelected ? portInfoList[i].PortIndex : selectAreaList[i].ScanBoardInfo.PortIndex;
                                rScanner = isFullScreenSelected ? (ushort)portInfoList[i].MaxConnectIndex : selectAreaList[i].ScanBoardInfo.ConnectIndex;
                            }
                            // Unlike CommonSend, a null send function here reports ParameterError
                            // instead of returning with no result.
                            if (sendFuncList[k] == null)
                            {
                                resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.ParameterError, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                return;
                            }
                            if (!sendFuncList[k](serverProxy, portEntry.Key, (isFullScreenSelected ? portInfoList[i].SenderIndex : selectAreaList[i].ScanBoardInfo.SenderIndex),
                                (isFullScreenSelected ? portInfoList[i].PortIndex : selectAreaList[i].ScanBoardInfo.PortIndex),
                                isFullScreenSelected ? Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[i].ScanBoardInfo.ConnectIndex, isLast, (exArgsList != null && exArgsList.Count != 0) ? exArgsList[k] : null))
                            {
                                resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.ParameterError, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                return;
                            }
                        }
                    }
                    #region 轮训等待
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    CheckResult pollResult = CheckResult.Success;
                    string exMessage = string.Empty;

                    SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor paccessor =
                         new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(serverProxy);
                    Promise<CheckResult> promise = paccessor.ExcuteCheck(serverProxy, new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo
                    {
                        Com = rCom,
                        Sender = rSender,
                        Port = rPort,
                        Scanner = rScanner,
                    }, 500, 600);

                    if (promise != null)
                    {
                        promise.Then(delegate (CheckResult result)
                        {
                            pollResult = result;
                            pollAutoResetEvent.Set();
                        }).Catch(delegate (Exception ex)
                        {
                            exMessage = ex.Message;
                            SystemLogCtrl.Error(ex.Message);
                            pollAutoResetEvent.Set();
                        });
                        bool signaled = pollAutoResetEvent.WaitOne(300000, false);
                        if (signaled)
                        {
                            pollAutoResetEvent.Dispose();
                        }
                        if ((!signaled) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult packageResult;
                            string resultMsg = string.Empty;
                            string statusKey = string.Empty;
                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                packageResult = ReplyPackageResult.ExceptionIn;    // 异常
                                statusKey = "RaiseAnException";
                            }
                            else if (pollResult == CheckResult.DataError)
                            {
                                packageResult = ReplyPackageResult.DataParsingFailure;   // 数据错误
                                statusKey = "DataError";
                            }
                            else
                            {
                                packageResult = ReplyPackageResult.Timeout;    // 超时
                                statusKey = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(statusKey))
                            {
                                statusKey = "Failure";    // 指令失败
                            }
                            resultMsg = Frm_CorrectionConfig.GetLanguageInfo(statusKey) + "！";
                            resultActions(new ResultData { ReplyPackageResult = packageResult, ResultMsg = resultMsg });
                            return;
                        }
                        else
                        {
                            // After each successful poll, the thread sleeps for the
                            // SaveCoefWaitTime setting, in milliseconds, before the next send
                            // function starts. If that setting cannot be parsed as an integer,
                            // Convert throws on this worker thread.
                            int wateTime = Convert.ToInt32(Config.GetSetting("SaveCoefWaitTime"));
                            Thread.Sleep(wateTime);
                        }
                    }
                    else
                    {
                        pollAutoResetEvent.Dispose();
                    }
                    #endregion
                }
                resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！" });
            }).ContinueWith(t => resultActions(SendFaultResult(t, tipStr)), TaskContinuationOptions.OnlyOnFaulted);

        }
        /// <summary>
        /// 多端口灯板发送
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="sendFuncList"></param>
        /// <param name="exArgsList"></param>
        /// <param name="isFullScreenSelected"></param>
        /// <param name="selectAreaList"></param>
        /// <param name="resultActions"></param>
        /// <param name="tipStr"></param>
        internal static void CommonSendEx(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,
            SyveTra.CorrectionProtocol.ScreenOperationMode screenOperationMode,
            List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList,
            int curScreenIndex,
            string selectedPortName,
            List<Func<SyveTra.Message.Client.ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList,
            List<object[]> exArgsList,
            bool isFullScreenSelected,
             List<ScanBoardPosition> selectAreaList,
            Action<ResultData> resultActions, string tipStr = "")
        {

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            //获取当前屏幕的发送卡端口等信息并发送
            if (isFullScreenSelected)
            {
                bool r = GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos);
                if (!r)
                {
                    resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.ParameterError, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") }); return;
                }
            }
            Task.Factory.StartNew(() =>
            {
                for (int k = 0; k < sendFuncList.Count; k++)
                {
                    byte rSender = 0;
                    byte rPort = 0;
                    ushort rScanner = 0;
                    string rCom = selectedPortName;
                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                    {
                        List<ScreenPortAddrInfo> portInfoList = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;
                        for (int i = 0, count = isFullScreenSelected ? portInfoList.Count : selectAreaList.Count; i < count; i++)
                        {
                            bool isLast = i == (count - 1);
                            bool alias = isLast && j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1;
                            if (alias)
                            {
                                rCom = isFullScreenSelected ? screenPortInfos.ElementAt(j).Key : selectedPortName;
                                rSender = isFullScreenSelected ? portInfoList[i].SenderIndex : (byte)selectAreaList[i].SenderIndex;
                                rPort = isFullScreenSelected ? portInfoList[i].PortIndex : (byte)selectAreaList[i].PortIndex;
                                rScanner = isFullScreenSelected ? (ushort)portInfoList[i].MaxConnectIndex : (ushort)selectAreaList[i].ScanBdIndex;
                            }
                            if (sendFuncList[k] == null)
                            {
                                // A null send function ends the task silently, with no call to
                                // resultActions.
                                return;
                            }
                            if (!sendFuncList[k](serverProxy, isFullScreenSelected ? screenPortInfos.ElementAt(j).Key : selectedPortName, (isFullScreenSelected ? portInfoList[i].SenderIndex : (byte)selectAreaList[i].SenderIndex),
                                (isFullScreenSelected ? portInfoList[i].PortIndex : (byte)selectAreaList[i].PortIndex),
                                isFullScreenSelected ? Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[i].ScanBdIndex, isLast, (exArgsList != null && exArgsList.Count != 0) ? exArgsList[k] : null))
                            {
                                // resultActions may be null in this overload, so every call to it
                                // is guarded.
                                if (resultActions != null)
                                {
                                    resultActions(new ResultData { ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult.ParameterError, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                }
                                return;
                            }
                        }
                    }

                    ScanBoardPosition scanBoardPosition;
                    // The last target may carry -1 or 255 as a sender or port, or -1 or 65535 as a
                    // scanner index. It is resolved to a live receiving card before polling, so
                    // the poll goes to a real address.
                    scanBoardPosition = GetScanBoardPositionAlive(new ScanBoardPosition() { SenderIndex = rSender, PortIndex = rPort, ScanBdIndex = rScanner }, serverProxy, rCom, ledDisplayInfoList[curScreenIndex]);//获取单组接口卡信息

                    #region 轮训等待
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    CheckResult pollResult = CheckResult.Success;
                    string exMessage = string.Empty;

                    SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor paccessor =
                         new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(serverProxy);
                    Promise<CheckResult> promise = paccessor.ExcuteCheck(serverProxy, new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo
                    {
                        Com = rCom,
                        Sender = (byte)scanBoardPosition.SenderIndex,
                        Port = (byte)scanBoardPosition.PortIndex,
                        Scanner = (ushort)scanBoardPosition.ScanBdIndex,
                    }, 500, 600);

                    if (promise != null)
                    {
                        promise.Then(delegate (CheckResult result)
                        {
                            pollResult = result;
                            pollAutoResetEvent.Set();
                        }).Catch(delegate (Exception ex)
                        {
                            exMessage = ex.Message;
                            SystemLogCtrl.Error(ex.Message);
                            pollAutoResetEvent.Set();
                        });
                        // This wait is 600000 ms, ten minutes, which is twice the limit used by
                        // the other two send paths. A timeout, a non-success result or a caught
                        // exception each end the whole send with an error and skip any remaining
                        // send functions.
                        bool signaled = pollAutoResetEvent.WaitOne(600000, false);
                        if (signaled)
                        {
                            pollAutoResetEvent.Dispose();
                        }
                        if ((!signaled) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult packageResult;
                            string resultMsg = string.Empty;
                            string statusKey = string.Empty;
                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                packageResult = ReplyPackageResult.ExceptionIn;    // 异常
                            }
                            else if (pollResult == CheckResult.DataError)
                            {
                                packageResult = ReplyPackageResult.DataParsingFailure;   // 数据错误
                            }
                            else
                            {
                                packageResult = ReplyPackageResult.Timeout;    // 超时
                                statusKey = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(statusKey))
                            {
                                statusKey = packageResult.ToString();    // 指令失败
                            }
                            try
                            {
                                resultMsg = Frm_CorrectionConfig.GetLanguageInfo(statusKey) + "！";
                            }
                            catch (Exception ex)
                            {
                                SystemLogCtrl.Error(ex.Message);
                            }
                            if (resultActions != null)
                            {
                                resultActions(new ResultData { ReplyPackageResult = packageResult, ResultMsg = resultMsg });
                            }
                            return;
                        }
                    }
                    else
                    {
                        pollAutoResetEvent.Dispose();
                    }
                    #endregion
                }
                if (resultActions != null)
                {
                    resultActions(new ResultData { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！" });
                }
            }).ContinueWith(t =>
            {
                ResultData fault = SendFaultResult(t, tipStr);
                resultActions?.Invoke(fault);
            }, TaskContinuationOptions.OnlyOnFaulted);

        }

        /// <summary>
        /// This returns a position for polling. Fields that are already valid pass through
        /// unchanged.
        /// </summary>
        public static ScanBoardPosition GetScanBoardPositionAlive(ScanBoardPosition scanBoard, SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Resolution stops at the first field found unset. A missing sender replaces the whole
            // position. A missing port also forces the scanner index to 0. A missing scanner index
            // is set to 0 alone.
            if (scanBoard.SenderIndex == -1 || scanBoard.SenderIndex == 255)
            {
                //若发送卡的位置为空，说明该Com下没有发送卡，搜索下有扫描卡的位置,获取有接收卡
                scanBoard = GetScanBoardLinkNew(serverProxy, selectedPortName, ledDisplay);
            }
            else if (scanBoard.PortIndex == -1 || scanBoard.PortIndex == 255)
            {
                // The port is looked up from the sender's link. The scanner is then set to 0,
                // since with only one receiving card behind the sender, that card sits at index 0.
                scanBoard.PortIndex = GetSenderLink(serverProxy, selectedPortName, scanBoard.SenderIndex);

                //发送卡下面只有一个接受卡时有扫描卡位置，接口卡位置为0
                scanBoard.ScanBdIndex = 0;
            }
            else if (scanBoard.ScanBdIndex == -1 || scanBoard.ScanBdIndex == 65535)
            {
                // A sender and port that are known but with no scanner index fall back to the
                // first card on that port.
                scanBoard.ScanBdIndex = 0;
            }
            return scanBoard;
        }

        /// <summary>
        /// 查询屏体当前启用的层数
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        internal static int GetUploadLayer(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,
            string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            int upLayer = -1;
            SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo scanInfo = GetAliveScan(
                serverProxy, selectedPortName, ledDisplay);

            SyveTra.GigabitSystem.Common.ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
            if (scanInfo != null)
            {
                scanBoardInfo.SenderIndex = scanInfo.Sender;
                scanBoardInfo.PortIndex = scanInfo.Port;
                scanBoardInfo.ScanBdIndex = scanInfo.Scanner;
            }
            else
            {
                ScanBoardRegionInfo scan;
                // When no live scan is found, the first scanboard in the display's list is used
                // instead.
                ledDisplay.GetFirstScanBoardInList(out scan);
                scanBoardInfo.SenderIndex = scan.SenderIndex;
                scanBoardInfo.PortIndex = scan.PortIndex;
                scanBoardInfo.ScanBdIndex = scan.ConnectIndex;
            }
            string bdLink = scanBoardInfo.SenderIndex.ToString() + "-" + scanBoardInfo.PortIndex.ToString()
                + "-" + scanBoardInfo.ScanBdIndex.ToString();

            SystemLogCtrl.Info(string.Format("GetUploadLayer >> 接收卡位置：{0}", bdLink));

            //检查接收卡是否处于空闲状态
            bool isFree = CheckRandomScannerIsFree(serverProxy, selectedPortName, scanBoardInfo);
            // Layers are read only from an idle card. A busy card returns -1 without reading
            // anything.
            if (!isFree)
            {
                SystemLogCtrl.Info("GetUploadLayer >> 轮询失败：接收卡忙绿 ");
                return upLayer;
            }
            //读层数
            byte[] data = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardInfo.SenderIndex
                , (byte)scanBoardInfo.PortIndex
                , (ushort)scanBoardInfo.ScanBdIndex, 0x0200022A, "GetUploadLayer", 1);
            if (data != null && data.Length != 0)
            {
                // Only the low 4 bits of the first byte carry the layer count, and 0 in those bits
                // is read as 4 layers. Example: 0x38 gives 8, 0x20 gives 4, 0x0F gives 15. The
                // result stays -1 when the read returns null or no bytes.
                upLayer = (data[0] & 0x0F) == 0 ? 4 : (data[0] & 0x0F);
            }
            return upLayer;
        }
    }
}
