/*
 * Handles requests that a correction client sends through the correction transactor: it reads
 * gamma tables and a switch state from a selected scan board, sets the bright/dark line fix state,
 * cancels coefficient upload and shows a coloured area on screen. Each handler logs the request
 * with UpdateRecv, finds the target screen, port or scan board through CorrectionGlobal, sets the
 * event's EventRes and sends the outcome back through the transactor. Setting the bright/dark line
 * fix state is asynchronous, so its handler and result callback share an event-args field and an
 * AutoResetEvent, and the handler blocks up to five seconds for the callback. GetCoefs and
 * GetCoefsNew build per-screen coefficient lists from the selected pixel area, with one branch for
 * single-screen mode and one for combined mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using ScanBoardConfig;
using SyveTra.GigabitSystem.Common;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI;
using Nova.Drawing;
using Nova.Windows.Forms;
using MatrixLibrary;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Correction;
using SyveTra.Correction;
using SyveTra.GigabitSystem.Files;
using Nova.Lct.Framework.Common;
using Newtonsoft.Json;
using Nova.Control;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.Log;
using Nova.SiteManager;
using SyveTra.CorrectionProtocol;
using SyveTra.Message.Client;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// Receives the client requests handled below and carries every reply back through its
        /// ReturnResult methods.
        /// </summary>
        private CorrectionTransactor _CorrectionTransactor;

        /// <summary>
        /// Screen list passed to the lock-switch command before an area is displayed; the command
        /// is only sent when the list has at least one entry.
        /// </summary>
        private List<DisplayOneScreenInfo> _ScreenInfo;

        /// <summary>
        /// Prefix put in front of each "request received" log line; ResponseInfo is the matching
        /// prefix for reply log lines.
        /// </summary>
        string RecvInfo;
        string ResponseInfo;

        /// <summary>
        /// Sends the lock-switch command to all screens in _ScreenInfo.
        /// </summary>
        private CorrectionManager _coefManger;

        /// <summary>
        /// Physical display used in combined mode, both for the area lookup in GetCoefs/GetCoefsNew
        /// and when picking display info in the bright/dark line handler.
        /// </summary>
        private PhysicalDisplayInfo _phyDisplayInfo;

        /// <summary>
        /// Event args of the bright/dark line request in progress; the handler stores them here so
        /// the result callback can write EventRes into the same object.
        /// </summary>
        private SetBrightDarkLineFixStateEventArgs _setBrightDarkLineFixStateEventArgs;
        /// <summary>
        /// Signalled by SetBrightDarkLineFixStateResultHandle; starts unsignalled, and the handler
        /// resets it before each send so a signal left over from an earlier request cannot end the
        /// wait early.
        /// </summary>
        private System.Threading.AutoResetEvent _autoResetEvent_setBrightDarkLineFixState = new System.Threading.AutoResetEvent(false);

        //根据屏幕区域计算出该区域扫描板的coef
        private List<BaseCoef> GetCoefs(string filePath, PixelArea2 header, CoefType2 coefType,
            CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile, out bool isFullScreenSelected)
        {
            // Stays false when the operation mode is neither Single nor Comb, because neither
            // branch then calls GetAllSBSelectedAreaInfo.
            isFullScreenSelected = false;
            // The default Lazy constructor creates an empty list on first access to Value, so an
            // unmatched mode returns an empty list rather than null.
            Lazy<List<BaseCoef>> coefInfos = new Lazy<List<BaseCoef>>();

            // Single mode works on the current screen only, so one coefficient object is produced.
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                #region 国产化修改
                //计算选中的屏或区域横纵扫描板信息
                List<ScanBoardSelectedAreaInfo> scanBdSelectedAreaInfos = null;
                // Fills the scan-board areas that the header's pixel area covers on the current
                // screen, and reports whether the whole screen is selected.
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, this._ledDisplayList[this._currentScreenIndex],out scanBdSelectedAreaInfos,out isFullScreenSelected);

                // The LedScreenInfo built here only carries the current screen and the selected
                // port name, which is all the area-file read is given to locate the boards.
                coefInfos.Value.Add(CorrectionGlobal.GetCoefsFromAreaFile(filePath, coefType, scanBdSelectedAreaInfos, new LedScreenInfo
                {
                    lEDDisplayInfo = this._ledDisplayList[this._currentScreenIndex],
                    screen = new OneScreenInfoOfSupperDisplay
                    {
                        CommPortName = this._selectedPortName,
                    },
                },
                    readAreaCoefFromFile));
                #endregion
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                #region 国产化修改
                // In combined mode each key is one screen of the physical display, mapped to the
                // scan-board areas selected on it.
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> groupScreenAreaInfos = null;
                //计算选中的屏或区域横纵扫描板信息
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, this._phyDisplayInfo,out groupScreenAreaInfos, out isFullScreenSelected);

                // Walks keys by position with ElementAt; the key at i is used both to look up its
                // area list and to tag the resulting coefficient, so each coefficient matches its
                // own screen.
                for (int i = 0; i < groupScreenAreaInfos.Count; i++)
                {
                    BaseCoef coef = CorrectionGlobal.GetCoefsFromAreaFile(filePath, coefType,
                        groupScreenAreaInfos[groupScreenAreaInfos.Keys.ElementAt(i)],
                        groupScreenAreaInfos.Keys.ElementAt(i), readAreaCoefFromFile);
                    // Tags the coefficient with its screen so later steps can tell which screen it
                    // belongs to; in single mode no such tag is set here.
                    coef.LedScreenInfo = groupScreenAreaInfos.Keys.ElementAt(i);
                    coefInfos.Value.Add(coef);
                }
                #endregion
            }
            // Returns one entry for single mode, one per screen in combined mode, or none for any
            // other mode.
            return coefInfos.Value;
        }

        /// <summary>
        /// 不计算双驱坐标系
        /// </summary>
        /// <param name="header"></param>
        /// <param name="coefType"></param>
        /// <returns></returns>
        private List<BaseCoef> GetCoefsNew(PixelArea2 header, CoefType2 coefType, out bool isFullScreenSelected)
        {
            // Same flow as GetCoefs, but coefficients come from GetCoefsFromAreaFileNew, which
            // takes no file path and no read delegate.
            isFullScreenSelected = false;
            // Empty list when the mode is neither Single nor Comb.
            Lazy<List<BaseCoef>> coefInfos = new Lazy<List<BaseCoef>>();
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                #region 国产化修改
                //计算选中的屏或区域横纵扫描板信息
                List<ScanBoardSelectedAreaInfo> scanBdSelectedAreaInfos = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, this._ledDisplayList[this._currentScreenIndex], out scanBdSelectedAreaInfos, out isFullScreenSelected);
                // One coefficient for the current screen, located by the selected port name.
                coefInfos.Value.Add(CorrectionGlobal.GetCoefsFromAreaFileNew(coefType,
                    scanBdSelectedAreaInfos,
                    new LedScreenInfo
                    {
                        lEDDisplayInfo = this._ledDisplayList[this._currentScreenIndex],
                        screen = new OneScreenInfoOfSupperDisplay
                        {
                            CommPortName = this._selectedPortName,
                        },
                    }));
                #endregion
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                #region 国产化修改
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> groupScreenAreaInfos = null;
                //计算选中的屏或区域横纵扫描板信息
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, this._phyDisplayInfo, out groupScreenAreaInfos, out isFullScreenSelected);

                // One coefficient per screen of the physical display; each is tagged with its own
                // screen key below.
                for (int i = 0; i < groupScreenAreaInfos.Count; i++)
                {
                    BaseCoef coef = CorrectionGlobal.GetCoefsFromAreaFileNew(coefType,
                        groupScreenAreaInfos[groupScreenAreaInfos.Keys.ElementAt(i)],
                        groupScreenAreaInfos.Keys.ElementAt(i));
                    // Without this tag, coefficients from different screens of the combined
                    // display could not be told apart.
                    coef.LedScreenInfo = groupScreenAreaInfos.Keys.ElementAt(i);
                    coefInfos.Value.Add(coef);
                }
                #endregion
            }
            // Count equals the number of screens handled: one in single mode, the dictionary size
            // in combined mode.
            return coefInfos.Value;
        }

        #region 亮暗线封装流程处理
        /// <summary>
        /// Stops coefficient upload and reports the outcome: Success if ExitUpload returns
        /// normally, ExceptionIn if it throws, so the initial Failed value is always replaced
        /// before the reply.
        /// </summary>
        private void _CorrectionTransactor_cancelBrightDarkLineFixCoefUploadEvent(object sender, CancelBrightDarkLineFixCoefUploadEventArgs e)
        {
            // Logged before the reply is sent; the "cancelled" message below is logged after,
            // whatever result was returned.
            this.UpdateRecv(GetLanguageString("BrightDarkLineFixCoefUploadCanceling"));//正在取消系数上传...
            ReplyPackageResult result = ReplyPackageResult.Failed;
            try
            {
                // Any exception from stopping the upload is turned into ExceptionIn instead of
                // escaping the event handler.
                this.ExitUpload();
                result = ReplyPackageResult.Success;
            }
            catch
            {
                result = ReplyPackageResult.ExceptionIn;
            }
            // The reply is tagged with the cancel command so the client can match it to its
            // request.
            this._CorrectionTransactor.ReturnResultForBrightDarkLine(result, LCTCommands.CancelBrightDarkLineFixCoefUpload);
            this.UpdateRecv(GetLanguageString("BrightDarkLineFixCoefUploadCancelled"));//系数上传取消完成！
        }
        /// <summary>
        /// Sets the bright/dark line fix state on the current screen's area and replies
        /// synchronously. The send is asynchronous, so the handler waits up to 5000 ms for
        /// SetBrightDarkLineFixStateResultHandle to write the result into the shared args and
        /// signal. If the request itself did not arrive with Success, nothing is sent and no reply
        /// is returned from this method.
        /// </summary>
        private void _CorrectionTransactor_SetBrightDarkLineFixStateEvent(object sender, SetBrightDarkLineFixStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> sendReply)
        {
            // Must be stored before any path that calls SetBrightDarkLineFixStateResultHandle,
            // because the callback writes into this field.
            this._setBrightDarkLineFixStateEventArgs = e;

            // Logs the incoming request together with its communication result.
            string info = RecvInfo + "SetBrightDarkLineFixState" + ChangeCommuResultToString(e.EventRes) + "";
            this.UpdateRecv(info);

            // All work and the reply depend on the request having arrived intact.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                this.UpdateRecv(info);

                info = GetLanguageString("BrightDarkLineFixState");
                info += e.SetBrightDarkLineFixState ? GetLanguageString("Opened") : GetLanguageString("Closed");
                this.UpdateRecv(info);
                bool isSupported = true;
                #region 原来发送的协议  

                Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> areaInfoDicDic;
                // Resolves the sender/port/address groups for the current screen in the current
                // mode; failure leaves areaInfoDicDic unusable.
                if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(this._screenOperationMode, //模组0  实体屏1  联动2
                    this._ledDisplayList, this._phyDisplayInfoList,
                    this._currentScreenIndex, this._selectedPortName, out areaInfoDicDic))
                {
                    // Calling the callback directly records Failure and sets the wait event, so
                    // the wait below returns at once with Failure and no command is sent.
                    this.SetBrightDarkLineFixStateResultHandle(new ResultData { ReplyPackageResult = ReplyPackageResult.Failure });
                }
                else
                {
                    ILEDDisplayInfo ledDispInfo;
                    if (_screenOperationMode == ScreenOperationMode.Comb)
                    {
                        ledDispInfo = this._phyDisplayInfo.LedInfoDic.Values.ElementAt(0).ElementAt(0);
                    }
                    else
                    {
                        ledDispInfo = this._ledDisplayList[this._currentScreenIndex];
                    }

                    // Unsupported hardware is reported as Illegal and skips both the send and the
                    // 5 s wait.
                    if (!CorrectionGlobal.IsSupportNew(ScannerFunctionList.SetBrightDarkLineFixState))
                    {
                        //声明不支持 SetBrightDarkLineFixState
                        this._setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.Illegal;
                        // Logged only when the feature is not supported.
                        this.UpdateRecv(GetLanguageString("DoNotSupportSetBrightDarkLineFixState") + "！");
                        isSupported = false;
                    }
                    else
                    {
                        // The event is reset right before the send so only the callback for this
                        // command can release the wait.
                        SwitchOperation.BrightDarkLineFix brightDarkLineFixObj = SwitchOperation.BrightDarkLineFix.Instance();
                        this._autoResetEvent_setBrightDarkLineFixState.Reset();
                        // Completion is reported through SetBrightDarkLineFixStateResultHandle,
                        // which may run on another thread.
                        brightDarkLineFixObj.SetBrightDarkLineFixState(e.SetBrightDarkLineFixState, areaInfoDicDic, this._serverProxy, this.SetBrightDarkLineFixStateResultHandle, true);
                    }
                }
                #endregion
                // isSupported is still true after an address lookup failure; that case passes
                // through the wait, which returns immediately because the callback already set the
                // event.
                if (isSupported)
                {
                    // If no callback arrives within 5000 ms the result becomes Timeout; a callback
                    // that arrives later still overwrites EventRes, but only after the reply below
                    // may have been sent.
                    if (!this._autoResetEvent_setBrightDarkLineFixState.WaitOne(5000)) this._setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.Timeout; //5s应答等待
                    // Only on Success is the switch control on the hosting configuration form
                    // updated to the new state; the form is reached four Parent levels up.
                    try
                    {
                        if (this._setBrightDarkLineFixStateEventArgs.EventRes == ReplyPackageResult.Success)
                        {
                            ((Frm_CorrectionConfig)this.Parent.Parent.Parent.Parent).UpdateBrightDarkLineSwitchControlState(e.SetBrightDarkLineFixState);
                        }
                    }
                    catch
                    {
                        // A failing cast or UI update turns the result into ExceptionIn rather
                        // than leaving Success.
                        this._setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.ExceptionIn;
                    }
                }
                // Sends the final EventRes (Success, Failure, Illegal, Timeout, ExceptionIn or the
                // callback's value) and logs whether the transactor accepted the reply.
                this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", this._CorrectionTransactor.ReturnResultForBrightDarkLine(this._setBrightDarkLineFixStateEventArgs.EventRes, LCTCommands.SetBrightDarkLineFixState) ? GetLanguageString("Success") : GetLanguageString("Failure")));
            }

        }

        /// <summary>
        /// Result callback for the state send: records the device's result in the shared args, logs
        /// it, then releases the waiting handler; the store must come before Set so the handler
        /// reads the new value.
        /// </summary>
        void SetBrightDarkLineFixStateResultHandle(ResultData result)
        {
            // Overwrites whatever result the handler set before, including Timeout if this arrives
            // after the wait expired.
            this._setBrightDarkLineFixStateEventArgs.EventRes = result.ReplyPackageResult;
            this.UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SetBrightDarkLineFixState" + ChangeCommuResultToString(this._setBrightDarkLineFixStateEventArgs.EventRes));

            // Set is called last; the waiting handler reads EventRes as soon as it wakes.
            this._autoResetEvent_setBrightDarkLineFixState.Set();

        }
        #endregion

        /// <summary>
        /// Reads the switch state of the scan board at the current screen position and returns it
        /// to the client as text in the reply.
        /// </summary>
        private void _CorrectionTransactor_GetSwitchStateEvent(object sender, GetSwitchStateEventArgs args,
            RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = RecvInfo + " GetSwitchStateEvent " + ChangeCommuResultToString(args.EventRes) + "";
            this.UpdateRecv(info);

            ScreenGetPortEnum screenGetPortEnum;
            string portName;
            ScanBoardRegionInfo scanBDRegionInfo;

            // Finds the port name and the sender/port/connect indexes of the scan board for the
            // current screen in the current operation mode.
            screenGetPortEnum = CorrectionGlobal.GetScanPoint(this._serverProxy, this._screenOperationMode,
                this._currentScreenIndex, this._selectedPortName,
                this._ledDisplayList, this._phyDisplayInfoList,
                out portName, out scanBDRegionInfo);
            // A screen index out of range gives Failure; SwitchState is then left as the incoming
            // args hold it and is still sent in the reply.
            if (screenGetPortEnum == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.Failure;

                string result = Frm_CorrectionConfig.GetLanguageInfo("ScreenPositionBeyond") + "！";
                info = "GetSwitchStateEvent：" + result;
                this.UpdateRecv(info);
            }
            else
            {
                // The scan board is addressed by sender index, port index and connect index on the
                // found port.
                args.SwitchState = CorrectionGlobal.GetSwitchState(this._serverProxy, portName,
                    scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex);

                info = string.Format("{0}-{1}-{2}-{3}-{4}-【{5}】", "GetSwitchStateEvent：", portName,
                    scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex, args.SwitchState);
                this.UpdateRecv(info);
            }
            #region 返回信息
            // On success EventRes is left as it arrived, since only the IndexOut branch changes
            // it.
            info = ResponseInfo + " GetSwitchStateEvent " + ChangeCommuResultToString(args.EventRes) + "";
            this.UpdateRecv(info);
            // SwitchState is sent as its ToString text alongside EventRes.
            this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", this._CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.SwitchState.ToString(), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
            #endregion

        }

        /// <summary>
        /// 获取伽玛表（原码表）
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="scanBDRegionInfo"></param>
        /// <param name="exArgs1"></param>
        /// <param name="exArgs2"></param>
        /// <returns></returns>
        private uint[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBDRegionInfo,
            object[] exArgs1, object[] exArgs2)
        {
            // Packs two byte reads into 256 32-bit gamma entries. Both reads use the same scan
            // board; exArgs1 supplies the low half and exArgs2 the high half. A null scan board
            // gives null before any read is made.
            if (scanBDRegionInfo == null)
            {
                return null;
            }
            // Both reads must return at least 512 bytes, since the loop below indexes bytes 0 to
            // 511 of each.
            byte[] lowGammaTables = CorrectionGlobal.GetGammaTable(this._serverProxy, commPort, scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex, exArgs1);
            byte[] highGammaTables = CorrectionGlobal.GetGammaTable(this._serverProxy, commPort, scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex, exArgs2);
            // The table always has 256 entries, two bytes from each read per entry.
            uint[] gammaTables = new uint[256];
            // i is the entry index and j its byte offset in each read; j advances by 2, so entry
            // 255 reads bytes 510 and 511.
            for (int i = 0, j = 0; i < 256; j += 2, i++)
            {
                // Little-endian packing: low read gives bits 0-15, high read bits 16-31. Example:
                // low bytes 0x34,0x12 and high bytes 0x02,0x00 give entry 0x00021234.
                gammaTables[i] = ((uint)((lowGammaTables[j]) | ((lowGammaTables[j + 1]) << 8) | ((highGammaTables[j] << 16) | (highGammaTables[j + 1] << 24))));
            }

            return gammaTables;
        }

        /// <summary>
        /// Reads the red, green and blue gamma tables of the current scan board and returns them as
        /// JSON. If the extended-bit mode is open, each colour comes from two reads packed into
        /// uint entries; otherwise each colour is one byte read converted to ushort values, with a
        /// scanner-free poll before each read.
        /// </summary>
        private void _CorrectionTransactor_GetGammaTableEvent(object sender, GetGammaTableEventArgs args,
            RecvRequestEventArgs recvRequestEventArgs)
        {
            // The received-request log line always shows Success here, whatever happens later.
            string info = RecvInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Success) + "";
            this.UpdateRecv(info);
            string result = string.Empty;
            ScreenGetPortEnum screenGetPortEnum;
            string portName;
            ScanBoardRegionInfo scanBDRegionInfo;

            // Locates port and scan board for the current screen; both failure cases below set
            // Failure and skip the read and the JSON.
            screenGetPortEnum = CorrectionGlobal.GetScanPoint(this._serverProxy, this._screenOperationMode,
                this._currentScreenIndex, this._selectedPortName,
                this._ledDisplayList, this._phyDisplayInfoList,
                out portName, out scanBDRegionInfo);
            if (screenGetPortEnum == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.Failure;

                result = Frm_CorrectionConfig.GetLanguageInfo("ScreenPositionBeyond") + "！";
                info = ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Failure) + "(" + result + ")";
                this.UpdateRecv(info);
            }
            else if (scanBDRegionInfo == null)
            {
                // A null scan board also gives Failure, so GetGammaTable and the reads below never
                // see a null board.
                args.EventRes = ReplyPackageResult.Failure;

                result = Frm_CorrectionConfig.GetLanguageInfo("ReadScreenIsNull") + "！";
                info = ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Failure) + "(" + result + ")";
                this.UpdateRecv(info);
            }
            else
            {
                info = string.Format("{0}-{1}-{2}-{3}", portName,
                    scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex);
                this.UpdateRecv(info);


                // Holds either Dictionary<string, uint[]> (extended-bit path) or
                // Dictionary<string, ushort[]> (other path); both serialize with keys R, G and B.
                object gammaTables = null;
                bool isScannerBusy = false;
                //获取 22 bit 数据
                if (CorrectionGlobal.IsXbitEffectOpen(this._serverProxy, portName, scanBDRegionInfo.SenderIndex,
                    scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex, 0))
                {
                    // Extended-bit path: each colour is built from a low and a high read whose
                    // arguments are passed unchanged to CorrectionGlobal.GetGammaTable.
                    Lazy<Dictionary<string, uint[]>> gammaTablesDic = new Lazy<Dictionary<string, uint[]>>();
                    // Keys R, G and B become the property names in the JSON reply.
                    gammaTablesDic.Value.Add("R", this.GetGammaTable(this._serverProxy, portName, scanBDRegionInfo,
                    new object[] { 0x2A000000, "GetRedGammaTable_Low", 512 },
                     new object[] { 0x2A000800, "GetRedGammaTable_High", 512 }));
                    gammaTablesDic.Value.Add("G", this.GetGammaTable(this._serverProxy, portName, scanBDRegionInfo,//for Green
                    new object[] { 0x2A000200, "GetGreenGammaTable_Low", 512 },
                     new object[] { 0x2A000A00, "GetGreenGammaTable_High", 512 }));
                    gammaTablesDic.Value.Add("B", this.GetGammaTable(this._serverProxy, portName, scanBDRegionInfo,//for Blue
                   new object[] { 0x2A000400, "GetBlueGammaTable_Low", 512 },
                   new object[] { 0x2A000C00, "GetBlueGammaTable_High", 512 }));
                    gammaTables = gammaTablesDic.Value;
                }
                else
                {
                    #region  原先的处理方式
                    // Position object used by the free-scanner poll before each colour read.
                    ScanBoardPosition scanBoardPos = new ScanBoardPosition();
                    scanBoardPos.SenderIndex = scanBDRegionInfo.SenderIndex;
                    scanBoardPos.PortIndex = scanBDRegionInfo.PortIndex;
                    scanBoardPos.ScanBdIndex = scanBDRegionInfo.ConnectIndex;

                    result = scanBoardPos.SenderIndex.ToString() + "-" + scanBoardPos.PortIndex.ToString() + "-" + scanBoardPos.ScanBdIndex.ToString();
                    byte[] gammaTableRead1 = null;
                    byte[] gammaTableRead2 = null;
                    byte[] gammaTableRead3 = null;
                    SystemLogCtrl.Info(string.Format("发送卡-网口-接收卡:" + result));

                    SystemLogCtrl.Info("22bit：未开启");
                    #region read RedGamma
                    SystemLogCtrl.Info(string.Format("读取gamma表：ReadRedGammaTable: " + ConstValue.TEMP_GAMMA_FILE));

                    // Despite its name, this flag holds the result of the scanner-free poll; a
                    // busy scanner stops all later colour reads.
                    bool isXbitEffectOpen = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, portName, scanBoardPos);
                    if (!isXbitEffectOpen)
                    {
                        args.EventRes = ReplyPackageResult.Failed;
                        SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                        isScannerBusy = true;
                    }
                    else
                    {
                        // Red read is stored in a temporary gamma file; an empty or null result is
                        // replaced with a generated curve below.
                        byte[] redGammaTable = CorrectionGlobal.CommonSendCommand_File(this._serverProxy, portName,
                           scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex,
                           0x05000000, "ReadRedGammaTable", 512, ConstValue.TEMP_GAMMA_FILE);
                        // Red never stays empty: on failure a standard curve is used, and green
                        // and blue fall back to red data, so all three entries always get data.
                        if (redGammaTable == null || redGammaTable.Length == 0)
                        {
                            SystemLogCtrl.Info("读取gamma表：ReadRedGammaTable: 读取失败，返回标准gamma2.8");
                            int[] totalData;
                            // Generates a gamma 2.8 curve as the red fallback, matching the log
                            // text above.
                            GammaFileCreator.CountGammaCurve(out totalData, 2.8f, 18, 1.0, false, false, LowGrayQueryMode.None, GrayRealizeType.Normal, 262143, 256);
                            gammaTableRead1 = GetGammaTable(totalData);
                        }
                        else
                        {
                            gammaTableRead1 = redGammaTable;
                            SystemLogCtrl.Info("读取gamma表：ReadRedGammaTable: 成功");
                        }

                        #endregion
                        #region read GreenGamma
                        // Green is read only when the red poll succeeded, because each stage is
                        // nested inside the previous one's else branch.
                        SystemLogCtrl.Info(string.Format("读取gamma表：ReadGreenGammaTable: " + ConstValue.TEMP_GREEN_GAMMA_FILE));

                        // A busy poll here sets Failed and isScannerBusy, leaving red already read
                        // but unused.
                        isXbitEffectOpen = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, portName, scanBoardPos);
                        if (!isXbitEffectOpen)
                        {
                            args.EventRes = ReplyPackageResult.Failed;
                            SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                            isScannerBusy = true;
                        }
                        else
                        {
                            byte[] greenGammaTable = CorrectionGlobal.CommonSendCommand_File(this._serverProxy, portName,
                                scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex,
                                0x05000200, "ReadGreenGammaTable", 512, ConstValue.TEMP_GREEN_GAMMA_FILE);
                            // A failed green read reuses the red table instead of failing the
                            // request.
                            if (greenGammaTable == null || greenGammaTable.Length == 0)
                            {
                                // Shares the red array reference; nothing here modifies it
                                // afterwards.
                                gammaTableRead2 = gammaTableRead1;
                                SystemLogCtrl.Info("读取gamma表：ReadGreenGammaTable: 失败");
                            }
                            else
                            {
                                gammaTableRead2 = greenGammaTable;
                                SystemLogCtrl.Info("读取gamma表：ReadGreenGammaTable: 成功");
                            }
                            #endregion
                            #region read BlueGamma
                            SystemLogCtrl.Info(string.Format("读取gamma表：ReadBlueGammaTable: " + ConstValue.TEMP_BLUE_GAMMA_FILE));

                            isXbitEffectOpen = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, portName, scanBoardPos);
                            if (!isXbitEffectOpen)
                            {
                                args.EventRes = ReplyPackageResult.Failed;
                                SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                                isScannerBusy = true;
                            }
                            else
                            {
                                byte[] blueGammaTable = CorrectionGlobal.CommonSendCommand_File(this._serverProxy, portName,
                                        scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex,
                                        0x05000400, "ReadBlueGammaTable", 512, ConstValue.TEMP_BLUE_GAMMA_FILE);
                                // A failed blue read also falls back to the red table.
                                if (blueGammaTable == null || blueGammaTable.Length == 0)
                                {
                                    gammaTableRead3 = gammaTableRead1;
                                    SystemLogCtrl.Info("读取gamma表：ReadBlueGammaTable: 失败");
                                }
                                else
                                {
                                    gammaTableRead3 = blueGammaTable;
                                    SystemLogCtrl.Info("读取gamma表：ReadBlueGammaTable: 成功");
                                }
                                #endregion
                                // The dictionary is built only after all three polls succeed, so
                                // gammaTables stays null whenever any poll failed.
                                Lazy<Dictionary<string, ushort[]>> gammaTablesDic = new Lazy<Dictionary<string, ushort[]>>();
                                gammaTablesDic.Value.Add("R", CommonHelper.ByteArrayToUshortArray(gammaTableRead1, false));
                                gammaTablesDic.Value.Add("G", CommonHelper.ByteArrayToUshortArray(gammaTableRead2, false));
                                gammaTablesDic.Value.Add("B", CommonHelper.ByteArrayToUshortArray(gammaTableRead3, false));
                                gammaTables = gammaTablesDic.Value;
                            }
                        }
                    }
                    #endregion
                }

                // When a poll found the scanner busy, resultJsonStr is not set here and the reply
                // carries whatever value args already held.
                if (!isScannerBusy)
                {
                    // The reply begins with a Result property; colour tables follow when EventRes
                    // is Success.
                    args.resultJsonStr = "{\"Result\":\"";
                    try
                    {
                        if (args.EventRes == ReplyPackageResult.Success)
                        {
                            // Serializing the dictionary gives an object such as
                            // {"R":[...],"G":[...],"B":[...]}.
                            string infoT = JsonConvert.SerializeObject(gammaTables); //Json格式转化型字符串
                            // Drops the leading brace; the next line drops the trailing one,
                            // leaving "R":[...],"G":[...],"B":[...].
                            string infoTs = infoT.Substring(1, infoT.Length - 1);
                            string info2 = infoTs.Substring(0, infoTs.Length - 1);

                            // Example result: {"Result":"Success","R":[...],"G":[...],"B":[...]} —
                            // the inner properties follow the Result property in one object.
                            args.resultJsonStr += args.EventRes.ToString() + "\"," + info2 + "}";
                        }
                        else
                        {
                            // Any non-Success result is reported as Failed, with no tables.
                            args.resultJsonStr += ReplyPackageResult.Failed.ToString() + "\"}";
                        }
                    }
                    catch
                    {
                        // A serialization exception gives Result ExceptionIn; the partial prefix
                        // already in resultJsonStr is reused, so the text stays well-formed.
                        args.resultJsonStr += ReplyPackageResult.ExceptionIn.ToString() + "\"}";
                    }
                }
            }

            #region 返回信息
            // The reply log line also always shows Success; the real outcome is in args.EventRes
            // and the JSON.
            info = ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Success) + "";
            this.UpdateRecv(info);
            // Sends EventRes with the JSON text and logs whether the transactor accepted it.
            this.UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", this._CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.resultJsonStr, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
            #endregion

        }

        /// <summary>
        /// Shows a solid colour over the requested pixel rectangle, on a black background, at the
        /// requested brightness. The lock-switch command is sent before the request is checked; a
        /// reply is returned only when the incoming request has Success.
        /// </summary>
        private void _CorrectionTransactor_PointToPointDisplayScreenEvent(object sender, PointToPointDisplayScreenEventArgs e, RecvRequestEventArgs recvRequestEventArgs)
        {
            // Columns and rows are inclusive bounds of the requested rectangle.
            byte bright = e.Bright; //亮度值
            int begPixCol = e.PixelArea.BegPixelCol;//开始像素列
            int begPixRow = e.PixelArea.BegPixelRow;//开始像素行
            int endPixCol = e.PixelArea.EndPixelCol;//结束像素列
            int endPixRow = e.PixelArea.EndPixelRow;//结束像素行
            DisplayColorType displayColorType = e.DisplayColorType; //显示颜色类型
            #region 记录请求值
            SystemLogCtrl.Debug("PointToPointDisplayScreenEvent");

            //关闭显示
            if (_ScreenInfo.Count > 0 && !this._coefManger.SendAllScreenLockSwitchCmd(false, 0, this._ScreenInfo))
            {

                // Only logged; a failed lock-switch command does not stop the display below.
                SystemLogCtrl.Info("Flase");
            }

            // Logs the received request with its communication result.
            string info = RecvInfo + "PointToPointDisplayScreenEvent" + ChangeCommuResultToString(e.EventRes) + "";
            this.UpdateRecv(info);

            // Any other incoming result shows nothing and returns no reply from this method.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                this.UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("StartPixRowColumn") + ": （" + begPixCol.ToString() + "," + begPixRow.ToString() + "）";
                this.UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("EndPixRowColumn") + ": （" + endPixCol.ToString() + "," + endPixRow.ToString() + "）";
                this.UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("DisplayColor");
                info += displayColorType.ToString();
                this.UpdateRecv(info);
                info = Frm_CorrectionConfig.GetLanguageInfo("Pattern");
                info += ZoneDisplayType.All.GetHashCode().ToString();
                this.UpdateRecv(info);
            #endregion

                #region 参数检查
                // An invalid rectangle for the current screen gives ParameterError and nothing is
                // shown, but the reply below is still sent.
                if (!CheckRequsetAreaValid(begPixCol, begPixRow, endPixCol, endPixRow, this._currentScreenIndex))
                {
                    SystemLogCtrl.Debug("CheckRequsetAreaValid = false");
                    e.EventRes = ReplyPackageResult.ParameterError;
                }
                #endregion
                else
                {
                    #region 红黑测试 
                    // Describes one colour zone: no edge lines, whole-area pattern, fixed colour
                    // instead of a brightness percentage.
                    ColorZoneInfo colorZoneInfo = new ColorZoneInfo();
                    colorZoneInfo.IsShowZoneEdgeLine = false; //不显示边缘黄白线
                    colorZoneInfo.DisplayMode = NetLocalDataChange.DisplayModeNetToZone(PatternType.all);
                    colorZoneInfo.Location = new Point(begPixCol, begPixRow);
                    // Bounds are inclusive, so columns 10 to 109 give a width of 100 pixels.
                    colorZoneInfo.Size = new Size(endPixCol - begPixCol + 1, endPixRow - begPixRow + 1);
                    colorZoneInfo.IsUseBrightPercent = false;
                    // The colour comes from the requested colour type scaled by the brightness
                    // byte.
                    colorZoneInfo.BackColor = NetLocalDataChange.NetColorToLocalColorNew(displayColorType, bright);
                    //展示接收到的屏的位置和颜色
                    ShowScreenByScreenInfo(true, Color.Black, colorZoneInfo, false);

                    // Success is reported once the zone has been handed to ShowScreenByScreenInfo.
                    e.EventRes = ReplyPackageResult.Success;

                    SystemLogCtrl.Debug("CheckRequsetAreaValid = true");

                    #endregion
                }
                // Logs the final result: Success or ParameterError.
                info = ResponseInfo + "PointToPointDisplayScreenEvent" + ChangeCommuResultToString(e.EventRes) + "";
                this.UpdateRecv(info);
                SystemLogCtrl.Debug("End");
                // The reply carries no data text, only EventRes.
                this._CorrectionTransactor.ReturnResultForMultiLayer(e.EventRes, string.Empty, recvRequestEventArgs);
            }
        }
    }
}
