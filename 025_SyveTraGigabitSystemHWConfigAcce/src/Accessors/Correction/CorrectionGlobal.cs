/*
 * Keeps the current correction screen selection and coefficient type in static fields, and
 * provides the helpers that map selected pixel areas onto scan boards, read coefficient blocks
 * from area files, and read or write sender and scan-board registers through ILCTServerBaseProxy.
 * Nearly every hardware helper builds a PackageRequestWriteData or PackageRequestReadData, sends
 * it, and blocks on an AutoResetEvent until the reply callback records the outcome. CommonSend and
 * the two CommonSendEx overloads run such per-board helpers across a screen on a worker task, then
 * poll the last addressed board until it reports free, and report through result callbacks.
 * SetEffectSwitch and XbitSwitchStatue chain register writes with busy checks, while
 * GetScanFunction caches each display's capability bits in FunctionInfoDic so that IsSupport can
 * answer without reading the hardware again.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    using Assistant;
    using Common;
    using CorrectionProtocol;
    using DataClass;
    using Database;
    using Global;
    using GlobalCommand;
    using HWConfigAccessor.Accessors.PollingScannerRegister;
    using Lct.DataManager;
    using Lct.DataManager.Common;
    using LctCommon;
    using Log;
    using Message.Client;
    using Model;
    using Models;
    using Nova.Database.Common;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.Correction.AreaFileOperate;
    using SyveTra.Correction.CorrectionFileGroupV2;
    using SyveTra.GigabitSystem.HardwareInfomation.Topology;
    using SyveTra.GigabitSystem.SupperDisplayUtil;
    using SyveTra.GigabitSystem.UI;
    using Nova.Lct.Framework.Common;
    using Nova.Lct.Framework.Common.Other.AsyncCommand;
    using Nova.Lct.Framework.Common.Other.EventHandlers;
    using Nova.Lct.Framework.Common.UploadEventArgs;
    using Nova.Lct.Framework.Global;
    using Nova.Message.Common;
    using Nova.Xml.Serialization.XmlSerializableObject;
    using RSG;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// 校正全局类。
    /// </summary>
    public class CorrectionGlobal
    {
        public static int RowCount = 0;   //校正矩阵行数
        public static int ColumnCount = 0;   //校正矩阵列数
        public static PhysicalDisplayInfo PhysicalDisplayInfo = null; //当前选中的模组串口物理屏信息
        public static PhysicalDisplayInfo PhysicalDisplayInfo_Comb = null; //完整的物理屏信息(组合)
        public static ILEDDisplayInfo LEDDisplayInfo_Single = null; //单屏信息
        public static ILEDDisplayInfo LEDDisplayInfo = null; //当前选中的单屏的LedInfo
        public static DataFileType DataFileType = DataFileType.Unknown;    //数据文件类型；
        /// <summary>
        /// Read by the parameterless GetTipTag; while it holds UnKnown, or any type that method
        /// does not list, the label returned is an empty string.
        /// </summary>
        public static CoefType2 CorrectionCoefType = CoefType2.UnKnown;
        /// <summary>
        /// SetKillScreenDisplay branches on this value: SingleMachine takes the addresses from
        /// LEDDisplayInfo_Single, LianJi takes them from every port of PhysicalDisplayInfo_Comb,
        /// and any other value collects no addresses, so nothing is sent.
        /// </summary>
        public static ScreenOperationMode ScreenOperationMode = ScreenOperationMode.Unknown; //屏操作模式（单机，联机）

        /// <summary>
        /// 数据库访问类型（DB，SqlLite）
        /// </summary>
        public static AccessDatabaseType AccessDbType = AccessDatabaseType.DataBase;

        /// <summary>
        /// 当前屏索引。
        /// </summary>
        public static int CurrentScreenIndex = -1;

        /// <summary>
        /// 当前屏功能信息。
        /// </summary>
        public static Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionList, bool>>> FunctionInfoDic = new Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionList, bool>>>();

        /// <summary>
        /// 当前被选中的层索引列表。
        /// </summary>
        public static List<byte> SelectLayerIndeices = null;

        /// <summary>
        /// 校正系数读取事件。
        /// </summary>
        public static AutoResetEvent CommonCoefReadEvent = new AutoResetEvent(false);

        /// <summary>
        /// The is resend coef module click
        /// </summary>
        public static bool IsResendCoefModuleClick = false;
        public static bool IsUseExtendScreen = false;
        public static bool IsOnlineCorrectionSwitch = false;
        public static bool MultiLayerCorrectionIsSupport = false;

        /// <summary>
        /// The _sender prop
        /// </summary>
        static SenderProperty _senderProp = new SenderProperty();
        /// <summary>
        /// Tag passed with the special-register read in GetConnectAddr, so replies to that read
        /// carry a fixed, recognisable tag.
        /// </summary>
        static readonly string STR_TAG_ISpecialRegister = "ISpecialRegister";

        /// <summary>
        /// 获取校正提示语。
        /// </summary>
        /// <returns></returns>
        public static string GetTipTag()
        {
            // Each supported CoefType2 maps to its own fixed label, checked in a fixed order; any
            // other value, including UnKnown, falls through to string.Empty, so callers can treat
            // an empty result as "no label for this type". This overload reads the shared static
            // CorrectionCoefType, which must have been set beforehand.
            if (CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                return "全灰阶校正";
            }

            if (CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                return "亮暗线修正";
            }

            if (CorrectionCoefType == CoefType2.CommonCorrection)
            {
                return "逐点校正";
            }

            if (CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                return "逐点低灰校正";
            }

            if (CorrectionCoefType == CoefType2.BlueWhiteCorrection)
            {
                return "逐点蓝白校正";
            }

            return string.Empty;
        }

        /// <summary>
        /// 获取校正提示语。
        /// </summary>
        /// <param name="coefType">系数类型</param>
        /// <returns></returns>
        public static string GetTipTag(CoefType2 coefType)
        {
            // Same mapping as the parameterless overload, but for the passed type, so the result
            // does not depend on the shared static CorrectionCoefType.
            if (coefType == CoefType2.MultiLayerBrightCorrection)
            {
                return "全灰阶校正";
            }

            if (coefType == CoefType2.BrightDarkLineFix)
            {
                return "亮暗线修正";
            }

            if (coefType == CoefType2.CommonCorrection)
            {
                return "逐点校正";
            }

            if (coefType == CoefType2.LowLumCorrection)
            {
                return "逐点低灰校正";
            }

            if (coefType == CoefType2.BlueWhiteCorrection)
            {
                return "逐点蓝白校正";
            }

            return string.Empty;
        }

        /// <summary>
        /// 获取当前屏部分信息。
        /// </summary>
        /// <param name="screenOperationMode">屏幕操作模式:单屏联机</param>
        /// <param name="ledDisplayInfoList">单屏信息列表</param>
        /// <param name="phyDisplayInfoList">串口屏信息列表</param>
        /// <param name="curScreenIndex">当前屏索引</param>
        /// <param name="selectedPortName">选中的串口名称</param>
        /// <param name="screenPortInfos">当前屏部分信息</param>
        /// <returns></returns>
        public static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            // The out value is cleared first, so a caller never sees a dictionary from an earlier
            // call when this method returns false early.
            screenPortInfos = null;
            // Count - 1 < curScreenIndex rejects an index past the end: with three displays, index
            // 3 gives 2 < 3 and the method returns false. A null list is rejected too. A negative
            // index is not rejected here and is left to ScreenPortProcess.
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }

            //当前屏的部分屏信息
            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos, false);
            // Success needs both a status other than IndexOut from ScreenPortProcess and at least
            // one port entry; an empty dictionary counts as failure, so callers that get true can
            // index the first port safely.
            return !(screenGetPortEnum == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0);
        }

        /// <summary>
        /// 获取当前屏部分信息。
        /// </summary>
        /// <param name="screenOperationMode">屏幕操作模式:单屏联机</param>
        /// <param name="ledDisplayInfoList">单屏信息列表</param>
        /// <param name="phyDisplayInfoList">串口屏信息列表</param>
        /// <param name="curScreenIndex">当前屏索引</param>
        /// <param name="selectedPortName">选中的串口名称</param>
        /// <param name="screenPortInfos">当前屏部分信息</param>
        /// <returns></returns>
        public static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            // Same bounds check and success rule as the overload above, but here the result is
            // grouped per port and then per LED display info, and ScreenPortProcess is called
            // without the extra false argument.
            screenPortInfos = null;
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }

            //当前屏的部分屏信息
            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            return !(screenGetPortEnum == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0);
        }

        /// <summary>
        /// 校正参数统一处理。
        /// </summary>
        /// <param name="physicalDisplayInfo">物理信息屏</param>
        /// <param name="commPort">选择的串口名称</param>
        /// <param name="isFullScreenSelected">是否选择整屏模式</param>
        /// <param name="isSingleCombScreen">是否是组合屏</param>
        /// <param name="selectAreaList">单独选中的模组信息</param>
        public static void CommonSendArgsHandle(PhysicalDisplayInfo physicalDisplayInfo, string commPort,
            ref bool isFullScreenSelected, ref bool isSingleCombScreen, ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // The selection is rewritten only when the chosen port of this physical display
            // carries exactly one LED info; otherwise all three ref arguments come back unchanged.
            // LedInfoDic[commPort] throws KeyNotFoundException when the port is absent, and
            // CommonSend and the first CommonSendEx swallow that in their empty catch, keeping the
            // original arguments.
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic[commPort].Count == 1)
            {
                // The boards are collected from the rectangle of the first entry of
                // LedScreenInfoList, using its ScreenX, ScreenY, ScreenWidth and ScreenHeight cast
                // to int.
                IEnumerable<ScanBoardRegionInfo> scanBoardRegionInfoList = physicalDisplayInfo.LedInfoDic[commPort][0].GetAreaScanBdList(new Rectangle(
                    (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX,
                    (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY,
                    (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth,
                    (int)physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));

                // A new list replaces whatever selection the caller passed; each board becomes one
                // ScanBoardSelectedAreaInfo with a null rectangle list and the board's own X and Y
                // as its position.
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < scanBoardRegionInfoList.Count(); i++)
                {
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(scanBoardRegionInfoList.ElementAt(i), null, new Point(scanBoardRegionInfoList.ElementAt(i).X, scanBoardRegionInfoList.ElementAt(i).Y)));
                }

                // After this the send loops take the per-board branch (isFullScreenSelected
                // false), yet port info is still fetched because isSingleCombScreen is true.
                isFullScreenSelected = false;
                isSingleCombScreen = true;
            }
        }

        /// <summary>
        /// 校正发送处理。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="screenOperationMode">屏操作模式</param>
        /// <param name="ledDisplayInfoList">单屏信息列表</param>
        /// <param name="phyDisplayInfoList">串口屏信息列表</param>
        /// <param name="curScreenIndex">当前屏索引</param>
        /// <param name="selectedPortName">选中的串口号</param>
        /// <param name="sendFunc">发送函数</param>
        /// <param name="exArgs">额外参数</param>
        /// <param name="isFullScreenSelected">是否选择整屏模式</param>
        /// <param name="isSingleCombScreen">是否是组合屏</param>
        /// <param name="selectAreaList">单独选中的模组信息</param>
        /// <param name="resultAction">结果回调</param>
        /// <param name="tipStr">提示语</param>
        public static void CommonSend(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName,
            Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> sendFunc, object[] exArgs,
            bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList, Action<ResultData> resultAction,
            string tipStr = "")
        {
            // The selection rewrite changes only this method's own copies of the flags and the
            // list, so the caller's variables stay as passed. Any exception here, such as
            // curScreenIndex past the end of phyDisplayInfoList, is discarded and the original
            // arguments are used unchanged.
            try
            {
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch
            {
            }

            // screenPortInfos stays null unless one of the two flags is set; the loops below
            // dereference it only when isFullScreenSelected is true, so the per-board path works
            // with null.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // A failure to get port info is reported synchronously on the calling thread, before
            // any task starts, so resultAction can run on either the caller's thread or a worker
            // thread.
            if ((isSingleCombScreen || isFullScreenSelected) && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos))
            {
                resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = "获取屏体信息失败！" });
                return;
            }

            // The sends and the poll run on a thread-pool task, so CommonSend returns at once and
            // resultAction is later invoked on that worker thread; a caller that updates UI from
            // resultAction has to marshal back to its own thread.
            Task.Factory.StartNew(() =>
            {
                // The checkpoint address names the last board touched by the loops; once every
                // send has succeeded, the busy poll runs against that one board only.
                byte checkPointSender = 0;
                byte checkPointPort = 0;
                ushort checkPointScanBd = 0;

                // In full-screen mode the outer loop walks every port entry of screenPortInfos and
                // the inner loop every ScreenPortAddrInfo in it, each send using the scan-board
                // broadcast address; otherwise there is a single outer pass over selectAreaList,
                // one send per board ConnectIndex. Example: two ports holding 3 and 2 entries give
                // five sendFunc calls, with isLast true on the third and the fifth.
                for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                {
                    List<ScreenPortAddrInfo> portAddrInfos = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;
                    int areaCount = isFullScreenSelected ? portAddrInfos.Count : selectAreaList.Count;

                    for (int i = 0; i < areaCount; i++)
                    {
                        // isLast marks the last item of each inner list, so in full-screen mode it
                        // is true once per port, not once overall; the send helpers below use it
                        // only to choose their _Complete tag.
                        bool isLast = (i == areaCount - 1);

                        // Only the very last item of the last group sets the checkpoint. In
                        // full-screen mode its scan-board field takes MaxConnectIndex of that
                        // ScreenPortAddrInfo, not the broadcast address the send itself used,
                        // because the poll needs one concrete board.
                        if (isLast && j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1)
                        {
                            checkPointSender = isFullScreenSelected ? portAddrInfos[i].SenderIndex : (byte)selectAreaList[i].ScanBoardInfo.SenderIndex;
                            checkPointPort = isFullScreenSelected ? portAddrInfos[i].PortIndex : (byte)selectAreaList[i].ScanBoardInfo.PortIndex;
                            checkPointScanBd = isFullScreenSelected ? (ushort)portAddrInfos[i].MaxConnectIndex : (ushort)selectAreaList[i].ScanBoardInfo.ConnectIndex;
                        }

                        // A null sendFunc ends the task at its first item without calling
                        // resultAction, so the caller then receives no result at all.
                        if (sendFunc == null)
                        {
                            return;
                        }

                        // The first send that returns false stops every remaining send and skips
                        // the poll; resultAction then gets Fail with tipStr followed by the
                        // failure suffix.
                        if (!sendFunc(serverProxy,
                          selectedPortName,
                          isFullScreenSelected ? portAddrInfos[i].SenderIndex : (byte)selectAreaList[i].ScanBoardInfo.SenderIndex,
                          isFullScreenSelected ? portAddrInfos[i].PortIndex : (byte)selectAreaList[i].ScanBoardInfo.PortIndex,
                          isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[i].ScanBoardInfo.ConnectIndex,
                          isLast,
                          exArgs))
                        {
                            resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = tipStr + "失败！" });
                            return;
                        }
                    }
                }

                //轮询发送
                AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                // pollResult starts as Success and exMessage as empty, so a poll that never calls
                // back is told apart from a good one only by the WaitOne timeout below.
                SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
                string exMessage = string.Empty;

                SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
                // ExcuteCheck gets the checkpoint address together with 2000 and 500 as its two
                // numeric arguments, the same pair in all three send methods; its outcome arrives
                // through a promise rather than a return value.
                RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                {
                    Com = selectedPortName,
                    Sender = checkPointSender,
                    Port = checkPointPort,
                    Scanner = checkPointScanBd
                }, 2000, 500);

                // If ExcuteCheck returns null no poll runs, and the method goes straight on to
                // report success.
                if (excutePromise != null)
                {
                    // Both the resolve and the reject handler set the event, so the wait below
                    // ends as soon as the promise settles either way; a rejection also records the
                    // exception message and writes the full exception to the log.
                    excutePromise.Then(result =>
                    {
                        pollResult = result;

                        pollAutoResetEvent.Set();
                    }).Catch(ex =>
                    {
                        exMessage = ex.Message;
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                        pollAutoResetEvent.Set();
                    });

                    // The wait is capped at 300 * 1000 ms, five minutes. Three outcomes count as
                    // failure: the wait timing out, a poll result other than Success, or a
                    // recorded exception message.
                    if (!pollAutoResetEvent.WaitOne(300 * 1000, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                    {
                        ReplyPackageResult tipRes;
                        string defaultRet = string.Empty;
                        string returnType = string.Empty;
                        // Failure kinds are tested in a fixed order: an exception maps to
                        // LockerTimeOut, DataError maps to DataNull, and anything else, including
                        // the wait timing out, maps to Timeout with the text HardWareTimeout. For
                        // LockerTimeOut and DataNull the message is the enum name, for example
                        // "DataNull" followed by the suffix.
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            tipRes = ReplyPackageResult.LockerTimeOut;
                        }
                        else if (pollResult == HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                        {
                            tipRes = ReplyPackageResult.DataNull;
                        }
                        else
                        {
                            tipRes = ReplyPackageResult.Timeout;
                            returnType = "HardWareTimeout";
                        }

                        // returnType is empty only when the Timeout branch did not run, so the
                        // enum name is used for the other two kinds.
                        if (string.IsNullOrEmpty(returnType))
                        {
                            returnType = tipRes.ToString();
                        }

                        try
                        {
                            defaultRet = returnType + "！";
                        }
                        catch
                        {
                        }

                        // A failed poll is reported with the mapped status; tipStr is not part of
                        // this message, unlike the send-failure and success messages.
                        resultAction.Invoke(new ResultData() { ReplyPackageResult = tipRes, ResultMsg = defaultRet });
                        return;
                    }
                }

                // Success is reported only after every send succeeded and the poll either passed
                // or was skipped because ExcuteCheck returned null.
                resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
            }).ContinueWith(t =>
            {
                // This continuation runs only when the task body throws, for example on an index
                // past the end of selectAreaList or a NotSupportedException from a send helper; it
                // logs the aggregate exception and reports Fail with tipStr.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(t.Exception.ToString());
                resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = tipStr + "失败！" });
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 校正发送处理。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="screenOperationMode">屏操作模式</param>
        /// <param name="ledDisplayInfoList">单屏信息列表</param>
        /// <param name="phyDisplayInfoList">串口屏信息列表</param>
        /// <param name="curScreenIndex">当前屏索引</param>
        /// <param name="selectedPortName">选中的串口号</param>
        /// <param name="sendFuncList">发送函数列表</param>
        /// <param name="exArgsList">额外参数列表</param>
        /// <param name="isFullScreenSelected">是否选择整屏模式</param>
        /// <param name="isSingleCombScreen">是否是组合屏</param>
        /// <param name="selectAreaList">单独选中的模组信息</param>
        /// <param name="resultActions">结果回调列表</param>
        /// <param name="tipStr">提示语</param>
        public static void CommonSendEx(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
            List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName,
            List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList,
            bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList, List<Action<ResultData>> resultActions,
            string tipStr = "")
        {
            // Same argument rewrite as in CommonSend, with any exception swallowed the same way so
            // the original arguments are kept.
            try
            {
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                {
                    CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
                }
            }
            catch
            {
            }

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // This failure goes to the last callback in resultActions, not the first;
            // resultActions must hold at least one entry, since Last throws on an empty list, and
            // that entry must not be null here.
            if ((isSingleCombScreen || isFullScreenSelected) && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos))
            {
                resultActions.Last().Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = "获取屏体信息失败！" });
                return;
            }

            // No faulted continuation is attached to this task, so an exception thrown inside it
            // produces no callback for the caller.
            Task.Factory.StartNew(() =>
            {
                // Each function in sendFuncList is a full stage: it runs across every target board
                // and is followed by its own busy poll before the next function starts.
                // resultActions is indexed by the same i, so it needs at least as many entries as
                // sendFuncList.
                for (int i = 0; i < sendFuncList.Count; i++)
                {
                    // The checkpoint is reset for each stage; every stage walks the same targets,
                    // so it ends on the same board each time.
                    byte checkPointSender = 0;
                    byte checkPointPort = 0;
                    ushort checkPointScanBd = 0;

                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                    {
                        List<ScreenPortAddrInfo> portAddrInfos = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;
                        int areaCount = isFullScreenSelected ? portAddrInfos.Count : selectAreaList.Count;

                        for (int pi = 0; pi < areaCount; pi++)
                        {
                            bool isLast = (pi == areaCount - 1);

                            if (isLast && j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1)
                            {
                                checkPointSender = isFullScreenSelected ? portAddrInfos[pi].SenderIndex : (byte)selectAreaList[pi].ScanBoardInfo.SenderIndex;
                                checkPointPort = isFullScreenSelected ? portAddrInfos[pi].PortIndex : (byte)selectAreaList[pi].ScanBoardInfo.PortIndex;
                                checkPointScanBd = isFullScreenSelected ? (ushort)portAddrInfos[pi].MaxConnectIndex : (ushort)selectAreaList[pi].ScanBoardInfo.ConnectIndex;
                            }

                            // A null entry ends the whole task without any callback, even when
                            // earlier stages already succeeded on the hardware.
                            if (sendFuncList[i] == null)
                            {
                                return;
                            }

                            // exArgsList is matched to the stage by index when it has entries; a
                            // null or empty list gives every stage null extra arguments, which
                            // only suits helpers that ignore exArgs.
                            if (!sendFuncList[i](serverProxy,
                              selectedPortName,
                              isFullScreenSelected ? portAddrInfos[pi].SenderIndex : (byte)selectAreaList[pi].ScanBoardInfo.SenderIndex,
                              isFullScreenSelected ? portAddrInfos[pi].PortIndex : (byte)selectAreaList[pi].ScanBoardInfo.PortIndex,
                              isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[pi].ScanBoardInfo.ConnectIndex,
                              isLast,
                              exArgsList != null && exArgsList.Count != 0 ? exArgsList[i] : null))
                            {
                                // A failed send reports through the callback of the failing stage,
                                // skipped silently when that entry is null, and stops all later
                                // stages.
                                resultActions[i]?.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = tipStr + "失败！" });
                                return;
                            }
                        }
                    }

                    //轮询发送
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
                    string exMessage = string.Empty;
                    SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
                    RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                    {
                        Com = selectedPortName,
                        Sender = checkPointSender,
                        Port = checkPointPort,
                        Scanner = checkPointScanBd
                    }, 2000, 500);

                    if (excutePromise != null)
                    {
                        excutePromise.Then(result =>
                        {
                            pollResult = result;

                            pollAutoResetEvent.Set();
                        }).Catch(ex =>
                        {
                            exMessage = ex.Message;
                            SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                            pollAutoResetEvent.Set();
                        });

                        // Same five-minute wait and failure mapping as in CommonSend; a failed
                        // poll goes to the callback of the current stage and stops all later
                        // stages.
                        if (!pollAutoResetEvent.WaitOne(300 * 1000, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult tipRes;
                            string defaultRet = string.Empty;
                            string returnType = string.Empty;
                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                tipRes = ReplyPackageResult.LockerTimeOut;
                            }
                            else if (pollResult == HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                            {
                                tipRes = ReplyPackageResult.DataNull;
                            }
                            else
                            {
                                tipRes = ReplyPackageResult.Timeout;
                                returnType = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(returnType))
                            {
                                returnType = tipRes.ToString();
                            }

                            try
                            {
                                defaultRet = returnType + "！";
                            }
                            catch
                            {
                            }

                            resultActions[i]?.Invoke(new ResultData() { ReplyPackageResult = tipRes, ResultMsg = defaultRet });
                            return;
                        }
                    }
                }

                // Only when every stage passed does the last callback get Success, so the other
                // callbacks only ever hear about failures of their own stage.
                resultActions.Last()?.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
            });
        }

        /// <summary>
        /// 校正发送处理。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="screenOperationMode">屏操作模式</param>
        /// <param name="ledDisplayInfoList">单屏信息列表</param>
        /// <param name="phyDisplayInfoList">串口屏信息列表</param>
        /// <param name="curScreenIndex">当前屏索引</param>
        /// <param name="selectedPortName">选中的串口号</param>
        /// <param name="sendFuncList">发送函数列表</param>
        /// <param name="exArgsList">额外参数列表</param>
        /// <param name="isFullScreenSelected">是否选择整屏模式</param>
        /// <param name="isSingleCombScreen">是否是组合屏</param>
        /// <param name="selectAreaList">单独选中的模组信息</param>
        /// <param name="resultActions">结果回调列表</param>
        /// <param name="tipStr">提示语</param>
        public static void CommonSendEx(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList,
           List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName,
           List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList,
           bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardPosition> selectAreaList, List<Action<ResultData>> resultActions,
           string tipStr = "")
        {
            // This overload takes ScanBoardPosition values, which carry SenderIndex, PortIndex and
            // ScanBdIndex directly, and it skips the single-LED selection rewrite done by the
            // other overload.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            if ((isSingleCombScreen || isFullScreenSelected) && !GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos))
            {
                // As in the other overload, the last callback receives the port-info failure; it
                // is invoked without a null check.
                resultActions.Last().Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = "获取屏体信息失败！" });
                return;
            }

            Task.Factory.StartNew(() =>
            {
                // Stages run in list order with a busy poll after each one, exactly as in the
                // other CommonSendEx.
                for (int i = 0; i < sendFuncList.Count; i++)
                {
                    byte checkPointSender = 0;
                    byte checkPointPort = 0;
                    ushort checkPointScanBd = 0;

                    for (int j = 0; j < (isFullScreenSelected ? screenPortInfos.Count : 1); j++)
                    {
                        List<ScreenPortAddrInfo> portAddrInfos = isFullScreenSelected ? screenPortInfos.Values.ElementAt(j) : null;
                        int areaCount = isFullScreenSelected ? portAddrInfos.Count : selectAreaList.Count;

                        for (int pi = 0; pi < areaCount; pi++)
                        {
                            bool isLast = (pi == areaCount - 1);

                            if (isLast && j == (isFullScreenSelected ? screenPortInfos.Count : 1) - 1)
                            {
                                // For the per-board branch the checkpoint takes the position's
                                // ScanBdIndex cast to ushort as the board address.
                                checkPointSender = isFullScreenSelected ? portAddrInfos[pi].SenderIndex : (byte)selectAreaList[pi].SenderIndex;
                                checkPointPort = isFullScreenSelected ? portAddrInfos[pi].PortIndex : (byte)selectAreaList[pi].PortIndex;
                                checkPointScanBd = isFullScreenSelected ? (ushort)portAddrInfos[pi].MaxConnectIndex : (ushort)selectAreaList[pi].ScanBdIndex;
                            }

                            if (sendFuncList[i] == null)
                            {
                                return;
                            }

                            if (!sendFuncList[i](serverProxy,
                              selectedPortName,
                              isFullScreenSelected ? portAddrInfos[pi].SenderIndex : (byte)selectAreaList[pi].SenderIndex,
                              isFullScreenSelected ? portAddrInfos[pi].PortIndex : (byte)selectAreaList[pi].PortIndex,
                              isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[pi].ScanBdIndex,
                              isLast,
                              exArgsList != null && exArgsList.Count != 0 ? exArgsList[i] : null))
                            {
                                // Null callbacks are tested explicitly here; with a null entry the
                                // failure is dropped, but sending still stops.
                                if (resultActions[i] != null)
                                {
                                    resultActions[i].Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Fail, ResultMsg = tipStr + "失败！" });
                                }

                                return;
                            }
                        }
                    }

                    //轮询发送
                    AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
                    SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
                    string exMessage = string.Empty;
                    SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
                    RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
                    {
                        Com = selectedPortName,
                        Sender = checkPointSender,
                        Port = checkPointPort,
                        Scanner = checkPointScanBd
                    }, 2000, 500);

                    if (excutePromise != null)
                    {
                        excutePromise.Then(result =>
                        {
                            pollResult = result;

                            pollAutoResetEvent.Set();
                        }).Catch(ex =>
                        {
                            exMessage = ex.Message;
                            SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                            pollAutoResetEvent.Set();
                        });

                        if (!pollAutoResetEvent.WaitOne(300 * 1000, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
                        {
                            ReplyPackageResult tipRes;
                            string defaultRet = string.Empty;
                            string returnType = string.Empty;
                            if (!string.IsNullOrEmpty(exMessage))
                            {
                                tipRes = ReplyPackageResult.LockerTimeOut;
                            }
                            else if (pollResult == HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                            {
                                tipRes = ReplyPackageResult.DataNull;
                            }
                            else
                            {
                                tipRes = ReplyPackageResult.Timeout;
                                returnType = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(returnType))
                            {
                                returnType = tipRes.ToString();
                            }

                            try
                            {
                                defaultRet = returnType + "！";
                            }
                            catch
                            {
                            }

                            if (resultActions[i] != null)
                            {
                                resultActions[i].Invoke(new ResultData() { ReplyPackageResult = tipRes, ResultMsg = defaultRet });
                            }

                            return;
                        }
                    }
                }

                // Success goes to the entry at Count - 1, the same element Last returns in the
                // other overload, and only when that entry is non-null.
                if (resultActions[resultActions.Count - 1] != null)
                {
                    resultActions[resultActions.Count - 1].Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
                }
            });
        }

        /// <summary>
        /// 获取当前串口同步板状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        public static Dictionary<ScannerFunctionList, bool> GetScanFunction(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Results are cached per ILEDDisplayInfo in FunctionInfoDic, and nothing in this class
            // removes or refreshes an entry once stored, so the first read decides the answer for
            // that display. Lazy<T> with its default constructor creates the dictionary on first
            // access, so Value is available from the start.
            if (FunctionInfoDic.Value != null && FunctionInfoDic.Value.Count != 0 && FunctionInfoDic.Value.ContainsKey(ledDisplay))
            {
                return FunctionInfoDic.Value[ledDisplay];
            }

            // The function bits are read from the first board that answers the alive scan, a
            // lookup that can block for up to 20 seconds.
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);

            if (linkInfo != null)
            {
                // The stored value can be null when the register read failed, and that null stays
                // cached for this display, so IsSupport then reports false for every function.
                FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner));
                return FunctionInfoDic.Value[ledDisplay];
            }

            // When no live board is found, the first board listed for the display is used instead,
            // without checking that it answers.
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBoardRegionInfo;
            ledDisplay.GetFirstScanBoardInList(out scanBoardRegionInfo);
            FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex));
            return FunctionInfoDic.Value[ledDisplay];
        }

        /// <summary>
        /// 获取同步板状态
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <returns></returns>
        public static Dictionary<ScannerFunctionList, bool> GetSannerFunctionList(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex)
        {
            // Eight bytes are read from address 0x02000220 of one board; bytes 2 to 7 carry one
            // capability flag per bit, least significant bit first, and bytes 0 and 1 are not
            // used. A null or empty reply gives null rather than an empty dictionary.
            byte[] data = CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x02000220, "GetSannerFunctionList", 8);

            Dictionary<ScannerFunctionList, bool> info = null;
            if (data != null && data.Length != 0)
            {
                info = new Dictionary<ScannerFunctionList, bool>();
                // Each flag is a single bit test. Example: data[2] = 0x05 sets NoSenderCardMode
                // (bit 0) and DobulePowerBackUp (bit 2) to true, and the other six flags from that
                // byte to false.
                info.Add(ScannerFunctionList.NoSenderCardMode, ((data[2] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.ErrorBitDetect, ((data[2] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.DobulePowerBackUp, ((data[2] & 0x04) == 0 ? false : true));
                info.Add(ScannerFunctionList.DobuleCardBackUp, ((data[2] & 0x08) == 0 ? false : true));
                info.Add(ScannerFunctionList.LinkMonitorCard, ((data[2] & 0x10) == 0 ? false : true));
                info.Add(ScannerFunctionList.HubMonitor, ((data[2] & 0x20) == 0 ? false : true));
                info.Add(ScannerFunctionList.SmartModule, ((data[2] & 0x40) == 0 ? false : true));
                info.Add(ScannerFunctionList.ModuleFlash, ((data[2] & 0x80) == 0 ? false : true));
                // data[3] holds the next eight flags, from LargeLoad at bit 0 up to CorrectionMode
                // at bit 7, in the same low-to-high order.
                info.Add(ScannerFunctionList.LargeLoad, ((data[3] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.ClearViewMode, ((data[3] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.Is18BitMode, ((data[3] & 0x04) == 0 ? false : true));
                info.Add(ScannerFunctionList.MappingMode, ((data[3] & 0x08) == 0 ? false : true));
                info.Add(ScannerFunctionList.NewAdjustLine, ((data[3] & 0x10) == 0 ? false : true));
                info.Add(ScannerFunctionList.CorrectionCofeDobuleBackUp, ((data[3] & 0x20) == 0 ? false : true));
                info.Add(ScannerFunctionList.AutoCorrection, ((data[3] & 0x40) == 0 ? false : true));
                info.Add(ScannerFunctionList.CorrectionMode, ((data[3] & 0x80) == 0 ? false : true));
                // data[4] and data[5] continue the same pattern, eight flags each, bit 0 first.
                info.Add(ScannerFunctionList.IsSupport18BitGamma, ((data[4] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.SingleGamma, ((data[4] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.ConfigParameterDobuleBackUp, ((data[4] & 0x04) == 0 ? false : true));
                info.Add(ScannerFunctionList.ProgramRead, ((data[4] & 0x08) == 0 ? false : true));
                info.Add(ScannerFunctionList.HDRMode, ((data[4] & 0x10) == 0 ? false : true));
                info.Add(ScannerFunctionList.LowDelay, ((data[4] & 0x20) == 0 ? false : true));
                info.Add(ScannerFunctionList.AnyAngleRotation, ((data[4] & 0x40) == 0 ? false : true));
                info.Add(ScannerFunctionList.Rotation90, ((data[4] & 0x80) == 0 ? false : true));
                info.Add(ScannerFunctionList.ScannerParameterSegmentSolidified, ((data[5] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.HardwarePlayScreenAdjustLine, ((data[5] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.XBitMode, ((data[5] & 0x04) == 0 ? false : true));
                info.Add(ScannerFunctionList.MatrixColorMangement, ((data[5] & 0x08) == 0 ? false : true));
                info.Add(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp, ((data[5] & 0x10) == 0 ? false : true));
                info.Add(ScannerFunctionList.GrayFirstAdjustBright, ((data[5] & 0x20) == 0 ? false : true));
                info.Add(ScannerFunctionList.ProgramIsSimplyVersion, ((data[5] & 0x40) == 0 ? false : true));
                info.Add(ScannerFunctionList.FineGrayAdjust, ((data[5] & 0x80) == 0 ? false : true));
                // data[6] holds eight more flags and data[7] only its three low bits, so the reply
                // must be at least eight bytes long or the indexing throws.
                info.Add(ScannerFunctionList.FineGrayAdjustVer3, ((data[6] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.CorrectionCoefCompress, ((data[6] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.MatrixColorMangement2, ((data[6] & 0x04) == 0 ? false : true));
                info.Add(ScannerFunctionList.FactoryBackUp, ((data[6] & 0x08) == 0 ? false : true));
                info.Add(ScannerFunctionList.BrightDarkLineFix, ((data[6] & 0x10) == 0 ? false : true));
                info.Add(ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp, ((data[6] & 0x20) == 0 ? false : true));
                info.Add(ScannerFunctionList.MultiLayerCorrection, ((data[6] & 0x40) == 0 ? false : true));
                info.Add(ScannerFunctionList.SetBrightDarkLineFixState, ((data[6] & 0x80) == 0 ? false : true));
                info.Add(ScannerFunctionList.ReadBrightDarkLineFixCoef, ((data[7] & 0x01) == 0 ? false : true));
                info.Add(ScannerFunctionList.UnKnow, ((data[7] & 0x02) == 0 ? false : true));
                info.Add(ScannerFunctionList.MultiLayerCorrection_SYVOTIX, ((data[7] & 0x04) == 0 ? false : true));
            }

            return info;
        }

        /// <summary>
        /// 获取存活的扫描模组
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Blocks the calling thread on the promise from GetFirstAliveScan for at most 20
            // seconds and returns the address of the first board that answered.
            AutoResetEvent locker = new AutoResetEvent(false);

            PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);

            PollingScannerRegisterAccessor.PackInfo linkInfo = null;

            // An empty port name or a null display is logged and returns null before any request
            // goes out.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(string.Format("#dev1 >> FormMain >> GetScanFunction >> param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }

            // Only the resolve path sets the event; if the promise is rejected, or resolves after
            // the limit, the method returns null once the 20 000 ms wait expires.
            asy.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                linkInfo = ren;
                locker.Set();
            });

            // A timeout is only logged; linkInfo is still null then, and every caller here treats
            // null as "no live board".
            if (!locker.WaitOne(20000, false))
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(string.Format("#dev1 >> FormMain >> GetScanFunction >> locker.WaitOne == false"));
            }

            return linkInfo;
        }

        /// <summary>
        /// 获取框选区域的宽和高。
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfo"></param>
        /// <returns></returns>
        public static Tuple<int, int> GetSelectAreaWidthAndHeight(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // The extent runs from the top-left of the first entry's first rectangle to the
            // bottom-right of the last entry's first rectangle, so the list must be ordered with
            // the top-left board first and the bottom-right board last; only SelectedRectInSB[0]
            // is used. Example: first at position (0,0) with rectangle origin (10,5), last at
            // position (128,64) with rectangle (0,0,50,20): width 128+0+50-(0+10) = 168, height
            // 64+0+20-(0+5) = 79. An empty list throws from First.
            return new Tuple<int, int>(
                (
                 scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width
                 -
                 (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X)),
                (
                 scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height
                 -
                 (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y))
                );
        }

        /// <summary>
        /// 获取框选区域的起点和终点。
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        public static Tuple<Point, Point> GetSelectAreaStartAndEnd(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // The start is inclusive and the end exclusive: with the numbers above, start is
            // (10,5) and end is (178,84), exactly width and height away from the start.
            return new Tuple<Point, Point>(
                new Point((scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X), (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y)),
                new Point((scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width), (scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height))
                );
        }

        /// <summary>
        /// 获取框选区域的的像素点数。
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        public static int GetSelectAreaPixelCount(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // Width times height of the selection; in the example above 168 × 79 = 13 272 pixels.
            Tuple<int, int> widthAndHeight = GetSelectAreaWidthAndHeight(scanBoardSelectedAreaInfos);
            return widthAndHeight.Item1 * widthAndHeight.Item2;
        }

        /// <summary>
        /// 校正检测扫描板空闲。
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal">每次读取数据时间间隔</param>
        /// <param name="excutCount">重试次数</param>
        /// <returns></returns>
        public static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            // Polls one board through ExcuteCheck, passing Internal and excutCount as its two
            // numeric arguments, and blocks the caller for up to timeout milliseconds.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
            RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
            {
                Com = selectedPortName,
                Sender = senderIndex,
                Port = portIndex,
                Scanner = (ushort)connectIndex
            }, Internal, excutCount);

            excutePromise.Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });

            // An exception gives LockerTimeOut with the exception message, DataError gives
            // DataNull, and any other failure gives Unknown. Example: no callback within timeout
            // makes WaitOne false while exMessage is empty and pollResult still holds its initial
            // Success, so Unknown is returned.
            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = ReplyPackageResult.Unknown.ToString() };
                    }
                    else
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.DataNull, ResultMsg = ReplyPackageResult.DataNull.ToString() };
                    }
                }
                else
                {
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.LockerTimeOut, ResultMsg = exMessage };
                }
            }

            // Success carries an empty message, so callers should test ReplyPackageResult rather
            // than the text.
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 校正检测扫描板空闲。
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="scanBdInfo"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBdInfo, int timeout, int Internal, int excutCount)
        {
            // Same behaviour as the overload above, with the address taken from the
            // ScanBoardRegionInfo and its ConnectIndex used directly as the scanner field.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;

            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
            RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
            {
                Com = selectedPortName,
                Sender = scanBdInfo.SenderIndex,
                Port = scanBdInfo.PortIndex,
                Scanner = scanBdInfo.ConnectIndex
            }, Internal, excutCount);

            excutePromise.Then(result =>
            {
                pollResult = result;

                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;

                pollAutoResetEvent.Set();
            });

            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = ReplyPackageResult.Unknown.ToString() };
                    }
                    else
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.DataNull, ResultMsg = ReplyPackageResult.DataNull.ToString() };
                    }
                }
                else
                {
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.LockerTimeOut, ResultMsg = exMessage };
                }
            }

            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 检测一个串口下场的所有级联下的扫描板状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public static ResultData CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            // Instead of one board, CheckOneComScannerState checks the boards of the whole port;
            // outcomes map to ResultData exactly as in CheckScannerIsFree.
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult pollResult = HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;

            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.PollingScannerRegisterAccessor asy = new PollingScannerRegisterAccessor(serverProxy);
            RSG.Promise<SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult> excutePromise = asy.CheckOneComScannerState(selectedPortName, Internal, excutCount);

            excutePromise.Then(result =>
            {
                pollResult = result;

                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;

                pollAutoResetEvent.Set();
            });

            if (!pollAutoResetEvent.WaitOne(timeout, false) || pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.Success || !string.IsNullOrEmpty(exMessage))
            {
                if (string.IsNullOrEmpty(exMessage))
                {
                    if (pollResult != HWConfigAccessor.Accessors.PollingScannerRegister.CheckResult.DataError)
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = ReplyPackageResult.Unknown.ToString() };
                    }
                    else
                    {
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.DataNull, ResultMsg = ReplyPackageResult.DataNull.ToString() };
                    }
                }
                else
                {
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.LockerTimeOut, ResultMsg = exMessage };
                }
            }

            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// 查询当前选中的智能模组是否支持
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledInfo"></param>
        /// <param name="scannerFunctionListEnum"></param>
        /// <returns></returns>
        public static bool IsSupport(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo, ScannerFunctionList scannerFunctionListEnum)
        {
            try
            {
                // The cache is tried first and GetScanFunction fills it otherwise, which can block
                // on the 20-second alive scan and a register read.
                Dictionary<ScannerFunctionList, bool> functionInfo = (FunctionInfoDic.Value != null && FunctionInfoDic.Value.Count != 0 && FunctionInfoDic.Value.ContainsKey(ledInfo)) ? FunctionInfoDic.Value[ledInfo] : GetScanFunction(serverProxy, selectedPortName, ledInfo);
                // A missing, null or empty capability dictionary, or a function key it does not
                // contain, all count as not supported.
                return functionInfo != null && functionInfo.Count > 0 && functionInfo.ContainsKey(scannerFunctionListEnum) && functionInfo[scannerFunctionListEnum];
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the hardware reads is logged and reported as
                // not supported rather than passed to the caller.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 从文件中获取亮暗线的系数。
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="selectScanbdAreaInfos">选中的模组区域列表</param>
        /// <param name="ledScreenInfo">led屏信息对象</param>
        /// <returns></returns>
        public static BrightDarkLineFixCoef GetBrightDarkLineCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // screenX and screenY shift each read into file coordinates; without screen info they
            // stay 0 and the selection is read at its screen-relative position.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }

            BrightDarkLineFixCoef coef = new BrightDarkLineFixCoef();
            // StartX and StartY are stored relative to the screen, without the screen offset that
            // the file reads add below.
            coef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            coef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> selectAreaWidthAndHeight = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            coef.Width = selectAreaWidthAndHeight.Item1;
            coef.Height = selectAreaWidthAndHeight.Item2;
            coef.Coefs = new List<SelectedAreaCoefs>();
            for (int index = 0; index < selectScanbdAreaInfos.Count; index++)
            {
                ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = selectScanbdAreaInfos[index];
                ushort[] selectedCoef = null;
                // Each board rectangle is read from the file at its screen-relative position plus
                // the screen offset. Example: screen at (512,0), board at (128,64) with rectangle
                // (4,0,60,64) reads the block starting at x = 4+128+512 = 644, y = 0+64+0 = 64, 60
                // wide and 64 high. selectedCoef is stored whatever ReadCoefFromFile reports, so
                // it can be null.
                new BrightDarkLineFileOperate.CoefFileOperate().ReadCoefFromFile(filePath,
                    scanBoardSelectedAreaInfo.SelectedRectInSB[0].X + scanBoardSelectedAreaInfo.SelectedSbPosInScreen.X + screenX,
                    scanBoardSelectedAreaInfo.SelectedRectInSB[0].Y + scanBoardSelectedAreaInfo.SelectedSbPosInScreen.Y + screenY,
                    scanBoardSelectedAreaInfo.SelectedRectInSB[0].Width,
                    scanBoardSelectedAreaInfo.SelectedRectInSB[0].Height,
                    out selectedCoef);

                // One SelectedAreaCoefs per selected board keeps the board, its first rectangle,
                // its position and its coefficient block, in the order of the input list.
                SelectedAreaCoefs tempSelectedCoef = new SelectedAreaCoefs(scanBoardSelectedAreaInfo.ScanBoardInfo,
                        scanBoardSelectedAreaInfo.SelectedRectInSB[0],
                        scanBoardSelectedAreaInfo.SelectedSbPosInScreen,
                        selectedCoef);
                coef.Coefs.Add(tempSelectedCoef);
            }

            coef.LedScreenInfo = ledScreenInfo;
            return coef;
        }

        /// <summary>
        /// 从文件中获取多层亮度校正或逐点校正系数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="coefType">系数类型</param>
        /// <param name="selectScanbdAreaInfos">已经框选区域集合</param>
        /// <param name="ledScreenInfo">led屏信息对象</param>
        /// <param name="readAreaCoefFromFile">读取区域系数的方法</param>
        /// <returns>系数</returns>
        public static BaseCoef GetCoefsFromAreaFile(string filePath, CoefType2 coefType, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo,
            CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile)
        {
            // Same layout as GetBrightDarkLineCoefsFromFile, but the result carries coefType and
            // the read goes through the passed delegate, so one routine serves any file format
            // whose reader takes path, x, y, width and height and returns the block as an out
            // ushort array; the Read*CoefFromFile methods below have that parameter list.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }

            BaseCoef coef = new BaseCoef(coefType);
            coef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            coef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> selectAreaWidthAndHeight = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            coef.Width = selectAreaWidthAndHeight.Item1;
            coef.Height = selectAreaWidthAndHeight.Item2;
            coef.Coefs = new List<SelectedAreaCoefs>();
            for (int index = 0; index < selectScanbdAreaInfos.Count; index++)
            {
                ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = selectScanbdAreaInfos[index];
                ushort[] selectedCoef = null;
                // The reader's return code is not inspected; a failed read leaves selectedCoef
                // null in the stored block.
                readAreaCoefFromFile(filePath,
                        screenX + scanBoardSelectedAreaInfo.SelectedSbPosInScreen.X + scanBoardSelectedAreaInfo.SelectedRectInSB[0].X,
                        screenY + scanBoardSelectedAreaInfo.SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfo.SelectedRectInSB[0].Y,
                        scanBoardSelectedAreaInfo.SelectedRectInSB[0].Width,
                        scanBoardSelectedAreaInfo.SelectedRectInSB[0].Height,
                        out selectedCoef);

                SelectedAreaCoefs tempSelectedCoef = new SelectedAreaCoefs(scanBoardSelectedAreaInfo.ScanBoardInfo,
                    scanBoardSelectedAreaInfo.SelectedRectInSB[0],
                    scanBoardSelectedAreaInfo.SelectedSbPosInScreen,
                    selectedCoef);
                coef.Coefs.Add(tempSelectedCoef);
            }

            coef.LedScreenInfo = ledScreenInfo;
            return coef;
        }

        /// <summary>
        /// 获取模组区域信息列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="phyDisplayInfo"></param>
        /// <param name="sbSelectedAreaInfoList"></param>
        /// <param name="isFullScreenSelected"></param>
        /// <returns></returns>
        public static bool GetAllSBSelectedAreaInfo(PixelArea2 header, PhysicalDisplayInfo phyDisplayInfo, out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Both outs are reset so that an early false return leaves no value from an earlier
            // call.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (phyDisplayInfo == null)
            {
                return false;
            }

            // The combined size is the bounding box of every screen in ScreenCombineInfo. Example:
            // screens at (0,0,256,128) and (256,0,256,128) give minX 0, maxX 512, minY 0 and maxY
            // 128, so a size of 512 × 128.
            Size size = new Size() { Width = 0, Height = 0 };
            int maxX = -1;
            int minX = Int32.MaxValue;
            int maxY = -1;
            int minY = Int32.MaxValue;
            foreach (OneScreenInfoOfSupperDisplay screenInfo in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screenInfo.ScreenIndex;
                phyDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == index);
                minX = Math.Min(minX, screenInfo.ScreenX);
                maxX = Math.Max(maxX, screenInfo.ScreenX + screenInfo.ScreenWidth);
                minY = Math.Min(minY, screenInfo.ScreenY);
                maxY = Math.Max(maxY, screenInfo.ScreenY + screenInfo.ScreenHeight);
            }
            size.Height = maxY - minY;
            size.Width = maxX - minX;

            //判断类型与大小范围
            if (header.EndPixelCol + 1 - header.BegPixelCol > size.Width || header.EndPixelRow + 1 - header.BegPixelRow > size.Height)
            {
                // Header columns and rows are inclusive, so End + 1 - Beg is the size; a selection
                // larger than the bounding box in either axis is rejected with false.
                return false;
            }

            // Full screen means the header size equals the bounding box exactly; with 512 × 128
            // above, columns 0 to 511 and rows 0 to 127 set it. Only the size is compared, not the
            // offset.
            isFullScreenSelected = (header.EndPixelCol + 1 - header.BegPixelCol == size.Width) && (header.EndPixelRow + 1 - header.BegPixelRow) == size.Height;
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (OneScreenInfoOfSupperDisplay screenInfo in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screenInfo.ScreenIndex;
                // subIndex finds this screen's ScreenIndex in the port's index list and picks the
                // LED info at the same position in LedInfoDic, so both per-port lists must stay in
                // the same order; an index that is absent gives -1 and the indexer throws.
                int subIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == index);
                ILEDDisplayInfo ledInfo = phyDisplayInfo.LedInfoDic[screenInfo.CommPortName][subIndex];
                Point point = ledInfo.GetScreenPosition();
                // A new LedScreenInfo pairing the screen entry with its LED info becomes this
                // screen's key in the output.
                LedScreenInfo ledScreenInfo = new LedScreenInfo() { screen = screenInfo, lEDDisplayInfo = ledInfo };
                List<ScanBoardSelectedAreaInfo> tempList = new List<ScanBoardSelectedAreaInfo>();
                // The selection rectangle is built from the header in the same inclusive-to-size
                // way as the check above.
                Rectangle selectedRect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
                if (ledInfo.Type == LEDDisplyType.Complex)
                {
                    // Complex displays keep an arbitrary board list; a board counts when its
                    // rectangle, taken relative to the display's own position only, intersects the
                    // selection.
                    List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo> selectedScanbdInfo = (ledInfo as SyveTra.GigabitSystem.Common.ComplexLEDDisplayInfo).ScanBoardRegionInfoList.FindAll(info =>
                                                    {
                                                        Rectangle rect = new Rectangle(info.X - point.X, info.Y - point.Y, info.Width, info.Height);
                                                        if (rect.IntersectsWith(selectedRect))
                                                        {
                                                            return true;
                                                        }

                                                        return false;
                                                    });
                    if (selectedScanbdInfo != null)
                    {
                        for (int i = 0; i < selectedScanbdInfo.Count; i++)
                        {
                            // SelectedRectInSB is stored relative to the board: the board
                            // rectangle is clipped to the selection and then shifted back by the
                            // board's own position, while tempPoint is the board position inside
                            // the display.
                            Point tempPoint = new Point(selectedScanbdInfo[i].X - point.X, selectedScanbdInfo[i].Y - point.Y);
                            Rectangle sbRect = new Rectangle(tempPoint.X, tempPoint.Y, selectedScanbdInfo[i].Width, selectedScanbdInfo[i].Height);
                            sbRect.Intersect(selectedRect);
                            List<Rectangle> tempRects = new List<Rectangle>();
                            tempRects.Add(new Rectangle(sbRect.X - tempPoint.X, sbRect.Y - tempPoint.Y, sbRect.Width, sbRect.Height));
                            tempList.Add(new ScanBoardSelectedAreaInfo(selectedScanbdInfo[i], tempRects, tempPoint));
                        }
                    }
                }
                else if (ledInfo.Type == LEDDisplyType.Standard)
                {
                    // Standard displays are walked as a grid, row j outside and column i inside;
                    // the indexer takes the column first.
                    SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo tempInfo = (SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo)ledInfo;
                    for (int j = 0; j < tempInfo.ScanBoardRows; j++)
                    {
                        for (int i = 0; i < tempInfo.ScanBoardCols; i++)
                        {
                            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanbdinfo = tempInfo[i, j];
                            Point tempPoint = new Point(scanbdinfo.X - point.X, scanbdinfo.Y - point.Y);
                            // The board rectangle is shifted by the screen's ScreenX and ScreenY
                            // so it compares with the selection in combined-display coordinates,
                            // while tempPoint stays the board position inside its own screen.
                            // Example: ScreenX 256, board at 0 and 128 wide, selection from x 300
                            // to 400: the intersection starts at 300 and is 84 wide, and the
                            // stored rectangle starts at 300 - 0 - 256 = 44.
                            Rectangle sbRect = new Rectangle(tempPoint.X + screenInfo.ScreenX, tempPoint.Y + screenInfo.ScreenY, scanbdinfo.Width, scanbdinfo.Height);
                            if (sbRect.IntersectsWith(selectedRect))
                            {
                                sbRect.Intersect(selectedRect);
                                List<Rectangle> tempRects = new List<Rectangle>();
                                tempRects.Add(new Rectangle(sbRect.X - tempPoint.X - screenInfo.ScreenX, sbRect.Y - tempPoint.Y - screenInfo.ScreenY, sbRect.Width, sbRect.Height));
                                tempList.Add(new ScanBoardSelectedAreaInfo(scanbdinfo, tempRects, tempPoint));
                            }
                        }
                    }
                }
                else if (ledInfo.Type == LEDDisplyType.SimpleBlock)
                {
                    // SimpleBlock displays use the same grid logic and combined-coordinate shift,
                    // with ScanBdRows and ScanBdCols as the grid size.
                    SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo tempInfo = (SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo)ledInfo;
                    for (int j = 0; j < tempInfo.ScanBdRows; j++)
                    {
                        for (int i = 0; i < tempInfo.ScanBdCols; i++)
                        {
                            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanbdinfo = tempInfo[i, j];
                            Point tempPoint = new Point(scanbdinfo.X - point.X, scanbdinfo.Y - point.Y);
                            Rectangle sbRect = new Rectangle(tempPoint.X + screenInfo.ScreenX, tempPoint.Y + screenInfo.ScreenY, scanbdinfo.Width, scanbdinfo.Height);
                            if (sbRect.IntersectsWith(selectedRect))
                            {
                                sbRect.Intersect(selectedRect);
                                List<Rectangle> tempRects = new List<Rectangle>();
                                tempRects.Add(new Rectangle(sbRect.X - tempPoint.X - screenInfo.ScreenX, sbRect.Y - tempPoint.Y - screenInfo.ScreenY, sbRect.Width, sbRect.Height));
                                tempList.Add(new ScanBoardSelectedAreaInfo(scanbdinfo, tempRects, tempPoint));
                            }
                        }
                    }
                }
                // Screens whose boards all miss the selection get no entry. AddRange runs only if
                // an equal LedScreenInfo key is already present, which depends on how that type
                // defines equality.
                if (tempList != null && tempList.Count != 0)
                {
                    if (!sbSelectedAreaInfoList.ContainsKey(ledScreenInfo))
                    {
                        sbSelectedAreaInfoList.Add(ledScreenInfo, tempList);
                    }
                    else
                    {
                        sbSelectedAreaInfoList[ledScreenInfo].AddRange(tempList);
                    }
                }
            }

            // true means the selection fit within the bounding box; the dictionary can still be
            // empty when no board intersects it.
            return true;
        }

        /// <summary>
        /// 获取模组区域信息列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="sbSelectedAreaInfoList"></param>
        /// <param name="isFullScreenSelected"></param>
        /// <returns></returns>
        public static bool GetAllSBSelectedAreaInfo(PixelArea2 header, ILEDDisplayInfo ledDisplayInfo, out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (ledDisplayInfo == null)
            {
                return false;
            }

            // The output list is created before the size check, so an oversized selection returns
            // false with an empty list rather than null.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            Point point = ledDisplayInfo.GetScreenPosition();
            // Here the display's own size is the limit, and all board rectangles are taken
            // relative to the display position, with no combined-screen shift.
            Size size = ledDisplayInfo.GetScreenSize();

            //判断类型与大小范围
            if (header.EndPixelCol + 1 - header.BegPixelCol > size.Width || header.EndPixelRow + 1 - header.BegPixelRow > size.Height)
            {
                return false;
            }

            isFullScreenSelected = (header.EndPixelCol + 1 - header.BegPixelCol == size.Width) && (header.EndPixelRow + 1 - header.BegPixelRow) == size.Height;
            Rectangle selectedRect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);
            if (ledDisplayInfo.Type == LEDDisplyType.Complex)
            {
                List<SyveTra.GigabitSystem.Common.ScanBoardRegionInfo> selectedScanbdInfo = (ledDisplayInfo as SyveTra.GigabitSystem.Common.ComplexLEDDisplayInfo).ScanBoardRegionInfoList.FindAll(info =>
                {
                    Rectangle rect = new Rectangle(info.X - point.X, info.Y - point.Y, info.Width, info.Height);
                    return rect.IntersectsWith(selectedRect);
                });
                if (selectedScanbdInfo != null)
                {
                    for (int i = 0; i < selectedScanbdInfo.Count; i++)
                    {
                        // As in the combined overload, the clipped rectangle is stored relative to
                        // the board and tempPoint is the board position inside the display.
                        Point tempPoint = new Point(selectedScanbdInfo[i].X - point.X, selectedScanbdInfo[i].Y - point.Y);
                        Rectangle sbRect = new Rectangle(tempPoint.X, tempPoint.Y, selectedScanbdInfo[i].Width, selectedScanbdInfo[i].Height);
                        sbRect.Intersect(selectedRect);
                        List<Rectangle> tempRects = new List<Rectangle>();
                        tempRects.Add(new Rectangle(sbRect.X - tempPoint.X, sbRect.Y - tempPoint.Y, sbRect.Width, sbRect.Height));
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(selectedScanbdInfo[i], tempRects, tempPoint));
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.Standard)
            {
                SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo tempInfo = (SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo)ledDisplayInfo;
                for (int j = 0; j < tempInfo.ScanBoardRows; j++)
                {
                    for (int i = 0; i < tempInfo.ScanBoardCols; i++)
                    {
                        SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanbdinfo = tempInfo[i, j];
                        Point tempPoint = new Point(scanbdinfo.X - point.X, scanbdinfo.Y - point.Y);
                        Rectangle sbRect = new Rectangle(tempPoint.X, tempPoint.Y, scanbdinfo.Width, scanbdinfo.Height);
                        if (sbRect.IntersectsWith(selectedRect))
                        {
                            sbRect.Intersect(selectedRect);
                            List<Rectangle> tempRects = new List<Rectangle>();
                            tempRects.Add(new Rectangle(sbRect.X - tempPoint.X, sbRect.Y - tempPoint.Y, sbRect.Width, sbRect.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanbdinfo, tempRects, tempPoint));
                        }
                    }
                }
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.SimpleBlock)
            {
                SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo tempInfo = (SyveTra.GigabitSystem.Common.SimpleLEDDisplayInfo)ledDisplayInfo;
                for (int j = 0; j < tempInfo.ScanBdRows; j++)
                {
                    for (int i = 0; i < tempInfo.ScanBdCols; i++)
                    {
                        SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanbdinfo = tempInfo[i, j];
                        Point tempPoint = new Point(scanbdinfo.X - point.X, scanbdinfo.Y - point.Y);
                        Rectangle sbRect = new Rectangle(tempPoint.X, tempPoint.Y, scanbdinfo.Width, scanbdinfo.Height);
                        if (sbRect.IntersectsWith(selectedRect))
                        {
                            sbRect.Intersect(selectedRect);
                            List<Rectangle> tempRects = new List<Rectangle>();
                            tempRects.Add(new Rectangle(sbRect.X - tempPoint.X, sbRect.Y - tempPoint.Y, sbRect.Width, sbRect.Height));
                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanbdinfo, tempRects, tempPoint));
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 保存逐点亮暗线系数到Flash中。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数：FlashType：Flash类型；CoefStoreAreaType：系数存储区域类型</param>
        /// <returns></returns>
        public static bool SaveBrightDarkLineFixCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, object[] exArgs)
        {
            // exArgs must hold a FlashType at index 0 and a CoefStoreAreaType at index 1 as boxed
            // enum or int values; these are direct unboxing casts, so a string at either index
            // throws.
            FlashType flashType = (FlashType)exArgs[0];
            CoefStoreAreaType coefStoreAreaType = (CoefStoreAreaType)exArgs[1];
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData requestWriteData = null;
            // Only the ByFlash path builds a request; the main area selects op code 0xA1 and every
            // other area selects 0xA2.
            if (flashType == FlashType.ByFlash)
            {
                // The tag gets a _Complete suffix on the last call of a group, since isLast is set
                // by the CommonSend loops.
                string strTag = !isLast ? "SaveBrightDarkLineFixCoefsToFlash" : "SaveBrightDarkLineFixCoefsToFlash_Complete";
                byte flashOpType = 0;
                if (coefStoreAreaType == CoefStoreAreaType.MainArea)
                {
                    flashOpType = 0xA1;
                }
                else
                {
                    flashOpType = 0xA2;
                }

                requestWriteData = TGProtocolParser.SaveBrightDarkLineFixCoefsToFlash(commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, flashOpType,
                    null,
                    (object sender, CompletePackageRequestEventArgs readResult) =>
                    {
                        RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                        PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                        // Global.IsCompleteOK of the finished request decides the result, and it
                        // is stored before the waiting thread is released.
                        bRes = Global.IsCompleteOK(eventArgs.Request);
                        locker.Set();
                    }
                );
            }
            else if (flashType == FlashType.IIcFlash)
            {
                // IIcFlash throws; when this runs inside CommonSend the exception reaches the
                // faulted continuation and is reported as Fail.
                throw new NotSupportedException();
            }

            // A refused send releases the wait at once with false, so the caller does not block on
            // a reply that will never come.
            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                bRes = false;
                locker.Set();
            }

            // The wait has no timeout; the method returns only after the reply callback runs or
            // the send is refused.
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 擦除逐点亮暗线系数。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数：FlashType：Flash类型;CoefStoreAreaType：系数存储区域类型</param>
        /// <returns></returns>
        public static bool EraseBrightDarkLineFixCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Enum.Parse on ToString accepts either a FlashType value or its name as a string; any
            // type other than ByFlash returns false without sending.
            FlashType flashType = (FlashType)(Enum.Parse(typeof(FlashType), exArgs[0].ToString()));
            if (flashType != FlashType.ByFlash)
            {
                return false;
            }

            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData requestWriteData = null;

            string strTag = !isLast ? "SetBrightDarkLineCoefsErase" : "SetBrightDarkLineCoefsErase_Complete";
            // The erase request carries 0x5A as its fixed argument and uses the same send-and-wait
            // pattern as SaveBrightDarkLineFixCoefsToFlash.
            requestWriteData = TGProtocolParser.SetBrightDarkLineCoefsErase(commPort, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0x5A,
                    null,
                    (object sender, CompletePackageRequestEventArgs readResult) =>
                    {
                        RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                        PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                        bRes = Global.IsCompleteOK(eventArgs.Request);
                        locker.Set();
                    }
                );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                bRes = false;
                locker.Set();
            }

            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 统一发送命令
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="strTag">标签</param>
        /// <param name="data">写入的数据</param>
        /// <returns></returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // General register write: one request, a callback that records the result and releases
            // the event, and a wait without time limit.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit address is split into two 16-bit halves. Example: 0x010000B2 gives high
            // 0x0100 and low 0x00B2.
            ushort highWrite = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);
            // The constants 254 and 1 and the reserved 0 are passed as they stand; data.Length is
            // the write length, so data must not be null.
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(commPort, 254, senderIndex, 1, portIndex, scanBdIndex,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    bRes = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                bRes = false;
                locker.Set();
            }

            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 统一发送命令（指定设备类型）
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="deviceTypes">设备类型</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="strTag">标签</param>
        /// <param name="data">写入的数据</param>
        /// <returns></returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Identical to the overload above except that deviceTypes, cast to byte, takes the
            // place of the fixed 1 in the request.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort highWrite = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(commPort, 254, senderIndex, (byte)deviceTypes, portIndex, scanBdIndex,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    bRes = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                bRes = false;
                locker.Set();
            }

            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 统一回读命令
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="strTag">标签</param>
        /// <param name="replayDataLen">回复数据长度</param>
        /// <returns></returns>
        public static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // addr >> 16 yields the same high half as the masked form used for writes, because the
            // cast to ushort keeps only the low 16 bits of the shifted value.
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort highWrite = (ushort)((addr) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);
            byte[] data = null;
            PackageRequestReadData requestReadData = new PackageRequestReadData(commPort, 254, senderIndex, 1, portIndex, scanBdIndex,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestReadData packageRequest = eventArgs.Request as PackageRequestReadData;
                    // Data is copied whatever the completion status, so callers must check for
                    // null or short arrays themselves.
                    data = packageRequest.Data;
                    locker.Set();
                }
            );

            // If the send is refused, data stays null and is returned at once.
            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                locker.Set();
            }

            locker.WaitOne();
            return data;
        }

        /// <summary>
        /// 统一回读命令
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="strTag">标签</param>
        /// <param name="replayDataLen">回复数据长度</param>
        /// <returns></returns>
        public static byte[] CommonReceiveCommand_Sender(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, int addr, string strTag, int replayDataLen)
        {
            // Addresses only the sender: the device, port and scan-board fields are all 0, unlike
            // CommonReceiveCommand.
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort highWrite = (ushort)((addr) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);
            byte[] data = null;
            PackageRequestReadData requestReadData = new PackageRequestReadData(commPort, 254, senderIndex, 0, 0, 0,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestReadData packageRequest = eventArgs.Request as PackageRequestReadData;
                    data = packageRequest.Data;
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                locker.Set();
            }

            locker.WaitOne();
            return data;
        }

        /// <summary>
        /// 统一获取多层校正系数。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="exArgs">额外参数：addr：地址;strTag：标签;replayDataLen：回复数据长度</param>
        /// <returns></returns>
        public static byte[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, params object[] exArgs)
        {
            // exArgs carries the address, the tag and the reply length in that order; the address
            // and length are parsed from their string forms, so both an int and a numeric string
            // are accepted.
            return CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, int.Parse(exArgs[0].ToString()), exArgs[1].ToString(), int.Parse(exArgs[2].ToString()));
        }

        /// <summary>
        /// 擦除多层亮度校正系数。
        /// </summary>
        /// <param name="proxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <returns></returns>
        public static bool EraseMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Only ByFlash is handled, as in EraseBrightDarkLineFixCoefs; the erase itself is a
            // single zero byte written to 0x010000B2.
            FlashType flashType = (FlashType)(Enum.Parse(typeof(FlashType), exArgs[0].ToString()));
            if (flashType != FlashType.ByFlash)
            {
                return false;
            }

            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B2, !isLast ? "SetMultiLayerCorrectionCoefsErase" : "SetMultiLayerCorrectionCoefsErase_Complete", new byte[1]);
        }

        /// <summary>
        /// 从Flash中C出多层亮度校正系数。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool ReloadMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Writes a single zero byte to 0x010000B1; exArgs is not read. Like the other one-byte
            // helpers here, its parameter list matches the sendFunc of CommonSend, and isLast only
            // chooses the tag.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B1, !isLast ? "SetMultiLayerCorrectionCoefsReload" : "SetMultiLayerCorrectionCoefsReload_Complete", new byte[1]);
        }

        /// <summary>
        /// 保存多层亮度校正系数到Flash中。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveMultiLayerCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // A single zero byte written to 0x010000B0, with the tag chosen by isLast.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B0, !isLast ? "SaveMultiLayerCorrectionCoefsToFlash" : "SaveMultiLayerCorrectionCoefsToFlash_Complete", new byte[1]);
        }

        /// <summary>
        /// 保存逐点校正系数到Flash中。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveCommonCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // A single zero byte written to 0x01000004, with the tag chosen by isLast.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000004, !isLast ? "SaveCommonCorrectionCoefsToFlash" : "SaveCommonCorrectionCoefsToFlash_Complete", new byte[1]);
        }

        /// <summary>
        /// 保存逐点低灰系数到Flash中。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveLowlumCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Writes 0x01, not zero, to 0x010000A4.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000A4, !isLast ? "SaveLowlumCorrectionCoefsToFlash" : "SaveLowlumCorrectionCoefsToFlash_Complete", new byte[] { 0x01 });
        }

        /// <summary>
        /// 保存多层亮度校正系数到Flash中(智能模组扫描板调多层校正使用)。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveMultiLayerCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // A single zero byte written to 0x010000B9.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B9, !isLast ? "SaveMultiLayerCorrectionCoefsToFlash_Module" : "SaveMultiLayerCorrectionCoefsToFlash_Module_Complete", new byte[1]);
        }

        /// <summary>
        /// 保存逐点校正系数到Flash中(智能模组扫描板调多层校正使用)。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveCommonCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // A single zero byte written to 0x01000005; SaveLowlumCorrectionCoefsToFlash_Module
            // writes the same address with 0x05 instead.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000005, !isLast ? "SaveCommonCorrectionCoefsToFlash_Module" : "SaveCommonCorrectionCoefsToFlash_Module_Complete", new byte[1]);
        }

        /// <summary>
        /// 保存逐点低灰校正系数到Flash中(智能模组扫描板调多层校正使用)。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveLowlumCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Same address as SaveCommonCorrectionCoefsToFlash_Module; only the value 0x05 tells
            // the two writes apart.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000005, !isLast ? "SaveLowlumCorrectionCoefsToFlash_Module" : "SaveLowlumCorrectionCoefsToFlash_Module_Complete", new byte[] { 0x05 });
        }

        /// <summary>
        /// 打开低灰增强使能开关。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool OpenLowlumEnable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Writes 0x01 to 0x01000018.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000018, !isLast ? "OpenLowlumEnable" : "OpenLowlumEnable_Complete", new byte[] { 0x01 });
        }

        /// <summary>
        /// 保存参参数到Flash。
        /// </summary>
        /// <param name="serverProxy">通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex">接收卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBdIndex">扫描板索引</param>
        /// <param name="isLast">是否为最后一次发送</param>
        /// <param name="exArgs">额外参数</param>
        /// <returns></returns>
        public static bool SaveSwitchToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Builds the request through TGProtocolParser.SetParameterStore2SpiFlash with the
            // value 0x01, then waits without time limit like CommonSendCommand.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData requestWriteData = null;

            string strTag = !isLast ? "SetParameterStore2SpiFlash" : "SetParameterStore2SpiFlash_Complete";

            requestWriteData = TGProtocolParser.SetParameterStore2SpiFlash(commPort, senderIndex, portIndex, scanBdIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, (byte)0x01,
                    null,
                    (object sender, CompletePackageRequestEventArgs readResult) =>
                    {
                        RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                        PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                        res = Global.IsCompleteOK(eventArgs.Request);
                        locker.Set();
                    }
                );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 设置扫描板状态字（暂时兼容使用）。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SetCorrectionStateByteToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, byte stateByte)
        {
            // stateByte goes to register 0x0200/0x0051 of every board behind one sender and port
            // through the scan-board broadcast address; a single reply decides the result.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] data = new byte[1];
            data[0] = stateByte;

            ushort highWrite = 0x0200;
            ushort lowWrite = 0x0051;
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(commPort, 254, senderIndex, 1, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionStateByteToHW", false, data, data.Length, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// ReadCorrectionStateByte。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static byte ReadCorrectionStateByte(ILCTServerBaseProxy serverProxy, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledInfo)
        {
            AutoResetEvent locker;
            // 0xFF is returned whenever no valid byte is read: a failed request, a refused send,
            // or an exception.
            byte ret = 0xFF;
            // When no live board answers, linkInfo is null; the first member access on it below
            // throws, the catch logs the message and 0xFF comes back.
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledInfo);
            try
            {
                locker = new AutoResetEvent(false);
                PackageRequestReadData requestReadData = TGProtocolParser.ReadCorrectionState(selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCorrectionState", null,
                    (object sender, CompletePackageRequestEventArgs readResult) =>
                    {
                        RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                        PackageRequestReadData packageRequest = eventArgs.Request as PackageRequestReadData;
                        if (Global.IsCompleteOK(eventArgs.Request))
                        {
                            // Only a successful request updates ret, taking the first byte of its
                            // data.
                            ret = (eventArgs.Request as PackageRequestReadData).Data[0];
                        }

                        locker.Set();
                    }
                );

                if (!serverProxy.SendRequestReadData(requestReadData))
                {
                    locker.Set();
                }

                locker.WaitOne();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 向扫描板状态寄存器写入接收多层，接收所有坐标，接收所有灰阶参数命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, string selectedPortName, ScreenPortAddrInfo screenPortAddrInfo, ReceiveType type, int addr)
        {
            // Prepare writes 0x05 and every other ReceiveType writes 0x00; the tag embeds the type
            // name, for example SendDownPrepareReceiveCmd.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort highWrite = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);

            byte[] data = new byte[1];
            if (type.Equals(ReceiveType.Prepare))
            {
                data[0] = 0x05;
            }
            else
            {
                data[0] = 0x00;
            }

            // This overload broadcasts to all boards on the port and passes
            // AddressMapping.BrightDarkLineFixStateOccupancy as the length argument, while the
            // overload below targets one board with length 1.
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(selectedPortName, 254, screenPortAddrInfo.SenderIndex, 1, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDown" + type.ToString() + "ReceiveCmd", false, data, AddressMapping.BrightDarkLineFixStateOccupancy, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 向扫描板状态寄存器写入接收多层，接收所有坐标，接收所有灰阶参数命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBoardRegionInfo, ReceiveType type, int addr)
        {
            // Targets one board through its sender, port and ConnectIndex; otherwise the same
            // payload and wait as the overload above.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort highWrite = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);

            byte[] data = new byte[1];
            if (type.Equals(ReceiveType.Prepare))
            {
                data[0] = 0x05;
            }
            else
            {
                data[0] = 0x00;
            }

            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(selectedPortName, 254, scanBoardRegionInfo.SenderIndex, 1, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDown" + type.ToString() + "ReceiveCmd", false, data, 1, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 向发送卡加速接口写入开关命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SetSenderSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort, byte addr, byte stateByte)
        {
            // Here addr is the sender index, not a register address; the register is fixed at
            // 0x0200/0x01E9 and the device, port and scan-board fields are 0, so the write goes to
            // the sender itself.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] data = new byte[1];
            data[0] = stateByte;

            ushort highWrite = 0x0200;
            ushort lowWrite = 0x01E9;
            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(commPort, 254, addr, 0, 0, 0,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, data, data.Length, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 向发送卡加速接口写入开关命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public static bool SetSenderFlagEnableAccelerate(ILCTServerBaseProxy serverProxy, string commPort, byte addr, bool isOpen)
        {
            // Builds the request through SetFlagEnableAccelerate with an empty tag and waits
            // without time limit for the reply.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData requestWriteData = TGProtocolParser.SetFlagEnableAccelerate(commPort, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isOpen, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 写入扫描板状态字命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort, ScreenPortAddrInfo screenPortAddrInfo, byte valueByte)
        {
            // Broadcast to all boards behind the sender and port in screenPortAddrInfo; valueByte
            // is handed to the parser, which builds the payload.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] data = new byte[1];
            data[0] = valueByte;

            PackageRequestWriteData requestWriteData = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, screenPortAddrInfo.SenderIndex, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, valueByte, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 写入扫描板状态字命令。
        /// </summary>
        /// <param name="server"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBoardRegionInfo, byte valueByte)
        {
            // Single-board variant addressed through the board's ConnectIndex instead of the
            // broadcast address.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            byte[] data = new byte[1];
            data[0] = valueByte;

            PackageRequestWriteData requestWriteData = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, valueByte, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                    PackageRequestWriteData packageRequest = eventArgs.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(eventArgs.Request);
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();

            return res;
        }

        /// <summary>
        /// 下发灰阶参数。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs">参数：uint[]：灰阶参数列表；byte[]：层灰阶边界列表。</param>
        /// <returns></returns>
        public static bool UploadGaryInfo(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // exArgs[0] must be a uint[] of gray-scale values and exArgs[1] a byte[] of layer
            // intervals; both are direct casts.
            uint[] grayInfoList = (uint[])exArgs[0];
            byte[] thirdGrayInfos = (byte[])exArgs[1];

            // Values are written one per register from
            // C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS, stopping at the first zero.
            // Example: { 100, 200, 0, 50 } writes 100 and 200 only; the 50 after the zero is never
            // sent. The address array must be at least as long as the values sent.
            for (int i = 0; i < grayInfoList.Length; i++)
            {
                uint grayInfo = grayInfoList[i];
                if (grayInfo == 0)
                {
                    break;
                }

                // Each uint is converted with UintToBytes and sent as its own write; the first
                // failed write returns false, and registers written before it keep their new
                // values.
                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS[i], !isLast ? "UploadGrayScaleList" : "UploadGrayScaleList_Complete", Nova.Lct.Framework.Common.CommonHelper.UintToBytes(grayInfo)))
                {
                    return false;
                }
            }

            // Interval bytes follow the same pattern, except that a zero at index 0 is still
            // written; only a later zero ends the loop. Example: { 0, 3, 0 } writes 0 and then 3.
            for (int i = 0; i < thirdGrayInfos.Length; i++)
            {
                byte layerCount = thirdGrayInfos[i];
                if (i != 0 && layerCount == 0)
                {
                    break;
                }

                if (!CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS[i], !isLast ? "UploadGrayScaleInterval" : "UploadGrayScaleInterval_Complete", new byte[] { layerCount }))
                {
                    return false;
                }
            }

            // true only when every write before the terminator succeeded.
            return true;
        }

        /// <summary>
        /// 获取接收卡模式命令。
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="Sender">发送卡地址</param>
        /// <param name="portAddr">扫描板地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetMaskOpreation(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, byte[] data, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Only builds the request for register 0x0100/0x00b5; the caller sends it and supplies
            // the reply handler. data must be non-null, since its length is the write length.
            ushort highWrite = 0x0100;
            ushort lowWrite = 0x00b5;
            return new PackageRequestWriteData(portName, 254, Sender, 1, portAddr, scanBoardAddr,
                highWrite,
                lowWrite,
                0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 获取接收卡特殊功能使能状态
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">读取超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="info">写入数据指令</param>
        /// <param name="beginRequestEvent">起始读取事件句柄</param>
        /// <param name="recvReplyEvent">读取完毕事件句柄</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_ImageEnState(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds, without sending, a one-byte write of info to the sender itself at
            // 0x0283/0x05; SetEffectSwitch passes 0x65 to open and 0x64 to close.
            ushort highWrite = 0x0283; //高16
            ushort lowWrite = 0x05; //低16
            byte[] data = new byte[1];
            data[0] = info;
            return new PackageRequestWriteData(portName, 254, addr, 0, 0, 0,
                highWrite,
                lowWrite,
                0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 设置效果开关。
        /// </summary>
        /// <param name="type">0灰度，1色彩，2蒙版，3Xbit，4图像增强</param>
        /// <param name="isopen">是否打开</param>
        /// <param name="ledInfo">ledInfo</param>
        /// <param name="lastInfoList"></param>
        /// <param name="IsSupport18BitGamma"></param>
        /// <param name="scanBoardRegionInfo">scanBoardRegionInfo</param>
        /// <returns></returns>
        public static bool SetEffectSwitch(ILCTServerBaseProxy serverProxy, int type, bool isopen, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledInfo, LastGammaBright lastInfoList, bool IsSupport18BitGamma, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // res is shared by every sender and set by the reply callback, so the final return
            // reflects the last sender handled.
            bool res = false;
            List<ScreenSenderAddrInfo> screenSenderAddrInfos;
            // Each sender address of the LED display is handled in turn; with none the method
            // returns false at once.
            ledInfo.GetScreenSenderAddrInfo(out screenSenderAddrInfos);
            if (screenSenderAddrInfos.Count < 1)
            {
                return false;
            }

            // One AutoResetEvent serves all senders: each request other than type 3 is followed by
            // a 2000 ms wait before the next sender, so requests never overlap.
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            for (int i = 0; i < screenSenderAddrInfos.Count; i++)
            {
                CompletePackageRequestEventHandler commonRecvReply = null;
                // A reply counts as success only with PackResult Successful, CommResult OK and
                // AckCode 0.
                commonRecvReply = (object sender, CompletePackageRequestEventArgs e) =>
                {
                    res = e.Request.PackResult == PackageResults.Successful && e.Request.CommResult == CommResults.OK && e.Request.AckCode == 0;
                    waitEvent.Set();
                };

                // Types 0, 1, 2 and 4 each send one sender-level request addressed to all ports
                // and all boards; the return of SendRequestWriteData is not read, so a refused
                // send shows up as the 2000 ms wait expiring.
                if (type == 0)  //灰度
                {
                    PackageRequestWriteData requestWriteData = TGProtocolParser.SetGrayCoefficientEN(selectedPortName, screenSenderAddrInfos[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", (byte)(isopen ? 0x03 : 0x00), false, null, commonRecvReply);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else if (type == 1)  //色彩调节
                {
                    PackageRequestWriteData requestWriteData = TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, screenSenderAddrInfos[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isopen, null, commonRecvReply);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else if (type == 2)  //蒙板
                {
                    // The mask payload is sent as given when opening; closing clears only its last
                    // byte.
                    byte[] data = new byte[] { 0x7c, 0x01, 0x00, 0x02, 0x0F, 0xE0 };
                    if (!isopen)
                    {
                        data[5] = 0x00;
                    }

                    PackageRequestWriteData requestWriteData = SetMaskOpreation(selectedPortName, screenSenderAddrInfos[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", data, false, null, commonRecvReply);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else if (type == 3)  //Xbit
                {
                    // Type 3 runs the whole Xbit sequence synchronously for this sender and
                    // returns false at its first failure; it does not use waitEvent.
                    res = XbitSwitchStatue(serverProxy, screenSenderAddrInfos[i], lastInfoList, selectedPortName, isopen, IsSupport18BitGamma, scanBoardRegionInfo, ledInfo);
                    if (!res)
                        return false;
                }
                else if (type == 4) //智能模组
                {
                    PackageRequestWriteData requestWriteData = SetSender_ImageEnState(selectedPortName, screenSenderAddrInfos[i].SenderIndex,
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (isopen ? (byte)0x65 : (byte)0x64), null, commonRecvReply);
                    serverProxy.SendRequestWriteData(requestWriteData);
                }
                else
                {
                    // Any other type returns false on the first sender without sending anything.
                    return false;
                }

                if (type != 3)
                {
                    // A timeout or a failed reply ends the loop with false; later senders are not
                    // touched.
                    if (waitEvent.WaitOne(2000, false))
                    {
                        if (!res)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 设置XBit开关状态。
        /// </summary>
        /// <param name="serverProxy">通讯服务接口</param>
        /// <param name="screenSenderAddrInfo">发送卡地址信息</param>
        /// <param name="lastInfoList"></param>
        /// <param name="commPort">串口</param>
        /// <param name="isopen">是否打开</param>
        /// <param name="IsSupport18BitGamma"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <param name="ledInfo"></param>
        /// <returns></returns>
        private static bool XbitSwitchStatue(ILCTServerBaseProxy serverProxy, SyveTra.GigabitSystem.Common.ScreenSenderAddrInfo screenSenderAddrInfo, LastGammaBright lastInfoList, string commPort, bool isopen, bool IsSupport18BitGamma, SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBoardRegionInfo, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledInfo)
        {
            // Opening needs a new gamma table, fresh chip register state and the gray-bit setting
            // before the switch; closing only writes the switch and waits for the board to be
            // free.
            if (isopen)
            {
                int[] gammaArray;
                // The gamma array comes from a chip-specific generator for the two chip types
                // tested here, and falls back to CountGammaCurve when that generator returns false
                // or for any other chip; the fallback arguments are fixed.
                if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICN2053)
                {
                    if (!SyveTra.GigabitSystem.Files.GammaFileCreator.Generate2053GammaTable(lastInfoList?.ScanBdProp, out gammaArray, true, SyveTra.GigabitSystem.Common.HDEnableMode.Xbit))
                    {
                        SyveTra.GigabitSystem.Files.GammaFileCreator.CountGammaCurve(out gammaArray, 2.8f, 18, 1d, false, false, default(SyveTra.GigabitSystem.Common.LowGrayQueryMode), SyveTra.GigabitSystem.Common.GrayRealizeType.Extend, 262143, 256);
                    }
                }
                else if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_ICND2076)
                {
                    if (!SyveTra.GigabitSystem.Files.GammaFileCreator.Generate2055GammaTable(lastInfoList?.ScanBdProp, out gammaArray, true, SyveTra.GigabitSystem.Common.HDEnableMode.Xbit))
                    {
                        SyveTra.GigabitSystem.Files.GammaFileCreator.CountGammaCurve(out gammaArray, 2.8f, 18, 1d, false, false, default(SyveTra.GigabitSystem.Common.LowGrayQueryMode), SyveTra.GigabitSystem.Common.GrayRealizeType.Extend, 262143, 256);
                    }
                }
                else
                {
                    SyveTra.GigabitSystem.Files.GammaFileCreator.CountGammaCurve(out gammaArray, 2.8f, 18, 1d, false, false, default(SyveTra.GigabitSystem.Common.LowGrayQueryMode), SyveTra.GigabitSystem.Common.GrayRealizeType.Extend, 262143, 256);
                }

                // The same int array is split into two byte tables: GetGammaTable keeps bits 0 to
                // 15 of each entry and GetExtendGammaTable bits 16 to 31.
                byte[] gammaTable = GetGammaTable(gammaArray);
                byte[] extendGammaTable = GetExtendGammaTable(gammaArray);
                // GetConnectAddr refreshes lastInfoList from the chip registers of the first
                // board, and the sequence continues whatever it returns.
                GetConnectAddr(serverProxy, commPort, ledInfo, ref lastInfoList);
                // A copy of ScanBdProp is updated, with the sender field rate from _senderProp or
                // through ScanBoardCapabilityFactory when no chip info exists, leaving
                // lastInfoList.ScanBdProp untouched.
                SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProp = new SyveTra.GigabitSystem.Common.ScanBoardProperty();
                lastInfoList.ScanBdProp.CopyTo(scanBdProp);
                SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase chipInfo = SyveTra.GigabitSystem.ChipMaker.ChipDataMaker.GetChipInfo(scanBdProp.StandardLedModuleProp.DriverChipType);
                if (chipInfo != null)
                {
                    chipInfo.ScanBdCap.UpdateParameters(scanBdProp, _senderProp.FieldRate);
                }
                else
                {
                    SyveTra.GigabitSystem.Common.ScanBoardCapabilityFactory.GetScanBoardCapability(ref scanBdProp, _senderProp);
                }

                SyveTra.GigabitSystem.Common.ChipType chipType = SyveTra.GigabitSystem.Common.ChipType.Unknown;
                if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != null)
                {
                    chipType = lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType;
                }

                SyveTra.GigabitSystem.Common.CustomTransform.GetChipGrayBit(chipType, scanBdProp.GrayDepth);
                // The steps run in a fixed order joined by &&, so the first false stops the chain:
                // gamma tables, busy check, gray-bit register, busy check, switch, busy check.
                // Each write therefore starts only after the first board reports free from the
                // previous one.
                return SetGamma(serverProxy, commPort, screenSenderAddrInfo, gammaTable, extendGammaTable, IsSupport18BitGamma)
                    && CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo)
                    && SetGrayBit(serverProxy, commPort, screenSenderAddrInfo)
                    && CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo)
                    && SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen)
                    && CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo);
            }

            // Closing writes 0x64 to the switch register and then waits for the first board to be
            // free.
            return SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen) && CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo);
        }

        /// <summary>
        /// 获取芯片信息。
        /// </summary>
        /// <param name="serverProxy">通讯服务接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="ledInfo"></param>
        /// <param name="lastInfoList"></param>
        /// <returns></returns>
        private static bool GetConnectAddr(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledInfo, ref LastGammaBright lastInfoList)
        {
            // Reads chip registers of the first listed board into lastInfoList.ScanBdProp,
            // choosing address and length by chip interface or chip type; chips outside the four
            // handled cases are left as they are.
            bool res = true;

            try
            {
                SyveTra.GigabitSystem.Common.ScanBoardRegionInfo info;
                ledInfo.GetFirstScanBoardInList(out info);

                if (lastInfoList.ScanBdProp.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISpecialGroupRegistor)
                {
                    // For chips with a special register group the length comes from
                    // SpecialDataLen, except for the chip type tested on the next line, where it
                    // is 48 + 4 per IC + 4. Example: ICNumber 10 gives 48 + 40 + 4 = 92 bytes.
                    int predayen = (lastInfoList.ScanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISpecialGroupRegistor).SpecialDataLen;
                    if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                        predayen = 48 + lastInfoList.ScanBdProp.ICNumber * 4 + 4;
                    uint addr = (lastInfoList.ScanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISpecialGroupRegistor).SpecialRegisterAddr;

                    byte[] data = CommonReceiveCommand(serverProxy, commPort, info.SenderIndex, info.PortIndex, info.ConnectIndex, (int)addr, STR_TAG_ISpecialRegister, predayen);

                    // A null or empty reply is ignored by ParserSpecialGroupRegistor, so the
                    // property keeps its old values.
                    ParserSpecialGroupRegistor(lastInfoList.ScanBdProp, data);
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    // 130 bytes from 0x1B000000 replace the register list as read, which can be
                    // null after a failed read.
                    byte[] data = CommonReceiveCommand(serverProxy, commPort, info.SenderIndex, info.PortIndex, info.ConnectIndex, 0x1B000000, "Read2200RegValue", 130);

                    (lastInfoList.ScanBdProp.ChipPropey as SyveTra.GigabitSystem.Common.Chip2200ExtendProperty).RegisterList = data;
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // 54 bytes from 0x1B000000 are parsed into a register config and copied back
                    // into both the board property and its chip property.
                    byte[] data = CommonReceiveCommand(serverProxy, commPort, info.SenderIndex, info.PortIndex, info.ConnectIndex, 0x1B000000, "Read5359RegValue", 54);

                    SyveTra.GigabitSystem.Common.ChipMBI5359RegistorConfig tempCfgStru = new SyveTra.GigabitSystem.Common.ChipMBI5359RegistorConfig(lastInfoList.ScanBdProp.ChipPropey as SyveTra.GigabitSystem.Common.Chip5359RGBExtendProperty, lastInfoList.ScanBdProp);
                    tempCfgStru.FromBytes(data);
                    tempCfgStru.ScanBdPrpperty.CopyTo(lastInfoList.ScanBdProp);
                    tempCfgStru.ExtendProperty.CopyTo(lastInfoList.ScanBdProp.ChipPropey);
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] readData = null;
                    int DataFlag = 0;//数据正确性标志
                    // 32 bytes from 0x0F000000 are read, unpacked by ParseScanner_MutiChipRamB,
                    // and copied into the chip's config values.
                    TGProtocolParser.ParseScanner_MutiChipRamB(ReadScanner_MutiChipRamB(serverProxy, commPort, info.SenderIndex, info.PortIndex, info.ConnectIndex, 0x0F000000, "Read6808RegValue", 32), out readData, out DataFlag);
                    GetGW6808Config(readData, lastInfoList.ScanBdProp);
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from a null reply, is logged and turns the result
                // false.
                SystemLogCtrl.Error(ex.Message);
                res = false;
            }

            return res;
        }

        public static PackageRequestReadData ReadScanner_MutiChipRamB(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // Unlike CommonReceiveCommand this returns the request object itself after the reply,
            // leaving status and data to the caller; a refused send returns the request unsent.
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort highWrite = (ushort)((addr) >> 16);
            ushort lowWrite = (ushort)(addr & 0x0000FFFF);
            PackageRequestReadData requestReadData = new PackageRequestReadData(commPort, 254, senderIndex, 1, portIndex, scanBdIndex,
                highWrite,
                lowWrite,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    locker.Set();
                }
            );

            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                locker.Set();
            }
            locker.WaitOne();
            return requestReadData;
        }

        #region 获取GW6808芯片配置信息
        /// <summary>
        /// 获取GW6808芯片配置信息
        /// </summary>
        /// <param name="data">配置数据</param>
        /// <param name="_scanBdProperty">扫描板属性</param>
        private static void GetGW6808Config(byte[] data, SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty)
        {
            // Copies the first 32 bytes one-to-one into ConfigValue1 to ConfigValue32 and keeps
            // the whole array as ConfigArray; a shorter or null array throws, and other chip
            // property types are left alone.
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty)
            {
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue1 = data[0];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue2 = data[1];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue3 = data[2];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue4 = data[3];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue5 = data[4];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue6 = data[5];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue7 = data[6];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue8 = data[7];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue9 = data[8];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue10 = data[9];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue11 = data[10];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue12 = data[11];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue13 = data[12];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue14 = data[13];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue15 = data[14];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue16 = data[15];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue17 = data[16];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue18 = data[17];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue19 = data[18];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue20 = data[19];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue21 = data[20];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue22 = data[21];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue23 = data[22];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue24 = data[23];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue25 = data[24];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue26 = data[25];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue27 = data[26];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue28 = data[27];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue29 = data[28];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue30 = data[29];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue31 = data[30];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigValue32 = data[31];
                (_scanBdProperty.ChipPropey as SyveTra.GigabitSystem.Common.ChipGW6808ExtendProperty).ConfigArray = data;
            }
        }
        #endregion 获取GW6808芯片配置信息END---------------

        private static void ParserSpecialGroupRegistor(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBdProperty, byte[] data)
        {
            // Returns quietly on any null or empty input, so a failed register read leaves the
            // chip property unchanged.
            if (scanBdProperty == null || scanBdProperty.ChipPropey == null || data == null || data.Length == 0) return;

            if (scanBdProperty.ChipPropey is SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISpecialGroupRegistor)
            {
                (scanBdProperty.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ISpecialGroupRegistor).FromSpecialGroupBytes(data);
            }
            return;
        }

        /// <summary>
        /// 检测扫描板是否空闲。
        /// </summary>
        /// <param name="proxy">服务端通讯接口实例</param>
        /// <param name="commPort">串口</param>
        /// <param name="scanBoardRegionInfo">扫描板域实例对象</param>
        /// <returns></returns>
        private static bool CheckFristScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Polls the given board with a 60 000 ms wait, passing 100 and 500 as interval and
            // count, and treats only Success as free.
            ResultData resultSender = CheckScannerIsFree(serverProxy, commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 60 * 1000, 100, 500);
            return resultSender.ReplyPackageResult == ReplyPackageResult.Success;
        }

        /// <summary>
        /// 设置Gamma表。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort">串口</param>
        /// <param name="screenPort"></param>
        /// <returns></returns>
        private static bool SetGamma(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.ScreenSenderAddrInfo screenPort, byte[] gammaTable, byte[] extendGammaTable, bool IsSupport18BitGamma)
        {
            bool ret = false;
            // The writes are collected first and then sent in list order to every port and board
            // of the sender.
            Lazy<List<SetGammaParameter>> setGammaParameterList = new Lazy<List<SetGammaParameter>>();
            SetGammaParameter gammaParameter_common = new SetGammaParameter();
            // First a single byte 0x1C goes to 0x02000000, then the same base table to the three
            // color blocks at 0x2A000000, 0x2A000200 and 0x2A000400.
            gammaParameter_common.addr = 0x02000000;
            gammaParameter_common.strTag = "FixedValue_SetGammaEvent";
            gammaParameter_common.data = new byte[] { 0x1C };
            setGammaParameterList.Value.Add(gammaParameter_common);

            SetGammaParameter gammaParameter_red = new SetGammaParameter();
            gammaParameter_red.addr = 0x2A000000;
            gammaParameter_red.strTag = "Red_SetGammaEvent";
            gammaParameter_red.data = gammaTable;
            setGammaParameterList.Value.Add(gammaParameter_red);

            SetGammaParameter gammaParameter_green = new SetGammaParameter();
            gammaParameter_green.addr = 0x2A000200;
            gammaParameter_green.strTag = "Green_SetGammaEvent";
            gammaParameter_green.data = gammaTable;
            setGammaParameterList.Value.Add(gammaParameter_green);

            SetGammaParameter gammaParameter_blue = new SetGammaParameter();
            gammaParameter_blue.addr = 0x2A000400;
            gammaParameter_blue.strTag = "Blue_SetGammaEvent";
            gammaParameter_blue.data = gammaTable;
            setGammaParameterList.Value.Add(gammaParameter_blue);

            // With 18-bit gamma support the extended table follows at offsets 0x800, 0xA00 and
            // 0xC00 from the same base.
            if (IsSupport18BitGamma)
            {
                SetGammaParameter gammaParameter_red_Extend = new SetGammaParameter();
                gammaParameter_red_Extend.addr = 0x2A000800;
                gammaParameter_red_Extend.strTag = "RedExtend_SetGammaEvent";
                gammaParameter_red_Extend.data = extendGammaTable;
                setGammaParameterList.Value.Add(gammaParameter_red_Extend);

                SetGammaParameter gammaParameter_green_Extend = new SetGammaParameter();
                gammaParameter_green_Extend.addr = 0x2A000A00;
                gammaParameter_green_Extend.strTag = "GreenExtend_SetGammaEvent";
                gammaParameter_green_Extend.data = extendGammaTable;
                setGammaParameterList.Value.Add(gammaParameter_green_Extend);

                SetGammaParameter gammaParameter_blue_Extend = new SetGammaParameter();
                gammaParameter_blue_Extend.addr = 0x2A000C00;
                gammaParameter_blue_Extend.strTag = "BlueExtend_SetGammaEvent";
                gammaParameter_blue_Extend.data = extendGammaTable;
                setGammaParameterList.Value.Add(gammaParameter_blue_Extend);
            }

            if (setGammaParameterList.Value.Count > 0)
            {
                // Sending stops at the first failed write; ret then holds false and later tables
                // are not written.
                foreach (SetGammaParameter gammaParameter in setGammaParameterList.Value)
                {
                    ret = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, gammaParameter.addr, gammaParameter.strTag, gammaParameter.data);

                    if (!ret)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置步长配置寄存器。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort">串口</param>
        /// <param name="screenPort"></param>
        /// <returns></returns>
        private static bool SetGrayBit(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.ScreenSenderAddrInfo screenPort)
        {
            // Writes 0x12, which is 18, to 0x02000025 on every board of the sender, matching the
            // tag name.
            return CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x02000025, "SetGrayBit18", new byte[] { 0x12 });
        }

        /// <summary>
        /// 设置扫描板功能状态。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort">串口</param>
        /// <param name="screenPort"></param>
        /// <param name="isopen">是否打开</param>
        /// <returns></returns>
        private static bool SetXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string commPort, SyveTra.GigabitSystem.Common.ScreenSenderAddrInfo screenPort, bool isopen)
        {
            // Writes 0x65 to open or 0x64 to close at 0x010000A7 on every board of the sender.
            return CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x010000A7, "SetXbitSwitchStatue", new byte[] { (byte)(isopen ? 0x65 : 0x64) });
        }

        /// <summary>
        /// 获取伽玛表字节数据。
        /// </summary>
        /// <param name="gammaArray">伽玛数据</param>
        /// <returns></returns>
        public static byte[] GetGammaTable(int[] gammaArray)
        {
            // Two bytes per entry, low byte first, keeping bits 0 to 15. Example: 0x00031234
            // becomes 0x34, 0x12.
            byte[] gammaTableBytes = new byte[(gammaArray.Length) * 2];
            int index = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                gammaTableBytes[index] = (byte)(gammaArray[i]);
                index++;
                gammaTableBytes[index] = (byte)((gammaArray[i] >> 8));
                index++;
            }

            return gammaTableBytes;
        }

        /// <summary>
        /// 获取伽玛表拓展字节数据。
        /// </summary>
        /// <param name="gammaArray">伽玛数据</param>
        /// <returns></returns>
        public static byte[] GetExtendGammaTable(int[] gammaArray)
        {
            // Two bytes per entry for bits 16 to 31, low first. Example: 0x00031234 becomes 0x03,
            // 0x00, so together with GetGammaTable every bit of the entry is sent.
            byte[] gammaTableBytes = new byte[(gammaArray.Length) * 2];
            int index = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                gammaTableBytes[index] = (byte)(gammaArray[i] >> 16);
                index++;
                gammaTableBytes[index] = (byte)((gammaArray[i] >> 24));
                index++;
            }

            return gammaTableBytes;
        }

        /// <summary>
        /// 端口占用
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsPortOccupedFun(int port)
        {
            bool isPortOccuped = false;
            try
            {
                // Checks only active TCP listeners on the local machine; a port held by a client
                // connection or by UDP does not count. Errors are logged and read as not occupied.
                IPEndPoint[] ipendPoints = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
                foreach (IPEndPoint point in ipendPoints)
                {
                    if (point.Port == port)
                    {
                        isPortOccuped = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }

            return isPortOccuped;
        }
        #region 区域文件相关
        /// <summary>
        /// 读取区域校正系数文件的头信息。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <param name="areaHeaderLen"></param>
        /// <returns></returns>
        public static T GetAreaFileHeaderFromFile<T>(string filePath, int areaHeaderLen)
        {
            // Reads the first areaHeaderLen bytes and maps them onto T with BytesToStruct; the
            // caller below passes Marshal.SizeOf of the header type so the byte count matches the
            // struct. If the file is shorter, the remaining bytes stay zero.
            byte[] headerBytes = new byte[areaHeaderLen];
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.Read(headerBytes, 0, areaHeaderLen);
            }

            return Nova.Lct.Framework.Common.CommonHelper.BytesToStruct<T>(headerBytes);
        }

        /// <summary>
        /// 读取辅助方法。
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="headerLen"></param>
        /// <param name="startOffset"></param>
        /// <param name="width"></param>
        /// <param name="tempArrayLen"></param>
        /// <param name="coefByteList"></param>
        /// <param name="pixelCoefLen"></param>
        /// <param name="isUshortReverse"></param>
        /// <param name="index"></param>
        private static void ReadAux(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // Offset = header + startOffset + index rows of width pixels of pixelCoefLen bytes
            // each. Example: header 32, startOffset 160, width 100, pixelCoefLen 16, index 2 gives
            // 32 + 160 + 2 × 100 × 16 = 3392.
            long offset = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(offset, SeekOrigin.Begin);
            // tempArrayLen pixels of pixelCoefLen bytes are read, and every byte pair becomes one
            // ushort, so a 16-byte pixel yields eight values.
            byte[] tempArray = new byte[tempArrayLen * pixelCoefLen];
            fs.Read(tempArray, 0, tempArray.Length);
            for (int i = 0; i < tempArray.Length; i++)
            {
                byte high, low;
                // With isUshortReverse false the first byte of each pair is the low byte, with
                // true it is the high byte; both go to BuildUInt16 as (low, high).
                if (!isUshortReverse)
                {
                    low = tempArray[i];
                    // The ++i inside the loop body steps past the second byte of the pair, so each
                    // pass consumes two bytes.
                    high = tempArray[++i];
                }
                else
                {
                    high = tempArray[i];
                    low = tempArray[++i];
                }

                ushort coef = Nova.Lct.Framework.Common.CommonHelper.BuildUInt16(low, high);
                coefByteList.Value.Add(coef);
            }
        }

        /// <summary>
        /// 读取辅助方法包装器。
        /// </summary>
        /// <param name="fs">文件流实例</param>
        /// <param name="headerLen">文件头长度</param>
        /// <param name="startOffset">指定位置起始地址偏移量</param>
        /// <param name="width">要获取系数的屏的宽</param>
        /// <param name="tempArrayLen">指定宽获取的长度</param>
        /// <param name="coefByteList">系数数组</param>
        /// <param name="pixelCoefLen">系数占的字节长度</param>
        /// <param name="isUshortReverse">是否进行ushort系数的切换，默认为不切换，16位系数中内部字节序替换</param>
        /// <param name="index">索引</param>
        private static void ReadAuxWrapper(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // Passes every argument through unchanged.
            ReadAux(fs, headerLen, startOffset, width, tempArrayLen, ref coefByteList, pixelCoefLen, isUshortReverse, index);
        }

        /// <summary>
        /// 读取多层校正区域系数。
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="startX">开始X</param>
        /// <param name="startY">开始Y</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="coefArray">系数组</param>
        /// <returns></returns>
        public static int ReadMultiLayerAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // Returns a FileOperateResult as int, Success only when every requested row was read;
            // coefArray stays null on any failure.
            coefArray = null;
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    return FileOperateResult.FileIsNotExist.GetHashCode();
                }

                // The header gives the area the file covers, with inclusive begin and end pixels.
                MultiLayerAreaCoefFileHeader header = GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(filePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
                // pointPos is the byte offset of (startX, startY) inside the coefficient block, 16
                // bytes per pixel, rows as wide as the file area. Example: file columns 0 to 99
                // and BegPixelRow 0, startX 10, startY 2 give (100 × 2 + 10) × 16 = 3360.
                int pointPos = (int)((header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1) * (startY - header.PixelArea.BegPixelRow) + (startX - header.PixelArea.BegPixelCol)) * 16;
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    // A read as wide as the file area is one contiguous block of width × height
                    // pixels; a narrower one is read row by row, each row one file width further
                    // on.
                    if (width == header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1)
                    {
                        // isUshortReverse is true for this format, so each byte pair is taken high
                        // byte first.
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), pointPos, width, width * height, ref coefByteList, 16, true);
                    }
                    else
                    {
                        for (int i = 0; i < height; i++)
                        {
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), pointPos, header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1, width, ref coefByteList, 16, true, i);
                        }
                    }
                }

                // Example: width 10 and height 3 give 30 pixels × 8 ushorts = 240 values.
                coefArray = coefByteList.Value.ToArray<ushort>();
                // GetHashCode of the enum value is the int status returned to the caller.
                return FileOperateResult.Success.GetHashCode();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        /// <summary>
        /// 查询XBit的开关状态。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort">串口</param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="bitIndex"></param>
        /// <returns></returns>
        public static bool IsXbitEffectOpen(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, byte bitIndex)
        {
            try
            {
                // One byte is read from 0x0200019C; only bitIndex 0 is supported and tests bit 0,
                // any other index returns false. A null reply throws on [0] and the catch reports
                // false.
                byte xbitByteIndex = CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x0200019C, "IsXbitEffectOpen", 1)[0];
                if (bitIndex == 0)
                {
                    return (xbitByteIndex & 0x01) == 0x01 ? true : false;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 统一读取文件方法。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public static int ReadPointToPointCoefFromFile_Common(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // Point-to-point coefficients with 18 bytes per pixel, which ReadAux turns into nine
            // ushorts per pixel.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 18);
        }

        /// <summary>
        /// 统一读取文件方法。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public static int ReadPointToPointCoefFromFile_LowLum(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // Same 18-byte pixel size as the common variant.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 18);
        }

        /// <summary>
        /// 统一读取文件方法。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public static int ReadPointToPointCoefFromFile_BlueWhite(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // 8 bytes per pixel, so four ushorts per pixel.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 8);
        }

        /// <summary>
        /// 统一的读取文件方法。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public static int ReadPointToPointCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, int coefSize)
        {
            coefArray = null;
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    return FileOperateResult.FileIsNotExist.GetHashCode();
                }

                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    long tempStartX = startX;
                    long tempStartY = startY;
                    // The first 16 bytes hold four little-endian 32-bit values: top-left X,
                    // top-left Y, bottom-right X and bottom-right Y, all inclusive. ReadByte
                    // returns -1 at end of file, so a truncated header gives wrong corners rather
                    // than an exception.
                    long topLeftX = (fs.ReadByte()
                     + (fs.ReadByte() << 8)
                     + (fs.ReadByte() << 16)
                     + (fs.ReadByte() << 24));
                    long topLeftY = (fs.ReadByte()
                     + (fs.ReadByte() << 8)
                     + (fs.ReadByte() << 16)
                     + (fs.ReadByte() << 24));
                    long bottomRightX = (fs.ReadByte()
                     + (fs.ReadByte() << 8)
                     + (fs.ReadByte() << 16)
                     + (fs.ReadByte() << 24));
                    long bottomRightY = (fs.ReadByte()
                     + (fs.ReadByte() << 8)
                     + (fs.ReadByte() << 16)
                     + (fs.ReadByte() << 24));
                    // Same offset rule as the multi-layer reader, with coefSize bytes per pixel.
                    // Example: corners (0,0) and (255,127), startX 16, startY 4 and coefSize 18
                    // give (256 × 4 + 16) × 18 = 18720.
                    int pointPos = (int)((bottomRightX - topLeftX + 1) * (tempStartY - topLeftY) + (tempStartX - topLeftX)) * coefSize;
                    if (width == bottomRightX - topLeftX + 1)
                    {
                        // Data starts after Marshal.SizeOf(AreaCoefFileHeader) bytes, not after
                        // the 16 bytes read above; byte pairs are low byte first.
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), pointPos, width, width * height, ref coefByteList, coefSize, false);
                    }
                    else
                    {
                        // Continuing the example with width 32 and height 8: eight reads of 32 ×
                        // 18 = 576 bytes, 288 ushorts each, 2304 in all.
                        for (int i = 0; i < height; i++)
                        {
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), pointPos, bottomRightX - topLeftX + 1, width, ref coefByteList, coefSize, false, i);
                        }
                    }
                }

                coefArray = coefByteList.Value.ToArray<ushort>();
                return FileOperateResult.Success.GetHashCode();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }

        /// <summary>
        /// 设置点灭开关。
        /// </summary>
        /// <param name="singleCoefUpload">系数上传类</param>
        /// <param name="bKill">是否点灭</param>
        /// <returns></returns>
        public static bool SetKillScreenDisplay(HWConfigAccessor.Accessors.Correction.CoefUploadNew.BaseSingleCoefUpload singleCoefUpload, bool bKill)
        {
            // bKill true sends 0xff and false sends 0x00, to every board behind each collected
            // sender and port.
            int killFlag = bKill ? 0xff : 0x00;
            Dictionary<string, List<ScreenPortAddrInfo>> uploadPortAddrInfoDic = new Dictionary<string, List<ScreenPortAddrInfo>>();
            // In SingleMachine mode only LEDDisplayInfo_Single is used, under the upload's
            // CommPort; in LianJi mode every port of PhysicalDisplayInfo_Comb contributes its LED
            // displays; any other mode collects nothing.
            if (ScreenOperationMode == ScreenOperationMode.SingleMachine)
            {
                if (LEDDisplayInfo_Single != null)
                {
                    List<ScreenPortAddrInfo> tmpInfos;
                    LEDDisplayInfo_Single.GetScreenPortAddrInfo(out tmpInfos);
                    uploadPortAddrInfoDic.Add(singleCoefUpload.CommPort, tmpInfos);
                }
            }
            else if (ScreenOperationMode == ScreenOperationMode.LianJi)
            {
                if ((PhysicalDisplayInfo_Comb != null))
                {
                    foreach (KeyValuePair<string, List<ILEDDisplayInfo>> item in PhysicalDisplayInfo_Comb.LedInfoDic)
                    {
                        List<ScreenPortAddrInfo> tmpPortAddrInfos = new List<ScreenPortAddrInfo>();
                        foreach (ILEDDisplayInfo ledInfoItem in item.Value)
                        {
                            List<ScreenPortAddrInfo> tmpInfos;
                            ledInfoItem.GetScreenPortAddrInfo(out tmpInfos);
                            tmpPortAddrInfos.AddRange(tmpInfos);//获取所有接收卡地址
                        }

                        // Distinct drops repeated sender and port pairs according to
                        // ScreenPortAddrInfo equality, so addresses shared by several displays are
                        // sent once per port.
                        uploadPortAddrInfoDic.Add(item.Key, tmpPortAddrInfos.Distinct().ToList());
                    }
                }
            }

            if (uploadPortAddrInfoDic != null && uploadPortAddrInfoDic.Count > 0)
            {

                foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> kvp in uploadPortAddrInfoDic)
                {
                    string portName = kvp.Key;
                    if (kvp.Value == null)
                    {
                        SystemLogCtrl.Error(string.Format("#dev1 >> DVICoefficientUpload >> SetKillScreenDisplay >> item.Value  is NULL"));
                        continue;
                    }

                    foreach (ScreenPortAddrInfo tmp in kvp.Value)
                    {
                        // Requests are fire-and-forget with no reply handler and Reserved2 set to
                        // 0x09; the method always returns true, even when nothing was sent.
                        PackageRequestWriteData requestWriteData = TGProtocolParser.SetKillMode(portName, tmp.SenderIndex, tmp.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode", false, killFlag, null, null);
                        requestWriteData.Reserved2 = 0x09;
                        singleCoefUpload.ServerProxy.SendRequestWriteData(requestWriteData);
                    }
                }
            }

            return true;
        }
        #endregion

        #region 色彩调节增加
        /// <summary>
        /// 获取一个联机所有的扫描板。
        /// </summary>
        /// <param name="screenInfo">当前选中的校正屏</param>
        /// <param name="scanLis">扫描板集合</param>
        /// <returns></returns>
        public static bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            // scanLis is always non-null, and empty for a null screen.
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }

            ScanBoardRegionInfo scanBoardInfo = null;
            // GetFirstScanBoardInList and GetNextScanBoardInList walk the boards until one of them
            // returns -1.
            int curIndex = screenInfo.GetFirstScanBoardInList(out scanBoardInfo);
            while (curIndex != -1)
            {
                scanLis.Add(scanBoardInfo);
                curIndex = screenInfo.GetNextScanBoardInList(curIndex, out scanBoardInfo);
            }

            return true;
        }

        /// <summary>
        /// 获取一个扫描板上的所有扫描板集合长度。
        /// </summary>
        /// <param name="scanBp">扫描板属性</param>
        /// <returns></returns>
        public static int GetReadScanBdInfoLength(SyveTra.GigabitSystem.Common.ScanBoardProperty scanBp)
        {
            // Without topology info a single module block is the length; otherwise one block per
            // flash, FlashCols × FlashRows blocks. Example: 2 × 3 flashes give six blocks. Zero
            // rows or columns give 0, which ReadOneScanBoardModuleTopologyInfo treats as nothing
            // to read.
            int scanBdInfoLength = (int)ScannerModuleInfoBlockOccupancy.ScannerModuleInfoBlockOccupancyset256;
            if (scanBp != null && scanBp.FlashPTopology != null && scanBp.FlashPTopology.FlashPubTopology != null)
            {
                scanBdInfoLength = scanBp.FlashPTopology.FlashPubTopology.FlashCols * scanBp.FlashPTopology.FlashPubTopology.FlashRows;
                scanBdInfoLength *= (int)ScannerModuleInfoBlockOccupancy.ScannerModuleInfoBlockOccupancyset256; //模组扫描板回读长度
            }

            return scanBdInfoLength;
        }

        /// <summary>
        /// 获取一个扫描板对象的属性。
        /// </summary>
        /// <param name="serverProxy">服务端通讯接口</param>
        /// <param name="selectedPortName">当前选择的串口</param>
        /// <param name="tempScanBoardInfo">扫描板扫描区域信息</param>
        /// <returns></returns>
        public static SyveTra.GigabitSystem.Common.ScanBoardProperty ReadOneScanBoardData(ILCTServerBaseProxy serverProxy, string selectedPortName, SyveTra.GigabitSystem.Common.ScanBoardRegionInfo tempScanBoardInfo)
        {
            AutoResetEvent locker;
            SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardProperty = null;
            try
            {
                // The reader runs through CommonAsyncCommand; the callback clones the returned
                // property so the caller gets its own copy, and leaves null if the result is not a
                // ScanBoardProperty.
                locker = new AutoResetEvent(false);
                ScannerPropertyReaderNew reader = new ScannerPropertyReaderNew(SoftwareSystemType.Lct, selectedPortName);
                reader.Pos = new ScanBoardPosition() { PortIndex = (byte)tempScanBoardInfo.PortIndex, ScanBdIndex = (ushort)tempScanBoardInfo.ConnectIndex, SenderIndex = (byte)tempScanBoardInfo.SenderIndex };
                new Nova.Lct.Framework.Common.Other.AsyncCommand.CommonAsyncCommand(new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { reader.ReadScanBdInfo }, (Nova.Lct.Framework.Common.ResultData result) =>
                {
                    if (result.GetDataObject is SyveTra.GigabitSystem.Common.ScanBoardProperty)
                    {
                        scanBoardProperty = (result.GetDataObject as SyveTra.GigabitSystem.Common.ScanBoardProperty).Clone() as SyveTra.GigabitSystem.Common.ScanBoardProperty;
                    }

                    locker.Set();
                }, null).Execute();

                // The wait has no time limit; any exception is logged and gives null.
                locker.WaitOne();
                return scanBoardProperty;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 读取一个扫描板对象的属性。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="scanBp"></param>
        /// <returns></returns>
        public static List<ModuleTopologyInfo> ReadOneScanBoardModuleTopologyInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex, SyveTra.GigabitSystem.Common.ScanBoardProperty scanBp)
        {
            // The reply must be exactly as long as the length derived from scanBp.
            int scanBdInfoLength = GetReadScanBdInfoLength(scanBp);
            if (scanBdInfoLength == 0)
            {
                return null;
            }

            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] readRquest_data = null;
            PackageRequestReadData requestReadData = TGProtocolParser.ReadModuleConfigInfo(selectedPortName, senderIndex,
                portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, scanBdInfoLength, "ReadModuleConfigInfo", null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    // The callback recomputes the expected length from the scanBp stored in
                    // UserToken and keeps the data only when the reply length matches; otherwise
                    // readRquest_data stays null and an empty list is returned.
                    if (GetReadScanBdInfoLength((ScanBoardProperty)(readResult as RecvedPackageRequestEventArgs).Request.UserToken) == (readResult.Request as PackageRequestReadData).DataLength)
                    {
                        readRquest_data = (readResult.Request as PackageRequestReadData).Data;
                    }

                    locker.Set();
                }
            );
            // UserToken is set after the request is built but before it is sent, so the callback
            // always finds scanBp there.
            requestReadData.UserToken = scanBp;
            if (!serverProxy.SendRequestReadData(requestReadData))
            {
                locker.Set();
            }
            locker.WaitOne();

            List<ModuleTopologyInfo> moduleTopologyInfoList = new List<ModuleTopologyInfo>();
            int offSet = 0;
            if (readRquest_data != null)
            {
                // One entry per FlashTopologyAndMeaasges item, each taking the next module block
                // in turn; position and size come from the topology and the id from the first 240
                // bytes of the block.
                for (int scannerBoardIndex = 0; scannerBoardIndex < scanBp.FlashPTopology.FlashTopologyAndMeaasges.Count; scannerBoardIndex++)
                {
                    ModuleTopologyInfo tpInfo = new ModuleTopologyInfo();
                    tpInfo.width = scanBp.FlashPTopology.FlashTopologyAndMeaasges[scannerBoardIndex].PixelColsOfThisFlash;
                    tpInfo.height = scanBp.FlashPTopology.FlashTopologyAndMeaasges[scannerBoardIndex].PixelRowsOfThisFlash;
                    tpInfo.x = scanBp.FlashPTopology.FlashTopologyAndMeaasges[scannerBoardIndex].StartXOfThisFlash;
                    tpInfo.y = scanBp.FlashPTopology.FlashTopologyAndMeaasges[scannerBoardIndex].StartYOfThisFlash;
                    byte[] data = new byte[(int)ScannerModuleInfoBlockOccupancy.ScannerModuleInfoBlockOccupancyset256];
                    Array.Copy(readRquest_data, offSet, data, 0, data.Length);
                    byte[] data_1 = new byte[240];
                    Array.Copy(data, data_1, data_1.Length);
                    // The id is decoded as UTF-8 and trimmed of replacement characters and NUL
                    // padding.
                    tpInfo.id = Encoding.UTF8.GetString(data_1).Trim('\uFFFD').Trim('\0');
                    moduleTopologyInfoList.Add(tpInfo);
                    offSet += (int)ScannerModuleInfoBlockOccupancy.ScannerModuleInfoBlockOccupancyset256;
                }
            }

            return moduleTopologyInfoList;
        }
        #endregion

        #region 恢复记忆显示
        /// <summary>
        /// 读取当前发送卡下选中扫描板模组的全局亮度。
        /// </summary>
        /// <param name="proxy">服务端通讯接口实例</param>
        /// <param name="selectedPortName">所选串口名称</param>
        /// <param name="addr">扫描板地址</param>
        /// <returns></returns>
        public static string GetGlobalBright(ILCTServerBaseProxy serverProxy, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay, int addr)
        {
            // Reads one byte at addr from the first board that answers the alive scan and returns
            // it as a decimal string; an empty string means no live board or no data.
            string num = string.Empty;
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                AutoResetEvent locker = new AutoResetEvent(false);
                ushort highWrite = (ushort)((addr) >> 16);
                ushort lowWrite = (ushort)(addr & 0x0000FFFF);
                byte[] data = null;
                PackageRequestReadData requestReadData = new PackageRequestReadData(selectedPortName,
                    254, linkInfo.Sender, 1, linkInfo.Port, linkInfo.Scanner, highWrite, lowWrite, 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetGlobalBright", 1, null,
                    (object sender, CompletePackageRequestEventArgs readResult) =>
                    {
                        RecvedPackageRequestEventArgs eventArgs = readResult as RecvedPackageRequestEventArgs;
                        PackageRequestReadData packageRequest = eventArgs.Request as PackageRequestReadData;
                        data = packageRequest.Data;
                        locker.Set();
                    }
                );
                if (!serverProxy.SendRequestReadData(requestReadData))
                {
                    locker.Set();
                }

                locker.WaitOne();
                if (data != null && data.Length != 0)
                {
                    // Example: a reply byte 0x80 gives "128".
                    num = data[0].ToString();
                }
            }

            return num;
        }

        /// <summary>
        /// 获取XBit开关状态。
        /// </summary>
        /// <param name="proxy">服务端通讯接口实例</param>
        /// <param name="selectedPortName">所选串口名称</param>
        /// <returns></returns>
        public static bool ReadXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string selectedPortName, SyveTra.GigabitSystem.Common.ILEDDisplayInfo ledDisplay)
        {
            // false when no live board is found or the read fails.
            bool isOpen = false;
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                isOpen = IsXbitEffectOpen(serverProxy, selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner, 0);
            }

            return isOpen;
        }
        #endregion

        /// <summary>
        /// 下发所有扫描板数据。
        /// </summary>
        /// <param name="proxy">服务端通讯代理</param>
        /// <param name="specifySendScannerDatas">下发扫描板数据</param>
        /// <returns></returns>
        public static RSG.IPromise<List<bool>> SendAllScannerData(ILCTServerBaseProxy proxy, List<SyveTra.GigabitSystem.Assistant.SpecifySendScannerData> specifySendScannerDatas)
        {
            // A null or empty input resolves to a one-element list holding false, not an empty
            // list.
            RSG.Promise<List<bool>> resultP = new RSG.Promise<List<bool>>();
            if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0)
            {
                resultP.Resolve(new List<bool>() { false });
                return resultP;
            }

            RSG.IPromise<bool>[] promarr = new RSG.IPromise<bool>[specifySendScannerDatas.Count];
            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                promarr[i] = SendOneScannerData(proxy, specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
            }

            // All results resolve together, one bool per input; if any promise is rejected, the
            // returned promise resolves with null instead of rejecting.
            RSG.Promise<bool>.All(promarr).Then(rlist =>
            {
                resultP.Resolve(rlist.ToList());
                return;
            }).Catch(ex => resultP.Resolve(null));

            return resultP;
        }

        /// <summary>
        /// 下发单个扫描板数据。
        /// </summary>
        /// <param name="proxy">服务端通讯接口</param>
        /// <param name="scannerAddr">扫描地址</param>
        /// <param name="writeDataStruct">写入数据结构</param>
        /// <returns></returns>
        public static RSG.IPromise<bool> SendOneScannerData(ILCTServerBaseProxy proxy, SyveTra.GigabitSystem.Assistant.ScannerAddr scannerAddr, SyveTra.GigabitSystem.Assistant.WriteDataStruct writeDataStruct)
        {
            // Resolves false at once for null arguments or a refused send; otherwise it resolves
            // later from the reply through IsCompleteOK.
            RSG.Promise<bool> promise = new RSG.Promise<bool>();
            if (scannerAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }

            PackageRequestWriteData requestWriteData = new PackageRequestWriteData(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex, writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data, writeDataStruct.Data.Length, null, (object sender, CompletePackageRequestEventArgs e) =>
            {
                promise.Resolve(Global.IsCompleteOK(e.Request));
            });

            if (!proxy.SendRequestWriteData(requestWriteData))
            {
                promise.Resolve(false);
            }

            return promise;
        }

        /// <summary>
        /// 向扫描板状态寄存器写入接收多层命令
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="_selectedCommport"></param>
        public static void SendGetModuleTopologyInfoReadCmd(ILCTServerBaseProxy serverProxy, string _selectedCommport)
        {
            // Broadcasts one module command to every sender, port and board without waiting for a
            // reply.
            ushort datalen = (ushort)ScannerModuleInfoBlockOccupancy.ScannerModuleInfoBlockOccupancyset256;
            byte[] data = new byte[11];
            data[0] = 0x00;
            data[2] = 0xff;
            data[3] = 0xff;
            data[4] = 0xff;
            data[5] = 0x00;//x
            data[6] = 0x00;

            data[7] = 0x20;
            data[8] = 0x00;//y
            // Bytes 9 and 10 carry the module block length, low byte first; data[1] is left at 0.
            data[9] = (byte)(datalen);
            data[10] = (byte)(datalen >> 8);
            PackageRequestWriteData requestWriteData = TGProtocolParser.ModuleOperCmd(_selectedCommport, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd", false, data,
                null,
                null
            );
            serverProxy.SendRequestWriteData(requestWriteData);
        }

        /// <summary>
        /// 获取当前校正开关的状态。
        /// </summary>
        /// <param name="proxy">服务端通讯接口</param>
        /// <param name="commPort">串口</param>
        /// <param name="isOpen">是否打开开关</param>
        public static void CorrectionTransactor_SetCorrectionModeSwitch(ILCTServerBaseProxy serverProxy, string commPort, bool isOpen)
        {
            // The sender-level mode command is sent when opening, or when
            // CorrectModeInfo.IsSupport reports false for the port; closing on a supporting port
            // skips it. The scanner-level command is always sent, to every sender, port and board,
            // and both sends are fire-and-forget.
            if (isOpen || !CorrectModeInfo.IsSupport(commPort, serverProxy))
            {
                PackageRequestWriteData packageRequest = TGProtocolParser.SetSenderConrectionMode(commPort, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen);
                serverProxy.SendRequestWriteData(packageRequest);
            }

            PackageRequestWriteData packageRequest2 = TGProtocolParser.SetScanConrectionMode(commPort, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, true);
            serverProxy.SendRequestWriteData(packageRequest2);
        }

        /// <summary>
        /// 发送所有屏幕的锁定开关命令。
        /// </summary>
        /// <param name="serverProxy">服务端通讯接口实例</param>
        /// <param name="isLock">开关是否打开</param>
        /// <param name="packId">包识别ID</param>
        /// <param name="screens">屏幕列表</param>
        /// <returns></returns>
        public static bool SendAllScreenLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, Dictionary<string, List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>> screens)
        {
            // res starts false, so an empty dictionary returns false; otherwise ports are handled
            // in order and the first failure stops the rest.
            bool res = false;
            if (screens == null)
            {
                SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendAllScreenLockSwitchCmd >> screens == null"));
                return res;
            }

            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> item in screens)
            {
                res = SendOnePortScreensLockSwitchCmd(serverProxy, isLock, packId, item.Key, item.Value);
                if (!res)
                {
                    SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// 发送一个串口下多个屏的锁定开关命令。
        /// </summary>
        /// <param name="serverProxy">服务端通讯接口实例</param>
        /// <param name="isLock">锁定开关状态：打开或关闭</param>
        /// <param name="packId">包识别ID</param>
        /// <param name="portName">串口</param>
        /// <param name="screens">屏列表</param>
        /// <returns></returns>
        public static bool SendOnePortScreensLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, List<ILEDDisplayInfo> screens)
        {
            // Same pattern over the screens of one port: an empty list returns false and the first
            // failure stops the loop.
            bool res = false;
            if (string.IsNullOrEmpty(portName) || screens == null)
            {
                SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> string.IsNullOrEmpty(portName) || screens == null"));
                return res;
            }

            foreach (ILEDDisplayInfo screenInfo in screens)
            {
                res = SendOneScreenLockSwitchCmd(serverProxy, isLock, packId, portName, screenInfo);
                if (!res)
                {
                    SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> False"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// 发送一个屏的锁定开关命令。
        /// </summary>
        /// <param name="serverProxy">服务端通讯接口实例</param>
        /// <param name="isLock">开关打开判断值</param>
        /// <param name="packId">包识别ID</param>
        /// <param name="portName">串口</param>
        /// <param name="screen">屏</param>
        /// <returns></returns>
        public static bool SendOneScreenLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, ILEDDisplayInfo screen)
        {
            bool res = false;
            if (screen == null)
            {
                SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> screen == null"));
                return res;
            }

            // Each sender of the screen gets one lock command addressed to all its ports; an empty
            // sender list leaves res false.
            List<ScreenSenderAddrInfo> sendAdd;
            screen.GetScreenSenderAddrInfo(out sendAdd);
            foreach (ScreenSenderAddrInfo add in sendAdd)
            {
                res = SendLockSwitchCmd(serverProxy, isLock, packId, portName, add.SenderIndex, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS);
                if (!res)
                {
                    SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendLockSwitchCmd >> Timeout"));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// 发送锁定开关命令。
        /// </summary>
        /// <param name="serverProxy">服务端通讯接口实例</param>
        /// <param name="isLock">锁定开关开关：true，false</param>
        /// <param name="packId">包ID</param>
        /// <param name="portName">串口</param>
        /// <param name="sender">发送卡地址</param>
        /// <param name="port">接收卡地址</param>
        /// <returns></returns>
        public static bool SendLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, byte sender, byte port)
        {
            bool res = false;
            // 0xff locks and 0x00 unlocks; packId travels in Reserved2.
            int lockFlag = isLock ? 0xff : 0x00;
            AutoResetEvent locker = new AutoResetEvent(false);

            PackageRequestWriteData requestWriteData = null;
            requestWriteData = TGProtocolParser.SetLockMode(portName, sender, port, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, lockFlag, null, (object send, CompletePackageRequestEventArgs request) =>
                            {
                                res = Global.IsCompleteOK(request.Request);
                                locker.Set();
                            }
                        );

            requestWriteData.Reserved2 = packId;
            // A refused send returns false immediately, without waiting.
            if (!serverProxy.SendRequestWriteData(requestWriteData))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendLockSwitchCmd >> SendRequestWriteData False"));
                return res;
            }

            // This is the only wait in the lock chain with a limit, twice the simple-command
            // timeout; on expiry the result is false.
            if (!locker.WaitOne(SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2))
            {
                res = false;
                SystemLogCtrl.Error(string.Format("#dev2 >> ScreenOperateController >> SendLockSwitchCmd >> locker.WaitOne == false"));
            }

            return res;
        }

        /// <summary>
        /// 从文件中获取箱体校正系数
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="width">屏的宽度</param>
        /// <param name="height">屏的高度</param>
        /// <param name="scanBoardPositions">需要发送的扫描板列表</param>
        /// <param name="ledDisplayInfo">单屏信息</param>
        /// <param name="selectedPortName">串口</param>
        /// <returns></returns>
        public static CommonCorrectionCoef GetCabinetCommonCorrectionCoefsFromFile(string filePath, int width, int height,
          List<ScanBoardPosition> scanBoardPositions, ILEDDisplayInfo ledDisplayInfo, string selectedPortName)
        {
            // The file extension picks the format; NONE and ALL give null, and each known format
            // selects a fixed string that is passed as the second argument of the data-manager
            // calls.
            EnumFileType fileType = FileProperty.IsAllowedExtension(filePath);
            string originalPath = string.Empty;
            if (fileType == EnumFileType.EFT_NONE || fileType == EnumFileType.EFT_ALL)
            {
                return null;
            }
            else
            {
                if (fileType == EnumFileType.EFT_CORR_V2)
                {
                    originalPath = "novajiaozhengzu";
                }
                else if (fileType == EnumFileType.EFT_CORREF_V1_V3)
                {
                    originalPath = "novaclb-coef";
                }
            }

            // Only the first cabinet name found in the file is used below.
            List<string> nameList = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(filePath, originalPath);

            if (nameList.Count == 0)
            {
                return null;
            }

            CommonCorrectionCoef commonCoefs = new CommonCorrectionCoef();
            commonCoefs.StartX = 0;
            commonCoefs.StartY = 0;
            commonCoefs.Width = width;
            commonCoefs.Height = height;
            commonCoefs.Coefs = new List<SelectedAreaCoefs>();
            ushort[] selectedCoef = null;
            List<Point> realPointList = null;
            // EFT_CORREF_V1_V3 throws NotSupportedException after the name lookup has run; any
            // other type leaves selectedCoef and realPointList null.
            if (fileType == EnumFileType.EFT_CORREF_V1_V3)
            {
                throw new NotSupportedException();
            }
            else if (fileType == EnumFileType.EFT_CORR_V2)
            {
                // The whole width × height block is read starting at (0,0).
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(filePath, originalPath, nameList[0], 0, 0, width, height, out selectedCoef, out realPointList);
            }

            // Every scan-board position receives a SelectedAreaCoefs built on the same
            // selectedCoef array object, each covering (0,0,width,height).
            for (int i = 0; i < scanBoardPositions.Count; i++)
            {
                // A position of -1 maps to the matching broadcast address, so one entry can
                // address every sender, port or board.
                SelectedAreaCoefs tempSelectedCoef = new SelectedAreaCoefs(
                  new SyveTra.GigabitSystem.Common.ScanBoardRegionInfo()
                  {
                      X = (ushort)(0),
                      Y = (ushort)(0),
                      Width = (ushort)(width),
                      Height = (ushort)(height),
                      SenderIndex = (byte)(scanBoardPositions[i].SenderIndex == -1 ? SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS : scanBoardPositions[i].SenderIndex),
                      PortIndex = (byte)(scanBoardPositions[i].PortIndex == -1 ? SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS : scanBoardPositions[i].PortIndex),
                      ConnectIndex = (ushort)(scanBoardPositions[i].ScanBdIndex == -1 ? SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS : scanBoardPositions[i].ScanBdIndex),
                  },
                  new Rectangle(0, 0, width, height),
                  new Point(0, 0), selectedCoef, realPointList);
                commonCoefs.Coefs.Add(tempSelectedCoef);
            }

            // The screen info carries only the port name.
            commonCoefs.LedScreenInfo = new LedScreenInfo()
            {
                lEDDisplayInfo = ledDisplayInfo,
                screen = new OneScreenInfoOfSupperDisplay() { CommPortName = selectedPortName, }
            };
            return commonCoefs;
        }

        /// <summary>
        /// 系数下发。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="coefDic"></param>
        /// <param name="uploadMode"></param>
        /// <returns></returns>
        public static WriteConfigRes CoefUpload(Control control, Dictionary<byte, List<BaseCoef>> coefDic, UploadMode uploadMode, ILCTServerBaseProxy serverProxy, bool isBoardcast)
        {
            // With no control the method blocks until the upload callback fires and returns its
            // mapped result. With a control it does not wait: the callback closes the progress
            // form on the UI thread through Invoke, and the value returned is whatever the
            // callback had set by the time Start returned, CommunicateError if it had not run.
            WriteConfigRes writeConfigRes = WriteConfigRes.CommunicateError;
            AutoResetEvent eventWait = new AutoResetEvent(false);

            HWConfigAccessor.Accessors.Correction.CoefUploadNew.CompositeCoefUpload _single = new HWConfigAccessor.Accessors.Correction.CoefUploadNew.CompositeCoefUpload()
            {
                UploadMode = uploadMode,
                ServerProxy = serverProxy,
                IsBoardcast = isBoardcast
            };
            // Coefficients are loaded and the result handler attached before Start, so no result
            // is missed.
            _single.InitCoef(coefDic);
            _single.SetUploadResultMethod(res =>
            {
                writeConfigRes = res.ReplyPackageResult == ReplyPackageResult.Success ? WriteConfigRes.Success : WriteConfigRes.Error;
                if (control != null)
                {
                    control.Invoke(new Action(() => { Nova.Lct.Framework.Global.ProcessHelper.CloseProcessForm(); }));
                }
                else
                {
                    eventWait.Set();
                }
            });
            _single.Start();
            if (control == null)
            {
                if (!eventWait.WaitOne())
                {
                    writeConfigRes = WriteConfigRes.CommunicateError;
                }
            }

            return writeConfigRes;
        }

        /// <summary>
        /// 系数下发处理。
        /// </summary>
        /// <param name="coefDic"></param>
        /// <param name="uploadMode"></param>
        /// <returns></returns>
        public static void CoefUploadHandle(Dictionary<byte, List<BaseCoef>> coefDic,
            CoefUploadPercentChangedEventHandler coefUploadPercentChanged,
            Action<ResultData> coefUploadResultHandle,
            UploadMode uploadMode, ILCTServerBaseProxy serverProxy, bool isBoardcast)
        {
            // Non-blocking: progress and result go to the passed handlers, and the method returns
            // once Start has been called.
            HWConfigAccessor.Accessors.Correction.CoefUploadNew.CompositeCoefUpload _single = new HWConfigAccessor.Accessors.Correction.CoefUploadNew.CompositeCoefUpload()
            {
                UploadMode = uploadMode,
                ServerProxy = serverProxy,
                IsBoardcast = isBoardcast
            };
            // The progress handler is attached before InitCoef and Start, so every progress event
            // reaches it.
            _single.CoefUploadPercentChanged += coefUploadPercentChanged;
            _single.InitCoef(coefDic);
            _single.SetUploadResultMethod(coefUploadResultHandle);
            _single.Start();
        }
    }
}
