/*
 * Handles correction-client requests for multi-layer correction: uploading gray-scale info and
 * coefficients from a file, setting and saving the multi-layer correction switches, saving
 * coefficients to flash, toggling effect switches, and echoing a screen display request back to
 * the hardware. Most handlers follow one pattern. They store their event args in a field, start a
 * send through a CorrectionGlobal helper or an upload object, and then block on an AutoResetEvent.
 * A result callback writes ReplyPackageResult into the stored args and sets that event. After the
 * wait, a timeout overrides the result, and the final value goes back through
 * _CorrectionTransactor.ReturnResultForMultiLayer. ScreenOperationMode decides whether one display
 * (Single) or every entry of the physical display (Comb) is addressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem;
using System.IO;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.SwitchOperation;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.Log;
using Newtonsoft.Json;
using SyveTra.Correction;
using System.Runtime.Serialization.Json;
using Nova.Resource.Language;
using MultiLayerCorrectionFileOperate;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正使用的Control.
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region 事件

        #region 多层校正_修正参数上传
        /// <summary>
        /// 响应Client发送过来的"CP_SHOW_GRAY_UPLOAD_MULTILAYER_CORRECTION_COEF(48)"(48):修正参数上传；
        /// </summary>
        private void _CorrectionTransactor_MultiLayerCorrectionCoefUploadEvent(object sender, SyveTra.Correction.MultiLayerCorrectionCoefUploadEventArgs args, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            string layerName = Frm_CorrectionConfig.GetLanguageInfo("FullGrayScale");
            // The args are kept in a field so that the send callbacks below and
            // SetUploadResult_MultiLayerCorrection can write EventRes into the same object that is
            // returned to the client at the end.
            _multiLayerCorrectionCoefUploadEventArgs = args;
            // Receipt is logged as Success without any check of the request's own EventRes.
            UpdateRecv(RecvInfo + " multiLayerCorrectionCoefUpload " + ChangeCommuResultToString(ReplyPackageResult.Success));
            // Reads the fixed-size header at the front of the coefficient file, using the
            // marshalled struct size as the byte count. Its PixelArea, GrayScaleList and
            // GrayIntervalList drive both the gray-info send and the coefficient upload.
            MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = CorrectionGlobal.GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(args.FilePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
            // ifSuccess is overwritten by the out parameter of GetAllSBSelectedAreaInfo before
            // CommonSend reads it, and is reused later for GetCoefsNew.
            bool ifSuccess = true;
            bool isNeedReadback = false;

            //发送多层级灰度点亮信息
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                // In Single mode only the current display is searched for scan-board areas that
                // fall within the file's pixel area.
                List<ScanBoardSelectedAreaInfo> areaInfos = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(multiLayerAreaCoefFileHeader.PixelArea, _ledDisplayList[_currentScreenIndex], out areaInfos, out ifSuccess);

                // Sends the gray-scale and gray-interval lists to the selected areas. The callback
                // records the reply and sets the event that the five-minute wait below consumes.
                CorrectionGlobal.CommonSend(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                                                      _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName,
                                                      CorrectionGlobal.UploadGaryInfo,
                                                   new object[] { multiLayerAreaCoefFileHeader.GrayScaleList, multiLayerAreaCoefFileHeader.GrayIntervalList }
                                                  , ifSuccess, isNeedReadback, areaInfos,
                                                  (result) =>
                                                  {
                                                      _multiLayerCorrectionCoefUploadEventArgs.EventRes = result.ReplyPackageResult;
                                                      _autoResetEvent_multiLayerCorrectionCoefUpload.Set();
                                                  }, GetLanguageString("UploadGrayDcaleGrayscale"));
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                // In Comb mode the areas are grouped per LedScreenInfo of the physical display,
                // and one send is issued per group.
                Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> dicArea = null;
                CorrectionGlobal.GetAllSBSelectedAreaInfo(multiLayerAreaCoefFileHeader.PixelArea, _phyDisplayInfo, out dicArea, out ifSuccess);
                for (int i = 0; i < dicArea.Count; i++)
                {
                    // ElementAt(i) walks the dictionary in its enumeration order, so groups are
                    // sent one after another in that order.
                    var areaInfos = dicArea.ElementAt(i).Value;
                    CorrectionGlobal.CommonSend(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                                                   _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName,
                                                   CorrectionGlobal.UploadGaryInfo, new object[] { multiLayerAreaCoefFileHeader.GrayScaleList, multiLayerAreaCoefFileHeader.GrayIntervalList }
                                                   , ifSuccess, isNeedReadback, areaInfos,
                                               (result) =>
                                               {
                                                   // Every group's callback writes the same EventRes
                                                   // field and sets the same event, so the last reply
                                                   // to arrive is the value left in EventRes.
                                                   _multiLayerCorrectionCoefUploadEventArgs.EventRes = result.ReplyPackageResult;
                                                   _autoResetEvent_multiLayerCorrectionCoefUpload.Set();
                                               }, GetLanguageString("UploadGrayDcaleGrayscale"));
                }
            }

            // The wait allows 5 * 60 * 1000 = 300000 ms, which is five minutes, for the gray-info
            // reply.
            UpdateRecv(GetLanguageString("UploadGrayDcaleGrayscalePleaseWait"));
            bool ifSuccess1 = _autoResetEvent_multiLayerCorrectionCoefUpload.WaitOne(5 * 60 * 1000);
            if (!ifSuccess1)
            {
                // On timeout the coefficient upload is skipped entirely and the client receives
                // Timeout.
                _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.Timeout;
                UpdateRecv(GetLanguageString("UploadGrayDcaleGrayscaleTimeOut"));
            }
            else
            {
                //不做全灰下发失败的相关处理

                List<BaseCoef> listCoef = GetCoefsNew(multiLayerAreaCoefFileHeader.PixelArea, CoefType2.MultiLayerBrightCorrection, out ifSuccess);

                //更新源
                CorrectionGlobal.SourcesType = DataSourcesType.File;
                // Together with SourcesType being set to File, this points CorrectionGlobal at the
                // uploaded file, so later coefficient reads take their data from it.
                CorrectionGlobal.FilePath = args.FilePath;

                //需要补偿的屏幕行列号
                int startColNumber = multiLayerAreaCoefFileHeader.PixelArea.BegPixelCol;
                int startRowNumber = multiLayerAreaCoefFileHeader.PixelArea.BegPixelRow;
                int endColNumber = multiLayerAreaCoefFileHeader.PixelArea.EndPixelCol;
                int endRowNumber = multiLayerAreaCoefFileHeader.PixelArea.EndPixelRow;

                // Logs the pixel rectangle from the file header so the operator can see which part
                // of the screen receives coefficients.
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo"));
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("StartColumnIndex") + startColNumber.ToString());
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("StartRowIndex") + startRowNumber.ToString());
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("EndColumnIndex") + endColNumber.ToString());
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("EndRowIndex") + endRowNumber.ToString());

                UpdateRecv(ResponseInfo + " multiLayerCorrectionCoefUpload " + ChangeCommuResultToString(ReplyPackageResult.Success));
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + layerName + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactor") + "......");

                // A fresh composite uploader is created for each request. It is also stored in a
                // field so that ExitUpload_MultiLayerCorrection can stop it when the result
                // arrives.
                _multiLayerBrightCoefUpload = new CompositeCoefUpload();
                if (_multiLayerBrightCoefUpload == null)
                {
                    _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.NoSupportError;
                    UpdateRecv(layerName + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactorNotUploadMode") + ": : " + _uploadMode.ToString() + "！");
                }
                else
                {
                    // _uploadMode is converted to UploadMode through the text of its hash code, so
                    // the two types are matched by that number rather than by name.
                    _multiLayerBrightCoefUpload.UploadMode = CommonHelper.GetEnum<UploadMode>(_uploadMode.GetHashCode().ToString());
                    // These handlers are detached again in ExitUpload_MultiLayerCorrection, so
                    // progress events stop once a result has been reported.
                    _multiLayerBrightCoefUpload.CoefUploadProcessingInfo += new CoefUploadProcessingInfoEventHandler(_coefUpload_CoefUploadProcessingInfo);
                    _multiLayerBrightCoefUpload.CoefUploadPercentChanged += new CoefUploadPercentChangedEventHandler(_coefUpload_CoefUploadPercentChanged);
                    _multiLayerBrightCoefUpload.ServerProxy = _serverProxy;
                    // All coefficients are placed under key 0 as a single group.
                    _multiLayerBrightCoefUpload.InitCoef(new Dictionary<byte, List<BaseCoef>>() { { 0, listCoef } });
                    // SetUploadResult_MultiLayerCorrection is called when the upload finishes. It
                    // stores the result and sets the same AutoResetEvent that was used for the
                    // gray-info wait.
                    _multiLayerBrightCoefUpload.SetUploadResultMethod(SetUploadResult_MultiLayerCorrection);
                    // The implementation is chosen by the type of the first coefficient, so
                    // listCoef must hold at least one entry. The layer count is then set on it
                    // from the file's gray-scale list before Start, so that the upload uses it.
                    var ss = SingleCoefUploadImpFactory.GetImplement(listCoef[0].GetCoefType(), CustomType.NotCustom) as MultiLayerBrightCorrectionSingleCoefUploadImp;
                    ss.MultiLayerCorrectionLayerCount = CorrectionGlobal.GetMultiLayerCorrectionLayerCount(multiLayerAreaCoefFileHeader.GrayScaleList);
                    // Start is followed by a blocking wait on the same event. The wait is released
                    // by the completion callback or ends after _coefUploadMaxWaitTime.
                    _multiLayerBrightCoefUpload.Start();

                    bool ifSuccess2 = _autoResetEvent_multiLayerCorrectionCoefUpload.WaitOne(_coefUploadMaxWaitTime);
                    if (!ifSuccess2)
                    {
                        _multiLayerCorrectionCoefUploadEventArgs.EventRes = ReplyPackageResult.Timeout;
                        UpdateRecv(layerName + Frm_CorrectionConfig.GetLanguageInfo("CorrectionFactorUploadTimeout") + "！");
                    }
                }
            }
            // The reply sends whatever EventRes holds at this point: a callback result, Timeout or
            // NoSupportError. The log line reflects whether that return call reported success.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                   _CorrectionTransactor.ReturnResultForMultiLayer(_multiLayerCorrectionCoefUploadEventArgs.EventRes, string.Empty, recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }
        /// <summary>
        /// 多层校正
        /// </summary>  
        public void SetUploadResult_MultiLayerCorrection(ResultData result)
        {
            // The uploader is stopped and released before the result is recorded, so no further
            // progress events reach the UI after completion.
            ExitUpload_MultiLayerCorrection();
            UpdateRecv(result.ResultMsg);
            _multiLayerCorrectionCoefUploadEventArgs.EventRes = result.ReplyPackageResult;

            // Releases the wait in _CorrectionTransactor_MultiLayerCorrectionCoefUploadEvent,
            // which then replies with the EventRes written just above.
            _autoResetEvent_multiLayerCorrectionCoefUpload.Set();
        }
        /// <summary>
        /// 退出多层校正
        /// </summary>
        private void ExitUpload_MultiLayerCorrection()
        {
            // Stop and the unsubscriptions run only while the uploader is still running. The field
            // is cleared in every case.
            if (_multiLayerBrightCoefUpload != null && !_multiLayerBrightCoefUpload.IsStopped())
            {
                _multiLayerBrightCoefUpload.CoefUploadProcessingInfo -= _coefUpload_CoefUploadProcessingInfo;
                _multiLayerBrightCoefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;
                _multiLayerBrightCoefUpload.Stop();
            }
            _multiLayerBrightCoefUpload = null;
        }
        /// <summary>
        /// Uses the same completion pattern for the ordinary correction upload: stop, log, record
        /// the result in _correctUploadEventArgs, then release _autoResetEvent_correctUpload.
        /// </summary>
        public void SetUploadResult_uploadCorrection(ResultData result)
        {
            ExitUpload();
            UpdateRecv(result.ResultMsg);
            _correctUploadEventArgs.EventRes = result.ReplyPackageResult;

            _autoResetEvent_correctUpload.Set();
        }

        #endregion

        #region 多层校正_设置多层校正开关 CP_SET_MULTILAYER_CORRECTION_STATE

        /// <summary>
        /// 获取多层校正开关的状态；
        /// </summary>
        private string GetMultiLayerCorrectionStateInfo(long state)
        {
            // Each switch is tested as a bit mask. For example, a state holding only the
            // MultiLayerBright bit yields brightness Opened and chroma Closed, and a state of 0
            // yields both Closed.
            string info = string.Empty;
            info += "[" + Frm_CorrectionConfig.GetLanguageInfo("Brightness") + "]" + ((state & (int)MultiLayerSwitchType.MultiLayerBright) == (int)MultiLayerSwitchType.MultiLayerBright ?
                            GetLanguageString("Opened") : GetLanguageString("Closed"));
            info += " ";
            info += "[" + Frm_CorrectionConfig.GetLanguageInfo("Chroma") + "]" + ((state & (int)MultiLayerSwitchType.MultiLayerChroma) == (int)MultiLayerSwitchType.MultiLayerChroma ?
                            GetLanguageString("Opened") : GetLanguageString("Closed"));
            return info;
        }
        /// <summary>
        /// 多层校正使能--控制开关,响应Client发送过来的"MutliLayerCorrectionState"(49):多层校正使能"(0)
        /// </summary>
        private void _CorrectionTransactor_SetMultiLayerCorrectionStateEvent(object sender, SyveTra.Correction.SetMultiLayerCorrectionStateEventArgs e, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            // Stored so that SetMultiLayerCorrectionStateResultHandle can write the hardware
            // result into the args returned to the client.
            _setMultiLayerCorrectionStateEventArgs = e;

            long state = e.State;
            UpdateRecv(RecvInfo + "SetMultiLayerCorrectionState" + ChangeCommuResultToString(e.EventRes));

            // When the request itself did not parse as Success, nothing is sent and no reply is
            // returned from this handler.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：开始 ");
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo"));
                SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE： " + Frm_CorrectionConfig.GetLanguageInfo("RecvDisplayInfo"));
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + "：" + GetMultiLayerCorrectionStateInfo(state));
                SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE： " + Frm_CorrectionConfig.GetLanguageInfo("MultiLayerCorrectionState") + "：" + GetMultiLayerCorrectionStateInfo(state));
                // Cleared only on the unsupported path. There the result is known at once, so the
                // 20-second wait is skipped.
                bool isWaitResult = true;
                Dictionary<String, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> address;
                // If the port and address map for the current screen or combination cannot be
                // built, the result handler is called directly with UnknownError. This sets the
                // event, so the wait below returns immediately.
                if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName, out address))
                {
                    SetMultiLayerCorrectionStateResultHandle(new ResultData { ReplyPackageResult = ReplyPackageResult.UnknownError });
                    SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：获取屏体信息失败！ ");
                }
                else
                {
                    ILEDDisplayInfo ledic = null;
                    if (_screenOperationMode == ScreenOperationMode.Comb)
                    {
                        ledic = _phyDisplayInfo.LedInfoDic.Values.ElementAt(0)[0];
                    }
                    else
                    {
                        ledic = _ledDisplayList[_currentScreenIndex];
                    }

                    // The switch command is sent only when the scan boards report the
                    // MultiLayerCorrection function. Otherwise the client gets NoSupportError.
                    if (CorrectionGlobal.IsSupportNew(ScannerFunctionList.MultiLayerCorrection))
                    {
                        SystemLogCtrl.Info("*****************************************CP_SET_MULTILAYER_CORRECTION_STATE循环下发开始*********************************************");
                        // Sends the state to every address in the map.
                        // SetMultiLayerCorrectionStateResultHandle records the outcome and
                        // releases the wait below.
                        SwitchOperation.MultiLayerCorrection.Instance().SetMultiLayerCorrectionState(state, address, _serverProxy, SetMultiLayerCorrectionStateResultHandle);
                        SystemLogCtrl.Info("=======================================CP_SET_MULTILAYER_CORRECTION_STATE循环下发结束==============================================");
                    }
                    else
                    {
                        _setMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.NoSupportError;
                        UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("DoNotSupportSetMultiLayerCorrectionState") + "！");
                        SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：设置多层校正开关不支持！ ");
                        isWaitResult = false;
                    }
                }

                //等待设置结果
                if (isWaitResult)
                {
                    // Waits at most 20 * 1000 = 20000 ms. If the event is not set in time, Timeout
                    // replaces any earlier value.
                    bool ifSuccess = _autoResetEvent_setMultiLayerCorrectionState.WaitOne(20 * 1000);
                    if (!ifSuccess)
                        _setMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Timeout;
                }

                // Replies with the final EventRes: a hardware result, UnknownError, NoSupportError
                // or Timeout.
                UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                      _CorrectionTransactor.ReturnResultForMultiLayer(_setMultiLayerCorrectionStateEventArgs.EventRes, string.Empty, recvRequestEventArgs)
                        ? GetLanguageString("Success") : GetLanguageString("Failure")));
                SystemLogCtrl.Info("CP_SET_MULTILAYER_CORRECTION_STATE：结束 ");
            }
        }
        /// <summary>
        /// 设置多层校正的结果处理
        /// </summary>
        private void SetMultiLayerCorrectionStateResultHandle(ResultData result)
        {
            // Runs on the sender's completion. It records the result first and then sets the
            // event, so the waiting handler reads the updated value.
            _setMultiLayerCorrectionStateEventArgs.EventRes = result.ReplyPackageResult;
            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SetMultiLayerCorrectionState" + ChangeCommuResultToString(_setMultiLayerCorrectionStateEventArgs.EventRes));
            _autoResetEvent_setMultiLayerCorrectionState.Set();
        }
        #endregion

        #region 多层校正_固化开关和参数
        /// <summary>
        /// Saves the current multi-layer switch state to the hardware with a synchronous send. The
        /// result arrives through SolidMultiLayerCorrectionStateResultHandle, which releases the
        /// wait below.
        /// </summary>
        private void _CorrectionTransactor_SolidMultiLayerCorrectionStateEvent(object sender, SyveTra.Correction.SolidMultiLayerCorrectionStateEventArgs args, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            // Stored so the result handler can update the EventRes that is returned to the client.
            _solidMultiLayerCorrectionStateEventArgs = args;
            UpdateRecv(RecvInfo + "SolidMultiLayerCorrectionState" + ChangeCommuResultToString(args.EventRes));

            if (args.EventRes == ReplyPackageResult.Success)
            {
                bool isSyncSend = true;
                bool isNeedReadback = false;
                List<ScanBoardSelectedAreaInfo> areaInfos = null;
                // SaveSwitchToHW takes no parameters, so null is passed as the argument array. A
                // null area list is passed as well.
                CorrectionGlobal.CommonSend(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                                          _ledDisplayList,
                                          _phyDisplayInfoList, _currentScreenIndex, _selectedPortName,
                 CorrectionGlobal.SaveSwitchToHW, null, isSyncSend, isNeedReadback, areaInfos, SolidMultiLayerCorrectionStateResultHandle,
                 Frm_CorrectionConfig.GetLanguageInfo("SolidMultiLayerCorrectionState"));
            }
            //等待设置结果
            bool ifSuccess = _autoResetEvent_solidMultiLayerCorrectionState.WaitOne(60 * 1000);
            // The wait above allows 60 * 1000 = 60000 ms. If it expires, Timeout is reported
            // instead of the handler's result.
            if (!ifSuccess)
                _solidMultiLayerCorrectionStateEventArgs.EventRes = ReplyPackageResult.Timeout;
            // The reply is sent whether or not the request was Success, carrying the stored
            // EventRes.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(_solidMultiLayerCorrectionStateEventArgs.EventRes, string.Empty, recvRequestEventArgs)
                    ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }
        /// <summary>
        /// 多层校正--固化开关状态的结果处理
        /// </summary>
        private void SolidMultiLayerCorrectionStateResultHandle(ResultData result)
        {
            // Writes the result before setting the event, so the waiting handler sees it once
            // released.
            _solidMultiLayerCorrectionStateEventArgs.EventRes = result.ReplyPackageResult;

            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SolidMultiLayerCorrectionState" + ChangeCommuResultToString(_solidMultiLayerCorrectionStateEventArgs.EventRes));
            _autoResetEvent_solidMultiLayerCorrectionState.Set();
        }

        /// <summary>
        /// 固化多层校正参数
        /// </summary>
        private void _CorrectionTransactor_SolidMultiLayerCorrectionCoefEvent(object sender, SyveTra.Correction.SolidMultiLayerCorrectionCoefEventArgs args, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            // Stored so SolidMultiLayerCorrectionCoefResultHandle can update the EventRes that is
            // returned to the client.
            _solidMultiLayerCorrectionCoefEventArgs = args;
            UpdateRecv(RecvInfo + "SolidMultiLayerCorrectionCoef" + ChangeCommuResultToString(args.EventRes));

            if (args.EventRes == ReplyPackageResult.Success)
            {
                bool isSyncSend = true;
                bool isNeedReadback = false;
                List<ScanBoardSelectedAreaInfo> areaInfos = null;
                // Saves the multi-layer correction coefficients to flash, with a null parameter
                // array and a null area list.
                CorrectionGlobal.CommonSend(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                                                _ledDisplayList,
                                                _phyDisplayInfoList, _currentScreenIndex, _selectedPortName,
                 CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash, null, isSyncSend, isNeedReadback, areaInfos, SolidMultiLayerCorrectionCoefResultHandle,
                 Frm_CorrectionConfig.GetLanguageInfo("SolidMultiLayerCorrectionCoef"));
            }
            //等待设置结果
            bool ifSuccess = _autoResetEvent_solidMultiLayerCorrectionCoef.WaitOne(5 * 60 * 1000);
            // The wait above allows 5 * 60 * 1000 = 300000 ms. Saving the coefficients is given
            // far longer than saving the switch state.
            if (!ifSuccess)
                _solidMultiLayerCorrectionCoefEventArgs.EventRes = ReplyPackageResult.Timeout;
            // Replies with the stored EventRes in every case, including Timeout.
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(_solidMultiLayerCorrectionCoefEventArgs.EventRes, string.Empty, recvRequestEventArgs)
                    ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }
        /// <summary>
        /// 多层校正--固化参数的结果处理
        /// </summary>
        private void SolidMultiLayerCorrectionCoefResultHandle(ResultData result)
        {
            // Records the flash-save result and then releases the five-minute wait in
            // _CorrectionTransactor_SolidMultiLayerCorrectionCoefEvent.
            _solidMultiLayerCorrectionCoefEventArgs.EventRes = result.ReplyPackageResult;

            UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("ReplyData") + "SolidMultiLayerCorrectionCoef" + ChangeCommuResultToString(_solidMultiLayerCorrectionCoefEventArgs.EventRes));
            _autoResetEvent_solidMultiLayerCorrectionCoef.Set();
        }

        #endregion

        #region 开关切换
        /// <summary>
        /// 开关切换
        /// </summary>
        private void _CorrectionTransactor_SetEffectSwitchStateEvent(object sender, SyveTra.Correction.SetEffectSwitchStateEventArgs args, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            // Each EffectSwitchType value after the first is treated as a bit of args.State. For
            // each one, the switch at the matching position is set on or off on every target
            // display.
            UpdateRecv("SetEffectSwitchState:start");
            // When the request did not parse as Success, nothing is sent and no reply is returned.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                // Starting from UnknownError means that if no switch is processed at all, the
                // client still receives a failure.
                ReplyPackageResult eventRes = ReplyPackageResult.UnknownError;
                bool anyFailed = false;
                //单灰度校正，多灰度校正，线性插值，二次校正
                int state = (int)args.State;
                // Enum.GetValues returns the values sorted by their unsigned magnitude. The extra
                // MoveNext before the loop skips the first, smallest value, so it is never sent.
                Array ScannerFunction = Enum.GetValues(typeof(EffectSwitchType));
                IEnumerator enu = ScannerFunction.GetEnumerator();

                enu.Reset();                                // 重设位置为起点
                enu.MoveNext();                             // 指向DataArray中的第一个数据项

                // marker is 0 for the second enum value, 1 for the third, and so on. It is the
                // switch position passed to SetEffectSwitch.
                int i = 0;                                  // 设置数量
                while (enu.MoveNext())
                {
                    int selectFunction = (int)enu.Current;
                    int marker = i++;
                    // A switch is on only when all of its bits are present in state. For example,
                    // value 4 with state 6 gives 4 & 6 = 4, so it is on, while value 4 with state
                    // 2 gives 0, so it is off.
                    bool select = (selectFunction & state) == selectFunction;
                    ScanBoardRegionInfo scanBoardLinkTemp = null;
                    Dictionary<ScannerFunctionList, bool> supportedFunction = null;
                    bool isSupport18BitGamma = false;

                    if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                    {
                        // The scan-board link and the function list are fetched again on every
                        // pass. The dictionary indexer below throws if IsSupport18BitGamma is
                        // missing from the returned map.
                        scanBoardLinkTemp = CorrectionGlobal.GetScanBoardLink(_serverProxy, _selectedPortName, _ledDisplayList[_currentScreenIndex]);
                        supportedFunction = CorrectionGlobal.GetScanFunction(_serverProxy, _selectedPortName, _ledDisplayList[_currentScreenIndex]);
                        isSupport18BitGamma = supportedFunction[ScannerFunctionList.IsSupport18BitGamma];
                        UpdateRecv(string.Format("SetEffectSwitchState:{0}-{1}-{2}-{3}", _selectedPortName, scanBoardLinkTemp.SenderIndex.ToString(), scanBoardLinkTemp.PortIndex.ToString(), scanBoardLinkTemp.ConnectIndex.ToString()));
                        // eventRes is overwritten on every pass; any failure is also kept in
                        // anyFailed, so the reply reports it even if a later call succeeds.
                        if (CorrectionGlobal.SetEffectSwitch(_serverProxy, marker, select, _selectedPortName, _ledDisplayList[_currentScreenIndex], _lastInfoList[_currentScreenIndex], isSupport18BitGamma, scanBoardLinkTemp))
                            eventRes = ReplyPackageResult.Success;
                        else
                        {
                            eventRes = ReplyPackageResult.UnknownError;
                            anyFailed = true;
                        }
                    }
                    else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        // Every screen in the combination is switched, each on its own
                        // communication port.
                        foreach (var combineInfo in _phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                        {
                            int index = combineInfo.ScreenIndex;
                            var tempIndexDic = _phyDisplayInfo.CurConfigLedInfoIndexDic[combineInfo.CommPortName];
                            // Finds the position of this screen's index in its port's configured
                            // index list and uses that position in LedInfoDic. For example, with
                            // indices [3, 5, 7] and ScreenIndex 5, position 1 is used. An index
                            // that is not found gives -1, and the lookup then throws.
                            int temp = tempIndexDic.FindIndex(p => p == index);
                            var tempLedInfo = _phyDisplayInfo.LedInfoDic[combineInfo.CommPortName][temp];
                            supportedFunction = CorrectionGlobal.GetScanFunction(_serverProxy, combineInfo.CommPortName, tempLedInfo);
                            isSupport18BitGamma = supportedFunction[ScannerFunctionList.IsSupport18BitGamma];
                            scanBoardLinkTemp = CorrectionGlobal.GetScanBoardLink(_serverProxy, combineInfo.CommPortName, tempLedInfo);
                            UpdateRecv(string.Format("SetEffectSwitchState:{0}-{1}-{2}-{3}", _selectedPortName, scanBoardLinkTemp.SenderIndex.ToString(), scanBoardLinkTemp.PortIndex.ToString(), scanBoardLinkTemp.ConnectIndex.ToString()));
                            if (CorrectionGlobal.SetEffectSwitch(_serverProxy, marker, select, combineInfo.CommPortName, tempLedInfo, _lastInfoList[_currentScreenIndex], isSupport18BitGamma, scanBoardLinkTemp))
                                eventRes = ReplyPackageResult.Success;
                            else
                            {
                                eventRes = ReplyPackageResult.UnknownError;
                                anyFailed = true;
                            }
                        }
                    }
                }
                // Any single failure in any pass makes the reply UnknownError. Otherwise the reply
                // is the last eventRes.
                _CorrectionTransactor.ReturnResultForMultiLayer(anyFailed ? ReplyPackageResult.UnknownError : eventRes, string.Empty, recvRequestEventArgs);
                UpdateRecv("SetEffectSwitchState:stop");
            }
        }
        #endregion

        #region _CorrectionTransactor_ReturnScreenDisplayEvent屏幕返显
        /// <summary>
        /// 屏幕返显
        /// </summary>
        private void _CorrectionTransactor_ReturnScreenDisplayEvent(object sender, SyveTra.Correction.ReturnScreenDisplayEventArgs args, Nova.SiteManager.RecvRequestEventArgs recvRequestEventArgs)
        {
            // Logs the requested pattern and the RGB values of the background and middle areas,
            // checks that the middle area lies within the background area, and forwards the
            // request to the hardware when display return is supported.
            SystemLogCtrl.Info("_CorrectionTransactor_ReturnScreenDisplayEvent");
            string info = string.Empty;
            info = RecvInfo + "ReturnScreenDisplayEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(info);
            if (args.EventRes == ReplyPackageResult.Success)
            {
                info = Frm_CorrectionConfig.GetLanguageInfo("SetHWDisplayScreenType") + args.ParameterTemp.ReturnParameter.PatternType.ToString();
                UpdateRecv(info);
                info = string.Format("{0},R[{1}]G[{2}]B[{3}]", Frm_CorrectionConfig.GetLanguageInfo("BackgroundArea") + args.ParameterTemp.ReturnParameter.SelectArea.ToString()
                    , args.ParameterTemp.ReturnParameter.SelectRGBValue.RedBrightValue.ToString()
                    , args.ParameterTemp.ReturnParameter.SelectRGBValue.GreenBrightValue.ToString()
                    , args.ParameterTemp.ReturnParameter.SelectRGBValue.BlueBrightValue.ToString());
                UpdateRecv(info);

                info = string.Format("{0},R[{1}]G[{2}]B[{3}]", Frm_CorrectionConfig.GetLanguageInfo("MiddleArea") + args.ParameterTemp.ReturnParameter.MiddleArea.ToString()
                    , args.ParameterTemp.ReturnParameter.MiddleRGBValue.RedBrightValue.ToString()
                    , args.ParameterTemp.ReturnParameter.MiddleRGBValue.GreenBrightValue.ToString()
                    , args.ParameterTemp.ReturnParameter.MiddleRGBValue.BlueBrightValue.ToString());
                UpdateRecv(info);
                //返回参数有效性
                if (args.ParameterTemp.ReturnParameter.SelectArea.Contains(args.ParameterTemp.ReturnParameter.MiddleArea))
                {
                    // Support is queried only while _displayReturnCount is zero. In other cases
                    // the value already held in _ifSupportDisplayReturn is used.
                    if (_displayReturnCount == 0)
                    {
                        IfSupportDisplayReturn();
                        info = "IfSupportDisplayReturn:" + _ifSupportDisplayReturn.ToString();
                        UpdateRecv(info);
                    }


                    if (_ifSupportDisplayReturn == true)
                    {
                        // The reply below uses args.EventRes as it stands after this call.
                        DisplayInfoSendReturn(args);
                    }
                    else
                    {
                        // Hardware without display-return support is reported as NoSupportError
                        // and nothing is sent.
                        args.EventRes = ReplyPackageResult.NoSupportError;
                    }
                }
                else
                {
                    info = Frm_CorrectionConfig.GetLanguageInfo("ReturnParaError");
                    UpdateRecv(info);
                    args.EventRes = ReplyPackageResult.ParameterError;
                }
            }
            else
            {
                // A request that did not parse as Success is only logged. Its own EventRes is
                // still returned below.
                info = Frm_CorrectionConfig.GetLanguageInfo("DisplayReturnError");
                UpdateRecv(info);
            }
            info = ResponseInfo + "ReturnScreenDisplayEvent:【" + args.EventRes.ToString() + "】";
            UpdateRecv(info);
            // Unlike the other handlers, this one replies on every path, with whatever EventRes
            // the checks above left in args.
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
        }
        #endregion

        #endregion

    }
}
