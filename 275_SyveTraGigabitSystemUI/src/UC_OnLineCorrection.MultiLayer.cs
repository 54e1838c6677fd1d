/*
 * Handles multi-layer correction requests that a correction client sends through
 * _CorrectionTransactor, along with effect-switch and display-return requests, for the online
 * correction control. Four of the handlers share one pattern. Each keeps the request's event args
 * in a field and writes progress through UpdateRecv. It then starts an asynchronous send whose
 * result callback writes EventRes into that field and sets a matching AutoResetEvent. The handler
 * blocks on that event with a timeout and finally passes EventRes back with
 * ReturnResultForMultiLayer. Because a handler and its callback share one field and one event, the
 * callback must write EventRes before calling Set. The effect-switch and display-return handlers
 * call helpers and reply without waiting on an event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Nova.Lct.Framework.Common;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.SwitchOperation;
using Nova.SiteManager;
using Nova.Coefficient;
using SyveTra.Message.Client;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SenderHWScreenParam = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.SenderHWScreenParam;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {

        #region CP_MULTILAYER_CORRECTION_COEFUPLOAD_EVEN

        /// <summary>
        /// Runs a two-stage upload driven by the header of the file at args.FilePath. The first
        /// stage sends the header's gray scale and interval lists and waits up to five minutes. The
        /// second stage builds coefficients for the header's pixel area, runs a CompositeCoefUpload
        /// and waits up to _coefUploadMaxWaitTime. Both stages signal the same AutoResetEvent. Each
        /// WaitOne consumes one Set, so the second wait needs a fresh Set from
        /// SetUploadResult_MultiLayerCorrection. A reply is sent to the client on every path.
        /// </summary>
        private void _CorrectionTransactor_MultiLayerCorrectionCoefUploadEvent(object sender, MultiLayerCorrectionCoefUploadEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string FullGrayScale = Frm_CorrectionConfig.GetLanguageInfo("FullGrayScale");

            // Stored in a field because the send callback and SetUploadResult_MultiLayerCorrection
            // run outside this method. They write their results into this same object, and its
            // EventRes is what gets returned to the client at the end.
            _multiLayerCorrectionCoefUploadEventArgs = args;
            string str = RecvInfo + " multiLayerCorrectionCoefUpload " + ChangeCommuResultToString(ReplyPackageResult.Success);
            UpdateRecv(str);

            // The byte count passed is Marshal.SizeOf of the header struct, so the file must begin
            // with at least that many bytes laid out as MultiLayerAreaCoefFileHeader.
            MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(args.FilePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));

            //发送灰阶
            CorrectionGlobal.CommonSend(_serverProxy,
                            CorrectionGlobal.ScreenOperationMode,
                            _ledDisplayList,
                            _phyDisplayInfoList,
                            _currentScreenIndex,
                            _selectedPortName,
                            CorrectionGlobal.UploadGaryInfo,
                            new object[] { multiLayerAreaCoefFileHeader.GrayScaleList, multiLayerAreaCoefFileHeader.GrayIntervalList },
                            (ResultData result) =>
                            {

                                // Writes the result before Set, because the waiting thread reads
                                // EventRes as soon as it wakes.
                                _multiLayerCorrectionCoefUploadEventArgs.EventRes = result.ReplyPackageResult;
                                _autoResetEvent_multiLayerCorrectionCoefUpload.Set();

                            },
                            GetLanguageString("UploadGrayDcaleGrayscale"));

            UpdateRecv(GetLanguageString("UploadGrayDcaleGrayscalePleaseWait"));

            // 5 * 60 * 1000 = 300000 ms, which is five minutes. On timeout EventRes becomes
            // Timeout, the whole coefficient stage is skipped and control goes straight to the
            // reply.
            if (!_autoResetEvent_multiLayerCorrectionCoefUpload.WaitOne(5 * 60 * 1000))
            {
                _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.Timeout;
                UpdateRecv(GetLanguageString("UploadGrayDcaleGrayscaleTimeOut"));
            }
            else
            {
                bool writebitp;
                // The returned list must hold at least one coefficient, because baseCoefs1[0] is
                // read below to pick the single-coefficient upload implementation.
                var baseCoefs1 = GetCoefsNew(multiLayerAreaCoefFileHeader.PixelArea, CoefType2.MultiLayerBrightCorrection,out writebitp);
                // These CorrectionGlobal values are shared state; they mark the data source as
                // this file before the upload is started further down.
                CorrectionGlobal.SourcesType = DataSourcesType.File;

                CorrectionGlobal.FilePath = args.FilePath;
                // The four pixel-area bounds are read only to be written to the log lines that
                // follow.
                int startX = multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol;
                int startY = multiLayerAreaCoefFileHeader.PixelArea.BegPixelRow;
                int endX = multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol;
                int endY = multiLayerAreaCoefFileHeader.PixelArea.EndPixelRow;



                str = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("StartColumnIndex");
                str += startX.ToString();
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("StartRowIndex");
                str += startY.ToString();
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("EndColumnIndex");
                str += endX.ToString();
                UpdateRecv(str);
                str = Frm_CorrectionConfig.GetLanguageInfo("EndRowIndex");
                str += endY.ToString();
                UpdateRecv(str);

                str = ResponseInfo + " multiLayerCorrectionCoefUpload " + ChangeCommuResultToString(ReplyPackageResult.Success);
                UpdateRecv(str);

                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + FullGrayScale + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactor") + "......");

                _multiLayerBrightCoefUpload = new CompositeCoefUpload();
                if (_multiLayerBrightCoefUpload == null)
                {
                    _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.Illegal;
                    UpdateRecv(FullGrayScale + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactorNotUploadMode") + ": : " + _uploadMode.ToString() + "！");
                }
                else
                {
                    // For an enum backed by int, GetHashCode returns the numeric value, so
                    // _uploadMode reaches GetEnum as text such as "1" and maps to the UploadMode
                    // member with the same number.
                    _multiLayerBrightCoefUpload.UploadMode = CommonHelper.GetEnum<UploadMode>(_uploadMode.GetHashCode().ToString());
                    // These two subscriptions are removed again in ExitUpload_MultiLayerCorrection
                    // when the upload finishes through its result method.
                    _multiLayerBrightCoefUpload.CoefUploadProcessingInfo += _coefUpload_CoefUploadProcessingInfo;
                    _multiLayerBrightCoefUpload.CoefUploadPercentChanged += _coefUpload_CoefUploadPercentChanged;
                    _multiLayerBrightCoefUpload.ServerProxy = _serverProxy;
                    // All coefficients are handed over as a single group under key 0.
                    _multiLayerBrightCoefUpload.InitCoef(new Dictionary<byte, List<BaseCoef>>() { { 0, baseCoefs1 } });
                    // SetUploadResult_MultiLayerCorrection is the completion path. It stops and
                    // releases the upload, stores the result and sets the event that the wait
                    // below blocks on.
                    _multiLayerBrightCoefUpload.SetUploadResultMethod(SetUploadResult_MultiLayerCorrection);

                    // The layer count is derived from the header's gray scale list and assigned to
                    // the implementation chosen for this coefficient type before Start is called.
                    MultiLayerBrightCorrectionSingleCoefUploadImp multiLayerBright = SingleCoefUploadImpFactory.GetImplement(baseCoefs1[0].GetCoefType(), CustomType.NotCustom) as MultiLayerBrightCorrectionSingleCoefUploadImp;
                    multiLayerBright.MultiLayerCorrectionLayerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(multiLayerAreaCoefFileHeader.GrayScaleList);

                    _multiLayerBrightCoefUpload.Start();
                    // The second wait on the shared event ends when the upload's result method
                    // calls Set, or after _coefUploadMaxWaitTime milliseconds, in which case
                    // Timeout is reported.
                    if (!_autoResetEvent_multiLayerCorrectionCoefUpload.WaitOne(_coefUploadMaxWaitTime))
                    {
                        _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.Timeout;
                        UpdateRecv(FullGrayScale + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactorUploadTimeout") + "！");
                    }
                }
            }

            // Reached from the timeout path and the upload path alike. The Success or Failure word
            // in the log comes from the bool that ReturnResultForMultiLayer returns, not from
            // EventRes itself.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(_multiLayerCorrectionCoefUploadEventArgs.EventRes, string.Empty, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Completion callback for the multi-layer upload. It releases the upload first, then logs
        /// and stores the result, and calls Set last so the waiting handler reads the final
        /// EventRes.
        /// </summary>
        public void SetUploadResult_MultiLayerCorrection(ResultData result)
        {
            ExitUpload_MultiLayerCorrection();
            UpdateRecv(result.ResultMsg);
            _multiLayerCorrectionCoefUploadEventArgs.EventRes = result.ReplyPackageResult;


            _autoResetEvent_multiLayerCorrectionCoefUpload.Set();
        }

        private void ExitUpload_MultiLayerCorrection()
        {
            // Unsubscribing and stopping happen only while the upload still runs; a stopped upload
            // is left as is.
            if (_multiLayerBrightCoefUpload != null && !_multiLayerBrightCoefUpload.IsStopped())
            {
                _multiLayerBrightCoefUpload.CoefUploadProcessingInfo -= _coefUpload_CoefUploadProcessingInfo;
                _multiLayerBrightCoefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;

                _multiLayerBrightCoefUpload.Stop();

            }

            // Cleared in every case, so a later request builds a new CompositeCoefUpload, and a
            // second call finds null and does nothing.
            _multiLayerBrightCoefUpload = null;
        }


        /// <summary>
        /// Same completion pattern for the ordinary correction upload. ExitUpload runs first, then
        /// the result goes into _correctUploadEventArgs, and _autoResetEvent_correctUpload is set
        /// last.
        /// </summary>
        public void SetUploadResult_uploadCorrection(ResultData result)
        {
            ExitUpload();
            UpdateRecv(result.ResultMsg);
            _correctUploadEventArgs.EventRes = result.ReplyPackageResult;
            _autoResetEvent_correctUpload.Set();
        }

        #region CorrectionTransactor_.SetMultiLayerCorrectionStateEvent

        /// <summary>
        /// A switch counts as opened only when every bit of its MultiLayerSwitchType value is set
        /// in state. For example, a state holding the Bright bit but not the Chorma bit yields
        /// "[Brightness]Opened [Chroma]Closed" in the current language.
        /// </summary>
        private string GetMultiLayerCorrectionStateInfo(long state)
        {
            string stateInfo = string.Empty;

            stateInfo += "[" + Frm_CorrectionConfig.GetLanguageInfo("Brightness") + "]" +
                    (((state & (int)MultiLayerSwitchType.Bright) == ((int)MultiLayerSwitchType.Bright)) ?
                     GetLanguageString("Opened") : GetLanguageString("Closed"));

            stateInfo += " ";

            stateInfo += "[" + Frm_CorrectionConfig.GetLanguageInfo("Chroma") + "]" +
                    (((state & (int)MultiLayerSwitchType.Chorma) == ((int)MultiLayerSwitchType.Chorma)) ?
                     GetLanguageString("Opened") : GetLanguageString("Closed"));

            return stateInfo;
        }

        /// <summary>
        /// Handles a request to set the multi-layer correction switches. It logs the requested
        /// state, resolves send addresses, checks hardware support and passes state to
        /// MultiLayerCorrection, then waits up to 20 seconds. When e.EventRes is not Success,
        /// nothing in the body runs and no reply is sent.
        /// </summary>
        private void _CorrectionTransactor_SetMultiLayerCorrectionStateEvent(object sender,
                                                        SetMultiLayerCorrectionStateEventArgs e,
                                                        RecvRequestEventArgs recvRequestEventArgs)
        {
            _setMultiLayerCorrectionStateEventArgs = e;
            long state = e.State;

            string str = RecvInfo + "SetMultiLayerCorrectionState" + ChangeCommuResultToString(e.EventRes);
            UpdateRecv(str);

            if (e.EventRes == ReplyPackageResult.Success)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：开始 ");

                str = Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo");
                UpdateRecv(str);

                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE： "+str);

                str = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + "：";
                str += GetMultiLayerCorrectionStateInfo(state);
                UpdateRecv(str);

                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE： "+str);

                Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> sendPartAddr;
                // The out map is keyed by port name, and each entry maps a display to its port
                // addresses; it is what the switch operation below sends to.
                if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName, out sendPartAddr))
                {
                    // The result handler is called directly here and sets the event at once, so
                    // the WaitOne just below returns immediately and EventRes stays Failed rather
                    // than becoming Timeout.
                    SetMultiLayerCorrectionStateResultHandle(new ResultData() { ReplyPackageResult = ReplyPackageResult.Failed });
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：获取屏体信息失败！ ");

                    if (!_autoResetEvent_setMultiLayerCorrectionState.WaitOne(20 * 1000))
                        _setMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Timeout;
                }
                else
                {
                    ILEDDisplayInfo ledDisplayInfo;
                    if (_screenOperationMode == ScreenOperationMode.Comb)
                    {
                        ledDisplayInfo = _phyDisplayInfo.LedInfoDic.Values.ElementAt(0)[0];
                    }
                    else
                    {
                        ledDisplayInfo = _ledDisplayList[_currentScreenIndex];
                    }

                    // Without MultiLayerCorrection support, the request is answered Illegal
                    // without sending anything or waiting.
                    if (!CorrectionGlobal.IsSupportNew(ScannerFunctionList.MultiLayerCorrection))
                    {
                        _setMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Illegal;
                        UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("DoNotSupportSetMultiLayerCorrectionState") + "！");
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：设置多层校正开关不支持！ ");
                    }
                    else
                    {
                        //set all state
                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("*****************************************CP_SET_MULTILAYER_CORRECTION_STATE循环下发开始*********************************************");
                        // The callback is SetMultiLayerCorrectionStateResultHandle, which stores
                        // the result and sets _autoResetEvent_setMultiLayerCorrectionState. The
                        // wait below gives it 20 * 1000 = 20000 ms before the result becomes
                        // Timeout.
                        SwitchOperation.MultiLayerCorrection.Instance().SetMultiLayerCorrectionState(state, sendPartAddr, _serverProxy, SetMultiLayerCorrectionStateResultHandle);

                        SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("=======================================CP_SET_MULTILAYER_CORRECTION_STATE循环下发结束==============================================");
                        //异步通讯 等待结果返回
                        if (!_autoResetEvent_setMultiLayerCorrectionState.WaitOne(20 * 1000))
                            _setMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Timeout;
                    }
                }

                // Sent after every branch inside the Success block: Failed, Illegal, Timeout or
                // the result the callback stored.
                UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForMultiLayer(
                    _setMultiLayerCorrectionStateEventArgs.EventRes, string.Empty, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：结束 ");
            }
        }

        /// <summary>
        /// Result callback shared by both branches of the state handler. It writes EventRes before
        /// Set so the waiting handler never reads a stale value.
        /// </summary>
        private void SetMultiLayerCorrectionStateResultHandle(ResultData result)
        {
            _setMultiLayerCorrectionStateEventArgs.EventRes = result.ReplyPackageResult;
            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SetMultiLayerCorrectionState" + ChangeCommuResultToString(_setMultiLayerCorrectionStateEventArgs.EventRes));
            _autoResetEvent_setMultiLayerCorrectionState.Set();
        }

        #endregion

        #region _SolidMultiLayerCorrectionStateEvent

        /// <summary>
        /// Handles a request to save the current switch state to the hardware. It sends
        /// SaveSwitchToHW with no parameters through CommonSend and waits up to 60 seconds for
        /// SolidMultiLayerCorrectionStateResultHandle.
        /// </summary>
        private void _CorrectionTransactor_SolidMultiLayerCorrectionStateEvent(object sender,
                                                        SolidMultiLayerCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            _solidMultiLayerCorrectionStateEventArgs = args;
            string str = RecvInfo + "SolidMultiLayerCorrectionState" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(str);
            // Only a Success request sends the save command; the wait on
            // _autoResetEvent_solidMultiLayerCorrectionState and the reply that follow run in both
            // cases.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                CorrectionGlobal.CommonSend(_serverProxy,
                       CorrectionGlobal.ScreenOperationMode,
                       _ledDisplayList,
                       _phyDisplayInfoList,
                       _currentScreenIndex,
                       _selectedPortName,
                       CorrectionGlobal.SaveSwitchToHW,
                       null,
                       SolidMultiLayerCorrectionStateResultHandle,
                       Frm_CorrectionConfig.GetLanguageInfo("SolidMultiLayerCorrectionState"));
            }

            //等待结果事件
            if (!_autoResetEvent_solidMultiLayerCorrectionState.WaitOne(60 * 1000))
                _solidMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Timeout;

            // The reply carries either the callback's result or Timeout after 60 * 1000 = 60000
            // ms.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForMultiLayer(
                _solidMultiLayerCorrectionStateEventArgs.EventRes, string.Empty, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Stores the save result, then sets the event that the solid-state handler is waiting on.
        /// </summary>
        private void SolidMultiLayerCorrectionStateResultHandle(ResultData result)
        {
            _solidMultiLayerCorrectionStateEventArgs.EventRes = result.ReplyPackageResult;
            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SolidMultiLayerCorrectionState" + ChangeCommuResultToString(_solidMultiLayerCorrectionStateEventArgs.EventRes));
            _autoResetEvent_solidMultiLayerCorrectionState.Set();
        }
        #endregion

        #region CorrectionTransactor_.SolidMultiLayerCorrectionCoefEvent

        /// <summary>
        /// Handles a request to write the multi-layer coefficients to flash with
        /// SaveMultiLayerCorrectionCoefsToFlash. It allows 5 * 60 * 1000 = 300000 ms for the reply,
        /// against 60000 ms for the switch-state save.
        /// </summary>
        private void _CorrectionTransactor_SolidMultiLayerCorrectionCoefEvent(object sender,
                                                        SolidMultiLayerCorrectionCoefEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            _solidMultiLayerCorrectionCoefEventArgs = args;
            string str = RecvInfo + "SolidMultiLayerCorrectionCoef" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(str);
            // As with the state save, only a Success request sends; the wait and reply below run
            // for every request.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                CorrectionGlobal.CommonSend(_serverProxy,
                       CorrectionGlobal.ScreenOperationMode,
                       _ledDisplayList,
                       _phyDisplayInfoList,
                       _currentScreenIndex,
                       _selectedPortName,
                       CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash,
                       null,
                       SolidMultiLayerCorrectionCoefResultHandle,
                       Frm_CorrectionConfig.GetLanguageInfo("SolidMultiLayerCorrectionCoef"));
            }
            //等待结果事件
            if (!_autoResetEvent_solidMultiLayerCorrectionCoef.WaitOne(5 * 60 * 1000))
                _solidMultiLayerCorrectionCoefEventArgs.EventRes = ReplyPackageResult.Timeout;

            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForMultiLayer(
            _solidMultiLayerCorrectionCoefEventArgs.EventRes, string.Empty, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        /// <summary>
        /// Stores the flash-save result before setting the event, so the handler's reply carries
        /// it.
        /// </summary>
        private void SolidMultiLayerCorrectionCoefResultHandle(ResultData result)
        {
            _solidMultiLayerCorrectionCoefEventArgs.EventRes = result.ReplyPackageResult;
            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SolidMultiLayerCorrectionCoef" + ChangeCommuResultToString(_solidMultiLayerCorrectionCoefEventArgs.EventRes));
            _autoResetEvent_solidMultiLayerCorrectionCoef.Set();
        }

        #endregion

        /// <summary>
        /// Turns each effect switch on or off according to the bit mask in args.State. It makes one
        /// SetEffectSwitch call per enum value in single mode, or one call per port in combined
        /// mode. No reply is sent when args.EventRes is not Success.
        /// </summary>
        private void _CorrectionTransactor_SetEffectSwitchStateEvent(object sender, SetEffectSwitchStateEventArgs args,
            RecvRequestEventArgs recvRequestEventArgs)
        {
            UpdateRecv("SetEffectSwitchState:start");
            if (args.EventRes == ReplyPackageResult.Success)
            {
                // Every SetEffectSwitch call overwrites r; any failure is also kept in anyFailed,
                // so the reply reports it even if a later call succeeds.
                ReplyPackageResult r = ReplyPackageResult.Failed;
                bool anyFailed = false;
                int state = (int)args.State;
                UpdateRecv("SetEffectSwitchState: " + state);
                // Guards the _lastInfoList lookup used by every call below. With no entry for the
                // current screen index, the initial Failed is returned at once.
                if (_lastInfoList.Count - 1 < _currentScreenIndex || _lastInfoList[_currentScreenIndex] == null)
                {
                    UpdateRecv("SetEffectSwitchStateEvent Error !");
                    _CorrectionTransactor.ReturnResultForMultiLayer(r, string.Empty, recvRequestEventArgs);
                    return;
                }
                // Enum.GetValues returns the values sorted by unsigned magnitude. The one MoveNext
                // before the loop skips the first, smallest value, and i numbers the rest from 0:
                // with values A < B < C, B goes out as subpixel 0 and C as subpixel 1.
                Array values = Enum.GetValues(typeof(EffectSwitchType));
                IEnumerator ie = values.GetEnumerator();
                ie.Reset();
                ie.MoveNext();
                int i = 0;
                while (ie.MoveNext())
                {
                    int effectSwitchType = (int)ie.Current;
                    int subpixel = i++;
                    // True only when all bits of the value are present in state; for example, a
                    // value of 4 with state 6 gives true, and with state 3 gives false.
                    bool flag = (effectSwitchType & state) == effectSwitchType;
                    // In a mode other than Single or Comb no call is made, so r keeps its initial
                    // Failed. The same happens when the enum has only one value, since the loop
                    // body never runs.
                    if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                    {
                        if (CorrectionGlobal.SetEffectSwitch(_serverProxy, subpixel, flag, _selectedPortName, _ledDisplayList[_currentScreenIndex],
                            _lastInfoList[_currentScreenIndex]))
                        {
                            r = ReplyPackageResult.Success;
                        }
                        else
                        {
                            r = ReplyPackageResult.Failed;
                            anyFailed = true;
                        }
                    }
                    else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        // The list is rebuilt for each enum value, so each port gets exactly one
                        // call per value, and later screens on an already used port are skipped.
                        List<string> portList = new List<string>();
                        foreach (OneScreenInfoOfSupperDisplay screenAndPort in _phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                        {
                            if (portList.Contains(screenAndPort.CommPortName))
                                continue;
                            portList.Add(screenAndPort.CommPortName);
                            int screenIndex = screenAndPort.ScreenIndex;
                            int configIndex = _phyDisplayInfo.CurConfigLedInfoIndexDic[screenAndPort.CommPortName].FindIndex(a => a == screenIndex);//找到相应显示区编号 在通讯端口上挂载的 第几个屏
                            // The position found in the port's configured index list selects the
                            // matching ILEDDisplayInfo from LedInfoDic for the same port.
                            ILEDDisplayInfo ledDisplayInfo = _phyDisplayInfo.LedInfoDic[screenAndPort.CommPortName][configIndex];
                            // Every port is sent the same _lastInfoList entry, the one for
                            // _currentScreenIndex.
                            if (CorrectionGlobal.SetEffectSwitch(_serverProxy, subpixel, flag, screenAndPort.CommPortName, ledDisplayInfo,
                                _lastInfoList[_currentScreenIndex]))
                            {
                                r = ReplyPackageResult.Success;
                            }
                            else
                            {
                                r = ReplyPackageResult.Failed;
                                anyFailed = true;
                            }
                        }
                    }
                }
                // The reply is Failed if any call failed. Otherwise it is the last call's result,
                // or Failed if no call was made.
                _CorrectionTransactor.ReturnResultForMultiLayer(anyFailed ? ReplyPackageResult.Failed : r, string.Empty, recvRequestEventArgs);
                UpdateRecv("SetEffectSwitchState:stop");
            }
        }

        /// <summary>
        /// Handles a display-return request. It logs the pattern type and the two areas with their
        /// RGB values, checks that the selected area contains the middle area, then sends through
        /// DisplayInfoSendReturn when the hardware supports it. args.EventRes is overwritten by the
        /// branches and replied on every path.
        /// </summary>
        private void _CorrectionTransactor_ReturnScreenDisplayEvent(object sender, ReturnScreenDisplayEventArgs args,
            RecvRequestEventArgs recvRequestEventArgs)
        {
            SystemLogCtrl.Info("_CorrectionTransactor_ReturnScreenDisplayEvent");
            string str = string.Empty;
            str = RecvInfo + "ReturnScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(str);

            if (args.EventRes == ReplyPackageResult.Success)
            {

                str = Frm_CorrectionConfig.GetLanguageInfo("SetHWDisplayScreenType") + args.ParameterTemp.ReturnParameter.PatternType.ToString();
                UpdateRecv(str);

                // For example, RGB values 255, 0 and 0 format as "<area text>,R[255]G[0]B[0]".
                str = ("{0}," + "R[{1}]G[{2}]B[{3}]");
                str = string.Format(str,
                              Frm_CorrectionConfig.GetLanguageInfo("BackgroundArea") + args.ParameterTemp.ReturnParameter.SelectArea.ToString(),
                              args.ParameterTemp.ReturnParameter.SelectRGBValue.RedBrightValue.ToString(),
                              args.ParameterTemp.ReturnParameter.SelectRGBValue.GreenBrightValue.ToString(),
                              args.ParameterTemp.ReturnParameter.SelectRGBValue.BlueBrightValue.ToString());
                UpdateRecv(str);

                str = ("{0}," + "R[{1}]G[{2}]B[{3}]");
                str = string.Format(str,
                              Frm_CorrectionConfig.GetLanguageInfo("MiddleArea") + args.ParameterTemp.ReturnParameter.MiddleArea.ToString(),
                              args.ParameterTemp.ReturnParameter.MiddleRGBValue.RedBrightValue.ToString(),
                              args.ParameterTemp.ReturnParameter.MiddleRGBValue.GreenBrightValue.ToString(),
                              args.ParameterTemp.ReturnParameter.MiddleRGBValue.BlueBrightValue.ToString());
                UpdateRecv(str);

                // SelectArea.Contains(MiddleArea) decides whether the request is usable; otherwise
                // it is answered ParameterError without touching the hardware.
                if (args.ParameterTemp.ReturnParameter.SelectArea.Contains(args.ParameterTemp.ReturnParameter.MiddleArea))
                {
                    // The support probe runs while _displayReturnCount is 0. The count rises only
                    // after a successful send, so every request probes again until one succeeds,
                    // and after that the cached _ifSupportDisplayReturn is reused.
                    if (_displayReturnCount == 0)
                    {
                        IfSupportDisplayReturn();
                        str = "IfSupportDisplayReturn:" + _ifSupportDisplayReturn.ToString();
                        UpdateRecv(str);
                    }
                    if (_ifSupportDisplayReturn)
                    {
                        DisplayInfoSendReturn(args);
                    }
                    else
                    {
                        // When the hardware does not support display return, the request is
                        // answered Illegal and nothing is sent.
                        args.EventRes = ReplyPackageResult.Illegal;
                    }
                }
                else
                {
                    str = Frm_CorrectionConfig.GetLanguageInfo("ReturnParaError");
                    UpdateRecv(str);
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }
            else
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("DisplayReturnError");
                UpdateRecv(str);
            }

            str = ResponseInfo + "ReturnScreenDisplayEvent:【" + args.EventRes.ToString() + "】";
            UpdateRecv(str);
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
        }

        /// <summary>
        /// Sends the display-return parameters that HardwareScreen derives from args.ParameterTemp
        /// for the current operation mode. On success it records Success and raises
        /// _displayReturnCount; otherwise it records Failed and leaves the count unchanged.
        /// </summary>
        private void DisplayInfoSendReturn(ReturnScreenDisplayEventArgs args)
        {
            List<SenderHWScreenParam> param = null;

            if (HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(_screenOperationMode, args.ParameterTemp, out param))
            {
                // The screen is set black first, and the new parameters are sent after it.
                SetHWBlackScreen();
                SendHWScreenParam(param);
                args.EventRes = ReplyPackageResult.Success;
                _displayReturnCount++;
            }
            else
            {
                args.EventRes = ReplyPackageResult.Failed;
            }
        }

        /// <summary>
        /// This reads one byte from each sender on the selected port. Any sender that answers with
        /// something other than HWDisplayDefault4, or does not answer, makes support false. When
        /// every sender matches, support is true.
        /// </summary>
        private void IfSupportDisplayReturn()
        {
            var senderAddr = CommonMethod.GetScreenSenders(_screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList);
            string description = "ReadIfSupportDisplayReturn";
            // With no sender map, or an empty one, support is set false without reading any
            // sender.
            if (senderAddr == null || senderAddr.Count == 0)
            {
                _ifSupportDisplayReturn = false;
            }
            else
            {
                // Only the selected port's sender list is read. An empty list skips the loop and
                // leaves support set to true.
                foreach (byte sAddr in senderAddr[_selectedPortName])
                {
                    // The last argument asks for one byte, which matches the Length == 1 check
                    // below.
                    byte[] dataBuffer = CorrectionGlobal.CommonReceiveCommand_Sender(_serverProxy, _selectedPortName, sAddr, 0x12010000, description, 1); //访问发送卡0x12010000

                    if (dataBuffer != null && dataBuffer.Length == 1)
                    {
                        if (dataBuffer[0] != this.HWDisplayDefault4)
                        {
                            SystemLogCtrl.Info("是否支持回字形打屏: 0x12010000发送卡【" + sAddr.ToString() + "】返回值：" + dataBuffer[0].ToString());
                            _ifSupportDisplayReturn = false;
                            return;
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Info("是否支持回字形打屏: 0x12010000发送卡【" + sAddr.ToString() + "】访问超时");
                        _ifSupportDisplayReturn = false;
                        return;
                    }
                }
                // Reached only after every sender on the port has answered with HWDisplayDefault4.
                _ifSupportDisplayReturn = true;
            }
        }
        #endregion

    }
}
