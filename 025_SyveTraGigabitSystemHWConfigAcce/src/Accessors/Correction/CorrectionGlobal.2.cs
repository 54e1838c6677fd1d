/*
 * Holds process-wide correction state and the helpers that move LED correction data between files,
 * scan boards and sender cards. The public static fields carry the current screen mode, display
 * info and coefficient type, which callers set before other members read them; FunctionInfoDic
 * caches each display's scanner feature flags once they have been read from hardware. Most
 * hardware calls build a protocol read or write package, hand it to ILCTServerBaseProxy, and block
 * on an AutoResetEvent until the completion callback fires or the proxy refuses the send.
 * CommonSend and CommonSendEx walk every addressed scan board, call a caller-supplied send
 * delegate for each, then poll the last addressed scanner and report through result callbacks.
 * Other members map a pixel selection onto scan-board rectangles, read coefficient rectangles from
 * area files, and switch gamma, xbit, lock and other effect states.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;

using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI;
using SyveTra.CorrectionProtocol;
using System.Windows.Forms;

using System.Drawing;
using System.Threading.Tasks;            
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common.Log;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew;
using Nova.Lct.Framework.Global;
using Nova.Lct.DataManager;
using BrightDarkLineFileOperate;
using MultiLayerCorrectionFileOperate;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Nova.Database;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Assistant;
using RSG;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;
using Global = Nova.Lct.Framework.Global.Global;
using Nova.Lct.Framework.Common.Other.AsyncCommand;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    using Log = Nova.Lct.Framework.Common.Log.Log;

    /// <summary>
    /// All members are static, so the fields below form one shared set of current correction
    /// settings that every caller in the process reads and writes.
    /// </summary>
    public class CorrectionGlobal
    {
        /// <summary>
        /// Starts as Unknown and keeps that value until some caller assigns a concrete file type.
        /// </summary>
        public static DataFileType DataFileType = DataFileType.Unknown;
        /// <summary>
        /// Read by the parameterless GetTipTag; while it stays UnKnown that method returns an empty
        /// label.
        /// </summary>
        public static CoefType2 CorrectionCoefType = CoefType2.UnKnown;

        /// <summary>
        /// SetKillScreenDisplay branches on this value: Single uses LEDDisplayInfo_Single, Comb
        /// uses PhysicalDisplayInfo_Comb, and any other value leaves its address dictionary empty
        /// so nothing is sent.
        /// </summary>
        public static ScreenOperationMode ScreenOperationMode = ScreenOperationMode.Unknown;
        //物理屏信息 --- 单模式为null
        public static PhysicalDisplayInfo PhysicalDisplayInfo = null;
        //组合屏物理屏信息
        public static PhysicalDisplayInfo PhysicalDisplayInfo_Comb = null;
        //单屏led屏信息
        public static ILEDDisplayInfo LEDDisplayInfo_Single = null;
        //整体/校正数据下载用的ledinfo
        public static ILEDDisplayInfo LEDDisplayInfo = null;

        //行数
        public static int RowCount = 0;
        //列数
        public static int ColumnCount = 0;
        //设置文件和原数据库文件的类型。
        public static AccessDatabaseType AccessDbType = AccessDatabaseType.Default;
        /// <summary>
        /// Starts at -1, which matches no list position, until a screen is chosen.
        /// </summary>
        public static int CurrentScreenIndex = -1;

        /// <summary>
        /// 用于存储每个屏体包含的功能集合
        /// 一旦添加永久有效
        /// </summary>
        public static System.Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionList, bool>>> FunctionInfoDic = new System.Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionList, bool>>>();

        /// <summary>
        /// Stays null until a caller assigns a list, so readers have to handle null.
        /// </summary>
        public static List<byte> SelectLayerIndeices = null;

        //通用写入扫描板数据块状态flag
        public static AutoResetEvent CommonCoefReadEvent = new AutoResetEvent(false);

        //重发加载数据到模组类型按钮是否点击
        public static bool IsResendCoefModuleClick = false;

        //是否使能屏-B
        public static bool IsUseExtendScreen = false;

        //是否在线校正
        public static bool IsOnlineCorrectionSwitch = false;

        //全灰阶校正是否支持
        public static bool MultiLayerCorrectionIsSupport = false;
        /// <summary>
        /// A default-constructed SenderProperty; XbitSwitchStatue passes it, and its FieldRate,
        /// into the scan-board capability update. Nothing in this class assigns it again.
        /// </summary>
        private static SenderProperty _senderProp = new SenderProperty();
        /// <summary>
        /// Tag attached to the read of a chip's special register block in GetConnectAddr.
        /// </summary>
        private static readonly string STR_TAG_ISpecialRegister = "ISpecialRegister";

        /// <summary>
        /// 通过系数类型获取提示字符串
        /// </summary>
        /// <returns></returns>
        public static string GetTipTag()
        {
            // The label comes from the shared CorrectionCoefType field rather than a parameter;
            // any type not listed, UnKnown included, yields string.Empty, so a message built as
            // label plus suffix then shows only the suffix.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                return "全灰阶校正";
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                return "亮暗线修正";
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                return "逐点校正";
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                return "逐点低灰校正";
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.BlueWhiteCorrection)
            {
                return "逐点蓝白校正";
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 通过系数类型获取提示字符串
        /// </summary>
        /// <param name="coefType"></param>
        /// <returns></returns>
        public static string GetTipTag(CoefType2 coefType)
        {
            // Same mapping as the parameterless overload, applied to an explicit type, so a caller
            // can label a type other than the one currently stored in CorrectionCoefType.
            if (coefType == CoefType2.MultiLayerBrightCorrection)
            {
                return "全灰阶校正";
            }
            else if (coefType == CoefType2.BrightDarkLineFix)
            {
                return "亮暗线修正";
            }
            else if (coefType == CoefType2.CommonCorrection)
            {
                return "逐点校正";
            }
            else if (coefType == CoefType2.LowLumCorrection)
            {
                return "逐点低灰校正";
            }
            else if (coefType == CoefType2.BlueWhiteCorrection)
            {
                return "逐点蓝白校正";
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 获取当前屏的所有连接地址信息
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        public static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            // The out value is cleared first so every early return leaves it defined.
            screenPortInfos = null;
            // Rejects an index past the last display: with 3 displays, index 3 gives 2 < 3 and
            // returns false. A negative index is not caught by this test.
            if (ledDisplayInfoList == null || ledDisplayInfoList.Count - 1 < curScreenIndex)
            {
                return false;
            }
            // Port addresses of the chosen screen are resolved into a dictionary keyed by port
            // name; the outcome counts as failure when the call reports IndexOut or the dictionary
            // comes back empty.
            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos, false);
            if (screenGetPortEnum == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取当前屏的所有连接地址信息
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        public static bool GetSendCurrentSceenPartAddrInfo(ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, out Dictionary<string, Dictionary<ILEDDisplayInfo,List<ScreenPortAddrInfo>>> screenPortInfos)
        {
            // Same checks as the overload above, but the result groups addresses per LED display
            // under each port name.
            screenPortInfos = null;
            if (ledDisplayInfoList == null|| ledDisplayInfoList.Count -1< curScreenIndex)
            {
                return false;
            }
            // This overload calls ScreenPortProcess without the trailing false argument the other
            // one passes.
            ScreenGetPortEnum screenGetPortEnum = CommonMethod.ScreenPortProcess(screenOperationMode, curScreenIndex, selectedPortName, ledDisplayInfoList, phyDisplayInfoList, out screenPortInfos);
            if (screenGetPortEnum == ScreenGetPortEnum.IndexOut || screenPortInfos.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 公共下载处理函数调用函数
        /// </summary>
        public static void CommonSendArgsHandle(PhysicalDisplayInfo physicalDisplayInfo, string commPort,ref bool isFullScreenSelected, ref bool isSingleCombScreen, ref List<ScanBoardSelectedAreaInfo> selectAreaList)
        {
            // Applies only when the physical display has exactly one LED display on the given
            // port. An absent port key makes the dictionary lookup throw, which CommonSend and
            // CommonSendEx swallow in their try/catch.
            if (physicalDisplayInfo != null && physicalDisplayInfo.LedInfoDic[commPort].Count == 1)
            {
                // The single display on that port is the one whose scan boards become the
                // selection.
                ILEDDisplayInfo ledDisplayInfo = physicalDisplayInfo.LedInfoDic[commPort][0];
                // The area passed is the position and size of the first entry of
                // LedScreenInfoList, so only scan boards inside that rectangle are picked.
                List<ScanBoardRegionInfo> scanBoardList = ledDisplayInfo.GetAreaScanBdList(new Rectangle(physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenX, physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenY, physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenWidth, physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[0].ScreenHeight));
                // The ref list is replaced outright; any selection the caller passed in is
                // discarded.
                selectAreaList = new List<ScanBoardSelectedAreaInfo>();
                for (int i = 0; i < scanBoardList.Count; i++)
                {
                    // Each board is selected whole, with a null rectangle list, and positioned at
                    // its own X and Y.
                    selectAreaList.Add(new ScanBoardSelectedAreaInfo(scanBoardList[i], null, new Point(scanBoardList[i].X, scanBoardList[i].Y)));
                }
                // Switches from whole-screen broadcast to per-board addressing while keeping
                // isSingleCombScreen true, so the caller still validates port info before sending.
                isFullScreenSelected = false;
                isSingleCombScreen = true;
            }
        }

        /// <summary>
        /// Logs the exception of a faulted send task and returns the ExceptionIn result reported for it.
        /// </summary>
        private static ResultData SendFaultResult(Task t, string tipStr)
        {
            // Logs the AggregateException that faulted the task.
            Log.LogException(t.Exception);
            // The message is the caller's tip label followed by the failure suffix, for example
            // the label returned by GetTipTag(CoefType2.CommonCorrection) plus "失败！".
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = tipStr + "失败！" };
        }

        /// <summary>
        /// 校正公共下载函数
        /// </summary>        
        public static void CommonSend(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> sendFunc, object[] exArgs, bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList, Action<ResultData> resultAction, string tipStr = "")
        {
            // Any exception while adjusting the selection, such as a bad screen index or a missing
            // port key, is swallowed, and the flags and list keep their passed-in values.
            try
            {
                // Only combined (physical) screens go through the adjustment; curScreenIndex has
                // to be a valid index into phyDisplayInfoList.
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                    CorrectionGlobal.CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
            }
            catch { }
            // Stays null unless the lookup below runs; the worker then relies on selectAreaList
            // instead.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // Port info is fetched only for full-screen or single-combined sends; region sends
            // skip the lookup and address boards from selectAreaList.
            if ((isSingleCombScreen || isFullScreenSelected) && (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos)))
            {
                // The result code is -1 cast to the enum, not a named member, so callers see it as
                // a generic failure.
                resultAction.Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "获取屏体信息失败！" });
            }            
            else Task.Factory.StartNew(() =>
            {
                // These four values record the address of the last board sent to, which is then
                // polled once the loop ends; if no board is sent they keep 0 and selectedPortName.
                byte senderIndex = 0;
                byte portIndex = 0;
                ushort scanIndex = 0;
                string sendPortName = selectedPortName;
                bool isFinal = false;
                //开线程发送数据                         
                for (int i = 0; i < ((isFullScreenSelected) ? screenPortInfos.Count : 1); i++)
                {
                    // Full-screen mode walks every port entry; region mode uses one synthetic
                    // entry with selectedPortName and a null list, so the inner loop reads
                    // selectAreaList instead.
                    var portEntry = isFullScreenSelected ? screenPortInfos.ElementAt(i) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                    // Null in region mode, which is why every later access picks selectAreaList
                    // whenever isFullScreenSelected is false.
                    List<ScreenPortAddrInfo> screenPortInfo = portEntry.Value;
                    // j is the number of address entries for this port (or selected boards in
                    // region mode) and k walks them.
                    for (int j = (isFullScreenSelected) ? screenPortInfo.Count : selectAreaList.Count, k = 0; k < j; k++)
                    {
                        // isFinal is true on the last entry of each port. For two ports with 3 and
                        // 2 entries it is true at k=2 of the first and k=1 of the second, and the
                        // send delegate uses it to choose its _Complete tag.
                        isFinal = (k == j - 1);
                        // isLast is true only on the last entry of the last port; in the 3-and-2
                        // example, only at k=1 of the second port.
                        bool isLast = (isFinal && i == ((isFullScreenSelected) ? screenPortInfos.Count : 1) - 1);
                        if (isLast)
                        {
                            // Captures the polling target. In full-screen mode the scanner is
                            // MaxConnectIndex of that port entry, because the send itself went to
                            // the broadcast address.
                            sendPortName = portEntry.Key;
                            senderIndex = isFullScreenSelected ? screenPortInfo[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex;
                            portIndex = isFullScreenSelected ? screenPortInfo[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex;
                            scanIndex =  isFullScreenSelected ? (ushort)screenPortInfo[k].MaxConnectIndex : selectAreaList[k].ScanBoardInfo.ConnectIndex;
                        }

                        // A null delegate ends the task here without calling resultAction.
                        if (sendFunc == null)
                        {
                            return;
                        }

                        // Full-screen sends address every board behind a sender/port through
                        // SCANBOARD_BROADCAST_ADDRESS; region sends address each board by its
                        // ConnectIndex.
                        bool bRes = sendFunc.Invoke(serverProxy, portEntry.Key, isFullScreenSelected ? screenPortInfo[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex, isFullScreenSelected ? screenPortInfo[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex, isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[k].ScanBoardInfo.ConnectIndex, isFinal, exArgs);
                        // The first failed send stops every remaining send and skips the polling
                        // step.
                        if (!bRes)
                        {
                            resultAction.Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = tipStr + "失败！" });
                            return;
                        }
                    }
                }
                //下载完成后查询状态
                var pollAutoResetEvent = new AutoResetEvent(false);
                // Preset to Success so that only a DataError result or an exception changes the
                // outcome.
                PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
                string exMessage = string.Empty;
                PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
                // ExcuteCheck gets 2000 and 500 in the same positions where CheckScannerIsFree
                // passes its Internal and excutCount values.
                var promise = m_PollingScannerRegAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = sendPortName, Sender = senderIndex, Port = portIndex, Scanner = scanIndex }, 2000, 500);
                // A null promise skips polling altogether and success is reported.
                if (promise != null)
                {
                    // The Then and Catch handlers store the outcome and wake the worker; they may
                    // run on another thread, which is why an event is used.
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
                    // The worker waits at most 300000 ms (five minutes); a timeout, any
                    // non-Success result or a recorded exception counts as failure.
                    if (!(pollAutoResetEvent.WaitOne(300000) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
                    {
                        ReplyPackageResult replyPackageResult;
                        string replyMsg = string.Empty;
                        string enumResult = string.Empty;
                        // Priority is exception, then DataError, then everything else; a timeout
                        // and any other non-Success result both end up as Timeout.
                        if (!string.IsNullOrEmpty(exMessage))
                            replyPackageResult = ReplyPackageResult.ExceptionIn;
                        else if (pollResult == PollingScannerRegister.CheckResult.DataError)
                            replyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError;
                        else
                        {
                            replyPackageResult = ReplyPackageResult.Timeout;
                            // The timeout case uses fixed text instead of the enum name.
                            enumResult = "HardWareTimeout";
                        }
                        // For the exception and DataError cases the enum member name becomes the
                        // message, e.g. "PollingScannerRegister_DataError！".
                        if (string.IsNullOrEmpty(enumResult)) enumResult = replyPackageResult.ToString();
                        // The concatenation is wrapped in an empty catch; replyMsg stays empty if
                        // it throws.
                        try
                        {
                            replyMsg = enumResult + "！";
                        }
                        catch
                        { }

                        // Failure is reported once and the task ends without reporting success.
                        resultAction.Invoke(new ResultData() { ReplyPackageResult = replyPackageResult, ResultMsg = replyMsg });
                        return;
                    }
                }
                // Reached only when every send succeeded and polling passed or was skipped.
                resultAction.Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
            }).ContinueWith(t => resultAction.Invoke(SendFaultResult(t, tipStr)), TaskContinuationOptions.OnlyOnFaulted);
        }
       

        /// <summary>
        /// 校正公共扩展下载函数
        /// </summary>        
        public static void CommonSendEx(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList, bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardSelectedAreaInfo> selectAreaList, List<Action<ResultData>> resultActions, string tipStr = "")
        {
            // Same selection adjustment as CommonSend, with the same silent catch.
            try
            {
                if (phyDisplayInfoList != null && phyDisplayInfoList.Count != 0)
                    CorrectionGlobal.CommonSendArgsHandle(phyDisplayInfoList[curScreenIndex], selectedPortName, ref isFullScreenSelected, ref isSingleCombScreen, ref selectAreaList);
            }
            catch { }
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // Port info is needed only for full-screen or single-combined sends, as in CommonSend.
            if ((isSingleCombScreen || isFullScreenSelected) && (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos)))
            {
                // A failed lookup is reported only to the last result action.
                resultActions.Last().Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "获取屏体信息失败！" });
            }            
            else Task.Factory.StartNew(() =>
            {
                // Each send function runs a complete pass over all boards and its own poll before
                // the next function starts, so e.g. an erase pass finishes and is verified before
                // a reload pass begins.
                bool isFinal = false;

                //开线程发送数据   
                for (int sendFuncIndex = 0; sendFuncIndex < sendFuncList.Count; sendFuncIndex++)
                {
                    // The polling address is reset for every function, so each poll targets the
                    // last board addressed by that function's pass.
                    byte senderIndex = 0;
                    byte portIndex = 0;
                    ushort scanIndex = 0;
                    string sendPortName = selectedPortName;

                    // The port and board loops are the same as in CommonSend.
                    for (int i = 0; i < ((isFullScreenSelected) ? screenPortInfos.Count : 1); i++)
                    {
                        var portEntry = isFullScreenSelected ? screenPortInfos.ElementAt(i) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                        List<ScreenPortAddrInfo> screenPortInfo = portEntry.Value;
                        for (int j = (isFullScreenSelected) ? screenPortInfo.Count : selectAreaList.Count, k = 0; k < j; k++)
                        {
                            // isFinal marks the last entry of each port and is handed to the
                            // delegate for its completion tag.
                            isFinal = (k == j - 1);
                            // isLast marks the last entry of the last port only, and picks the
                            // polling target.
                            bool isLast = (isFinal && i == ((isFullScreenSelected) ? screenPortInfos.Count : 1) - 1);
                            if (isLast)
                            {
                                sendPortName = portEntry.Key;
                                senderIndex = isFullScreenSelected ? screenPortInfo[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex;
                                portIndex = isFullScreenSelected ? screenPortInfo[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex;
                                scanIndex = isFullScreenSelected ? (ushort)screenPortInfo[k].MaxConnectIndex : selectAreaList[k].ScanBoardInfo.ConnectIndex;
                            }

                            // A null delegate anywhere in the list ends the whole run without
                            // calling any result action.
                            if (sendFuncList[sendFuncIndex] == null)
                            {
                                return;
                            }

                            // exArgsList is matched to the function by index; a null or empty list
                            // passes null args to every function.
                            bool bRes = sendFuncList[sendFuncIndex].Invoke(serverProxy, portEntry.Key, isFullScreenSelected ? screenPortInfo[k].SenderIndex : selectAreaList[k].ScanBoardInfo.SenderIndex, isFullScreenSelected ? screenPortInfo[k].PortIndex : selectAreaList[k].ScanBoardInfo.PortIndex, isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : selectAreaList[k].ScanBoardInfo.ConnectIndex, isFinal, (exArgsList != null && exArgsList.Count != 0) ? exArgsList[sendFuncIndex] : null);
                            if (!bRes)
                            {
                                // A failed send is reported to the action paired with the failing
                                // function, and the remaining functions never run.
                                if (resultActions[sendFuncIndex] != null)
                                {
                                    resultActions[sendFuncIndex].Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = tipStr + "失败！" });
                                }
                                return;
                            }
                        }
                    }

                    //下载完成后查询状态
                    var pollAutoResetEvent = new AutoResetEvent(false);
                    PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
                    string exMessage = string.Empty;
                    PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
                    var promise = m_PollingScannerRegAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = sendPortName, Sender = senderIndex, Port = portIndex, Scanner = scanIndex }, 2000, 500);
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
                        // Same five-minute wait and failure test as CommonSend.
                        if (!(pollAutoResetEvent.WaitOne(300000) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
                        {
                            ReplyPackageResult replyPackageResult;
                            string replyMsg = string.Empty;
                            string enumResult = string.Empty;
                            // Same mapping as CommonSend: exception, then DataError, then Timeout.
                            if (!string.IsNullOrEmpty(exMessage))
                                replyPackageResult = ReplyPackageResult.ExceptionIn;
                            else if (pollResult == PollingScannerRegister.CheckResult.DataError)
                                replyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError;
                            else
                            {
                                replyPackageResult = ReplyPackageResult.Timeout;
                                enumResult = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(enumResult)) enumResult = replyPackageResult.ToString();
                            try
                            {
                                replyMsg = enumResult + "！";
                            }
                            catch
                            { }
                            // A polling failure goes to the action of the function whose pass was
                            // being verified; the run then stops.
                            if (resultActions[sendFuncIndex] != null)
                            {
                                resultActions[sendFuncIndex].Invoke(new ResultData() { ReplyPackageResult = replyPackageResult, ResultMsg = replyMsg });
                            }
                            return;
                        }
                    }
                }
                // Overall success is reported only through the last action, and only once every
                // function has passed.
                if (resultActions[resultActions.Count - 1] != null)
                {
                    resultActions[resultActions.Count - 1].Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
                }
            }).ContinueWith(t =>
            {
                // An unhandled exception in the worker, including an index error from mismatched
                // list lengths, is logged and handed to the last action if it is not null.
                ResultData fault = SendFaultResult(t, tipStr);
                resultActions[resultActions.Count - 1]?.Invoke(fault);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 校正公共扩展下载函数
        /// </summary>        
        public static void CommonSendEx(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> sendFuncList, List<object[]> exArgsList, bool isFullScreenSelected, bool isSingleCombScreen, List<ScanBoardPosition> selectAreaList, List<Action<ResultData>> resultActions, string tipStr = "")
        {
            // This overload takes ScanBoardPosition entries and has no CommonSendArgsHandle step,
            // so the flags and selection are used exactly as passed.
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;
            // The lookup condition and failure report match the other CommonSendEx overload.
            if ((isSingleCombScreen || isFullScreenSelected) && (!GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, selectedPortName, out screenPortInfos)))
            {
                resultActions.Last().Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = "获取屏体信息失败！" });
            }
            else Task.Factory.StartNew(() =>
            {
                bool isFinal = false;
                //开线程发送数据   
                for (int sendFuncIndex = 0; sendFuncIndex < sendFuncList.Count; sendFuncIndex++)
                {
                    byte senderIndex = 0;
                    byte portIndex = 0;
                    ushort scanIndex = 0;
                    string sendPortName = selectedPortName;

                    for (int i = 0; i < ((isFullScreenSelected) ? screenPortInfos.Count : 1); i++)
                    {
                        // Region mode again uses a synthetic entry holding selectedPortName and a
                        // null list.
                        var portEntry = isFullScreenSelected ? screenPortInfos.ElementAt(i) : new KeyValuePair<string, List<ScreenPortAddrInfo>>(selectedPortName, null);
                        List<ScreenPortAddrInfo> screenPortInfo = portEntry.Value;
                        for (int j = (isFullScreenSelected) ? screenPortInfo.Count : selectAreaList.Count, k = 0; k < j; k++)
                        {
                            isFinal = (k == j - 1);
                            bool isLast = (isFinal && i == ((isFullScreenSelected) ? screenPortInfos.Count : 1) - 1);
                            if (isLast)
                            {
                                sendPortName = portEntry.Key;
                                // ScanBoardPosition carries its indices as wider integers, so they
                                // are cast to byte and ushort for the address.
                                senderIndex = isFullScreenSelected ? screenPortInfo[k].SenderIndex : (byte)selectAreaList[k].SenderIndex;
                                portIndex = isFullScreenSelected ? screenPortInfo[k].PortIndex : (byte)selectAreaList[k].PortIndex;
                                scanIndex = isFullScreenSelected ? (ushort)screenPortInfo[k].MaxConnectIndex : (ushort)selectAreaList[k].ScanBdIndex;
                            }

                            // A null delegate ends the run silently, as in the other overloads.
                            if (sendFuncList[sendFuncIndex] == null)
                            {
                                return;
                            }
                            // The addresses sent to are the same ones captured for polling, cast
                            // from the ScanBoardPosition fields.
                            bool bRes = sendFuncList[sendFuncIndex].Invoke(serverProxy, portEntry.Key, isFullScreenSelected ? screenPortInfo[k].SenderIndex : (byte)selectAreaList[k].SenderIndex, isFullScreenSelected ? screenPortInfo[k].PortIndex : (byte)selectAreaList[k].PortIndex, isFullScreenSelected ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : (ushort)selectAreaList[k].ScanBdIndex, isFinal, (exArgsList != null && exArgsList.Count != 0) ? exArgsList[sendFuncIndex] : null);
                            if (!bRes)
                            {
                                // Failure goes to the action of the failing function, and nothing
                                // further is sent.
                                if (resultActions[sendFuncIndex] != null)
                                {
                                    resultActions[sendFuncIndex].Invoke(new ResultData() { ReplyPackageResult = (ReplyPackageResult)(-1), ResultMsg = tipStr + "失败！" });
                                }
                                return;
                            }
                        }
                    }
                    //下载完成后查询状态
                    var pollAutoResetEvent = new AutoResetEvent(false);
                    PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
                    string exMessage = string.Empty;
                    PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
                    // Polls the last board of this function's pass with the same 2000 and 500
                    // arguments.
                    var promise = m_PollingScannerRegAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = sendPortName, Sender = senderIndex, Port = portIndex, Scanner = scanIndex }, 2000, 500);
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
                        // Five-minute wait with the same exception/DataError/Timeout mapping as
                        // above.
                        if (!(pollAutoResetEvent.WaitOne(300000) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
                        {
                            ReplyPackageResult replyPackageResult;
                            string replyMsg = string.Empty;
                            string enumResult = string.Empty;
                            if (!string.IsNullOrEmpty(exMessage))
                                replyPackageResult = ReplyPackageResult.ExceptionIn;
                            else if (pollResult == PollingScannerRegister.CheckResult.DataError)
                                replyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError;
                            else
                            {
                                replyPackageResult = ReplyPackageResult.Timeout;
                                enumResult = "HardWareTimeout";
                            }

                            if (string.IsNullOrEmpty(enumResult)) enumResult = replyPackageResult.ToString();
                            try
                            {
                                replyMsg = enumResult + "！";
                            }
                            catch
                            { }
                            if (resultActions[sendFuncIndex] != null)
                            {
                                resultActions[sendFuncIndex].Invoke(new ResultData() { ReplyPackageResult = replyPackageResult, ResultMsg = replyMsg });
                            }
                            return;
                        }
                    }                    
                }
                // The final success report goes only to the last action.
                if (resultActions[resultActions.Count - 1] != null)
                {
                    resultActions[resultActions.Count - 1].Invoke(new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = tipStr + "成功！" });
                }
            }).ContinueWith(t =>
            {
                // A faulted task is logged and passed to the last action.
                ResultData fault = SendFaultResult(t, tipStr);
                resultActions[resultActions.Count - 1]?.Invoke(fault);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 获取扫描单元拥有哪些功能
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        public static Dictionary<ScannerFunctionList,bool> GetScanFunction(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            //直接从内存中取!
            if(FunctionInfoDic.Value!=null && FunctionInfoDic.Value.Count!=0 && FunctionInfoDic.Value.ContainsKey(ledDisplay))
            {
                // A cached entry is returned as the same dictionary instance, so changes made by
                // one caller are seen by all later ones.
                return FunctionInfoDic.Value[ledDisplay];               
            }

            //为内存变量添加key和value
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            // GetAliveScan blocks for up to 20 seconds looking for a responding scanner on the
            // port.
            if (linkInfo != null)
            {
                // The flags of the responding scanner are stored under this display; a null result
                // from GetSannerFunctionList is stored too, and later calls return that cached
                // null without reading again.
                FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner));
                return FunctionInfoDic.Value[ledDisplay];
            }
            else//如果没有扫描单元存活，则用第一块扫描板的信息
            {
                ScanBoardRegionInfo scanBdInfo;
                // With no responding scanner, the first board in the display's list is asked
                // instead; the returned index is ignored.
                ledDisplay.GetFirstScanBoardInList(out scanBdInfo);
                // Entries are only ever added here, never removed, so the first answer for a
                // display stays cached for the life of the process.
                FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex));
                return FunctionInfoDic.Value[ledDisplay];
            }
        }

        /// <summary>
        /// 获取扫描单元功能集
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <returns>返回null代表失败，null其实不应该发生</returns>
        public static Dictionary<ScannerFunctionList, bool> GetSannerFunctionList(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex)
        {
            // Reads 8 bytes from the scanner's feature register; the flags start at data[2], and
            // data[0] and data[1] are not used here.
            byte[] data = CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x02000220, "GetSannerFunctionList", 8);

            // Stays null when the read fails, which is the null IsSupport treats as unsupported.
            Dictionary<ScannerFunctionList, bool> functionList = null;

            // A null or empty reply returns null; a reply shorter than 8 bytes throws when a
            // missing byte is indexed.
            if (data != null && data.Length != 0)
            {
                functionList = new Dictionary<ScannerFunctionList, bool>();
                // Each of data[2] to data[6] supplies eight flags, bit 0 first, and data[7] three
                // more, 43 in all. For example data[3] = 0x41 sets LargeLoad (bit 0) and
                // AutoCorrection (bit 6) and clears the other six from that byte.
                functionList.Add(ScannerFunctionList.NoSenderCardMode, (data[2] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.ErrorBitDetect, (data[2] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.DobulePowerBackUp, (data[2] & (0x01 << 2)) > 0);
                functionList.Add(ScannerFunctionList.DobuleCardBackUp, (data[2] & (0x01 << 3)) > 0);
                functionList.Add(ScannerFunctionList.LinkMonitorCard, (data[2] & (0x01 << 4)) > 0);
                functionList.Add(ScannerFunctionList.HubMonitor, (data[2] & (0x01 << 5)) > 0);
                functionList.Add(ScannerFunctionList.SmartModule, (data[2] & (0x01 << 6)) > 0);
                functionList.Add(ScannerFunctionList.ModuleFlash, (data[2] & (0x01 << 7)) > 0);

                // Flags from data[3], bit 0 to bit 7.
                functionList.Add(ScannerFunctionList.LargeLoad, (data[3] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.ClearViewMode, (data[3] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.Is18BitMode, (data[3] & (0x01 << 2)) > 0);
                functionList.Add(ScannerFunctionList.MappingMode, (data[3] & (0x01 << 3)) > 0);
                functionList.Add(ScannerFunctionList.NewAdjustLine, (data[3] & (0x01 << 4)) > 0);
                functionList.Add(ScannerFunctionList.CorrectionCofeDobuleBackUp, (data[3] & (0x01 << 5)) > 0);
                functionList.Add(ScannerFunctionList.AutoCorrection, (data[3] & (0x01 << 6)) > 0);
                functionList.Add(ScannerFunctionList.CorrectionMode, (data[3] & (0x01 << 7)) > 0);

                // Flags from data[4], bit 0 to bit 7.
                functionList.Add(ScannerFunctionList.IsSupport18BitGamma, (data[4] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.SingleGamma, (data[4] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.ConfigParameterDobuleBackUp, (data[4] & (0x01 << 2)) > 0);
                functionList.Add(ScannerFunctionList.ProgramRead, (data[4] & (0x01 << 3)) > 0);
                functionList.Add(ScannerFunctionList.HDRMode, (data[4] & (0x01 << 4)) > 0);
                functionList.Add(ScannerFunctionList.LowDelay, (data[4] & (0x01 << 5)) > 0);
                functionList.Add(ScannerFunctionList.AnyAngleRotation, (data[4] & (0x01 << 6)) > 0);
                functionList.Add(ScannerFunctionList.Rotation90, (data[4] & (0x01 << 7)) > 0);

                // Flags from data[5], bit 0 to bit 7.
                functionList.Add(ScannerFunctionList.ScannerParameterSegmentSolidified, (data[5] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.HardwarePlayScreenAdjustLine, (data[5] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.XBitMode, (data[5] & (0x01 << 2)) > 0);
                functionList.Add(ScannerFunctionList.MatrixColorMangement, (data[5] & (0x01 << 3)) > 0);
                functionList.Add(ScannerFunctionList.UpLoadCorrectionCofeSpeedUp, (data[5] & (0x01 << 4)) > 0);
                functionList.Add(ScannerFunctionList.GrayFirstAdjustBright, (data[5] & (0x01 << 5)) > 0);
                functionList.Add(ScannerFunctionList.ProgramIsSimplyVersion, (data[5] & (0x01 << 6)) > 0);
                functionList.Add(ScannerFunctionList.FineGrayAdjust, (data[5] & (0x01 << 7)) > 0);

                // Flags from data[6], bit 0 to bit 7.
                functionList.Add(ScannerFunctionList.FineGrayAdjustVer3, (data[6] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.CorrectionCoefCompress, (data[6] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.MatrixColorMangement2, (data[6] & (0x01 << 2)) > 0);
                functionList.Add(ScannerFunctionList.FactoryBackUp, (data[6] & (0x01 << 3)) > 0);
                functionList.Add(ScannerFunctionList.BrightDarkLineFix, (data[6] & (0x01 << 4)) > 0);
                functionList.Add(ScannerFunctionList.BrightDarkLineFixCoefUploadSpeedUp, (data[6] & (0x01 << 5)) > 0);
                functionList.Add(ScannerFunctionList.MultiLayerCorrection, (data[6] & (0x01 << 6)) > 0);
                functionList.Add(ScannerFunctionList.SetBrightDarkLineFixState, (data[6] & (0x01 << 7)) > 0);

                // data[7] supplies only its three lowest bits; bits 3 to 7 are ignored.
                functionList.Add(ScannerFunctionList.ReadBrightDarkLineFixCoef, (data[7] & (0x01 << 0)) > 0);
                functionList.Add(ScannerFunctionList.UnKnow, (data[7] & (0x01 << 1)) > 0);
                functionList.Add(ScannerFunctionList.MultiLayerCorrection_SYVOTIX, (data[7] & (0x01 << 2)) > 0);
            }

            return functionList;
        }

        /// <summary>
        /// Blocks the calling thread until the alive-scanner promise resolves or 20 seconds pass,
        /// then returns the first responding scanner's address or null.
        /// </summary>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Signals the waiting thread from the promise's Then handler.
            AutoResetEvent locker = new AutoResetEvent(false);
            PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;

            // An empty port name or a null display returns null at once, before any hardware
            // query.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Error(string.Format("#kzhao >> FormMain >> GetScanFunction >> param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }

            //判断有无存活单元
            m_PollingScannerRegAccessor.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                // Stores the resolved address and wakes the waiting thread.
                linkInfo = ren;
                locker.Set();
            });

            // Only a Then handler is attached, so a rejected promise leaves linkInfo null and the
            // wait runs the full 20 seconds.
            if (!locker.WaitOne(20000))
            {
                // On timeout the failure is only logged; linkInfo is returned as it stands,
                // normally null.
                SystemLogCtrl.Error(string.Format("#kzhao >> FormMain >> GetScanFunction >> locker.WaitOne == false"));
            }

            return linkInfo;
        }

        /// <summary>
        /// 获取下载屏体的长宽
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        public static Tuple<int,int> GetSelectAreaWidthAndHeight(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // The list is taken as ordered so that its first entry holds the top-left selected
            // pixel and its last the bottom-right one. Width is the right edge of the last minus
            // the left edge of the first: first at (0,0) with rect X 10, Y 5; last at (128,64)
            // with rect (0,0,64,32) gives 192−10 = 182 by 96−5 = 91. An empty list throws.
            return new Tuple<int, int>(
                    scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width - (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X)
                    ,
                    scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height - (scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y)
                );
        }

        /// <summary>
        /// 获取下载屏体的起始点与终止点
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        public static Tuple<Point, Point> GetSelectAreaStartAndEnd(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // The start is the first selected pixel; the end is one past the last one, so end
            // minus start equals the size from GetSelectAreaWidthAndHeight.
            return new Tuple<Point, Point>(
                    new Point(scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].X,
                    scanBoardSelectedAreaInfos.First().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.First().SelectedRectInSB[0].Y)
                    ,
                    new Point(scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].X + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Width,
                    scanBoardSelectedAreaInfos.Last().SelectedSbPosInScreen.Y + scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Y+scanBoardSelectedAreaInfos.Last().SelectedRectInSB[0].Height)
                );
        }

        /// <summary>
        /// 获取下载屏体的像素数量
        /// </summary>
        /// <param name="scanBoardSelectedAreaInfos"></param>
        /// <returns></returns>
        public static int GetSelectAreaPixelCount(List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfos)
        {
            // Counts the bounding box, so pixels in gaps between selected boards are included.
            Tuple<int, int> areaWidthAndHeight = GetSelectAreaWidthAndHeight(scanBoardSelectedAreaInfos);
            // For the 182 by 91 example the count is 16562.
            return (areaWidthAndHeight.Item1 * areaWidthAndHeight.Item2);
        }
               
        /// <summary>
        /// 按扫描板拆分上传系数
        /// </summary>
        /// <param name="coefficientInfo"></param>
        /// <returns></returns>
        public static List<SelectedAreaCoefs> GetUploadScanBdCoefs(BaseCoef coefficientInfo)
        {
            // The Lazy wrapper only defers creating the list; reading Value on return creates an
            // empty list if nothing matched.
            Lazy<List<SelectedAreaCoefs>> uploadScanBdCoefListUnits = new Lazy<List<SelectedAreaCoefs>>();
            // The board list and origin come from the display attached to the coefficients, not
            // from the shared static fields.
            ILEDDisplayInfo ledDisplayInfo = coefficientInfo.LedScreenInfo.lEDDisplayInfo;
            // Board positions are absolute, so this origin is subtracted to get display-relative
            // rectangles.
            Point ledDisplayScreenPos = ledDisplayInfo.GetScreenPosition();
            // Every board is compared with every coefficient area, so one area crossing several
            // boards produces one entry per board.
            for (int i = 0; i < ledDisplayInfo.ScannerCount; i++)
            {
                ScanBoardRegionInfo currentScanBoardRegionInfo = ledDisplayInfo[i];
                // Display-relative rectangle of this board, comparable with each area's
                // SelectedRectInScanBd.
                Rectangle currentScanBoardRectInScreen = new Rectangle(currentScanBoardRegionInfo.X - ledDisplayScreenPos.X, currentScanBoardRegionInfo.Y - ledDisplayScreenPos.Y, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height);
                foreach (SelectedAreaCoefs item in coefficientInfo.Coefs)
                {
                    Rectangle selectRectInScanBoard = item.SelectedRectInScanBd;
                    //完全重合情况
                    if (selectRectInScanBoard.Equals(currentScanBoardRectInScreen))
                    {
                        // In the exact case the offset list passed is null.
                        SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(currentScanBoardRegionInfo, new Rectangle(0, 0, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height), new Point(currentScanBoardRegionInfo.X - ledDisplayScreenPos.X, currentScanBoardRegionInfo.Y - ledDisplayScreenPos.Y), item.SelectedRectCoefs, null, null);
                        uploadScanBdCoefListUnits.Value.Add(selectedAreaCoefs);
                    }
                    //部分重合情况
                    //需原板坐标及整屏参考坐标获取重区域坐标
                    //并进行数据提取放如上传数据单元里
                    else if (selectRectInScanBoard.IntersectsWith(currentScanBoardRectInScreen))
                    {
                        // Rectangle is a struct, so Intersect changes only this local copy;
                        // item.SelectedRectInScanBd keeps its original value, which the row copy
                        // below relies on.
                        selectRectInScanBoard.Intersect(currentScanBoardRectInScreen);//通过该方法得到交区域的范围大小         
                        // Sized to the overlap, e.g. 36 by 32 gives 1152 coefficients.
                        ushort[] intersectRectCoefs = new ushort[selectRectInScanBoard.Width * selectRectInScanBoard.Height];
                        int tempIndex = 0;

                        // Walks the overlap row by row because source rows are item-width long
                        // while the overlap is narrower.
                        for (int row = selectRectInScanBoard.Y; row < selectRectInScanBoard.Y + selectRectInScanBoard.Height; row++)
                        {
                            // For item rect (100,50,64,32) and board rect (128,40,64,64) the
                            // overlap is (128,50,36,32); at row 50 rowStart is 0.
                            int rowStart = row - item.SelectedRectInScanBd.Y;//获取区域相对坐标
                            // In the example colStart is 128−100 = 28 for every row.
                            int colStart = selectRectInScanBoard.X - item.SelectedRectInScanBd.X;
                            // Row 50 starts at source index 0×64+28 = 28 and row 51 at 64+28 = 92.
                            int sourceStartIndex = rowStart * item.SelectedRectInScanBd.Width + colStart;
                            int totalLength = selectRectInScanBoard.Width;
                            // Copies one overlap row of 36 values into the next free slice of the
                            // result.
                            System.Array.Copy(item.SelectedRectCoefs, sourceStartIndex, intersectRectCoefs, tempIndex, totalLength);
                            tempIndex += totalLength;
                        }
                        //原板的偏移坐标,获取的交集区域偏移坐标
                        //此处偏移坐标数据转移过来，并无两屏体情况的计算
                        SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(currentScanBoardRegionInfo, new Rectangle(selectRectInScanBoard.X - currentScanBoardRectInScreen.X,
                            selectRectInScanBoard.Y - currentScanBoardRectInScreen.Y, selectRectInScanBoard.Width, selectRectInScanBoard.Height), new Point(currentScanBoardRectInScreen.X, currentScanBoardRectInScreen.Y), intersectRectCoefs, new List<Point>(), null);

                        // The entry just built gives the overlap relative to the board's corner,
                        // (0,10,36,32) in the example, with the board corner as its position and
                        // an empty offset list.
                        uploadScanBdCoefListUnits.Value.Add(selectedAreaCoefs);
                    }
                }
            }
            return uploadScanBdCoefListUnits.Value;
        }

        #region 查询并检测状态
        /// <summary>
        /// 检测扫描单元状态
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
        public static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, int connectIndex, int timeout, int Internal, int excutCount)
        {
            // Blocks the caller for at most timeout milliseconds.
            var pollAutoResetEvent = new AutoResetEvent(false);
            PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;
            PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
            // Internal and excutCount are forwarded unchanged to the poll.
            var promise = m_PollingScannerRegAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = selectedPortName, Sender = senderIndex, Port = portIndex, Scanner = (ushort)connectIndex }, Internal, excutCount);
            // The handlers only store the outcome and wake the waiting thread.
            promise.Then(result =>
            {

                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // Fails on timeout, on any non-Success result, or when an exception message was
            // recorded.
            if (!(pollAutoResetEvent.WaitOne(timeout) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
            {
                // A timeout with no exception leaves pollResult at its preset Success, so it maps
                // to PollingScannerRegister_Fail; only a real DataError maps to DataError.
                if (string.IsNullOrEmpty(exMessage))
                    if (pollResult != PollingScannerRegister.CheckResult.DataError)
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_Fail, ResultMsg = ReplyPackageResult.PollingScannerRegister_Fail.ToString() };
                    else
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError, ResultMsg = ReplyPackageResult.PollingScannerRegister_DataError.ToString() };
                else
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = exMessage };
            }
            // Success carries an empty message.
            return new ResultData() {ReplyPackageResult = ReplyPackageResult.Success,ResultMsg =string.Empty };
        }
        /// <summary>
        /// 检测扫描单元状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="scanBdInfo"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        public static ResultData CheckScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBdInfo, int timeout, int Internal, int excutCount)
        {
            // Same check as the overload above, with the address taken from a ScanBoardRegionInfo.
            var pollAutoResetEvent = new AutoResetEvent(false);
            PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;
            PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
            // ConnectIndex is used as the scanner address without a cast.
            var promise = m_PollingScannerRegAccessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo() { Com = selectedPortName, Sender = scanBdInfo.SenderIndex, Port = scanBdInfo.PortIndex, Scanner = scanBdInfo.ConnectIndex }, Internal, excutCount);
            promise.Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // Same failure test and result mapping as the first overload.
            if (!(pollAutoResetEvent.WaitOne(timeout) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
            {
                if (string.IsNullOrEmpty(exMessage))
                    if (pollResult != PollingScannerRegister.CheckResult.DataError)
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_Fail, ResultMsg = ReplyPackageResult.PollingScannerRegister_Fail.ToString() };
                    else
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError, ResultMsg = ReplyPackageResult.PollingScannerRegister_DataError.ToString() };
                else
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = exMessage };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }

        /// <summary>
        /// Checks the scanner state for a whole port instead of one address.
        /// </summary>
        public static ResultData CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            var pollAutoResetEvent = new AutoResetEvent(false);
            PollingScannerRegister.CheckResult pollResult = PollingScannerRegister.CheckResult.Success;
            string exMessage = string.Empty;
            PollingScannerRegisterAccessor m_PollingScannerRegAccessor = new PollingScannerRegisterAccessor(serverProxy);
            // CheckOneComScannerState takes only the port name plus the interval and count.
            var promise = m_PollingScannerRegAccessor.CheckOneComScannerState(selectedPortName, Internal, excutCount);
            promise.Then(result =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch(ex =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });
            // Same timeout and result mapping as CheckScannerIsFree.
            if (!(pollAutoResetEvent.WaitOne(timeout) && pollResult == PollingScannerRegister.CheckResult.Success && string.IsNullOrEmpty(exMessage)))
            {
                if (string.IsNullOrEmpty(exMessage))
                    if (pollResult != PollingScannerRegister.CheckResult.DataError)
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_Fail, ResultMsg = ReplyPackageResult.PollingScannerRegister_Fail.ToString() };
                    else
                        return new ResultData() { ReplyPackageResult = ReplyPackageResult.PollingScannerRegister_DataError, ResultMsg = ReplyPackageResult.PollingScannerRegister_DataError.ToString() };
                else
                    return new ResultData() { ReplyPackageResult = ReplyPackageResult.ExceptionIn, ResultMsg = exMessage };
            }
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = string.Empty };
        }
        #endregion

        /// <summary>
        /// 是否支持此功能
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <returns></returns>
        public static bool IsSupport(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo, ScannerFunctionList scannerFunctionListEnum)
        {
            // Any exception, including a hardware query failure, is logged and reported as
            // unsupported.
            try
            {
                // The cache is read directly when present; otherwise GetScanFunction reads the
                // hardware and fills the cache.
                Dictionary<ScannerFunctionList, bool> functionList = (FunctionInfoDic.Value != null && FunctionInfoDic.Value.Count != 0 && FunctionInfoDic.Value.ContainsKey(ledInfo)) ? FunctionInfoDic.Value[ledInfo] : GetScanFunction(serverProxy, selectedPortName, ledInfo);
                // A null or empty flag set, or a missing flag, counts as unsupported.
                return functionList!=null && functionList.Count!=0 && functionList.ContainsKey(scannerFunctionListEnum) && functionList[scannerFunctionListEnum];
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Builds bright/dark line coefficients for the selected boards by reading each board's
        /// rectangle from the file.
        /// </summary>
        public static BrightDarkLineFixCoef GetBrightDarkLineCoefsFromFile(string filePath, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
            // With no screen info the file offsets stay 0, so file coordinates equal display
            // coordinates.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }
            BrightDarkLineFixCoef brightDarkLineFixCoefs = new BrightDarkLineFixCoef();
            // StartX and StartY stay display-relative; the screen offset is added only when
            // reading the file.
            brightDarkLineFixCoefs.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            brightDarkLineFixCoefs.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            // Size comes from the first-to-last bounding box of the selection.
            Tuple<int, int> tuple = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            brightDarkLineFixCoefs.Width = tuple.Item1;
            brightDarkLineFixCoefs.Height = tuple.Item2;
            brightDarkLineFixCoefs.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selectScanbdAreaInfo = selectScanbdAreaInfos[i];
                ushort[] selectSbRectcoefs = null;
                // The file is read at absolute coordinates, e.g. screenX 256 plus board 64 plus
                // rect X 0 gives column 320. The returned status is ignored, so a failed read
                // leaves the coefficients null for that board.
                new BrightDarkLineFileOperate.CoefFileOperate().ReadCoefFromFile(filePath, selectScanbdAreaInfo.SelectedRectInSB[0].X + selectScanbdAreaInfo.SelectedSbPosInScreen.X + screenX, selectScanbdAreaInfo.SelectedRectInSB[0].Y + selectScanbdAreaInfo.SelectedSbPosInScreen.Y + screenY, selectScanbdAreaInfo.SelectedRectInSB[0].Width, selectScanbdAreaInfo.SelectedRectInSB[0].Height, out selectSbRectcoefs);
                // One entry per selected board, keeping the board, its rectangle and its position.
                SelectedAreaCoefs testSelectedAreaCoefsUnit = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo, selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, selectSbRectcoefs, null, null);
                brightDarkLineFixCoefs.Coefs.Add(testSelectedAreaCoefsUnit);
            }
            brightDarkLineFixCoefs.LedScreenInfo = ledScreenInfo;
            return brightDarkLineFixCoefs;
        }

        /// <summary>
        /// 获取详尽的校正系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="header"></param>
        /// <param name="multiLayerCoef"></param>
        /// <param name="commonCorrectionCoef"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        public static void GetMultiLayerCorrectionCoefsFromFile(string dirPath, ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader, ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Fills both coefficient objects from one multi-layer file read per board, so they
            // share start, size and board layout.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }
            // The chained assignment gives both objects the same start values.
            multiLayerBrightCoef.StartX = commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            multiLayerBrightCoef.StartY = commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> tuple = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            multiLayerBrightCoef.Width = commonCorrectionCoef.Width = tuple.Item1;
            multiLayerBrightCoef.Height = commonCorrectionCoef.Height = tuple.Item2;
            // Both coefficient lists are replaced, so earlier contents of the ref objects are
            // dropped.
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selectScanbdAreaInfo = selectScanbdAreaInfos[i];
                int[] grayScaleList;
                byte[] grayIntervalList;
                byte[] multiLayerSelectSbRectcoefs;
                short[] optimizeSelectSbRectcoefs;

                // One call per board returns the gray levels, gray intervals, multi-layer
                // coefficients and optimized coefficients for its rectangle.
                new MultiLayerCorrectionFileOperate.CoefFileOperate().ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, screenX + selectScanbdAreaInfo.SelectedSbPosInScreen.X + selectScanbdAreaInfo.SelectedRectInSB[0].X, screenY + selectScanbdAreaInfo.SelectedSbPosInScreen.Y + selectScanbdAreaInfo.SelectedRectInSB[0].Y, selectScanbdAreaInfo.SelectedRectInSB[0].Width, selectScanbdAreaInfo.SelectedRectInSB[0].Height, out grayScaleList, out grayIntervalList, out multiLayerSelectSbRectcoefs, out optimizeSelectSbRectcoefs);

                // The header is built from the first board's read only; gray information from
                // later boards is not compared or kept.
                if (i == 0)
                {
                    // The gray scale list is converted element by element from int to uint.
                    multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader()
                    {
                        GrayScaleList = Array.ConvertAll<int, uint>(grayScaleList, CommonHelper.IntSwitchToUint),
                        GrayIntervalList = grayIntervalList
                    };
                }

                // Multi-layer bytes are converted to ushort values, and null stays null.
                SelectedAreaCoefs multiLayerSelectedAreaCoefsUnit = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo, selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, multiLayerSelectSbRectcoefs != null ? CommonHelper.ByteArrayToUshortArray(multiLayerSelectSbRectcoefs) : null, null, null);
                multiLayerBrightCoef.Coefs.Add(multiLayerSelectedAreaCoefsUnit);
                // Optimized shorts are converted to ushort through a helper, and null stays null.
                SelectedAreaCoefs optimizeSelectedAreaCoefsUnit = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo, selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, optimizeSelectSbRectcoefs != null ? Array.ConvertAll<short, ushort>(optimizeSelectSbRectcoefs, CommonHelper.ShortSwitchToUshort) : null, null, null);
                commonCorrectionCoef.Coefs.Add(optimizeSelectedAreaCoefsUnit);
            }
            // Both objects point to the same screen info.
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;
        }

        /// <summary>
        /// 获取详尽的校正系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="header"></param>
        /// <param name="multiLayerCoef"></param>
        /// <param name="commonCorrectionCoef"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        public static void GetMultiLayerCorrectionCoefsFromFile(string dirPath, ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef, ref CommonCorrectionCoef commonCorrectionCoef, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // Same as the overload above without producing the header, so the gray data from each
            // read is discarded.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }
            // Both objects again share start and size.
            multiLayerBrightCoef.StartX = commonCorrectionCoef.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            multiLayerBrightCoef.StartY = commonCorrectionCoef.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> tuple = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            multiLayerBrightCoef.Width = commonCorrectionCoef.Width = tuple.Item1;
            multiLayerBrightCoef.Height = commonCorrectionCoef.Height = tuple.Item2;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selectScanbdAreaInfo = selectScanbdAreaInfos[i];
                int[] grayScaleList;
                byte[] grayIntervalList;
                byte[] multiLayerSelectSbRectcoefs;
                short[] optimizeSelectSbRectcoefs;

                // Same per-board file read as the overload with a header.
                new MultiLayerCorrectionFileOperate.CoefFileOperate().ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, screenX + selectScanbdAreaInfo.SelectedSbPosInScreen.X + selectScanbdAreaInfo.SelectedRectInSB[0].X, screenY + selectScanbdAreaInfo.SelectedSbPosInScreen.Y + selectScanbdAreaInfo.SelectedRectInSB[0].Y, selectScanbdAreaInfo.SelectedRectInSB[0].Width, selectScanbdAreaInfo.SelectedRectInSB[0].Height, out grayScaleList, out grayIntervalList, out multiLayerSelectSbRectcoefs, out optimizeSelectSbRectcoefs);

                // Multi-layer and optimized coefficients are stored in separate lists, one entry
                // per board in each.
                SelectedAreaCoefs multiLayerSelectedAreaCoefsUnit = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo, selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, multiLayerSelectSbRectcoefs != null ? CommonHelper.ByteArrayToUshortArray(multiLayerSelectSbRectcoefs) : null, null, null);
                multiLayerBrightCoef.Coefs.Add(multiLayerSelectedAreaCoefsUnit);
                SelectedAreaCoefs optimizeSelectedAreaCoefsUnit = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo, selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, optimizeSelectSbRectcoefs != null ? Array.ConvertAll<short, ushort>(optimizeSelectSbRectcoefs, CommonHelper.ShortSwitchToUshort) : null, null, null);
                commonCorrectionCoef.Coefs.Add(optimizeSelectedAreaCoefsUnit);
            }
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;
        }

        /// <summary>
        /// 动态获得区域的校正系数文件中获得数据
        /// 交互层的下载操作需转到数据层处理
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="coefType"></param>
        /// <param name="coefSize"></param>
        /// <param name="selectScanbdAreaInfos"></param>
        /// <param name="ledScreenInfo"></param>
        /// <param name="readAreaCoefFromFile"></param>
        public static BaseCoef GetCoefsFromAreaFile(string filePath, CoefType2 coefType, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo, CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile)
        {
            // Generic form of the area readers above: the file format is supplied by
            // readAreaCoefFromFile, and the coefficient type is tagged on the result.
            ushort screenX = 0;
            ushort screenY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenX = ledScreenInfo.screen.ScreenX;
                screenY = ledScreenInfo.screen.ScreenY;
            }
            // The object takes the given coefType, whatever its variable name says.
            BaseCoef lowLumCoefs = new BaseCoef(coefType);
            // Start and size are computed exactly as in the bright/dark line reader.
            lowLumCoefs.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            lowLumCoefs.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            Tuple<int, int> tuple = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            lowLumCoefs.Width = tuple.Item1;
            lowLumCoefs.Height = tuple.Item2;
            lowLumCoefs.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selectScanbdAreaInfo = selectScanbdAreaInfos[i];
                ushort[] selectSbRectcoefs = null;

                // The delegate gets absolute file coordinates and the board rectangle size; its
                // return value is not used.
                readAreaCoefFromFile(filePath,
                    screenX + selectScanbdAreaInfo.SelectedSbPosInScreen.X + selectScanbdAreaInfo.SelectedRectInSB[0].X,
                    screenY + selectScanbdAreaInfo.SelectedSbPosInScreen.Y + selectScanbdAreaInfo.SelectedRectInSB[0].Y,
                    selectScanbdAreaInfo.SelectedRectInSB[0].Width,
                    selectScanbdAreaInfo.SelectedRectInSB[0].Height,
                    out selectSbRectcoefs);

                // The board's rectangle and position are kept with the values read.
                SelectedAreaCoefs selectedAreaCoefs = new SelectedAreaCoefs(selectScanbdAreaInfo.ScanBoardInfo,
                    selectScanbdAreaInfo.SelectedRectInSB[0], selectScanbdAreaInfo.SelectedSbPosInScreen, selectSbRectcoefs, null, null);
                lowLumCoefs.Coefs.Add(selectedAreaCoefs);
            }
            lowLumCoefs.LedScreenInfo = ledScreenInfo;
            return lowLumCoefs;
        }

        /// <summary>
        /// 获取物理屏中选中区域所涉及的扫描板信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="phyDisplayInfo"></param>
        /// <returns></returns>
        public static bool GetAllSBSelectedAreaInfo(PixelArea2 header, PhysicalDisplayInfo phyDisplayInfo, out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Both outs are set first so every false return leaves them defined.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (phyDisplayInfo == null)
            {
                return false;
            }

            #region 确定是否需要整屏上传
            // Size of the combined screen, computed from the union of its member screens.
            Size screenSize = new Size() { Width = 0, Height = 0 };
            // After the loop screenXRmin holds the smallest left edge and screenXLmax the largest
            // right edge; the Y pair works the same way.
            int screenXLmax = -1; ;
            int screenXRmin = Int32.MaxValue;
            int screenYUmax = -1; ;
            int screenYDmin = Int32.MaxValue;
            foreach (OneScreenInfoOfSupperDisplay item in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = item.ScreenIndex;
                int curInfoIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[item.CommPortName].FindIndex(portIndex => portIndex == index);
                // Grows the bounding box by this member screen's rectangle.
                screenXRmin = Math.Min(screenXRmin, item.ScreenX);
                screenXLmax = Math.Max(screenXLmax, item.ScreenX + item.ScreenWidth);
                screenYDmin = Math.Min(screenYDmin, item.ScreenY);
                screenYUmax = Math.Max(screenYUmax, item.ScreenY + item.ScreenHeight);
            }
            // Two screens at (0,0,256,128) and (256,0,256,128) give 512 by 128.
            screenSize.Height = screenYUmax - screenYDmin;
            screenSize.Width = screenXLmax - screenXRmin;
            // Pixel ranges are inclusive, so columns 0 to 511 span 512; a selection larger than
            // the box in either direction fails.
            if (header.EndPixelCol + 1 - header.BegPixelCol > screenSize.Width || header.EndPixelRow + 1 - header.BegPixelRow > screenSize.Height)
            {
                return false;
            }
            #endregion

            // Full-screen means the selection has exactly the box size; its start position is not
            // compared.
            isFullScreenSelected = (header.EndPixelCol + 1 - header.BegPixelCol == screenSize.Width && header.EndPixelRow + 1 - header.BegPixelRow == screenSize.Height);

            // Created only after the size check, so a too-large selection leaves the out value
            // null.
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();

            foreach (OneScreenInfoOfSupperDisplay item in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = item.ScreenIndex;
                // Position of this screen within the port's configured list; -1 when absent, which
                // makes the lookup below throw.
                int curInfoIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[item.CommPortName].FindIndex(portIndex => portIndex == index);

                // The display is looked up by port and position in LedInfoDic.
                ILEDDisplayInfo ledDisplayInfo = phyDisplayInfo.LedInfoDic[item.CommPortName][curInfoIndex];
                // Board coordinates are absolute; subtracting this origin makes them
                // display-relative.
                Point displayScreenPos = ledDisplayInfo.GetScreenPosition();

                // A new key object is built for every member screen.
                LedScreenInfo ledScreenInfo = new LedScreenInfo() { screen = item, lEDDisplayInfo = ledDisplayInfo };

                List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

                //计算屏幕区域与屏幕实体区域是否有交集，存在交集算进选中区域列表中
                Rectangle selectScreenEntireRect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);

                // The selection rectangle is in combined-screen coordinates. This branch compares
                // display-relative board rectangles without adding item.ScreenX and item.ScreenY,
                // unlike the Standard and Simple branches.
                if (ledDisplayInfo.Type == LEDDisplyType.ComplexPanel)
                {
                    #region 异形清空，原始屏借鉴上传系数的模式 

                    ComplexLEDDisplayInfo complexLedDisplayInfoWrapper = (ComplexLEDDisplayInfo)ledDisplayInfo;

                    List<ScanBoardRegionInfo> scanBoardInfo = complexLedDisplayInfoWrapper.ScanBoardRegionInfoList.FindAll(
                        delegate (ScanBoardRegionInfo info)
                        {
                            // Keeps boards whose display-relative rectangle overlaps the
                            // selection.
                            Rectangle currentScanBoardRectInScreen = new Rectangle(info.X - displayScreenPos.X, info.Y - displayScreenPos.Y, info.Width, info.Height);
                            if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                            {
                                return true;
                            }
                            return false;
                        });
                    if (scanBoardInfo != null)
                    {
                        for (int i = 0; i < scanBoardInfo.Count; i++)
                        {
                            // Board position relative to the display, kept as the entry's
                            // position.
                            Point sbPosInScreen = new Point(scanBoardInfo[i].X - displayScreenPos.X, scanBoardInfo[i].Y - displayScreenPos.Y);

                            Rectangle rectSbToScreen = new Rectangle(sbPosInScreen.X, sbPosInScreen.Y, scanBoardInfo[i].Width, scanBoardInfo[i].Height);
                            // Intersect on the local copy leaves only the selected part of the
                            // board.
                            rectSbToScreen.Intersect(selectScreenEntireRect);

                            List<Rectangle> selectedRectInSB = new List<Rectangle>();
                            // Converted to coordinates inside the board by subtracting the board's
                            // position.
                            selectedRectInSB.Add(new Rectangle(rectSbToScreen.X - sbPosInScreen.X, rectSbToScreen.Y - sbPosInScreen.Y, rectSbToScreen.Width, rectSbToScreen.Height));

                            scanBoardSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBoardInfo[i], selectedRectInSB, sbPosInScreen));
                        }
                    }
                    #endregion
                }

                else if (ledDisplayInfo.Type == LEDDisplyType.Standard)
                {
                    #region 标准屏清空
                    StandardLEDDisplayInfo standardLEDInfo = (StandardLEDDisplayInfo)ledDisplayInfo;
                    // Standard displays are a grid read through the [col,row] indexer, every cell
                    // tested.
                    for (int row = 0; row < standardLEDInfo.ScanBoardRows; row++)
                    {
                        for (int cols = 0; cols < standardLEDInfo.ScanBoardCols; cols++)
                        {
                            var currentScanBoardRegionInfo = standardLEDInfo[cols, row];
                            Point sbPosInScreen = new Point(currentScanBoardRegionInfo.X - displayScreenPos.X, currentScanBoardRegionInfo.Y - displayScreenPos.Y);
                            // Adds the member screen's offset to move the board into
                            // combined-screen coordinates: with ScreenX 256 a board at (64,0) of
                            // size 64 becomes (320,0,64,64).
                            Rectangle currentScanBoardRectInScreen = new Rectangle(sbPosInScreen.X + item.ScreenX, sbPosInScreen.Y + item.ScreenY, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height);
                            if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                            {
                                // With selection (300,10,100,40) the overlap is (320,10,64,40).
                                currentScanBoardRectInScreen.Intersect(selectScreenEntireRect);
                                //转换成偏移量形式

                                List<Rectangle> selectedRectInSB = new List<Rectangle>();
                                // Subtracting both the board position and the screen offset gives
                                // (0,10,64,40) inside the board.
                                selectedRectInSB.Add(new Rectangle(currentScanBoardRectInScreen.X - sbPosInScreen.X - item.ScreenX, currentScanBoardRectInScreen.Y - sbPosInScreen.Y - item.ScreenY, currentScanBoardRectInScreen.Width, currentScanBoardRectInScreen.Height));

                                // The stored position stays display-relative, without the screen
                                // offset.
                                scanBoardSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(currentScanBoardRegionInfo, selectedRectInSB, sbPosInScreen));
                            }
                        }
                    }
                    #endregion
                }
                else if (ledDisplayInfo.Type == LEDDisplyType.Simple)
                {
                    #region 轻异形清空
                    // Simple displays use the same grid walk with ScanBdRows and ScanBdCols.
                    SimpleLEDDisplayInfo mixLEDInfo = (SimpleLEDDisplayInfo)ledDisplayInfo;
                    for (int row = 0; row < mixLEDInfo.ScanBdRows; row++)
                    {
                        for (int cols = 0; cols < mixLEDInfo.ScanBdCols; cols++)
                        {
                            var currentScanBoardRegionInfo = mixLEDInfo[cols, row];
                            Point sbPosInScreen = new Point(currentScanBoardRegionInfo.X - displayScreenPos.X, currentScanBoardRegionInfo.Y - displayScreenPos.Y);
                            // Same offset handling as the Standard branch.
                            Rectangle currentScanBoardRectInScreen = new Rectangle(sbPosInScreen.X + item.ScreenX, sbPosInScreen.Y + item.ScreenY, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height);
                            if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                            {
                                currentScanBoardRectInScreen.Intersect(selectScreenEntireRect);
                                //转换成偏移量形式

                                List<Rectangle> selectedRectInSB = new List<Rectangle>();
                                // Converted back to board-relative coordinates as in the Standard
                                // branch.
                                selectedRectInSB.Add(new Rectangle(currentScanBoardRectInScreen.X - sbPosInScreen.X - item.ScreenX, currentScanBoardRectInScreen.Y - sbPosInScreen.Y - item.ScreenY, currentScanBoardRectInScreen.Width, currentScanBoardRectInScreen.Height));

                                scanBoardSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(currentScanBoardRegionInfo, selectedRectInSB, sbPosInScreen));
                            }
                        }
                    }
                    #endregion
                }
                // Only screens with at least one selected board get an entry.
                if (scanBoardSelectedAreaInfoList != null && scanBoardSelectedAreaInfoList.Count != 0)
                {
                    // When the key already exists, the boards are appended instead of throwing on
                    // a duplicate key.
                    if (!sbSelectedAreaInfoList.ContainsKey(ledScreenInfo))
                    {
                        sbSelectedAreaInfoList.Add(ledScreenInfo, scanBoardSelectedAreaInfoList);
                    }
                    else//防止异常
                    {
                        sbSelectedAreaInfoList[ledScreenInfo].AddRange(scanBoardSelectedAreaInfoList);
                    }
                }

            }
            // Returns true even when no board overlaps, leaving the dictionary empty.
            return true;
        }


        /// <summary>
        /// 获取单屏中选中区域所涉及的扫描板信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <returns></returns>
        public static bool GetAllSBSelectedAreaInfo(PixelArea2 header, ILEDDisplayInfo ledDisplayInfo, out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isFullScreenSelected)
        {
            // Single-display form: all rectangles are display-relative, with no screen offsets.
            isFullScreenSelected = false;
            sbSelectedAreaInfoList = null;
            if (ledDisplayInfo == null)
            {
                return false;
            }

            // Created before the size check, so a too-large selection returns false with an empty
            // list, not null.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            Point displayScreenPos = ledDisplayInfo.GetScreenPosition();

            #region 确定是否需要整屏上传
            // The display's own size is the bound here, instead of a union of member screens.
            Size screenSize = ledDisplayInfo.GetScreenSize();

            // Inclusive ranges: columns 0 to 255 give width 256.
            if (header.EndPixelCol + 1 - header.BegPixelCol > screenSize.Width || header.EndPixelRow + 1 - header.BegPixelRow> screenSize.Height)
            {
                return false;
            }
            #endregion

            // Full-screen again means an exact size match.
            isFullScreenSelected = (header.EndPixelCol + 1 - header.BegPixelCol == screenSize.Width && header.EndPixelRow + 1 - header.BegPixelRow == screenSize.Height);

            //计算屏幕区域与屏幕实体区域是否有交集，存在交集算进选中区域列表中
            Rectangle selectScreenEntireRect = new Rectangle(header.BegPixelCol, header.BegPixelRow, header.EndPixelCol + 1 - header.BegPixelCol, header.EndPixelRow + 1 - header.BegPixelRow);

            // The complex branch keeps the boards whose display-relative rectangle overlaps the
            // selection.
            if (ledDisplayInfo.Type == LEDDisplyType.ComplexPanel)
            {
                #region 异形清空，原始屏借鉴上传系数的模式

                ComplexLEDDisplayInfo complexLedDisplayInfoWrapper = (ComplexLEDDisplayInfo)ledDisplayInfo;

                List<ScanBoardRegionInfo> scanBoardInfo = complexLedDisplayInfoWrapper.ScanBoardRegionInfoList.FindAll(
                    delegate (ScanBoardRegionInfo info)
                    {
                        Rectangle currentScanBoardRectInScreen = new Rectangle(info.X - displayScreenPos.X, info.Y - displayScreenPos.Y, info.Width, info.Height);
                        if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                        {
                            return true;
                        }
                        return false;
                    });
                if (scanBoardInfo != null)
                {
                    for (int i = 0; i < scanBoardInfo.Count; i++)
                    {
                        Point sbPosInScreen = new Point(scanBoardInfo[i].X - displayScreenPos.X, scanBoardInfo[i].Y - displayScreenPos.Y);

                        Rectangle rectSbToScreen = new Rectangle(sbPosInScreen.X, sbPosInScreen.Y, scanBoardInfo[i].Width, scanBoardInfo[i].Height);
                        // Keeps only the selected part of this board.
                        rectSbToScreen.Intersect(selectScreenEntireRect);

                        List<Rectangle> selectedRectInSB = new List<Rectangle>();
                        // Offset inside the board for the selected part.
                        selectedRectInSB.Add(new Rectangle(rectSbToScreen.X - sbPosInScreen.X, rectSbToScreen.Y - sbPosInScreen.Y, rectSbToScreen.Width, rectSbToScreen.Height));

                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBoardInfo[i], selectedRectInSB, sbPosInScreen));
                    }
                }
                #endregion
            }

            else if (ledDisplayInfo.Type == LEDDisplyType.Standard)
            {
                #region 标准屏清空
                // Grid walk over every board cell of a standard display.
                StandardLEDDisplayInfo standardLEDInfo = (StandardLEDDisplayInfo)ledDisplayInfo;
                for (int row = 0; row < standardLEDInfo.ScanBoardRows; row++)
                {
                    for (int cols = 0; cols < standardLEDInfo.ScanBoardCols; cols++)
                    {
                        var currentScanBoardRegionInfo = standardLEDInfo[cols, row];
                        Point sbPosInScreen = new Point(currentScanBoardRegionInfo.X - displayScreenPos.X, currentScanBoardRegionInfo.Y - displayScreenPos.Y);
                        // No screen offset here, unlike the combined-screen overload.
                        Rectangle currentScanBoardRectInScreen = new Rectangle(sbPosInScreen.X, sbPosInScreen.Y, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height);
                        if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                        {
                            // The local copy is trimmed to the overlap.
                            currentScanBoardRectInScreen.Intersect(selectScreenEntireRect);
                            //转换成偏移量形式

                            List<Rectangle> selectedRectInSB = new List<Rectangle>();
                            // Board-relative rectangle of the overlap.
                            selectedRectInSB.Add(new Rectangle(currentScanBoardRectInScreen.X - sbPosInScreen.X, currentScanBoardRectInScreen.Y - sbPosInScreen.Y, currentScanBoardRectInScreen.Width, currentScanBoardRectInScreen.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(currentScanBoardRegionInfo, selectedRectInSB, sbPosInScreen));
                        }
                    }
                }
                #endregion
            }
            else if (ledDisplayInfo.Type == LEDDisplyType.Simple)
            {
                #region 轻异形清空
                // Simple displays are walked the same way.
                SimpleLEDDisplayInfo mixLEDInfo = (SimpleLEDDisplayInfo)ledDisplayInfo;
                for (int row = 0; row < mixLEDInfo.ScanBdRows; row++)
                {
                    for (int cols = 0; cols < mixLEDInfo.ScanBdCols; cols++)
                    {
                        var currentScanBoardRegionInfo = mixLEDInfo[cols, row];
                        Point sbPosInScreen = new Point(currentScanBoardRegionInfo.X - displayScreenPos.X, currentScanBoardRegionInfo.Y - displayScreenPos.Y);
                        Rectangle currentScanBoardRectInScreen = new Rectangle(sbPosInScreen.X, sbPosInScreen.Y, currentScanBoardRegionInfo.Width, currentScanBoardRegionInfo.Height);
                        if (currentScanBoardRectInScreen.IntersectsWith(selectScreenEntireRect))
                        {
                            currentScanBoardRectInScreen.Intersect(selectScreenEntireRect);
                            //转换成偏移量形式

                            List<Rectangle> selectedRectInSB = new List<Rectangle>();
                            // Board-relative rectangle of the overlap.
                            selectedRectInSB.Add(new Rectangle(currentScanBoardRectInScreen.X - sbPosInScreen.X, currentScanBoardRectInScreen.Y - sbPosInScreen.Y, currentScanBoardRectInScreen.Width, currentScanBoardRectInScreen.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(currentScanBoardRegionInfo, selectedRectInSB, sbPosInScreen));
                        }
                    }
                }
                #endregion
            }
            // Returns true whether or not any board was selected.
            return true;
        }

        /// <summary>
        /// 保存明暗线修正系数到flash
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool SaveBrightDarkLineFixCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, object[] exArgs)
        {
            //两个参数分别代表 （1）flash类型选取  （2）flash分区选取
            FlashType flashType = (FlashType)exArgs[0];
            // exArgs[0] and exArgs[1] are cast directly, so they have to be the boxed enum values,
            // not names or plain numbers.
            CoefStoreAreaType areaType = (CoefStoreAreaType)exArgs[1];
            bool bRes = false;
            // Signalled either by the completion callback or by a refused send, so the wait below
            // always has a path to end.
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData writeQuest = null;
            if (flashType == FlashType.SPIFlash)
            {
                // The _Complete tag is used on the last board of each port, as flagged by the
                // sender loop.
                string strTag = !isLast ? "SaveBrightDarkLineFixCoefsToFlash" : "SaveBrightDarkLineFixCoefsToFlash_Complete";
                byte erove_type = 0;
                // The factory area gets one erase-type byte and every other area the other.
                if (areaType == CoefStoreAreaType.factoryArea)
                {
                    erove_type = 0xA1;
                }
                else
                {
                    erove_type = 0xA2;
                }
                // The completion callback records success through Global.IsCompleteOK and wakes
                // the waiting thread.
                writeQuest = TGProtocolParser.SaveBrightDarkLineFixCoefsToFlash(commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, erove_type, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    var request = readResult.Request as PackageRequestWriteData;
                    bRes = Global.IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            }
            else if (flashType == FlashType.IIcFlash)
            {
                // IIC flash throws; run from CommonSend, the exception faults the task and reaches
                // the fault continuation.
                throw new NotSupportedException();
            }
            // A refused send sets the event itself so the wait does not hang.
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                bRes = false;
                locker.Set();
            }
            // Waits with no timeout, relying on the completion callback being raised.
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 擦除flash明暗修正数据
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool EraseBrightDarkLineFixCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Parses the flag by name through ToString, so both an enum value and its string name
            // work here.
            FlashType flashType= (FlashType)Enum.Parse(typeof(FlashType),exArgs[0].ToString()) ;

            // Only SPI flash is handled; any other type returns false, which stops a CommonSend
            // run.
            if (flashType != FlashType.SPIFlash)
                return false;

            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData writeQuest = null;

            // Tag chosen by the per-port last flag, as in the save methods.
            string strTag = !isLast ? "SetBrightDarkLineCoefsErase" : "SetBrightDarkLineCoefsErase_Complete";
            writeQuest = TGProtocolParser.SetBrightDarkLineCoefsErase(commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 90, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                bRes = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            // A refused send counts as failure and releases the wait.
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 通用发送接口函数
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="addr"></param>
        /// <param name="strTag"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Shared write path for scan-board registers; most of the Save, Erase and Reload
            // methods below reduce to a call here.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            
            // Splits the 32-bit register address into two 16-bit halves: 0x010000B2 gives high
            // 0x0100 and low 0x00B2.
            ushort regHighAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            // The length sent is data.Length, so data must not be null.
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(commPort, SystemAddress.GLOBAL_BROADCAST_ADDRESS, senderIndex, (byte)DeviceTypes.SCANBD, portIndex, scanBdIndex, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                bRes = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            // Refused send means failure and releases the wait.
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                bRes = false;
                locker.Set();
            }
            // Blocks until the reply callback or a refused send.
            locker.WaitOne();
            return bRes;
        }

        /// <summary>
        /// 通用发送接口函数
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="addr"></param>
        /// <param name="strTag"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, Common.DeviceTypes deviceTypes, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            // Same as the overload above, except that the device type is chosen by the caller.
            bool bRes = false;
            AutoResetEvent locker = new AutoResetEvent(false);

            ushort regHighAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            // The device type is the caller's value instead of the fixed scan-board type.
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(commPort, SystemAddress.GLOBAL_BROADCAST_ADDRESS, senderIndex, (byte)deviceTypes, portIndex, scanBdIndex, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                bRes = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            return bRes;
        }

        public static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            // The high half comes from a right shift, and the cast keeps its lower 16 bits:
            // 0x2A000000 gives 0x2A00.
            ushort regHighAddr = (ushort)(addr >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            byte[] data = null;
            // The request asks for replayDataLen bytes.
            PackageRequestReadData writeQuest = new PackageRequestReadData(commPort, (byte)SpecialSenderAddr.GlobalBroadcast, senderIndex, (byte)DeviceTypes.SCANBD, portIndex, scanBdIndex, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestReadData;
                // Data is taken from the request whether or not the reply reported success, so it
                // may be null.
                data = request.Data;
                locker.Set();
            });
            // The empty branch leaves waiting to the callback; only a refused send sets the event
            // directly.
            if (serverProxy.SendRequestReadData(writeQuest))
            {

            }
            else
            {
                locker.Set();
            }
            locker.WaitOne();
            // Null when the send was refused or the reply carried no data.
            return data;
        }

        /// <summary>
        /// Same read as CommonReceiveCommand, aimed at the sender card itself with port and scanner
        /// 0.
        /// </summary>
        public static byte[] CommonReceiveCommand_Sender(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, int addr, string strTag, int replayDataLen)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort regHighAddr = (ushort)(addr >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            byte[] data = null;
            // The device type is SENDER, and port and scanner indices are 0.
            PackageRequestReadData writeQuest = new PackageRequestReadData(commPort, (byte)SpecialSenderAddr.GlobalBroadcast, senderIndex, (byte)DeviceTypes.SENDER, 0, 0, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestReadData;
                data = request.Data;
                locker.Set();
            });
            if (serverProxy.SendRequestReadData(writeQuest))
            {

            }
            else
            {
                locker.Set();
            }
            // Untimed wait, released by the callback or a refused send.
            locker.WaitOne();
            return data;
        }
        public static byte[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, params object[] exArgs)
        {
            // exArgs holds address, tag and length in that order; each is parsed from ToString, so
            // ints and numeric strings both work.
            return CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, int.Parse(exArgs[0].ToString()), exArgs[1].ToString(), int.Parse(exArgs[2].ToString()));
        }
        /// <summary>
        /// 擦除flash全灰阶校正数据
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="?"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool EraseMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            //判断是否是spiflash
            FlashType flashType = (FlashType)Enum.Parse(typeof(FlashType), exArgs[0].ToString());

            // Only SPI flash is handled; other types return false.
            if (flashType != FlashType.SPIFlash)
                return false;

            // Shaped like the send delegate CommonSend takes, so it can be passed directly; isLast
            // picks the _Complete tag for the last board of each port.
            string tag = !isLast ? "SetMultiLayerCorrectionCoefsErase" : "SetMultiLayerCorrectionCoefsErase_Complete";

            // Writes one zero byte to the erase register of the addressed board.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B2, tag, new byte[1]);
        }

        public static bool ReloadMultiLayerCorrectionCoefs(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Same delegate shape; one zero byte written to the reload register.
            string tag = !isLast ? "SetMultiLayerCorrectionCoefsReload" : "SetMultiLayerCorrectionCoefsReload_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B1, tag, new byte[1]);
        }

        public static bool SaveMultiLayerCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Same delegate shape; one zero byte written to the save register.
            string tag = !isLast ? "SaveMultiLayerCorrectionCoefsToFlash" : "SaveMultiLayerCorrectionCoefsToFlash_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B0, tag, new byte[1]);
        }

        public static bool SaveCommonCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Same delegate shape; exArgs is ignored.
            string tag = !isLast ? "SaveCommonCorrectionCoefsToFlash" : "SaveCommonCorrectionCoefsToFlash_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000004, tag, new byte[1]);
        }

        /// <summary>
        /// 保存逐点低灰校正系数到flash
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool SaveLowlumCorrectionCoefsToFlash(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Unlike the saves above, this one writes a payload of 1.
            string tag = !isLast ? "SaveLowlumCorrectionCoefsToFlash" : "SaveLowlumCorrectionCoefsToFlash_Complete";
            return CommonSendCommand(serverProxy,commPort, senderIndex, portIndex, scanBdIndex, 0x010000A4, tag, new byte[] { 1 });
        }

        /// <summary>
        /// 保存全灰阶校正系数到模组flash
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool SaveMultiLayerCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // One zero byte written to the module-flash save register.
            string tag = !isLast ? "SaveMultiLayerCorrectionCoefsToFlash_Module" : "SaveMultiLayerCorrectionCoefsToFlash_Module_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x010000B9, tag, new byte[1]);
        }

        public static bool SaveCommonCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Zero payload to the register that SaveLowlumCorrectionCoefsToFlash_Module also
            // writes.
            string tag = !isLast ? "SaveCommonCorrectionCoefsToFlash_Module" : "SaveCommonCorrectionCoefsToFlash_Module_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000005, tag, new byte[1]);
        }

        /// <summary>
        /// 保存逐点低灰校正系数到模组flash
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool SaveLowlumCorrectionCoefsToFlash_Module(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Writes the same register as SaveCommonCorrectionCoefsToFlash_Module, differing only
            // in the payload byte, 5 instead of 0.
            string tag = !isLast ? "SaveLowlumCorrectionCoefsToFlash_Module" : "SaveLowlumCorrectionCoefsToFlash_Module_Complete";
            return CommonSendCommand(serverProxy,commPort, senderIndex, portIndex, scanBdIndex, 0x01000005, tag, new byte[] { 5 });
        }

        /// <summary>
        /// 打开逐点低灰使能
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool OpenLowlumEnable(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Writes 1 to the enable register; exArgs is ignored.
            string tag = !isLast ? "OpenLowlumEnable" : "OpenLowlumEnable_Complete";
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x01000018, tag, new byte[] { 1 });
        }

        /// <summary>
        /// 保存参数到SpiFlash
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool SaveSwitchToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, bool isLast, params object[] exArgs)
        {
            // Delegate-shaped like the saves above; exArgs is ignored and the packet is built by
            // the protocol parser.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            // The extra braces below only limit scope.
            PackageRequestWriteData writeQuest = null;
            {
                string strTag = !isLast ? "SetParameterStore2SpiFlash" : "SetParameterStore2SpiFlash_Complete";
                // Payload value 1, with the tag chosen by the per-port last flag.
                writeQuest = TGProtocolParser.SetParameterStore2SpiFlash(commPort, senderIndex, portIndex, scanBdIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 1, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    var request = readResult.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(readResult.Request);
                    locker.Set();
                });
                if (!serverProxy.SendRequestWriteData(writeQuest))
                {
                    res = false;
                    locker.Set();
                }
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// Writes one state byte to every scan board behind the given sender and port at once
        /// through the scanner broadcast address.
        /// </summary>
        public static bool SetCorrectionStateByteToHW(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, byte stateByte)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1] { stateByte }; //OTHER_CMD_SET_CORRECTION_FUNCTION
            // Register address is fixed here instead of being passed in.
            ushort regHighAddr = 0x0200;
            ushort regLowAddr = 0x0051;
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(commPort, (byte)SpecialSenderAddr.GlobalBroadcast, senderIndex, (byte)DeviceTypes.SCANBD, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionStateByteToHW", false, data, data.Length, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// 获得对应硬件校正开关状态值
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="stateByte"></param>
        /// <returns></returns>
        public static byte ReadCorrectionStateByte(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            // 0xFF is returned when no scanner answers, the read fails or anything throws.
            byte res = 0xFF;
            // A null address makes the dereference below throw, which the catch turns into 0xFF.
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledInfo);
            try
            {
                AutoResetEvent locker = new AutoResetEvent(false);
                PackageRequestReadData writeQuest = null;
                // Reads from the first responding scanner of the display.
                writeQuest = TGProtocolParser.ReadCorrectionState(selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCorrectionState", null, delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    var request = readResult.Request as PackageRequestReadData;
                    // The first reply byte is taken only on a successful completion.
                    if (Global.IsCompleteOK(readResult.Request))
                        res = (readResult.Request as PackageRequestReadData).Data[0];
                    locker.Set();
                });
                if (!serverProxy.SendRequestReadData(writeQuest))
                {
                    locker.Set();
                }
                // Untimed wait, released by the callback or a refused send.
                locker.WaitOne();
            }catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return res;
        }

        public static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, string selectedPortName, ScreenPortAddrInfo screenPortAddrInfo, ReceiveType type, int addr)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort regHighAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            byte[] data = new byte[1];
            // Prepare sends 5 and any other type sends 0.
            if (type.Equals(ReceiveType.Prepare))
                data[0] = 5; //OTHER_CMD_SET_CORRECTION_FUNCTION
            else
                data[0] = 0;
            // Sent to every board on the sender/port through the scanner broadcast address; the
            // tag embeds the type name, e.g. "SendDownPrepareReceiveCmd".
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(selectedPortName, (byte)SpecialSenderAddr.GlobalBroadcast, screenPortAddrInfo.SenderIndex, (byte)DeviceTypes.SCANBD, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDown" + type.ToString() + "ReceiveCmd", false, data, AddressMapping.BrightDarkLineFixStateOccupancy, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// Per-board version of the method above, addressed by ConnectIndex with a declared length
        /// of 1.
        /// </summary>
        public static bool SendDownReceiveCmd(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBoardRegionInfo, ReceiveType type, int addr)
        {
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            ushort regHighAddr = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
            byte[] data = new byte[1];
            if (type.Equals(ReceiveType.Prepare))
            {
                // Prepare sends 5, as in the broadcast overload.
                data[0] = 5;//OTHER_CMD_SET_CORRECTION_FUNCTION
            }
            else
            {
                data[0] = 0;
            }
            // Addresses a single board through its ConnectIndex.
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(selectedPortName, (byte)SpecialSenderAddr.GlobalBroadcast, scanBoardRegionInfo.SenderIndex, (byte)DeviceTypes.SCANBD, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendDown" + type.ToString() + "ReceiveCmd", false, data, 1, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        //发送包帧设置命令-节点加速上传命令
        public static bool SetSenderSpeedUpUpload(ILCTServerBaseProxy serverProxy, string commPort, byte addr, byte stateByte)
        {
            // Writes one byte to a sender-card register; addr is the sender index, not a register
            // address.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1] { stateByte };

            ushort regHighAddr = 0x0200;
            ushort regLowAddr = 0x01E9;
            // Sender device with port and scanner 0 and an empty tag.
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(commPort, (byte)SpecialSenderAddr.GlobalBroadcast, addr, (byte)DeviceTypes.SENDER, 0, 0, regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, false,
                data, data.Length,
                null, delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    var request = readResult.Request as PackageRequestWriteData;
                    res = Global.IsCompleteOK(readResult.Request);
                    locker.Set();
                });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// 设置发送卡加速使能
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="addr"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public static bool SetSenderFlagEnableAccelerate(ILCTServerBaseProxy serverProxy, string commPort, byte addr, bool isOpen)
        {
            // The protocol parser builds the packet from the on/off flag alone.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData writeQuest = TGProtocolParser.SetFlagEnableAccelerate(commPort, addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isOpen, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            // Refused send means failure and releases the wait.
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// 通知更新系数使用的字节!
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPortAddrInfo"></param>
        /// <param name="valueByte"></param>
        /// <returns></returns>
        public static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort, ScreenPortAddrInfo screenPortAddrInfo, byte valueByte)
        {
            // Sends valueByte to every board on the sender/port through the scanner broadcast
            // address.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = valueByte; //OTHER_CMD_SET_CORRECTION_FUNCTION
            // Only valueByte reaches the parser; the array above is not passed along.
            PackageRequestWriteData writeQuest = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, screenPortAddrInfo.SenderIndex, screenPortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, valueByte, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// 通知更新系数使用的字节!
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="scanBoardRegionInfo"></param>
        /// <param name="valueByte"></param>
        /// <returns></returns>
        public static bool SetUpdateCorrectionCoefficientCmd(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBoardRegionInfo, byte valueByte)
        {
            // Single-board form addressed by ConnectIndex.
            bool res = false;
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] data = new byte[1];
            data[0] = valueByte; //OTHER_CMD_SET_CORRECTION_FUNCTION
            // Board-specific address instead of the broadcast one.
            PackageRequestWriteData writeQuest = TGProtocolParser.SetUpdateCorrectionCoefficientCmd(commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, valueByte, null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                res = Global.IsCompleteOK(readResult.Request);
                locker.Set();
            });
            if (!serverProxy.SendRequestWriteData(writeQuest))
            {
                res = false;
                locker.Set();
            }
            locker.WaitOne();
            return res;
        }

        /// <summary>
        /// 数据前提已经全部确定，主要是给全灰阶用的
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="exArgs"></param>
        /// <returns></returns>
        public static bool UploadGaryInfo(ILCTServerBaseProxy serverProxy,string commPort,byte senderIndex,byte portIndex,ushort scanBdIndex,bool isLast,params object[] exArgs)
        {
            // exArgs[0] must be a uint[] and exArgs[1] a byte[]; the direct casts throw on any
            // other type.
            uint[] grayScaleList = (uint[])exArgs[0];
            byte[] grayIntervalList=(byte[])exArgs[1];
            
            // Entry i is written to the i-th address of the constants table, so the table needs at
            // least as many entries as are sent.
            for (int i = 0; i < grayScaleList.Length; i++)
            {
                uint grayScale= grayScaleList[i];
                // A zero gray level ends the list: {32, 128, 0, 64} writes only 32 and 128.
                if (grayScale == 0)
                {
                    break;
                }
                // Each level is sent as the byte form from UintToBytes; the first failed write
                // returns false at once.
                if(!CorrectionGlobal.CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS[i], !isLast ? "UploadGrayScaleList" : "UploadGrayScaleList_Complete", CommonHelper.UintToBytes(grayScale)))
                {
                    return false;
                }
            }

            // Intervals go to their own address table, index for index.
            for (int i = 0; i < grayIntervalList.Length; i++)
            {
                byte grayInterval = grayIntervalList[i];
                // The first interval is sent even when it is 0; a zero later in the list ends it.
                if (i != 0 && grayInterval == 0)
                {
                    break;
                }
                if(!CorrectionGlobal.CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, CorrectionConstants.C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS[i], !isLast ? "UploadGrayScaleInterval" : "UploadGrayScaleInterval_Complete", new byte[] { grayInterval }))
                {
                    return false;
                }
            }
            // True when every written entry succeeded, including when nothing was written.
            return true;
        }

        /// <summary>
        /// 设置掩码操作
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="Sender"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="data"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetMaskOpreation(string portName, byte Sender, byte portAddr, ushort scanBoardAddr, int timeout, string tag, byte[] data, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Only builds the mask-operation packet; the caller sends it.
            ushort reghigh = 0x0100;
            ushort reglower = 0xB5;
            // The device byte is sendSendData, and the length comes from data.Length.
            PackageRequestWriteData pac = new PackageRequestWriteData(
                portName,
                (Byte)SpecialSenderAddr.GlobalBroadcast,
                Sender,
                (Byte)SpecialDeviceAddr.sendSendData,
                portAddr,
                scanBoardAddr,
                reghigh,
                reglower,
                0,
                timeout,
                tag,
                bBroadcast,
                data,
                data.Length,
                beginRequestEvent,
                recvReplyEvent);
            return pac;
        }

        /// <summary>
        /// Builds, without sending, a one-byte write to a sender-card register.
        /// </summary>
        public static PackageRequestWriteData SetSender_ImageEnState(string portName, byte addr, int timeout, string tag,  bool bBroadcast, byte info, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort reghigh = 0x0283;
            ushort reglower = 0x05;
            // Wraps the single info byte in an array for the package.
            byte[] sBri = new byte[1];
            sBri[0] = info;
            PackageRequestWriteData pac = new PackageRequestWriteData(
                portName,
                (Byte)SpecialSenderAddr.GlobalBroadcast,
                addr,
                (Byte)SpecialDeviceAddr.sender,
                0,
                0,
                reghigh,
                reglower,
                0,
                timeout,
                tag,
                bBroadcast,
                sBri,
                sBri.Length,
                beginRequestEvent,
                recvReplyEvent);
            return pac;
        }

        /// <summary>
        /// 改变设置效果
        /// 0：逐点开关，1：颜色，2：低亮，3：gamma 2.8亮度提升，4：屏参寄存器加载
        /// </summary>
        /// <returns></returns>
        public static bool SetEffectSwitch(ILCTServerBaseProxy serverProxy, int type, bool isopen, string selectedPortName, ILEDDisplayInfo ledInfo, LastGammaBright lastInfoList, bool IsSupport18BitGamma, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Applies one effect switch to every sender card of the display, one sender at a time.
            bool res = false;
            List<ScreenSenderAddrInfo> screenSenderAddrInfo;
            // Sender addresses of the display; the command loop runs once per sender.
            ledInfo.GetScreenSenderAddrInfo(out screenSenderAddrInfo);
            // A display with no senders returns false.
            if (screenSenderAddrInfo.Count<1)
            {
                return false;
            }
            // One AutoResetEvent serves all iterations; each successful wait resets it for the
            // next sender.
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            for (int i = 0; i < screenSenderAddrInfo.Count; i++)
            {
                CompletePackageRequestEventHandler completePackageRequestEvent = null;
                // Success needs an ok package result, an OK comm result and an ack code of 0.
                completePackageRequestEvent = new CompletePackageRequestEventHandler((object sender, CompletePackageRequestEventArgs e) =>
                {
                    res = e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.OK && e.Request.AckCode == 0;
                    waitEvent.Set();
                });

                // Type codes as listed in the summary: 0 point switch, 1 colour, 2 low brightness,
                // 3 xbit gamma, 4 image enable.
                if (type == 0)
                {//逐点开关：F_LED_ENABLE_EFFECT，sbRegisterBuf [0] = Is_Uniformity_Correction
                    // 0x03 when opening and 0x00 when closing, broadcast to every port and board
                    // of this sender.
                    PackageRequestWriteData pw = TGProtocolParser.SetGrayCoefficientEN(selectedPortName, screenSenderAddrInfo[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", (byte)(isopen ? 0x03 : 0x00), false, null, completePackageRequestEvent);
                    serverProxy.SendRequestWriteData(pw);
                }
                else if (type == 1)
                {//颜色矫正，F_LED_ENABLE_EFFECT，sbRegisterBuf [17] = Is_ColorMangement_Made
                    // Colour matrix enable, broadcast to every port and board of this sender.
                    PackageRequestWriteData pw = TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, screenSenderAddrInfo[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isopen, null, completePackageRequestEvent);
                    serverProxy.SendRequestWriteData(pw);
                }
                else if (type == 2)//逐点低灰
                {//F_SET_MASK_OPERATE
                    // Fixed mask payload; only its last byte differs between on and off.
                    byte[] info = new byte[] { 0x7C, 0x01, 0x00, 0x02, 0x0F, 0xE0 };
                    if (!isopen)
                    {
                        // Closing clears the last byte and leaves the rest unchanged.
                        info[5] = 0x00;
                    }
                    PackageRequestWriteData pw = SetMaskOpreation(selectedPortName, screenSenderAddrInfo[i].SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", info, false, null, completePackageRequestEvent);
                    serverProxy.SendRequestWriteData(pw);
                }
                else if (type == 3)//XBIT
                {
                    // Type 3 runs synchronously through its own blocking steps, and any failure
                    // returns at once.
                    res = XbitSwitchStatue(serverProxy, screenSenderAddrInfo[i], lastInfoList, selectedPortName, isopen, IsSupport18BitGamma, scanBoardRegionInfo, ledInfo);//Xbit写法
                    if (!res)
                    {
                        return false;
                    }
                }
                else if (type == 4)//不支持多包同ack的ima en状态切换
                {
                    // 101 turns the state on and 100 turns it off, the same values
                    // SetXbitSwitchStatue writes.
                    PackageRequestWriteData pw = SetSender_ImageEnState(selectedPortName, screenSenderAddrInfo[i].SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, (byte)(isopen ? 101 : 100), null, completePackageRequestEvent);
                    serverProxy.SendRequestWriteData(pw);
                }
                else
                {
                    // Any unknown type returns false before sending anything.
                    return false;
                }

                // Type 3 has already finished, so it skips the event wait.
                if (type == 3)
                {

                }
                else if (waitEvent.WaitOne(2000, false))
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
            // True only if every sender confirmed.
            return res;
        }

        /// <summary>
        /// Xbit开关
        /// </summary>
        /// <returns></returns>
        private static bool XbitSwitchStatue(ILCTServerBaseProxy serverProxy, ScreenSenderAddrInfo screenSenderAddrInfo, LastGammaBright lastInfoList, string commPort, bool isopen, bool IsSupport18BitGamma, ScanBoardRegionInfo scanBoardRegionInfo, ILEDDisplayInfo ledInfo)
        {
            // Opening runs the full sequence: build gamma tables, refresh chip registers, write
            // gamma, gray bit, xbit value, then the switch. Closing only writes the switch.
            if (isopen)
            {
                //生成GAMMA表
                int[] intGammaTable;

                //2053方案//动态生成
                if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICN2053)
                {
                    // A 2053-type chip first tries its dedicated generator and falls back to the
                    // generic 2.8 curve if that fails.
                    if (!GammaFileCreator.Generate2053GammaTable(lastInfoList?.ScanBdProp, out intGammaTable))
                    {
                        GammaFileCreator.CountGammaCurve(out intGammaTable, 2.8f, 18, 1f, false, false,  LowGrayQueryMode.Power, GrayRealizeType.Power, 0x3FFFF, 256);
                    }
                }
                else if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICND2076)
                {
                    // ICND2076 uses the 2055 generator, with the same fallback.
                    if (!GammaFileCreator.Generate2055GammaTable(lastInfoList?.ScanBdProp, out intGammaTable))
                    {
                        GammaFileCreator.CountGammaCurve(out intGammaTable, 2.8f, 18, 1f, false, false,  LowGrayQueryMode.Power, GrayRealizeType.Power, 0x3FFFF, 256);
                    }
                }
                else
                    GammaFileCreator.CountGammaCurve(out intGammaTable, 2.8f, 18, 1f, false, false,  LowGrayQueryMode.Power, GrayRealizeType.Power, 0x3FFFF, 256);

                // The low 16 bits of each curve entry form the base table and the high 16 bits the
                // extended one.
                byte[] gammaTable = GetGammaTable(intGammaTable);
                byte[] extendGammaTable = GetExtendGammaTable(intGammaTable);

                // Reads chip registers from the display's first board into lastInfoList; its
                // result is ignored, so a failed read still continues with the values already
                // there.
                GetConnectAddr(serverProxy, commPort, ledInfo, ref lastInfoList);
                //lastInfoList 经过getconnectaddr 已经被赋值
                ScanBoardProperty _lastPro = new ScanBoardProperty();
                // The capability update works on _lastPro, the target of this CopyTo, while
                // lastInfoList.ScanBdProp is the source.
                lastInfoList.ScanBdProp.CopyTo(_lastPro);
                // A known chip updates its parameters through its own capability object; otherwise
                // the factory fills _lastPro.
                ChipInfoBase chipInfoBase = ChipDataMaker.GetChipInfo(_lastPro.StandardLedModuleProp.DriverChipType);
                if (chipInfoBase != null)
                {
                    // Uses the field rate of the shared default sender property.
                    chipInfoBase.ScanBdCap.UpdateParameters(_lastPro, _senderProp.FieldRate);
                }
                else
                {
                    //里面已经有更新_lastPro参数...
                    ScanBoardCapabilityFactory.GetScanBoardCapability(ref _lastPro, _senderProp);
                }
                ChipType chipType = ChipType.Unknown;
                // The chip type passed on defaults to Unknown.
                if (lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != null)
                {
                    chipType = lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType;
                }
                // The gray-bit byte for the xbit register depends on chip type and gray depth.
                byte gray18BitValue = CustomTransform.GetChipGrayBit(chipType, _lastPro.GrayDepth);

                // The && chain stops at the first failure; after every write, the board passed in
                // has to report idle within 60 s before the next step starts.
                return SetGamma(serverProxy, commPort, screenSenderAddrInfo, gammaTable, extendGammaTable, IsSupport18BitGamma) &&
                    CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo) &&
                    SetGrayBit(serverProxy, commPort, screenSenderAddrInfo) &&
                    CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo) &&
                    SetScannerxBit1d9(serverProxy, commPort, screenSenderAddrInfo, gray18BitValue) &&
                    CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo) &&
                    SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen) &&
                    CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo);
            }
            else
            {
                // Closing writes only the switch value and waits for the board to be idle.
                return SetXbitSwitchStatue(serverProxy, commPort, screenSenderAddrInfo, isopen) &&
                    CheckFristScannerIsFree(serverProxy, commPort, scanBoardRegionInfo);
            }
        }

        private static bool GetConnectAddr(ILCTServerBaseProxy serverProxy, string commPort, ILEDDisplayInfo ledInfo, ref LastGammaBright lastInfoList)
        {
            // Returns false only when something throws; a read that simply returns no data still
            // counts as success.
            bool res = true;
            try
            {
                ScanBoardRegionInfo first;
                // All register reads target the display's first board.
                ledInfo.GetFirstScanBoardInList(out first);

                // Chips exposing a special register group are read from that group's address and
                // length.
                if (lastInfoList.ScanBdProp.ChipPropey is ISpecialGroupRegistor)
                {
                    int dataLen = (lastInfoList.ScanBdProp.ChipPropey as ISpecialGroupRegistor).SpecialDataLen;
                    if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                    {
                        // MBI5850 computes its own length: with ICNumber 8 it is 48 + 32 + 4 = 84
                        // bytes.
                        dataLen = 48 + lastInfoList.ScanBdProp.ICNumber * 4 + 4;
                    }
                    uint addr = (lastInfoList.ScanBdProp.ChipPropey as ISpecialGroupRegistor).SpecialRegisterAddr;
                    // Reads dataLen bytes at the chip's special register address.
                    byte[] SpecialGroupRegistorData = CommonReceiveCommand(serverProxy, commPort, first.SenderIndex, first.PortIndex, first.ConnectIndex, (int)addr, STR_TAG_ISpecialRegister, dataLen);
                    // The parser below ignores a null or empty reply.
                    ParserSpecialGroupRegistor(lastInfoList.ScanBdProp, SpecialGroupRegistorData);
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    // ICND2200 stores 130 raw bytes as its register list.
                    byte[] addrData = CommonReceiveCommand(serverProxy, commPort, first.SenderIndex, first.PortIndex, first.ConnectIndex, 0x1B000000, "Read2200RegValue", 130);
                    (lastInfoList.ScanBdProp.ChipPropey as Chip2200ExtendProperty).RegisterList = addrData;
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // MBI5359 reads 54 bytes, parses them, then copies both the property and
                    // extension back into lastInfoList.
                    byte[] addrData = CommonReceiveCommand(serverProxy, commPort, first.SenderIndex, first.PortIndex, first.ConnectIndex, 0x1B000000, "Read5359RegValue", 54);
                    ChipMBI5359RegistorConfig _chipMBI5359RegistorConfig = new ChipMBI5359RegistorConfig(lastInfoList.ScanBdProp.ChipPropey as Chip5359RGBExtendProperty, lastInfoList.ScanBdProp);
                    // FromBytes fills the config from the scanner reply.
                    _chipMBI5359RegistorConfig.FromBytes(addrData);//这个是从扫描单元读回的地址保存结构体.
                    _chipMBI5359RegistorConfig.ScanBdPrpperty.CopyTo(lastInfoList.ScanBdProp);
                    _chipMBI5359RegistorConfig.ExtendProperty.CopyTo(lastInfoList.ScanBdProp.ChipPropey);
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] readData = null;
                    int startIndex = 0;
                    // GW6808 reads 32 bytes through the multi-chip RamB request and parses the
                    // reply.
                    var package = ReadScanner_MutiChipRamB(serverProxy, commPort, first.SenderIndex, first.PortIndex, first.ConnectIndex, 0x0f000000, "Read6808RegValue", 32);
                    TGProtocolParser.ParseScanner_MutiChipRamB(package, out readData, out startIndex);
                    // Copies the parsed bytes into the chip extension properties.
                    GetGW6808Config(readData, lastInfoList.ScanBdProp);
                }
            }
            catch (Exception e)
            {
                // Any exception is printed, logged and turned into false.
                System.Diagnostics.Debug.WriteLine(e.Message);
                Log.LogException(e);
                res = false;
            }
            return res;
        }
        
        /// <summary>
        /// 读取多芯片RamB数据
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadScanner_MutiChipRamB(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // Returns the request object itself once the callback fires or the send is refused;
            // the callback only signals and does not check the result.
            var locker = new System.Threading.AutoResetEvent(false);

            ushort regHighAddr = (ushort)(addr >> 16);
            ushort regLowAddr = (ushort)(addr & 0x0000FFFF);

            // The device byte is sendSendData, not the scan-board device type.
            var readRequest = new PackageRequestReadData(commPort, (byte)SpecialSenderAddr.GlobalBroadcast, senderIndex, (byte)SpecialDeviceAddr.sendSendData, portIndex, scanBdIndex,
                regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen,
                null,
                delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    locker.Set();
                });

            if (serverProxy.SendRequestReadData(readRequest))
            {
            }
            else
            {
                // A refused send releases the wait, and the request comes back without reply data.
                locker.Set();
            }
            locker.WaitOne();

            return readRequest;
        }

        private static void GetGW6808Config(byte[] data, ScanBoardProperty _scanBdProperty)
        {
            // Needs at least 32 bytes: byte i goes to ConfigValue(i+1), and the whole array is
            // kept as ConfigArray.
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipGW6808ExtendProperty)//
            {
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue1 = data[0];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue2 = data[1];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue3 = data[2];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue4 = data[3];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue5 = data[4];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue6 = data[5];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue7 = data[6];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue8 = data[7];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue9 = data[8];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue10 = data[9];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue11 = data[10];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue12 = data[11];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue13 = data[12];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue14 = data[13];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue15 = data[14];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue16 = data[15];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue17 = data[16];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue18 = data[17];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue19 = data[18];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue20 = data[19];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue21 = data[20];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue22 = data[21];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue23 = data[22];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue24 = data[23];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue25 = data[24];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue26 = data[25];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue27 = data[26];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue28 = data[27];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue29 = data[28];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue30 = data[29];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue31 = data[30];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue32 = data[31];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray = data;
            }
        }

        private static void ParserSpecialGroupRegistor(ScanBoardProperty scanBdProperty, byte[] data)
        {

            // Null property, null extension or empty data leave the property unchanged.
            if (scanBdProperty == null || scanBdProperty.ChipPropey == null || data == null || data.Length == 0)
            {
                return;
            }
            if (scanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                (scanBdProperty.ChipPropey as ISpecialGroupRegistor).FromSpecialGroupBytes(data);
            }
        }

        private static bool CheckFristScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Polls the given board with a 60000 ms timeout, interval 100 and count 500; anything
            // but Success is false.
            return CheckScannerIsFree(serverProxy, commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 60000, 100, 500).ReplyPackageResult == ReplyPackageResult.Success;
        }

        /// <summary>
        /// Gamma下传
        /// </summary>
        /// <returns></returns>
        private static bool SetGamma(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, byte[] gammaTable, byte[] extendGammaTable, bool IsSupport18BitGamma)
        {
            // Stays false only if nothing is sent; afterwards it holds the result of the last
            // write.
            bool res = false;
            // The Lazy only holds the ordered write list.
            Lazy<List<SetGammaParameter>> lazy = new Lazy<List<SetGammaParameter>>();
            SetGammaParameter gammaParameterFixed = new SetGammaParameter();
            // The first write is a fixed one-byte value sent before any table.
            gammaParameterFixed.addr = 0x02000000;
            gammaParameterFixed.strTag = "FixedValue_SetGammaEvent";
            gammaParameterFixed.data = new byte[] { 28 };
            lazy.Value.Add(gammaParameterFixed);

            SetGammaParameter gammaParameterR = new SetGammaParameter();
            // The same base table goes to the red, green and blue addresses.
            gammaParameterR.addr = 0x2A000000;
            gammaParameterR.strTag = "Red_SetGammaEvent";
            gammaParameterR.data = gammaTable;
            lazy.Value.Add(gammaParameterR);

            SetGammaParameter gammaParameterG = new SetGammaParameter();
            gammaParameterG.addr = 0x2A000200;
            gammaParameterG.strTag = "Green_SetGammaEvent";
            gammaParameterG.data = gammaTable;
            lazy.Value.Add(gammaParameterG);

            SetGammaParameter gammaParameterB = new SetGammaParameter();
            gammaParameterB.addr = 0x2A000400;
            gammaParameterB.strTag = "Blue_SetGammaEvent";
            gammaParameterB.data = gammaTable;
            lazy.Value.Add(gammaParameterB);

            // Extended tables are written only when 18-bit gamma is supported.
            if (IsSupport18BitGamma)
            {
                SetGammaParameter gammaParameterExtendR = new SetGammaParameter();
                gammaParameterExtendR.addr = 0x2A000800;
                gammaParameterExtendR.strTag = "RedExtend_SetGammaEvent";
                gammaParameterExtendR.data = extendGammaTable;
                lazy.Value.Add(gammaParameterExtendR);

                SetGammaParameter gammaParameterExtendG = new SetGammaParameter();
                gammaParameterExtendG.addr = 0x2A000A00;
                gammaParameterExtendG.strTag = "GreenExtend_SetGammaEvent";
                gammaParameterExtendG.data = extendGammaTable;
                lazy.Value.Add(gammaParameterExtendG);

                SetGammaParameter gammaParameterExtendB = new SetGammaParameter();
                gammaParameterExtendB.addr = 0x2A000C00;
                gammaParameterExtendB.strTag = "BlueExtend_SetGammaEvent";
                gammaParameterExtendB.data = extendGammaTable;
                lazy.Value.Add(gammaParameterExtendB);
            }

            // Always true, since four entries are added above.
            if (lazy.Value.Count > 0)
            {
                foreach (var item in lazy.Value)
                {
                    // Each write goes to every port and board of the sender, in list order,
                    // stopping at the first failure.
                    res = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, item.addr, item.strTag, item.data);
                    if (!res)
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// 设置灰阶位(gamma 满，下传完）
        /// </summary>
        /// <returns></returns>
        private static bool SetGrayBit(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort)
        {
            // Writes the value 18 to the gray-bit register of every board on the sender.
            return CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x2000025, "SetGrayBit18", new byte[] { 18 });
        }

        /// <summary>
        /// 设置Scannerx bit（gray bit 满，下传完)
        /// </summary>
        /// <returns></returns>
        private static bool SetScannerxBit1d9(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, byte data)
        {
            // Writes the chip-derived gray-bit byte to every board on the sender.
            return CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x20001D9, "SetScannerxBit1d9", new byte[] { data });
        }


        /// <summary>
        /// 开启和关闭
        /// </summary>
        /// <returns></returns>
        private static bool SetXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, bool isopen)
        {
            // 101 opens and 100 closes, broadcast to every board on the sender.
            return CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x10000A7, "SetXbitSwitchStatue", new byte[] { (byte)(isopen ? 101 : 100) });
        }

        /// <summary>
        /// 获得拆分表
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public static byte[] GetGammaTable(int[] gammaArray)
        {
            // Two bytes per entry, low byte first: 0x12345 gives 0x45 then 0x23; 256 entries give
            // 512 bytes.
            byte[] temp = new byte[gammaArray.Length * 2];
            for (int i = 0, n = 0; n < gammaArray.Length; i++, n++)
            {
                // The cast keeps only bits 0 to 7.
                temp[i] = (byte)(gammaArray[n]);//低八位
                // i advances twice per entry, once here and once in the loop header.
                i++;
                temp[i] = (byte)(gammaArray[n] >> 8);//高八位
            }
            return temp;
        }

        public static byte[] GetExtendGammaTable(int[] gammaArray)
        {
            // Same layout using bits 16 to 31: 0x12345 gives 0x01 then 0x00.
            byte[] temp = new byte[gammaArray.Length * 2];

            for (int i = 0, n = 0; n < gammaArray.Length; i++, n++)
            {
                temp[i] = (byte)(gammaArray[n] >> 16);
                i++;
                temp[i] = (byte)(gammaArray[n] >> 24);
            }
            return temp;
        }

        /// <summary>
        /// 判断某一个端口是否被占用
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsPortOccupedFun(int port)
        {
            // Only active TCP listeners are checked; UDP and outgoing connections are not.
            bool isoccuped = false;
            try
            {
                IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] ipsTCP = ipGlobalProperties.GetActiveTcpListeners();
                foreach (IPEndPoint ipendLocal in ipsTCP)
                {
                    if (ipendLocal.Port == port)
                    {
                        isoccuped = true;
                        break;
                    }
                }
            }
            catch(Exception e)
            {
                // A failure is logged and reported as not occupied.
                System.Diagnostics.Debug.WriteLine(e.Message);
                Log.LogException(e);
            }
            return isoccuped;
        }

        /// <summary>
        /// 读取csv的头文件（这里是固有的一个结构体！）
        /// </summary>
        /// <param name="filePath">csv文件名字</param>
        public static T GetAreaFileHeaderFromFile<T>(string filePath, int areaHeaderLen)
        {
            //读取csv头文件
            byte[] temphreaderBuf = new byte[areaHeaderLen];
            // Opens the file read-only and reads the first areaHeaderLen bytes.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(0, SeekOrigin.Begin);
                // Read may return fewer bytes than asked; any unfilled bytes stay zero.
                fs.Read(temphreaderBuf, 0, areaHeaderLen);
                // Maps the raw bytes onto the struct layout of T.
                return CommonHelper.BytesToStruct<T>(temphreaderBuf);
            }
        }

        private static void ReadAux(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // Byte offset = header + startOffset + index × width × pixelCoefLen; with header 64,
            // start 8352, index 1, width 256 and 16 bytes per pixel it is 12512.
            long seekOffset = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(seekOffset, SeekOrigin.Begin);
            // Reads tempArrayLen pixels at pixelCoefLen bytes each.
            byte[] tempArray = new byte[tempArrayLen * pixelCoefLen];
            fs.Read(tempArray, 0, tempArray.Length);
            // Every byte pair becomes one ushort, so a 16-byte pixel yields 8 values.
            for (int i = 0; i < tempArray.Length; i += 2)
            {
                byte lowerValue;
                byte highValue;
                // The default order takes the first byte as high; isUshortReverse takes it as low.
                if (!isUshortReverse)
                {
                    highValue = tempArray[i];
                    lowerValue = tempArray[i + 1];
                }
                else
                {
                    lowerValue = tempArray[i];
                    highValue = tempArray[i + 1];
                }
                ushort value = CommonHelper.BuildUInt16(highValue, lowerValue);
                coefByteList.Value.Add(value);
            }
        }

        private static void ReadAuxWrapper(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // Passes every argument unchanged to ReadAux.
            ReadAux(fs, headerLen, startOffset, width, tempArrayLen, ref coefByteList, pixelCoefLen, isUshortReverse, index);
        }

        /// <summary>
        /// 获取csv明暗修正的所有系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        public static int ReadMultiLayerAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // The out array stays null on every failure path.
            coefArray = null;
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    FileOperateResult value = FileOperateResult.FileIsNotExist;
                    // Returns the result enum as an int through GetHashCode.
                    return value.GetHashCode();
                }

                // The header is read with a separate stream before the main one opens.
                MultiLayerAreaCoefFileHeader header = GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(filePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
                // Byte offset to the first wanted pixel: file 256 pixels wide, start (10,2)
                // against a file origin of (0,0) gives (256×2+10)×16 = 8352.
                int startOffset = (int)((header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1) * (startY - header.PixelArea.BegPixelRow) + (startX - header.PixelArea.BegPixelCol)) * 16;

                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    // When the wanted width equals the file width the rows are contiguous and one
                    // read covers width × height pixels.
                    if (width == header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1)
                        //一下读width x pixelByte
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset, width, width * height, ref coefByteList, 16, true, 0);
                    else
                    {
                        //一次读width x pixelByte
                        for (int index = 0; index < height; index++)
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset, header.PixelArea.EndPixelCol - header.PixelArea.BegPixelCol + 1, width, ref coefByteList, 16, true, index);
                    }

                }
                // Values appear in row order, eight per pixel.
                coefArray = coefByteList.Value.ToArray();
                FileOperateResult value2 = FileOperateResult.Success;
                return value2.GetHashCode();
            }
            catch(Exception e)
            {
                // Any exception is printed, logged and returned as RaiseAnException.
                System.Diagnostics.Debug.WriteLine(e.Message);
                Log.LogException(e);
                FileOperateResult value2 = FileOperateResult.RaiseAnException;
                return value2.GetHashCode();
            }
        }

        /// <summary>
        /// 判断xbit效果是否开启
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="bitIndex">位置索引 0:bit0 ... 6:bit6</param>
        /// <returns></returns>
        public static bool IsXbitEffectOpen(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,byte portIndex,ushort scanBdIndex,byte bitIndex)
        {
            try
            {
                // Reads one flag byte from the addressed board.
                var ret = CorrectionGlobal.CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x0200019C, "IsXbitEffectOpen", 1);
                byte flag = ret[0];
                // Only bit index 0 is checked; any other index returns false.
                if (bitIndex == 0)//function1
                    return (flag &0x01)==0x01;
                return false;
            }
            catch
            {
                // A failed read, including a null reply, is reported as off.
                return false;
            }
        }

        /// <summary>
        /// 读取点对点csv系数集(逐点低灰.逐点蓝白)
        /// </summary>
        /// <returns></returns>
        public static int ReadPointToPointCoefFromFile_Common(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // 18 bytes per pixel.
            return ReadPointToPointCoefFromFile(filePath,startX,startY,width,height,out coefArray,18);
        }
        public static int ReadPointToPointCoefFromFile_LowLum(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // 18 bytes per pixel, like the common variant.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 18);
        }
        public static int ReadPointToPointCoefFromFile_BlueWhite(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            // 8 bytes per pixel.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 8);
        }

        public static int ReadPointToPointCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray,int coefSize)
        {
            // The out array stays null on every failure path.
            coefArray = null;
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    FileOperateResult value = FileOperateResult.FileIsNotExist;
                    return value.GetHashCode();
                }

                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    //获取所需读取的rect信息
                    //(读取的信息应与文件中头文件的信息加以比较，若不合则填充为空值)
                    long desiredStartX = startX;
                    // The wanted start is saved because startX and startY are overwritten with the
                    // file's own start below.
                    long desiredStartY = startY;
                    long desiredEndX = startX + width - 1;
                    long desiredEndY = startY + height - 1;
                    int[] tempArray = new int[4];
                    // The file opens with four 32-bit values, low byte first: start X, start Y,
                    // end X, end Y. Bytes 0x10, 0x00, 0x00, 0x00 give 16.
                    tempArray[0] = fs.ReadByte();
                    tempArray[1] = fs.ReadByte();
                    tempArray[2] = fs.ReadByte();
                    tempArray[3] = fs.ReadByte();
                    startX = tempArray[3] << 24;
                    startX += tempArray[2] << 16;
                    startX += tempArray[1] << 8;
                    startX += tempArray[0];
                    tempArray[0] = fs.ReadByte();
                    tempArray[1] = fs.ReadByte();
                    tempArray[2] = fs.ReadByte();
                    tempArray[3] = fs.ReadByte();
                    // Start Y is assembled the same way.
                    startY = tempArray[3] << 24;
                    startY += tempArray[2] << 16;
                    startY += tempArray[1] << 8;
                    startY += tempArray[0];
                    tempArray[0] = fs.ReadByte();
                    tempArray[1] = fs.ReadByte();
                    tempArray[2] = fs.ReadByte();
                    tempArray[3] = fs.ReadByte();
                    // End X and end Y are inclusive pixel coordinates.
                    long endX = tempArray[3] << 24;
                    endX += tempArray[2] << 16;
                    endX += tempArray[1] << 8;
                    endX += tempArray[0];
                    tempArray[0] = fs.ReadByte();
                    tempArray[1] = fs.ReadByte();
                    tempArray[2] = fs.ReadByte();
                    tempArray[3] = fs.ReadByte();
                    long endY = tempArray[3] << 24;
                    endY += tempArray[2] << 16;
                    endY += tempArray[1] << 8;
                    endY += tempArray[0];

                    // Offset from the file's start in bytes: a file spanning X 0 to 99 and a
                    // wanted start of (20,3) gives (100×3+20)×coefSize.
                    int startOffset = (int)((endX - startX + 1) * (desiredStartY - startY) + (desiredStartX - startX)) * coefSize;

                    // A full-width request is read as one contiguous block.
                    if (width == endX - startX + 1)
                    {
                        // Data begins after Marshal.SizeOf(AreaCoefFileHeader) bytes, and pairs
                        // are read high byte first, the opposite order to the multi-layer reader.
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startOffset, width, width * height, ref coefByteList, coefSize, false, 0);
                    }
                    else
                    {
                        //一次读width x pixelByte
                        for (int index = 0; index < height; index++)
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), startOffset, endX - startX + 1, width, ref coefByteList, coefSize, false, index);
                    }

                }
                // Values appear row after row in file order.
                coefArray = coefByteList.Value.ToArray();
                FileOperateResult value2 = FileOperateResult.Success;
                return value2.GetHashCode();
            }
            catch (Exception e)
            {
                // Errors are logged and returned as RaiseAnException.
                System.Diagnostics.Debug.WriteLine(e.Message);
                Log.LogException(e);
                FileOperateResult value2 = FileOperateResult.RaiseAnException;
                return value2.GetHashCode();
            }
        }


        /// <summary>
        /// 像素显示和隐藏
        /// </summary>
        /// <param name="bKill"></param>
        /// <returns></returns>
        public static bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload, bool bKill)
        {
            // 0xFF hides the pixels and 0x00 shows them.
            int hide = bKill ? 0xff : 0x00;
            Dictionary<string, List<ScreenPortAddrInfo>> autoScreenPortInfos = new Dictionary<string, List<ScreenPortAddrInfo>>();
            // Single mode sends to the one display under the uploader's port name.
            if (ScreenOperationMode == ScreenOperationMode.Single)
            {
                if (LEDDisplayInfo_Single != null)
                {
                    List<ScreenPortAddrInfo> tempList;
                    LEDDisplayInfo_Single.GetScreenPortAddrInfo(out tempList);
                    // The uploader's CommPort becomes the dictionary key.
                    autoScreenPortInfos.Add(singleCoefUpload.CommPort, tempList);

                }
            }
            else if (ScreenOperationMode == ScreenOperationMode.Comb)
            {
                // Combined mode gathers every display on each port.
                if (PhysicalDisplayInfo_Comb != null)
                {
                    foreach (var item in PhysicalDisplayInfo_Comb.LedInfoDic)
                    {
                        List<ScreenPortAddrInfo> tempList = new List<ScreenPortAddrInfo>();
                        foreach (var ledItem in item.Value)
                        {
                            List<ScreenPortAddrInfo> tempList2;
                            ledItem.GetScreenPortAddrInfo(out tempList2);
                            tempList.AddRange(tempList2);

                        }
                        // Distinct drops address entries equal to one already collected, so a
                        // sender/port shared by two displays is sent once.
                        autoScreenPortInfos.Add(item.Key, tempList.Distinct().ToList());
                    }
                }
            }

            if (autoScreenPortInfos != null && autoScreenPortInfos.Count > 0)
            {
                foreach (var item in autoScreenPortInfos)
                {
                    string comPort = item.Key;
                    // A null list is logged and skipped.
                    if (item.Value == null)
                    {
                        SystemLogCtrl.Error(string.Format("#kzhao >> DVICoefficientUpload >> SetKillScreenDisplay >> item.Value  is NULL"));
                        continue;
                    }
                    foreach (var subItem in item.Value)
                    {
                        // Sent without a completion handler and without waiting, so the result is
                        // never checked.
                        PackageRequestWriteData package = TGProtocolParser.SetKillMode(comPort, subItem.SenderIndex, subItem.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetKillMode", false, hide, null, null);
                        package.Reserved2 = 0x09;
                        singleCoefUpload.ServerProxy.SendRequestWriteData(package);
                    }
                }
            }
            // Always returns true.
            return true;
        }

        /// <summary>
        /// 获得一个屏幕中的所有的扫描板
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public static bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            // The list is non-null even when the screen is null.
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo scanRegionInfo = null;
            // Walks the board list until the display returns -1.
            int scanIndex = screenInfo.GetFirstScanBoardInList(out scanRegionInfo);
            while (scanIndex != -1)
            {
                scanLis.Add(scanRegionInfo);
                scanIndex = screenInfo.GetNextScanBoardInList(scanIndex, out scanRegionInfo);
            }
            return true;
        }

        /// <summary>
        /// 获取读取模组拓扑信息的数据长度
        /// </summary>
        /// <param name="scanBp">扫描板属性</param>
        /// <returns></returns>
        public static int GetReadScanBdInfoLength(ScanBoardProperty scanBp)
        {
            // 256 bytes per flash; with no topology the default is one block of 256.
            int length = 256;
            if (scanBp != null && scanBp.FlashPTopology != null && scanBp.FlashPTopology.FlashPubTopology != null)
            {
                // A 2 by 3 flash layout gives 6 × 256 = 1536 bytes; zero rows or columns give 0.
                length = scanBp.FlashPTopology.FlashPubTopology.FlashCols * scanBp.FlashPTopology.FlashPubTopology.FlashRows;
                length *= 256;
            }
            return length;
        }

        /// <summary>
        /// 读取某个扫描板数据
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="tempScanBoardInfo"></param>
        /// <returns></returns>
        public static ScanBoardProperty ReadOneScanBoardData(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo tempScanBoardInfo)
        {
            ScanBoardProperty scanBoardProperty = null;
            try
            {
                // Blocks until the single read step reports back.
                AutoResetEvent locker = new AutoResetEvent(false);
                ScannerPropertyReaderNew scannerP = new ScannerPropertyReaderNew(SoftwareSystemType.Talrerex, selectedPortName);
                {
                    // Addresses the reader at the given board.
                    scannerP.Pos = new ScanBoardPosition() { PortIndex = tempScanBoardInfo.PortIndex, ScanBdIndex = tempScanBoardInfo.ConnectIndex, SenderIndex = tempScanBoardInfo.SenderIndex };
                    // Runs one read function and hands its result to the callback.
                    CommonAsyncCommand commonAsyncCommand = new CommonAsyncCommand(new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { scannerP.ReadScanBdInfo },
                     delegate (Nova.Lct.Framework.Common.ResultData result)
                     {
                         if (result.GetDataObject is ScanBoardProperty)
                         {
                             // Keeps the Clone of the returned property when the result holds a
                             // ScanBoardProperty.
                             scanBoardProperty = (result.GetDataObject as ScanBoardProperty).Clone() as ScanBoardProperty;
                         }
                         locker.Set();
                     });
                    commonAsyncCommand.Execute();
                    // Untimed wait for the callback.
                    locker.WaitOne();
                }
                return scanBoardProperty;
            }
            catch(Exception e)
            {
                // Exceptions are logged and return null.
                Log.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// 获取module位置拓扑信息
        /// 位置信息及名称
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="scanBp"></param>
        /// <returns></returns>
        public static List<ModuleTopologyInfo> ReadOneScanBoardModuleTopologyInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex, ScanBoardProperty scanBp)
        {
            // A zero length means no flash topology, so nothing is read.
            int length = GetReadScanBdInfoLength(scanBp);
            if (length == 0)
            {
                return null;
            }
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] readRquest_data = null;
            // Uses the longer file timeout because the reply can span several 256-byte blocks.
            PackageRequestReadData readRequest = TGProtocolParser.ReadModuleConfigInfo(selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                length, "ReadModuleConfigInfo",
                null,
                delegate (object sender, CompletePackageRequestEventArgs readResult)
                {
                    // The reply is kept only when its length equals the length expected from the
                    // property stored in UserToken.
                    if (GetReadScanBdInfoLength(readResult.Request.UserToken as ScanBoardProperty) == (readResult.Request as PackageRequestReadData).DataLength)
                    {
                        readRquest_data = (readResult.Request as PackageRequestReadData).Data;
                    }         
                    locker.Set();
                });
            // Set before sending, so the callback can read it.
            readRequest.UserToken = scanBp;
            if (serverProxy.SendRequestReadData(readRequest))
            {
            }
            else
            {
                locker.Set();
            }
            // Untimed wait for the callback or a refused send.
            locker.WaitOne();
            List<ModuleTopologyInfo> moduleTopologyInfos = new List<ModuleTopologyInfo>();//存储各块显示屏配置信息
            int tempIndex = 0;
            
            if (readRquest_data != null)
            {
                // One entry per flash record, each taking the next 256-byte block of the reply.
                for (int i = 0; i < scanBp.FlashPTopology.FlashTopologyAndMeaasges.Count;i++)
                {
                    ModuleTopologyInfo moduleInfo = new ModuleTopologyInfo();
                    // Size and origin come from the local topology, not from the reply.
                    moduleInfo.width = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelColsOfThisFlash;
                    moduleInfo.height = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelRowsOfThisFlash;         
                    moduleInfo.x= scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartXOfThisFlash;
                    moduleInfo.y= scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartYOfThisFlash;
                    byte[] tempBuf = new byte[256];
                    // Expects at least 256 bytes per record in the reply.
                    Array.Copy(readRquest_data, tempIndex, tempBuf, 0, tempBuf.Length);//得到对应
                    byte[] tmpBuf = new byte[256 - 16]; 
                    // Only the first 240 bytes of each block are used for the name.
                    Array.Copy(tempBuf, tmpBuf, tmpBuf.Length);//具体的值都是存在此块，依次排列下去
                    // Decoded as UTF-8, with replacement characters and NULs trimmed.
                    moduleInfo.id = Encoding.UTF8.GetString(tmpBuf).Trim('�').Trim('\0');
                    moduleTopologyInfos.Add(moduleInfo);//存储各个模组配置信息              
                    tempIndex += 256;
                }
            }
            return moduleTopologyInfos;
        }

        #region 获取文字显示开关信息
        /// <summary>
        /// 获取文字显示开关信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public static string GetGlobalBright(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay, int addr)
        {
            
            // Empty string when no scanner responds or no data comes back.
            string globalBright = string.Empty;
            // Reads from the first responding scanner, found within 20 seconds.
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                AutoResetEvent locker = new AutoResetEvent(false);

                ushort regHighAddr = (ushort)(addr >> 16);
                ushort regLowAddr = (ushort)(addr & 0x0000FFFF);
                byte[] data = null;
                // Reads one byte at the given register.
                PackageRequestReadData readQuest = new PackageRequestReadData(selectedPortName, (byte)SpecialSenderAddr.GlobalBroadcast, linkInfo.Sender, (byte)DeviceTypes.SCANBD, linkInfo.Port, linkInfo.Scanner,
                    regHighAddr, regLowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetGlobalBright", 1,
                    null,
                    delegate (object sender, CompletePackageRequestEventArgs readResult)
                    {
                        var request = readResult.Request as PackageRequestReadData;
                        data = request.Data;
                        locker.Set();
                    });
                if (serverProxy.SendRequestReadData(readQuest))
                {

                }
                else
                {
                    locker.Set();
                }
                locker.WaitOne();
                if (data != null && data.Length != 0)
                {
                    // The byte is returned as a decimal string, e.g. "200".
                    globalBright = data[0].ToString();
                }
            }
            return globalBright;
        }
        #endregion


        /// <summary>
        /// 读取Xbit开关状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        public static bool ReadXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            bool ret = false;
            // False when no scanner responds.
            PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                // Checks bit 0 of the flag register on that scanner.
                ret = IsXbitEffectOpen(serverProxy, selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner, 0);
            }
            return ret;
        }

        /// <summary>
        /// 发送读取指令并解析
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="specifySendScannerDatas"></param>
        /// <returns></returns>
        public static RSG.IPromise<List<bool>> SendAllScannerData(ILCTServerBaseProxy proxy, List<SpecifySendScannerData> specifySendScannerDatas)
        {
            // The outer promise always resolves and never rejects.
            Promise<List<bool>> promise = new Promise<List<bool>>();
            if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0)
            {
                // Empty input resolves to a single false.
                promise.Resolve(new List<bool>() { false });
                return promise;
            }
            RSG.IPromise<bool>[] allPromise = new RSG.IPromise<bool>[specifySendScannerDatas.Count];
            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                // All writes are issued at once without waiting between them.
                allPromise[i] = SendOneScannerData(proxy, specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
            }
            // The list order matches the input order.
            Promise<bool>.All(allPromise)
            .Then((IEnumerable<bool> rlist) =>
            {
                promise.Resolve(rlist.ToList());
            }).Catch((Exception ex) =>
            {
                // A rejection resolves to null instead of propagating.
                promise.Resolve(null);
            });
            return promise;
        }

        /// <summary>
        /// 单个指令的解析，发送
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="scannerAddr"></param>
        /// <param name="writeDataStruct"></param>
        /// <returns></returns>
        public static RSG.IPromise<bool> SendOneScannerData(ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            Promise<bool> promise = new Promise<bool>();
            // Missing address or data resolves false without sending.
            if (scannerAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }
            // The device byte is sendSendData; length comes from the data array.
            PackageRequestWriteData writeQuest = new PackageRequestWriteData(scannerAddr.PortName, (byte)SpecialSenderAddr.GlobalBroadcast, scannerAddr.SenderIndex, (byte)SpecialDeviceAddr.sendSendData, scannerAddr.PortIndex, scannerAddr.ScanIndex, writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false,
            writeDataStruct.Data, writeDataStruct.Data.Length,
            null, delegate (object sender, CompletePackageRequestEventArgs readResult)
            {
                var request = readResult.Request as PackageRequestWriteData;
                bool result = Global.IsCompleteOK(readResult.Request);
                // Resolves with the IsCompleteOK result of the reply.
                promise.Resolve(result);
            });
            if (!proxy.SendRequestWriteData(writeQuest))
            {
                // A refused send resolves false at once.
                promise.Resolve(false);
            }
            return promise;
        }

        /// <summary>
        /// 读取模组信息(下载.查看信息模块需要用到)
        /// </summary>
        public static void SendGetModuleTopologyInfoReadCmd(ILCTServerBaseProxy serverProxy,string _selectedCommport)
        {
            // Requests 256 bytes of module info from every sender, port and board at once.
            ushort length = 256;
            // Byte 1 stays 0.
            byte[] data = new byte[11];
            data[0] = 0;//读
            data[2] = 0xFF;
            data[3] = 0xFF;
            data[4] = 0xFF;
            data[5] = 0;
            data[6] = 0;//OperFlag
            data[7] = 0x20;//FCmd
            data[8] = 0;//Reserved
            // Length written low byte first: 256 gives 0x00, 0x01.
            data[9] = (byte)length;
            data[10] = (byte)(length >> 8);
            PackageRequestWriteData writeQuest = TGProtocolParser.ModuleOperCmd(_selectedCommport, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd", false,
                data,
                null, null);
            // Fire and forget: no callback and no result check.
            serverProxy.SendRequestWriteData(writeQuest);
        }


        /// <summary>
        /// 设置是否开启发送卡校正开关
        /// </summary>
        /// <param name="isOpen"></param>
        public static void CorrectionTransactor_SetCorrectionModeSwitch(ILCTServerBaseProxy serverProxy, string commPort, bool isOpen)
        {
            PackageRequestWriteData writeQuest = null;
            // The sender-level command is sent when opening, or when the sender does not report
            // support for correction mode.
            if (isOpen || !CorrectModeInfo.IsSupport(commPort, serverProxy))
            {
                writeQuest = TGProtocolParser.SetSenderConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen, false, null, null);
                // Sent to all senders without waiting.
                serverProxy.SendRequestWriteData(writeQuest);
            }
            
            // The scanner-level command is always sent, to all senders, ports and boards.
            writeQuest = TGProtocolParser.SetScanConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, true, null, null);
            serverProxy.SendRequestWriteData(writeQuest);
        }

        #region SendAllScreenLockSwitchCmd
        /// <summary>
        /// 同时发送包括闭环的数据
        /// </summary>
        /// <param name="isLock"></param>
        /// <param name="packId"></param>
        /// <returns></returns>
        public static bool SendAllScreenLockSwitchCmd(ILCTServerBaseProxy serverProxy,bool isLock,byte packId, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            // An empty dictionary returns false.
            bool bRes = false;

            if (screens == null)
            {
                SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendAllScreenLockSwitchCmd >> screens == null");
                return bRes;
            }
            foreach (var item in screens)
            {
                // Ports are processed in order, stopping at the first failure.
                bRes = SendOnePortScreensLockSwitchCmd(serverProxy,isLock, packId, item.Key, item.Value);
                if (!bRes)
                {
                    SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> False");
                    break;
                }
            }
            return bRes;
        }

        /// <summary>
        /// 发送到所有单元
        /// </summary>
        /// <param name="isLock"></param>
        /// <param name="portName"></param>
        /// <returns></returns>
        public static bool SendOnePortScreensLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, List<ILEDDisplayInfo> screens)
        {
            // An empty screen list returns false.
            bool bRes = false;

            if(string.IsNullOrEmpty(portName) || screens == null)
            {
                SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendOnePortScreensLockSwitchCmd >> string.IsNullOrEmpty(portName) || screens == null");
                return bRes;
            }
            foreach (var item in screens)
            {
               // Screens are processed in order, stopping at the first failure.
               bRes = SendOneScreenLockSwitchCmd(serverProxy, isLock, packId, portName, item);
               if (!bRes)
               {
                    SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> False");
                    break;
               }
            }
            return bRes;
        }

        /// <summary>
        /// 组包指令
        /// </summary>
        /// <returns></returns>
        public static bool SendOneScreenLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, ILEDDisplayInfo screen)
        {
            // A screen with no senders returns false.
            bool bRes = false;
            if (screen == null)
            {
                SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendOneScreenLockSwitchCmd >> screen == null");
                return bRes;
            }
            List<ScreenSenderAddrInfo> screenSenderAddrInfo;
            screen.GetScreenSenderAddrInfo(out screenSenderAddrInfo);
            foreach (var item in screenSenderAddrInfo)
            {
                // Each sender gets one lock command broadcast to all of its ports.
                bRes = SendLockSwitchCmd(serverProxy, isLock, packId, portName, item.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS);
                if (!bRes)
                {
                    SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendLockSwitchCmd >> Timeout");
                    break;
                }
            }
            return bRes;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="packetNumber"></param>
        /// <param name="receiveReplyEvent"></param>
        /// <returns></returns>
        public static bool SendLockSwitchCmd(ILCTServerBaseProxy serverProxy, bool isLock, byte packId, string portName, byte sender, byte port)
        {
            bool res = false;
            // 0xFF locks and 0 unlocks.
            int switchState = isLock ? 0xFF : 0;

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestWriteData pac = null;
            pac = TGProtocolParser.SetLockMode(portName, sender, port, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, switchState, null, delegate (object send, CompletePackageRequestEventArgs request)
                {
                    res = Global.IsCompleteOK(request.Request);
                    locker.Set();
                });
            // packId goes into Reserved2 of the packet.
            pac.Reserved2 = packId;
            // A refused send returns false at once.
            if(!serverProxy.SendRequestWriteData(pac))
            {
                res = false;
                SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendLockSwitchCmd >> SendRequestWriteData False");
                return res;
            }
            // Waits twice the command timeout for the reply.
            if(!locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * 2, false))
            {
                res = false;
                SystemLogCtrl.Error("#mw >> ScreenOperateController >> SendLockSwitchCmd >> locker.WaitOne == false");
            }
            return res;
        }
        #endregion

        /// <summary>
        /// 通过二进制文件获取稀疏校正集系数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="scanBoardPositions"></param>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        public static CommonCorrectionCoef GetCabinetCommonCorrectionCoefsFromFile(string filePath, int width, int height, List<ScanBoardPosition> scanBoardPositions, ILEDDisplayInfo ledDisplayInfo, string selectedPortName)
        {
            // The file type is decided from the extension.
            EnumFileType type = FileProperty.IsAllowedExtension(filePath);
            string extension = string.Empty;
            // Unknown types and CSV return null.
            if (type == EnumFileType.NONE || type == EnumFileType.CSV)
            {
                return null;
            }
            else if(type == EnumFileType.NJZ)
            {
                // The extension string is passed to the data layer along with the path.
                extension = "novajiaozhengzu";
            }
            else if(type == EnumFileType.CLB_COEF)
            {
                extension = "novaclb-coef";
            }
            List<string> names = CorrectionDataManagerApiLayer.GetCorrectedCabNameList_sqlLite(filePath, extension);
            // A file with no cabinet names returns null.
            if (names.Count == 0)
                return null;

            CommonCorrectionCoef commonCoef = new CommonCorrectionCoef();
            commonCoef.StartX = 0;
            commonCoef.StartY = 0;
            // The coefficient area is the given width and height starting at 0,0.
            commonCoef.Width = width;
            commonCoef.Height = height;
            commonCoef.Coefs = new List<UI.SelectedAreaCoefs>();

            ushort[] coefArray = null;
            List<Point> offset_list = null;

            if (type== EnumFileType.CLB_COEF)
            {
                // CLB_COEF throws NotSupportedException after the name query has already run.
                throw new NotSupportedException();
            }
            if (type == EnumFileType.NJZ)
            {
                // Only the first cabinet name is read, over the full width and height.
                CorrectionDataManagerApiLayer.ReadCabinetCoefficients_sqlLite(filePath,extension,names[0] , 0, 0, width, height,out coefArray,out offset_list);
            }



            // One entry per position, all sharing the same coefficient array and offset list.
            for (int i = 0; i < scanBoardPositions.Count; i++)
            {
                // A -1 index maps to the broadcast address for that level: sender, port or board.
                ScanBoardRegionInfo scanBoardInfo = new ScanBoardRegionInfo()
                {
                    X = 0,
                    Y = 0,
                    Width = (ushort)width,
                    Height = (ushort)height,
                    SenderIndex = (byte)(scanBoardPositions[i].SenderIndex == -1 ? SystemAddress.SENDER_BROADCAST_ADDRESS : scanBoardPositions[i].SenderIndex),
                    PortIndex = (byte)(scanBoardPositions[i].PortIndex == -1 ? SystemAddress.PORT_BROADCAST_ADDRESS : scanBoardPositions[i].PortIndex),
                    ConnectIndex = (ushort)(scanBoardPositions[i].ScanBdIndex == -1 ? SystemAddress.SCANBOARD_BROADCAST_ADDRESS : scanBoardPositions[i].ScanBdIndex),
                };
                SelectedAreaCoefs coefsInfo = new SelectedAreaCoefs(scanBoardInfo, new Rectangle(0, 0, width, height), new Point(0, 0), coefArray, offset_list, null);
                commonCoef.Coefs.Add(coefsInfo);
            }

            commonCoef.LedScreenInfo = new LedScreenInfo() { lEDDisplayInfo = ledDisplayInfo, 
                screen= new OneScreenInfoOfSupperDisplay() { CommPortName = selectedPortName } };//随便创建一个
            return commonCoef;
        }

        #region 公共下载方法(A 支持整屏上传  B 支持区域上传 C 支持单个箱体上传 D 支持串口指令和eth指令的方案)
        #region 封装unit校正系数
        /// <summary>
        /// 封装校正系数上传
        /// </summary>
        /// <param name="control"></param>
        /// <param name="coefDic"></param>
        /// <param name="uploadMode"></param>
        /// <param name="serverProxy"></param>
        /// <param name="isBoardcast"></param>
        /// <returns></returns>
        public static WriteConfigRes CoefUpload(Control control, Dictionary<byte, List<BaseCoef>> coefDic, UploadMode uploadMode, ILCTServerBaseProxy serverProxy, bool isBoardcast)
        {           
            // Set by the result callback; starts as CommunicateError.
            WriteConfigRes writeConfigRes = WriteConfigRes.CommunicateError;
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);

            // No progress handler is given.
            CoefUploadHandle(coefDic,null,
                new Action<ResultData>((res) =>
                {
                    // Any result other than Success maps to CommunicateError.
                    writeConfigRes = (res.ReplyPackageResult == ReplyPackageResult.Success ? WriteConfigRes.Success : WriteConfigRes.CommunicateError);
                    if (control != null)
                    {
                        // With a control, the callback closes the progress form on the UI thread
                        // and does not set the event.
                        control.Invoke(new Action(() =>
                        {
                            ProcessHelper.CloseProcessForm();
                        }));
                    }
                    else autoResetEvent.Set();
                }),
                uploadMode, serverProxy, isBoardcast);
           
            // Only the no-control path waits; with a control the method returns the value held at
            // that moment.
            if (control == null && !autoResetEvent.WaitOne())
            {
                writeConfigRes = WriteConfigRes.CommunicateError;
                return writeConfigRes;
            }
            return writeConfigRes;
        }

        public static void CoefUploadHandle(Dictionary<byte, List<BaseCoef>> coefDic, CoefUploadPercentChangedEventHandler coefUploadPercentChanged, Action<ResultData> coefUploadResultHandle, UploadMode uploadMode, ILCTServerBaseProxy serverProxy, bool isBoardcast)
        {
            // The composite uploader receives mode, proxy and broadcast flag.
            CompositeCoefUpload compositeCoefUpload = new CompositeCoefUpload() { UploadMode = uploadMode, ServerProxy = serverProxy, IsBoardcast = isBoardcast };
            // Adding a null handler leaves the event unchanged.
            compositeCoefUpload.CoefUploadPercentChanged += coefUploadPercentChanged;
            // Coefficients are loaded before the result method is set and before Start is called.
            compositeCoefUpload.InitCoef(coefDic);
            compositeCoefUpload.SetUploadResultMethod(coefUploadResultHandle);
            compositeCoefUpload.Start();
        }
        #endregion
        #endregion

    }
}
