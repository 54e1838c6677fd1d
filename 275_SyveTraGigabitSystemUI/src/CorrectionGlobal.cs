using RSG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using LctServerBaseProxy = SyveTra.Message.Client.ILCTServerBaseProxy;
using SyveTra.GigabitSystem.PollingScannerRegister;
using Nova.Lct.Framework.Common.Config;
using Nova.Correct.QuickViewCorrect;

// ReSharper disable once CheckNamespace
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗口通用类
    /// </summary>
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 当前屏或者箱体
        /// </summary>
        internal static string CurrentScreenOrCabID
        {
            get;
            set;
        }


        #region 改模组标志

        /// <summary>
        /// 存放模组模块ID集合
        /// </summary>
        internal static Dictionary<String, String> AllModuleIDInfos
        {
            get;

            set;
        }

        internal static List<string> AllModuleIDList
        {
            get;
            set;
        }

        #endregion

        internal static int MultiLightLayers_scan
        {
            get;
            set;
        }

        internal static CorrectionHttpType HttpType { get; set; }


        /// <summary>
        /// 返回两个日期相差天数、小时数、分钟数、秒数、毫秒数 
        /// 
        /// </summary> 
        /// <param name="DateTime1">日期1</param> 
        /// <param name="DateTime2">日期2</param> 
        /// <returns></returns> 
        internal static string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            string dateDiff = null;
            try
            {

                TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
                TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
                // Duration() drops the sign, so argument order does not matter. For example, a gap
                // of 1 day 2 h 3 min 4.005 s gives "1天2小时3分钟4秒5毫秒". Days is unbounded; the other
                // parts wrap at 24, 60, 60 and 1000.
                TimeSpan ts = ts1.Subtract(ts2).Duration();
                dateDiff = ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分钟" + ts.Seconds.ToString() + "秒" + ts.Milliseconds.ToString() + "毫秒";
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
            // Returns null if anything in the try block throws. The error is only logged.
            return dateDiff;
        }

        /// <summary>
        /// 获取文字提示标志
        /// </summary>
        /// <returns></returns>
        internal static string GetTipTag()
        {
            // Reads the shared CorrectionCoefType. Any value without a branch here yields an empty
            // string and no lookup is made.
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
            else if (CorrectionCoefType == CoefType2.DynamicCorrection)
            {
                // This type is looked up under the key "SelfAdaptionCorrection", not under its own
                // name.
                return Frm_CorrectionConfig.GetLanguageInfo("SelfAdaptionCorrection");
            }
            else
            {
                return string.Empty;   
            }
        }

        /// <summary>
        /// 获取文字提示标志
        /// </summary>
        /// <returns></returns>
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
            else if (coefType == CoefType2.DynamicCorrection)
            {
                return Frm_CorrectionConfig.GetLanguageInfo("SelfAdaptionCorrection");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 判断消息包是否完成 
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        internal static bool IsCompleteOK(PackageBase pack)
        {
            // All three layers must succeed: package handling, port communication and the hardware
            // acknowledgement.
            return (pack.PackResult == PackageResults.ok) && (pack.CommResult == Nova.IO.Port.CommResults.Successful) &&
                    (pack.AckCode == AckCodes.OK);
        }

        /// <summary>
        /// 获取当前屏体情景模式的端口信息 
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CommonSend.cs holds fuller
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            screenPortInfos = null;
            // Passes only when curScreenIndex < Count. For example, with 3 screens index 3 fails.
            // An empty list fails for every index of 0 or more.
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }

            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName,
                ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos, false);
            // An empty port dictionary counts as failure even when the index was in range.
            return screenGetPortEnum != ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        /// <summary>
        /// 获取当前屏体情景模式的端口信息 
        /// </summary>
        /// <param name="screenOperationMode"></param>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="phyDisplayInfoList"></param>
        /// <param name="curScreenIndex"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="screenPortInfos"></param>
        /// <returns></returns>
        internal static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }

            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName,
                ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            // Same rule as the flat overload. Here the entries are grouped by display under each
            // com key.
            return screenGetPortEnum != ScreenGetPortEnum.IndexOut && screenPortInfos.Count != 0;
        }

        /// <summary>
        /// 预先处理发送异步参数
        /// </summary>
        /// <param name="physicalDisplayInfo"></param>
        /// <param name="commPort"></param>
        /// <param name="isFullScreenSelected"></param>
        /// <param name="isSingleCombScreen"></param>
        /// <param name="selectAreaList"></param>
        internal static void CommonSendArgsHandle(PhysicalDisplayInfo physicalDisplayInfo, string commPort, ref bool isFullScreenSelected, ref bool isSingleCombScreen, ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // Only a port holding exactly one LED display is turned into an explicit area list.
            // Otherwise the ref arguments keep the values the caller passed.
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic[commPort].Count == 1)
            {
                var ledInfo = physicalDisplayInfo.LedInfoDic[commPort][0];
                // The area comes from the first screen of the combination, with its position and
                // size truncated to int.
                var areaScanBdList = ledInfo.GetAreaScanBdList(new Rectangle((int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth, (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < areaScanBdList.Count; i++)
                {
                    // Each scan board becomes an area with no rectangle list and its own X,Y as
                    // origin.
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(areaScanBdList[i], (List<Rectangle>)null, new Point((int)areaScanBdList[i].X,
                        (int)areaScanBdList[i].Y)));
                }
                // With isFullScreenSelected false, the first CommonSendEx overload, which takes
                // this list type, reads its addresses from selectAreaList.
                isFullScreenSelected = false;
                isSingleCombScreen = true;
            }
        }
#endif


        #region 保存处理

        #region 情景模式

        /// <summary>
        /// Logs the exception of a faulted send task and returns the ExceptionIn result reported for it.
        /// </summary>
        private static ResultData SendFaultResult(Task t, string tipStr)
        {
            SystemLogCtrl.Error(t.Exception.ToString());
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" };
        }

        /// <summary>
        /// 情景模式下通用保存处理
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenOperationMode">当前操作的屏体情景模式</param>
        /// <param name="ledDisplayInfoList">保存当前选中屏体的信息</param>
        /// <param name="phyDisplayInfoList">保存当前选中物理屏的信息</param>
        /// <param name="curScreenIndex">当前屏体所在List的索引</param>
        /// <param name="selectedPortName">当前选中的串口名字</param>
        /// <param name="sendFunc">某参数设置方法</param>
        /// <param name="exArgs">参数设置方法用到的其他额外参数</param>
        /// <param name="resultAction">通讯结果返回处理</param>
        /// <param name="tipStr">提示消息</param>
        internal static void CommonSend(LctServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, Func<LctServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> sendFunc, object[] exArgs, Action<ResultData> resultAction, string tipStr = "")
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;

            if (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList,
                    curScreenIndex, selectedPortName, out screenPortInfos))
            {
                // Only this failure is reported on the caller's thread. Every later result comes
                // from the background task, so a resultAction that touches controls has to marshal
                // to the UI thread.
                resultAction(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") });
                SystemLogCtrl.Error("CommonSend :获取屏体信息失败！");
                return;
            }

            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> screenPortInfo in screenPortInfos)
            {
                foreach (ScreenPortAddrInfo screenPortAddr in screenPortInfo.Value)
                {
                    // Every com-sender-port triple is logged before any send, even when everything
                    // succeeds.
                    SystemLogCtrl.Error($"CommonSend : {screenPortInfo.Key}-{screenPortAddr.SenderIndex}-{screenPortAddr.PortIndex};");
                }
            }

            //开始线程去发送数据
            Task.Factory.StartNew(() =>
            {
                // These stay zero if the last com port's address list is empty.
                byte pollSender = 0;
                byte pollPort = 0;
                ushort pollScanner = 0;
                // Keys and Values of an unmodified dictionary enumerate in the same order, so
                // ElementAt(i) on both refers to the same entry. Each ElementAt call walks the
                // dictionary from the start.
                for (int i = 0; i < screenPortInfos.Count; i++)
                {
                    var value = screenPortInfos.Values.ElementAt(i);
                    for (int j = 0, count = value.Count; j < count; j++)
                    {
                        // isLast marks the last address of the current com port and is passed to
                        // sendFunc. isLastAddr marks the last address of the whole set and only
                        // chooses the poll target.
                        bool isLast = j == count - 1;
                        bool isLastAddr = isLast && (i == screenPortInfos.Count - 1);

                        if (isLastAddr)
                        {
                            // The lambda captures the selectedPortName parameter, so this
                            // reassignment is what the poll below reads. It makes the poll use the
                            // com key of the final address sent.
                            selectedPortName = screenPortInfos.ElementAt(i).Key;
                            pollSender = value[j].SenderIndex;
                            pollPort = value[j].PortIndex;
                            // Sends go to the broadcast scanner address, so the poll needs one
                            // concrete card. It uses the MaxConnectIndex of the last port.
                            pollScanner = (ushort)value[j].MaxConnectIndex;
                        }

                        if (sendFunc == null) return;

                        if (!sendFunc(serverProxy, screenPortInfos.ElementAt(i).Key, value[j].SenderIndex, value[j].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, isLast, exArgs))
                        {
                            // The first failed send ends the task. The remaining addresses are
                            // skipped and no polling runs.
                            resultAction(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                            return;
                        }
                    }
                }

                //轮询
                AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                CheckResult pollResult = CheckResult.Success;
                string exMessage = string.Empty;
                PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
                SystemLogCtrl.Error(
                    $"CommonSend 轮训通信口 : {selectedPortName}-{pollSender}-{pollPort}-{pollScanner};");
                var promise = accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                {
                    Com = selectedPortName,
                    Sender = pollSender,
                    Port = pollPort,
                    Scanner = pollScanner
                }, 500, 600);
                // When ExcuteCheck returns null, no polling happens and the task falls through to
                // report Success.
                if (promise != null)
                {
                    // The callbacks may run on another thread. pollResult and exMessage are read
                    // only after WaitOne has returned.
                    promise.Then(result =>
                    {
                        pollResult = result;
                        pollAutoResetEvent.Set();
                    }).Catch(ex =>
                    {
                        exMessage = ex.Message;
                        SystemLogCtrl.Error(ex.Message);
                        pollAutoResetEvent.Set();
                    });
                    // The wait gives up after 300000 ms, that is 5 minutes. On a timeout
                    // pollResult still holds its initial Success and exMessage is still empty, so
                    // the branches below treat it as HardWareTimeout.
                    bool signaled = pollAutoResetEvent.WaitOne(300000);
                    if (signaled)
                    {
                        pollAutoResetEvent.Dispose();
                    }
                    if (!signaled || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult replyResult;
                        string message = string.Empty;
                        string langInfo = string.Empty;

                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            // An exception from the promise takes precedence over any poll result.
                            // Its language key is the enum name "RaiseAnException".
                            replyResult = ReplyPackageResult.ExceptionIn;
                            langInfo = ReplyPackageResult.ExceptionIn.ToString();
                        }
                        else if (pollResult == CheckResult.DataError)
                        {
                            // No key is set here, so the fallback below looks up the enum name
                            // "DataError".
                            replyResult = ReplyPackageResult.DataParsingFailure;
                        }
                        else
                        {
                            // Any other non-Success result lands here, and so does a wait that ran
                            // out.
                            replyResult = ReplyPackageResult.Timeout;
                            langInfo = "HardWareTimeout";
                        }
                        // The fallback key is the enum name of the chosen result.
                        if (string.IsNullOrEmpty(langInfo)) langInfo = replyResult.ToString();

                        // If the lookup throws, message stays empty but resultAction is still
                        // called with the failure code.
                        try
                        {
                            message = Frm_CorrectionConfig.GetLanguageInfo(langInfo) + "！";
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error(ex.Message);
                        }
                        resultAction(new ResultData() { ReplyPackageResult = replyResult, ResultMsg = message });
                        return;
                    }
                }
                else
                {
                    pollAutoResetEvent.Dispose();
                }

                resultAction(new ResultData()
                {
                    ReplyPackageResult =
                      ReplyPackageResult.Success,
                    ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！"
                });
            }).ContinueWith(t => resultAction(SendFaultResult(t, tipStr)), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 情景模式下通用保存处理
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenOperationMode">当前操作的屏体情景模式</param>
        /// <param name="ledDisplayInfoList">保存当前选中屏体的信息</param>
        /// <param name="phyDisplayInfoList">保存当前选中物理屏的信息</param>
        /// <param name="curScreenIndex">当前屏体所在List的索引</param>
        /// <param name="selectedPortName">当前选中的串口名字</param>
        /// <param name="sendFuncList">参数设置方法集合</param>
        /// <param name="exArgsList">参数设置方法用到的其他额外参数集合</param>
        /// <param name="isFullScreenSelected">是否选择的全屏</param>
        /// <param name="selectAreaList">选中的部分区域信息(当isFullScreenSelected为false时必须传入此参数)</param>
        /// <param name="resultActions">通讯结果返回处理</param>
        /// <param name="tipStr">提示消息</param>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.CommonSend.cs holds fuller
        internal static void CommonSendEx(LctServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, List<Func<LctServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList, bool isFullScreenSelected, List<ScanBoardSelectedAreaInfo> selectAreaList, Action<ResultData> resultActions, string tipStr = "")
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;

            // In partial mode the screen lookup is skipped and screenPortInfos stays null. Every
            // address then comes from selectAreaList, which must be non-null.
            if (isFullScreenSelected && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList,
                    curScreenIndex, selectedPortName, out screenPortInfos))
            {
                resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") });
                return;
            }


            //开始线程去发送数据
            Task.Factory.StartNew(() =>
            {
                // Order is by function. Each send function goes over all addresses and is polled
                // to completion before the next function starts.
                for (int i = 0; i < sendFuncList.Count; i++)
                {
                    byte pollSender = 0;
                    byte pollPort = 0;
                    ushort pollScanner = 0;
                
                    // Partial mode runs this loop once, and the com port is then always
                    // selectedPortName.
                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                    {
                        List<ScreenPortAddrInfo> value = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;

                        for (int k = 0, count = isFullScreenSelected ? value.Count : selectAreaList.Count; k < count; k++)
                        {
                            bool isLast = k == count - 1;
                            bool isLastAddr = isLast && (j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1);
                            if (isLastAddr)
                            {
                                pollSender = isFullScreenSelected ? value[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex;
                                pollPort = isFullScreenSelected ? value[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex;
                                // In partial mode the poll targets the last selected board itself
                                // by its ConnectIndex, not a port's highest index.
                                pollScanner = isFullScreenSelected ? (ushort)value[k].MaxConnectIndex : selectAreaList[k].ScanBoardInfo.ConnectIndex;
                            }

                            if (sendFuncList[i] == null)
                            {
                                // A null function is reported as a failure and ends the task.
                                resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                return;
                            }

                            // Full screen broadcasts per com key, while partial mode addresses
                            // each chosen board. A non-empty exArgsList is indexed by i, so it
                            // needs at least one entry per send function.
                            if (!sendFuncList[i](serverProxy, isFullScreenSelected ? screenPortInfos.ElementAt(j).Key : selectedPortName, isFullScreenSelected ? value[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex, isFullScreenSelected ? value[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex, isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[k].ScanBoardInfo.ConnectIndex, isLast, exArgsList != null && exArgsList.Count != 0 ? exArgsList[i] : null))
                            {
                                resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                return;
                            }
                        }
                    }

                    //轮询
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    CheckResult pollResult = CheckResult.Success;
                    string exMessage = string.Empty;
                    PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
                    var promise = accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                    {
                        Com = selectedPortName,
                        Sender = pollSender,
                        Port = pollPort,
                        Scanner = pollScanner
                    }, 500, 600);
                    if (promise != null)
                    {
                        promise.Then(result =>
                        {
                            pollResult = result;
                            pollAutoResetEvent.Set();
                        }).Catch(ex =>
                        {
                            exMessage = ex.Message;
                            SystemLogCtrl.Error(ex.Message);
                            pollAutoResetEvent.Set();
                        });
                        if (!pollAutoResetEvent.WaitOne(300000) || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult replyResult;
                            string message = string.Empty;
                            string langInfo = string.Empty;

                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                replyResult = ReplyPackageResult.ExceptionIn;
                                langInfo = ReplyPackageResult.ExceptionIn.ToString();
                            }
                            else if (pollResult == CheckResult.DataError)
                            {
                                replyResult = ReplyPackageResult.DataParsingFailure;
                                // The key is set explicitly here, so the "Failure" fallback below
                                // applies only when a branch leaves it empty.
                                langInfo = "DataError";
                            }
                            else
                            {
                                replyResult = ReplyPackageResult.Timeout;
                                langInfo = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(langInfo)) langInfo = "Failure";
                            message = Frm_CorrectionConfig.GetLanguageInfo(langInfo) + "！";
                            resultActions(new ResultData() { ReplyPackageResult = replyResult, ResultMsg = message });
                            return;
                        }

                        // The setting is read again on every pass. A missing setting gives null,
                        // which Convert.ToInt32 turns into 0 ms. A non-numeric value throws
                        // FormatException.
                        var spaceTimeStr = Nova.Lct.Framework.Common.Config.Config.GetSetting("SaveCoefWaitTime");
                        var spaceTime = Convert.ToInt32(spaceTimeStr);

                        // The pause runs only after a successful poll, and only when a promise was
                        // returned.
                        Thread.Sleep(spaceTime);
                    }
                }
                resultActions(new ResultData()
                {
                    ReplyPackageResult =
                      ReplyPackageResult.Success,
                    ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！"
                });
            });
        }
#endif

        /// <summary>
        /// 情景模式下通用保存处理(有延时时间)
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="screenOperationMode">当前操作的屏体情景模式</param>
        /// <param name="ledDisplayInfoList">保存当前选中屏体的信息</param>
        /// <param name="phyDisplayInfoList">保存当前选中物理屏的信息</param>
        /// <param name="curScreenIndex">当前屏体所在List的索引</param>
        /// <param name="selectedPortName">当前选中的串口名字</param>
        /// <param name="sendFuncList">参数设置方法集合</param>
        /// <param name="exArgsList">参数设置方法用到的其他额外参数集合</param>
        /// <param name="isFullScreenSelected">是否选择的全屏</param>
        /// <param name="selectAreaList">选中的部分区域信息(当isFullScreenSelected为false时必须传入此参数)</param>
        /// <param name="resultActions">通讯结果返回处理</param>
        /// <param name="delayTime">保存延时时间</param>
        /// <param name="tipStr">提示消息</param>
        internal static void CommonSendEx(LctServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, List<Func<LctServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList, bool isFullScreenSelected, List<ScanBoardPosition> selectAreaList, Action<ResultData> resultActions, int delayTime, string tipStr = "")
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;

            if (isFullScreenSelected && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList,
                    curScreenIndex, selectedPortName, out screenPortInfos))
            {
                resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed") });
                return;
            }


            //开始线程去发送数据
            Task.Factory.StartNew(() =>
            {
                for (int i = 0; i < sendFuncList.Count; i++)
                {
                    byte pollSender = 0;
                    byte pollPort = 0;
                    ushort pollScanner = 0;
                    string pollCom = selectedPortName;
                    ScanBoardPosition screenScanBdPosition;
                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                    {
                        List<ScreenPortAddrInfo> value = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;

                        for (int k = 0, count = isFullScreenSelected ? value.Count : selectAreaList.Count; k < count; k++)
                        {
                            bool isLast = k == count - 1;
                            bool isLastAddr = isLast && (j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1);
                            if (isLastAddr)
                            {
                                pollCom = isFullScreenSelected ? screenPortInfos.ElementAt(j).Key : selectedPortName;
                                pollSender = isFullScreenSelected ? value[k].SenderIndex : (byte)selectAreaList[k].SenderIndex;
                                pollPort = isFullScreenSelected ? value[k].PortIndex : (byte)selectAreaList[k].PortIndex;
                                pollScanner = isFullScreenSelected ? (ushort)value[k].MaxConnectIndex : (ushort)selectAreaList[k].ScanBdIndex;
                            }

                            if (sendFuncList[i] == null) return;

                            // Full-screen sends go to each dictionary key, as in the other
                            // overloads; partial mode uses selectedPortName.
                            if (!sendFuncList[i](serverProxy, isFullScreenSelected ? screenPortInfos.ElementAt(j).Key : selectedPortName, isFullScreenSelected ? value[k].SenderIndex : (byte)selectAreaList[k].SenderIndex, isFullScreenSelected ? value[k].PortIndex : (byte)selectAreaList[k].PortIndex, isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[k].ScanBdIndex, isLast, exArgsList != null && exArgsList.Count != 0 ? exArgsList[i] : null))
                            {
                                // In this overload resultActions may be null, so each report is
                                // guarded.
                                if (resultActions != null)
                                {
                                    resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "！" });
                                }
                                return;
                            }
                        }
                    }
                    // The poll target is the position returned by GetScanBoardPositionAlive, not
                    // the raw last address picked by the loop.
                    screenScanBdPosition = GetScanBoardPositionAlive(new ScanBoardPosition() { SenderIndex = pollSender, PortIndex = pollPort, ScanBdIndex = pollScanner }, serverProxy, pollCom, ledDisplayInfoList[curScreenIndex]);
                    //轮询
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    CheckResult pollResult = CheckResult.Success;
                    string exMessage = string.Empty;
                    PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
                    var promise = accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                    {
                        Com = pollCom,
                        Sender = (byte)screenScanBdPosition.SenderIndex,
                        Port = (byte)screenScanBdPosition.PortIndex,
                        Scanner = (ushort)screenScanBdPosition.ScanBdIndex
                    }, 500, 1200);
                    if (promise != null)
                    {
                        promise.Then(result =>
                        {
                            pollResult = result;
                            pollAutoResetEvent.Set();
                        }).Catch(ex =>
                        {
                            exMessage = ex.Message;
                            SystemLogCtrl.Error(ex.Message);
                            pollAutoResetEvent.Set();
                        });
                        // Same check as the other overloads, but the wait is 600000 ms, that is 10
                        // minutes.
                        bool signaled = pollAutoResetEvent.WaitOne(600000);
                        if (signaled)
                        {
                            pollAutoResetEvent.Dispose();
                        }
                        if (!signaled || pollResult != CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult replyResult;
                            string message = string.Empty;
                            string langInfo = string.Empty;

                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                replyResult = ReplyPackageResult.ExceptionIn;
                                langInfo = ReplyPackageResult.ExceptionIn.ToString();
                            }
                            else if (pollResult == CheckResult.DataError)
                            {
                                replyResult = ReplyPackageResult.DataParsingFailure;
                            }
                            else
                            {
                                replyResult = ReplyPackageResult.Timeout;
                                langInfo = "HardWareTimeout";
                            }
                            if (string.IsNullOrEmpty(langInfo)) langInfo = replyResult.ToString();

                            try
                            {
                                message = Frm_CorrectionConfig.GetLanguageInfo(langInfo) + "！";
                            }
                            catch (Exception ex)
                            {
                                SystemLogCtrl.Error(ex.Message);
                            }
                            if (resultActions != null)
                            {
                                resultActions(new ResultData() { ReplyPackageResult = replyResult, ResultMsg = message });
                            }
                            return;
                        }
                    }
                    else
                    {
                        pollAutoResetEvent.Dispose();
                    }

                    // A positive delayTime adds a pause after each function's successful poll,
                    // including the last one. Zero or less skips it.
                    if (delayTime > 0)
                    {
                        CustomTransform.Delay(delayTime, 2);
                    }
                }
                if (resultActions != null)
                {
                    resultActions(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！" });
                }
            }).ContinueWith(t =>
            {
                ResultData fault = SendFaultResult(t, tipStr);
                resultActions?.Invoke(fault);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        #endregion

        #endregion
    }

}
