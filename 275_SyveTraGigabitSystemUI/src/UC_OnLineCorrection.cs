/*
 * Answers requests from a correction client, which arrive through `_CorrectionTransactor` events,
 * and gathers correction coefficients for the selected pixel area. The requests handled here
 * cancel a bright/dark line coefficient upload, switch bright/dark line fixing on or off, read a
 * switch state, read R/G/B gamma tables and show a solid colour rectangle. Each handler logs
 * progress through `UpdateRecv`. It then finds its target from `_screenOperationMode`,
 * `_currentScreenIndex`, `_selectedPortName` and the display lists, and replies through
 * `ReturnResultForBrightDarkLine` or `ReturnResultForMultiLayer`. The set-fix-state handler and
 * its callback share `_setBrightDarkLineFixStateEventArgs` and an auto-reset event. The handler
 * must reset that event before sending, then wait on it, and the callback writes the result and
 * sets it.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.UI.SwitchOperation;

using Nova.Correct.CommonEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using Protocols = SyveTra.Correction;
using Nova.SiteManager;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Files;
using System.Drawing;
using Nova.Windows.Forms;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary> 
        /// 获取系数
        /// </summary>
        private List<BaseCoef> GetCoefs(string filePath, PixelArea2 header, CoefType2 coefType, CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile, out bool isFullScreenSelected)
        {
            // This false value survives only when the mode is neither Single nor
            // SuperDisplayBaseSet, because both branches pass the flag on to
            // GetAllSBSelectedAreaInfo as an out argument.
            isFullScreenSelected = false;
            // The Lazy creates its list on the first access to Value, and the return statement
            // reads Value. The caller therefore always gets a list, which is empty when no mode
            // branch runs.
            Lazy<List<BaseCoef>> list = new Lazy<List<BaseCoef>>();
            // Single mode yields exactly one coefficient object, for the screen at
            // _currentScreenIndex.
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardSelectedAreaInfo> sBSelectedAreaInfo = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, _ledDisplayList[_currentScreenIndex], out sBSelectedAreaInfo, out isFullScreenSelected);
                // The screen is described by a new LedScreenInfo that wraps the current display
                // and the selected port name. Unlike the super display branch, this branch does
                // not assign the coefficient's LedScreenInfo afterwards.
                list.Value.Add(CorrectionGlobal.GetCoefsFromAreaFile(filePath,coefType, sBSelectedAreaInfo, 
                    new LedScreenInfo { lEDDisplayInfo = _ledDisplayList[_currentScreenIndex], screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName } }
                    , readAreaCoefFromFile));
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedAreaDic = null;
                // In super display mode the selected areas come back grouped per screen, so one
                // coefficient object is produced for each screen key in the dictionary.
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, _phyDisplayInfo, out selectedAreaDic, out isFullScreenSelected);
                // Keys are reached by index through ElementAt, so the list order follows the
                // dictionary's enumeration order. Each index looks up the same key for the area
                // list, the file read and the tag.
                for (int i = 0; i < selectedAreaDic.Count; i++)
                {
                    BaseCoef coef = CorrectionGlobal.GetCoefsFromAreaFile(filePath,coefType, selectedAreaDic[selectedAreaDic.Keys.ElementAt(i)], selectedAreaDic.Keys.ElementAt(i), readAreaCoefFromFile);
                    // Tagging each coefficient with its screen lets later code tell which screen's
                    // scan boards the values belong to.
                    coef.LedScreenInfo = selectedAreaDic.Keys.ElementAt(i);
                    list.Value.Add(coef);
                }
            }
            return list.Value;
        }

        /// <summary>
        /// Same selection logic and result shape as GetCoefs, but the coefficients come from
        /// GetCoefsFromAreaFileNew, which takes no file path or reader delegate. Flag defaults, the
        /// empty-list case and per-screen tagging behave identically.
        /// </summary>
        private List<BaseCoef> GetCoefsNew(PixelArea2 header, CoefType2 coefType, out bool isFullScreenSelected)
        {
            isFullScreenSelected = false;
            Lazy<List<BaseCoef>> list = new Lazy<List<BaseCoef>>();
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardSelectedAreaInfo> sBSelectedAreaInfo = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, _ledDisplayList[_currentScreenIndex], out sBSelectedAreaInfo, out isFullScreenSelected);
                list.Value.Add(CorrectionGlobal.GetCoefsFromAreaFileNew(coefType, sBSelectedAreaInfo,
                    new LedScreenInfo { lEDDisplayInfo = _ledDisplayList[_currentScreenIndex], screen = new OneScreenInfoOfSupperDisplay { CommPortName = _selectedPortName } }
                    ));
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedAreaDic = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(header, _phyDisplayInfo, out selectedAreaDic, out isFullScreenSelected);
                for (int i = 0; i < selectedAreaDic.Count; i++)
                {
                    BaseCoef coef = CorrectionGlobal.GetCoefsFromAreaFileNew(coefType, selectedAreaDic[selectedAreaDic.Keys.ElementAt(i)], selectedAreaDic.Keys.ElementAt(i));
                    coef.LedScreenInfo = selectedAreaDic.Keys.ElementAt(i);
                    list.Value.Add(coef);
                }
            }
            return list.Value;
        }
        #region 
        /// <summary>
        /// 取消命令-亮暗线修正系数
        /// </summary>
        private void _CorrectionTransactor_cancelBrightDarkLineFixCoefUploadEvent(object sender, CancelBrightDarkLineFixCoefUploadEventArgs e)
        {
            UpdateRecv(GetLanguageString("BrightDarkLineFixCoefUploadCanceling"));
            // Timeout is only a starting value. The try or the catch always replaces it, so the
            // reply carries Success or Failed.
            ReplyPackageResult eventRes = ReplyPackageResult.Timeout;
            try
            {
                this.ExitUpload();
                eventRes = ReplyPackageResult.Success;
            }
            catch
            {
                // Any exception from ExitUpload is swallowed here and turned into a Failed reply
                // instead of escaping the event handler.
                eventRes = ReplyPackageResult.Failed;
            }
            // The reply goes out whether or not ExitUpload threw, so the client always learns the
            // outcome of its cancel request.
            _CorrectionTransactor.ReturnResultForBrightDarkLine(eventRes, LCTCommands.CancelBrightDarkLineFixCoefUpload);
            UpdateRecv(GetLanguageString("BrightDarkLineFixCoefUploadCancelled"));
        }

        #region 设置亮暗线修正开关状态

        private void _CorrectionTransactor_SetBrightDarkLineFixStateEvent(object sender, SetBrightDarkLineFixStateEventArgs e, RecvRequestEventArgs recvRequestEventArgs, Func<ReplyPackage, bool> sendReply)
        {
            // The args object is kept in a field so that SetBrightDarkLineFixStateResultHandle can
            // write the device result into the same object whose EventRes is later sent back.
            this._setBrightDarkLineFixStateEventArgs = e;
            // Resetting before any command is sent stops a signal left over from an earlier
            // request from satisfying the WaitOne that follows.
            this._autoResetEvent_setBrightDarkLineFixState.Reset();
            string str = RecvInfo + "SetBrightDarkLineFixState" + this.ChangeCommuResultToString(e.EventRes);
            UpdateRecv(str);
            // When the incoming EventRes is not Success, only the receive log is written and no
            // reply is sent to the client.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                UpdateRecv(str);
                str = this.GetLanguageString("BrightDarkLineFixState");
                str = str + (e.SetBrightDarkLineFixState == true ? this.GetLanguageString("Opened") : this.GetLanguageString("Closed"));
                UpdateRecv(str);
                Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> partAddrInfo;
                // On lookup failure the result handler is called directly with Failed. That
                // handler also sets the event, so the wait below returns at once and the Failed
                // result is replied.
                if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList,
                    _phyDisplayInfoList, this._currentScreenIndex, this._selectedPortName, out partAddrInfo))
                {
                    SetBrightDarkLineFixStateResultHandle(new ResultData { ReplyPackageResult = ReplyPackageResult.Failed });
                }
                else
                {
                    ILEDDisplayInfo ledDisplayInfo;
                    if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
                    {
                        ledDisplayInfo = _phyDisplayInfo.LedInfoDic.Values.ElementAt(0)[0];
                    }
                    else
                    {
                        ledDisplayInfo = _ledDisplayList[_currentScreenIndex];
                    }
                    // When the scanner function is not supported, the result becomes Illegal and
                    // control jumps to ReturnResult. This skips the 5000 ms wait and the switch
                    // control update.
                    if (!CorrectionGlobal.IsSupportNew(ScannerFunctionList.SetBrightDarkLineFixState))
                    {
                        _setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.Illegal;
                        UpdateRecv(GetLanguageString("DoNotSupportSetBrightDarkLineFixState") + "！");
                        goto ReturnResult;
                    }
                    // The result callback passed here is SetBrightDarkLineFixStateResultHandle,
                    // which stores the device result and releases the wait that follows.
                    SwitchOperation.BrightDarkLineFix.Instance().SetBrightDarkLineFixState(
                        e.SetBrightDarkLineFixState,
                        partAddrInfo,
                        _serverProxy, new Action<ResultData>(SetBrightDarkLineFixStateResultHandle), true);
                }
                //4.wait signal
                if (!this._autoResetEvent_setBrightDarkLineFixState.WaitOne(5000))
                    _setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.Timeout;
                //5.restore control to its reality state
                try
                {
                    // Only a successful result updates the on/off switch shown on the
                    // configuration form four parent levels up. If that chain does not reach a
                    // Frm_CorrectionConfig, the cast gives null, the call throws and the catch
                    // turns the result into Failed.
                    if (_setBrightDarkLineFixStateEventArgs.EventRes == ReplyPackageResult.Success)
                    {
                        ((this.Parent.Parent.Parent.Parent as Frm_CorrectionConfig) as Frm_CorrectionConfig).UpdateBrightDarkLineSwitchControlState(e.SetBrightDarkLineFixState);
                    }
                }
                catch
                {
                    _setBrightDarkLineFixStateEventArgs.EventRes = ReplyPackageResult.Failed;
                }
            // Both normal completion and the unsupported-function jump land here. The client is
            // told the final EventRes, and the log records whether that reply was delivered.
            ReturnResult:
                UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", (_CorrectionTransactor.ReturnResultForBrightDarkLine(_setBrightDarkLineFixStateEventArgs.EventRes, LCTCommands.SetBrightDarkLineFixState) ? GetLanguageString("Success") : GetLanguageString("Failure"))));
            }
        }
        /// <summary>
        /// Callback side of the handshake. It must write EventRes before calling Set, because the
        /// waiting handler reads EventRes as soon as the event is released.
        /// </summary>
        private void SetBrightDarkLineFixStateResultHandle(ResultData result)
        {
            _setBrightDarkLineFixStateEventArgs.EventRes = result.ReplyPackageResult;
            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SetBrightDarkLineFixState" + ChangeCommuResultToString(_setBrightDarkLineFixStateEventArgs.EventRes));
            _autoResetEvent_setBrightDarkLineFixState.Set();
        }
        #endregion
        #region 设置切换器通道

        private void _CorrectionTransactor_GetSwitchStateEvent(object sender, GetSwitchStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string str = RecvInfo + " GetSwitchStateEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(str);
            //读取屏幕信息
            ScreenGetPortEnum getPortRes;
            string commPort;
            ScanBoardRegionInfo scanBDRegionInfo;
            // GetScanPoint resolves which communication port and scan board (sender, port, connect
            // index) the current screen selection maps to. Both come back through out parameters.
            getPortRes = CorrectionGlobal.GetScanPoint(_serverProxy, this._screenOperationMode, this._currentScreenIndex, this._selectedPortName,
                this._ledDisplayList, this._phyDisplayInfoList, out commPort, out scanBDRegionInfo);
            // With an out-of-range screen position the request fails and no switch state is read.
            // args.SwitchState keeps its incoming value, which is still sent as text in the reply.
            if (getPortRes == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.Failed;
                string info = Frm_CorrectionConfig.GetLanguageInfo("ScreenPositionBeyond") + "！";
                str = "GetSwitchStateEvent：" + info;
                UpdateRecv(str);
            }
            else
            {
                // On any other GetScanPoint result EventRes keeps its incoming value. Only
                // SwitchState is filled from the device.
                args.SwitchState = CorrectionGlobal.GetSwitchState(_serverProxy, commPort,
                    scanBDRegionInfo.SenderIndex,
                    scanBDRegionInfo.PortIndex,
                    scanBDRegionInfo.ConnectIndex);
                // The log line has the form
                // "GetSwitchStateEvent：-port-sender-portIndex-connectIndex-【state】". For example,
                // sender 0, port 1 and connect 2 appear as "-0-1-2-".
                str = string.Format("{0}-{1}-{2}-{3}-{4}-【{5}】",
                "GetSwitchStateEvent：",
                commPort,
                scanBDRegionInfo.SenderIndex,
                scanBDRegionInfo.PortIndex,
                scanBDRegionInfo.ConnectIndex,
                args.SwitchState);
                UpdateRecv(str);
            }
            str = ResponseInfo + " GetSwitchStateEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(str);
            // The switch state is returned as its ToString text in the reply payload, together
            // with the EventRes decided above.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", (_CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.SwitchState.ToString(), recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure"))));
        }
        #endregion

        #region 获取伽马表
        /// <summary>
        /// 获取伽马表
        /// </summary>
        private uint[] GetGammaTable(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBDRegionInfo, object[] exArgs1, object[] exArgs2)
        {
            // A missing scan board yields null instead of a table. The 22bit branch of the gamma
            // handler adds that null as the channel's value.
            if (scanBDRegionInfo == null)
            {
                return null;
            }
            else
            {
                // Two reads are made with the two caller-supplied argument sets: the first gives
                // the lower 16 bits of each entry, the second the upper 16 bits.
                byte[] lowBytes = CorrectionGlobal.GetGammaTable(_serverProxy, commPort,
                    scanBDRegionInfo.SenderIndex,
                    scanBDRegionInfo.PortIndex,
                    scanBDRegionInfo.ConnectIndex, exArgs1);
                byte[] highBytes = CorrectionGlobal.GetGammaTable(_serverProxy, commPort,
                    scanBDRegionInfo.SenderIndex,
                    scanBDRegionInfo.PortIndex,
                    scanBDRegionInfo.ConnectIndex, exArgs2);
                // Each 32-bit entry is built from two little-endian byte pairs. For example, low
                // bytes 0x34,0x12 and high bytes 0x78,0x56 at j give 0x56781234.
                uint[] gammaTable = new uint[256];
                // j advances by 2 per entry, so 256 entries consume bytes 0 to 511 of each array.
                // Both reads must return at least 512 bytes.
                for (int i = 0, j = 0; i < 256; j += 2, i++)
                {
                    gammaTable[i] = (uint)lowBytes[j] | (((uint)lowBytes[j + 1]) << 8)
                           | (((uint)highBytes[j]) << 16) | (((uint)highBytes[j + 1]) << 24);
                }
                return gammaTable;
            }
        }

        private void _CorrectionTransactor_GetGammaTableEvent(object sender, GetGammaTableEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            // The opening log always reports Success, whatever EventRes the request arrived with.
            string str = RecvInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Success);
            UpdateRecv(str);
            //读取屏幕信息
            string infoResult = string.Empty;
            ScreenGetPortEnum getPortRes;
            string commPort;
            ScanBoardRegionInfo scanBDRegionInfo;
            getPortRes = CorrectionGlobal.GetScanPoint(_serverProxy, this._screenOperationMode, this._currentScreenIndex, this._selectedPortName,
                this._ledDisplayList, this._phyDisplayInfoList, out commPort, out scanBDRegionInfo);
            // An out-of-range position or a missing scan board marks the request Failed and skips
            // every device read. resultJsonStr is not assigned in this method on these paths.
            if (getPortRes == ScreenGetPortEnum.IndexOut)
            {
                args.EventRes = ReplyPackageResult.Failed;
                infoResult = Frm_CorrectionConfig.GetLanguageInfo("ScreenPositionBeyond") + "！";
                UpdateRecv(ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Failed) + "(" + infoResult + ")");
            }
            else if (scanBDRegionInfo == null)
            {
                args.EventRes = ReplyPackageResult.Failed;
                infoResult = Frm_CorrectionConfig.GetLanguageInfo("ReadScreenIsNull") + "！";
                UpdateRecv(ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Failed) + "(" + infoResult + ")");
            }
            else
            {
                // The resolved target is logged as port-sender-portIndex-connectIndex before any
                // gamma read.
                infoResult = string.Format("{0}-{1}-{2}-{3}", commPort, scanBDRegionInfo.SenderIndex, scanBDRegionInfo.PortIndex, scanBDRegionInfo.ConnectIndex);
                UpdateRecv(infoResult);
                //读取gamma
                Object result = null;
                //已开启22bit功能取高26位
                if (CorrectionGlobal.IsXbitEffectOpen(_serverProxy,
                        commPort,
                    scanBDRegionInfo.SenderIndex,
                    scanBDRegionInfo.PortIndex,
                    scanBDRegionInfo.ConnectIndex, 0))
                {
                    // In this branch each colour gets a 256-entry uint table combined from a low
                    // and a high read. The dictionary keys are "R", "G" and "B".
                    Lazy<Dictionary<string, uint[]>> gammaTableDic = new Lazy<Dictionary<string, uint[]>>();
                    gammaTableDic.Value.Add("R", GetGammaTable(_serverProxy, commPort, scanBDRegionInfo, new object[] { 704643072, "GetRedGammaTable_Low", 512 }, new object[] { 704645120, "GetRedGammaTable_High", 512 }));
                    gammaTableDic.Value.Add("G", GetGammaTable(_serverProxy, commPort, scanBDRegionInfo, new object[] { 704643584, "GetGreenGammaTable_Low", 512 }, new object[] { 704645632, "GetGreenGammaTable_High", 512 }));
                    gammaTableDic.Value.Add("B", GetGammaTable(_serverProxy, commPort, scanBDRegionInfo, new object[] { 704644096, "GetBlueGammaTable_Low", 512 }, new object[] { 704646144, "GetBlueGammaTable_High", 512 }));
                    result = gammaTableDic.Value;
                }
                else
                {
                    // The position is built only so the busy polling below can address the same
                    // scan board. Its ScanBdIndex is the region's ConnectIndex.
                    ScanBoardPosition scanBDPosition = new ScanBoardPosition();
                    scanBDPosition.SenderIndex = scanBDRegionInfo.SenderIndex;
                    scanBDPosition.PortIndex = scanBDRegionInfo.PortIndex;
                    scanBDPosition.ScanBdIndex = scanBDRegionInfo.ConnectIndex;

                    infoResult = scanBDPosition.SenderIndex.ToString() + "-" + scanBDPosition.PortIndex.ToString() + "-" + scanBDPosition.ScanBdIndex.ToString();
                    byte[] gammaBytes = null;
                    byte[] gammaBytesGreen = null;
                    byte[] gammaBytesBlue = null;

                    SystemLogCtrl.Info(string.Format("发送卡-网口-接收卡:" + infoResult));
                    SystemLogCtrl.Info("22bit：未开启");
                    SystemLogCtrl.Info(string.Format("读取gamma表：ReadRedGammaTable: " + ConstValue.TEMP_GAMMA_FILE));

                    //读取前轮询不为忙碌则读取
                    bool blScan = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, commPort, scanBDPosition, 60 * 1000);
                    // If the scan board is not free within 60,000 ms, the request fails and
                    // control jumps to ReturnResult. The remaining reads and the JSON building are
                    // skipped.
                    if (!blScan)
                    {
                        args.EventRes = ReplyPackageResult.Failed;
                        SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                        goto ReturnResult;
                    }
                    // The red table is read first, through the temporary gamma file.
                    byte[] ret = CorrectionGlobal.CommonSendCommand_File(_serverProxy, commPort,
                         scanBDRegionInfo.SenderIndex,
                         scanBDRegionInfo.PortIndex,
                        scanBDRegionInfo.ConnectIndex,
                        83886080, //ONLINE_CORRECTION_READGAMMA_ADDR
                        "ReadRedGammaTable",
                        512,
                        ConstValue.TEMP_GAMMA_FILE);


                    // A null or empty red read is replaced by a computed gamma 2.8 curve,
                    // converted to bytes. Red therefore always has data for the green and blue
                    // fallbacks below.
                    if (ret == null || ret.Length == 0)
                    {
                        SystemLogCtrl.Info("读取gamma表：ReadRedGammaTable: 读取失败，返回标准gamma2.8");
                        int[] fileData;
                        GammaFileCreator.CountGammaCurve(out fileData, 2.8f);
                        gammaBytes = GetGammaTable(fileData);
                    }
                    else
                    {
                        gammaBytes = ret;
                        SystemLogCtrl.Info("读取gamma表：ReadRedGammaTable: 成功");
                    }

                    SystemLogCtrl.Info(string.Format("读取gamma表：ReadGreenGammaTable: " + ConstValue.TEMP_GREEN_GAMMA_FILE));
                    // Polling is repeated before every read, each time with its own 60,000 ms
                    // limit, so a busy board between reads also ends the request as Failed.
                    blScan = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, commPort, scanBDPosition, 60 * 1000);
                    if (!blScan)
                    {
                        args.EventRes = ReplyPackageResult.Failed;
                        SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                        goto ReturnResult;
                    }

                    byte[] ret1 = CorrectionGlobal.CommonSendCommand_File(_serverProxy, commPort,
                        scanBDRegionInfo.SenderIndex,
                        scanBDRegionInfo.PortIndex,
                        scanBDRegionInfo.ConnectIndex,
                        83886592, //ONLINE_CORRECTION_READGGAMMA_ADDR
                        "ReadGreenGammaTable",
                        512,
                        ConstValue.TEMP_GREEN_GAMMA_FILE);


                    // A failed green read reuses the red bytes, which may themselves be the
                    // computed 2.8 fallback. The response then still contains three channels.
                    if (ret1 == null || ret1.Length == 0)
                    {
                        gammaBytesGreen = gammaBytes;
                        SystemLogCtrl.Info("读取gamma表：ReadGreenGammaTable: 失败");
                    }
                    else
                    {
                        gammaBytesGreen = ret1;
                        SystemLogCtrl.Info("读取gamma表：ReadGreenGammaTable: 成功");
                    }

                    SystemLogCtrl.Info(string.Format("读取gamma表：ReadBlueGammaTable: " + ConstValue.TEMP_BLUE_GAMMA_FILE));

                    blScan = CorrectionGlobal.CheckRandomScannerIsFree(this._serverProxy, commPort, scanBDPosition, 60 * 1000);
                    if (!blScan)
                    {
                        args.EventRes = ReplyPackageResult.Failed;
                        SystemLogCtrl.Info("轮询失败：接收卡忙绿 ");
                        goto ReturnResult;
                    }
                    byte[] ret2 = CorrectionGlobal.CommonSendCommand_File(_serverProxy, commPort,
                     scanBDRegionInfo.SenderIndex,
                     scanBDRegionInfo.PortIndex,
                     scanBDRegionInfo.ConnectIndex,
                     83887104, //ONLINE_CORRECTION_READGBAMMA_ADDR
                     "ReadBlueGammaTable",
                     512,
                     ConstValue.TEMP_BLUE_GAMMA_FILE);


                    // A failed blue read falls back to the red bytes in the same way as green.
                    if (ret2 == null || ret2.Length == 0)
                    {
                        gammaBytesBlue = gammaBytes;
                        SystemLogCtrl.Info("读取gamma表：ReadBlueGammaTable: 失败");
                    }
                    else
                    {
                        gammaBytesBlue = ret2;
                        SystemLogCtrl.Info("读取gamma表：ReadBlueGammaTable: 成功");
                    }
                    // In this branch the byte arrays are converted to ushort arrays. The client
                    // receives the same "R", "G" and "B" keys as in the 22bit branch, but with
                    // 16-bit element values instead of 32-bit ones.
                    Lazy<Dictionary<string, ushort[]>> gammaTableDic = new Lazy<Dictionary<string, ushort[]>>();
                    gammaTableDic.Value.Add("R", Nova.Lct.Framework.Common.CommonHelper.ByteArrayToUshortArray(gammaBytes));
                    gammaTableDic.Value.Add("G", Nova.Lct.Framework.Common.CommonHelper.ByteArrayToUshortArray(gammaBytesGreen));
                    gammaTableDic.Value.Add("B", Nova.Lct.Framework.Common.CommonHelper.ByteArrayToUshortArray(gammaBytesBlue));
                    result = gammaTableDic.Value;
                }

                // The reply JSON is assembled by hand: it opens an object with a Result member,
                // and the channel data is spliced in after it.
                args.resultJsonStr = "{\"Result\":\"";
                try
                {
                    if (args.EventRes == ReplyPackageResult.Success)
                    {
                        // Serializing the dictionary gives text such as
                        // {"R":[...],"G":[...],"B":[...]}. Dropping the first and last characters
                        // leaves "R":[...],"G":[...],"B":[...], which yields
                        // {"Result":"Success","R":[...],"G":[...],"B":[...]}.
                        string resultStr = JsonConvert.SerializeObject(result);
                        string first = resultStr.Substring(1);
                        string second = first.Substring(0, first.Length - 1);
                        args.resultJsonStr += args.EventRes.ToString() + "\"," + second + "}";
                    }
                    else
                    {
                        // When EventRes is not Success, no table data is sent and the Result
                        // member reads ExceptionIn.
                        args.resultJsonStr += ReplyPackageResult.ExceptionIn.ToString() + "\"}";
                    }
                }
                catch
                {
                    // A serialization failure produces {"Result":"Failed"}. The string is appended
                    // only after serialization has succeeded, so no partial data precedes it.
                    args.resultJsonStr += ReplyPackageResult.Failed.ToString() + "\"}";
                }
            }

        // Reached by falling through or by a busy-poll jump. The reply always carries the current
        // EventRes and resultJsonStr.
        ReturnResult:
            str = ResponseInfo + " GetGammaTableEvent " + ChangeCommuResultToString(ReplyPackageResult.Success);
            UpdateRecv(str);
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", (_CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.resultJsonStr, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure"))));
        }
        #endregion
        #region 点对点显示屏幕
        private void _CorrectionTransactor_PointToPointDisplayScreenEvent(object sender, PointToPointDisplayScreenEventArgs e, RecvRequestEventArgs recvRequestEventArgs)
        {
            byte bright = e.Bright;
            int begPixCol = e.PixelArea.BegPixelCol;
            int begPixRow = e.PixelArea.BegPixelRow;
            int endPixCol = e.PixelArea.EndPixelCol;
            int endPixRow = e.PixelArea.EndPixelRow;
            Protocols.DisplayColorType displayColorType = e.DisplayColorType;
            SystemLogCtrl.Debug("PointToPointDisplayScreenEvent");

            // Before anything else, a lock switch command with false is sent to every screen in
            // _ScreenInfo, but only when that list has entries. A failure is only logged and does
            // not stop the request.
            if (_ScreenInfo.Count > 0)
            {
                if (!_coefManger.SendAllScreenLockSwitchCmd(false, (byte)0, _ScreenInfo))
                {
                    SystemLogCtrl.Info("Flase");
                }
            }


            string str = RecvInfo + "PointToPointDisplayScreenEvent" + ChangeCommuResultToString(e.EventRes);
            UpdateRecv(str);
            // The area is validated, displayed and replied to only when the request arrived with
            // Success. Otherwise nothing is sent back.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("StartPixRowColumn") + ": （" + begPixCol.ToString() + "," + begPixRow.ToString() + "）";
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("EndPixRowColumn") + ": （" + endPixCol.ToString() + "," + endPixRow.ToString() + "）";
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("DisplayColor");
                str += displayColorType.ToString();
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("Pattern");
                str += ZoneDisplayType.All.GetHashCode().ToString();
                UpdateRecv(str);

                // An area that fails validation against the current screen is answered with
                // ParameterError, and nothing is displayed.
                if (!CheckRequsetAreaValid(begPixCol, begPixRow, endPixCol, endPixRow, this._currentScreenIndex))
                {
                    SystemLogCtrl.Debug("CheckRequsetAreaValid = false");
                    e.EventRes = ReplyPackageResult.ParameterError;
                }
                else
                {
                    ColorZoneInfo info = new ColorZoneInfo();
                    info.IsShowZoneEdgeLine = false;
                    info.DisplayMode = NetLocalDataChange.DisplayModeNetToZone(PatternType.Gray);
                    info.Location = new Point(begPixCol, begPixRow);
                    // The end column and row are inclusive, so columns 10 to 19 and rows 0 to 4
                    // give a 10 by 5 zone.
                    info.Size = new Size((endPixCol - begPixCol + 1), (endPixRow - begPixRow + 1));
                    info.IsUseBrightPercent = false;
                    // The zone colour is built from the requested colour type and the bright byte,
                    // and brightness percentage scaling is turned off above.
                    info.BackColor = NetLocalDataChange.NetColorToLocalColorNew(displayColorType, bright);
                    // The zone is shown with Black passed as the colour argument next to it, and
                    // no edge line is drawn.
                    ShowScreenByScreenInfo(true, System.Drawing.Color.Black, info, false);

                    e.EventRes = ReplyPackageResult.Success;
                    SystemLogCtrl.Debug("CheckRequsetAreaValid = true");
                }

                // The response log and the reply both use the EventRes chosen above, either
                // ParameterError or Success, with an empty payload.
                str = ResponseInfo + "PointToPointDisplayScreenEvent" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(str);
                SystemLogCtrl.Debug("End");
                //发送应答结果
                _CorrectionTransactor.ReturnResultForMultiLayer(e.EventRes, String.Empty, recvRequestEventArgs);
            }
        }
        #endregion
        #endregion
    }
}
