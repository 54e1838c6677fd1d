/*
 * Handles correction-protocol requests for the online correction view. Each handler resolves the
 * target screen area or ports from the shared screen state (_screenOperationMode,
 * _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList), sends hardware
 * commands through _serverProxy and reports progress text through UpdateRecv. Reading area average
 * coefficients sends one asynchronous read per port area, and _isLastRectAverCoefs,
 * _isRectAverCoefsError and _isRectAverCoefs carry state from the request to its callbacks until
 * the last callback combines the results and notifies _CorrectionTransactor. Scanner ID reads and
 * writes send one command and then block on a wait handle for the simple-command timeout plus one
 * second. Flash check callbacks chain further checks until _flashCheckParams reaches its last
 * index, then send one combined notification.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正界面操作
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region Func
        /// <summary>
        /// Only an Ok reply resolves the reload area into per-port areas, gathers the scan boards
        /// inside each area grouped by communication port, and sends one reload command per board;
        /// the status line is reported whatever the result.
        /// </summary>
        private void OnSetReloadCoefficients(object sender, Correction.SetReloadCoefficientsEventArgs e)
        {
            if (e.EventRes == CorrectionProtocol.ReplyPackageResult.Ok)
            {
                List<UpdateCoefParams> updateCoefInfo = CommonMethod.GetScreenArea(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                    _ledDisplayList, _phyDisplayInfoList, e.AreaReload);
                Dictionary<string, List<Common.ScanBoardRegionInfo>> dicSdInfo = new Dictionary<string, List<Common.ScanBoardRegionInfo>>();
                foreach (var infoUpInfo in updateCoefInfo)
                {
                    // The first WriteCoefInfo rectangle of each entry is taken as that entry's
                    // area when looking up its scan boards.
                    List<Common.ScanBoardRegionInfo> listSD = infoUpInfo.LedInfo.GetAreaScanBdList(infoUpInfo.WriteCoefInfo[0].areaRect);
                    // Grouping by port merges boards from several entries on the same port into
                    // one list, so a port with two areas of 3 and 2 boards gets 5 reload sends.
                    if (!dicSdInfo.ContainsKey(infoUpInfo.CommPort))
                        dicSdInfo.Add(infoUpInfo.CommPort, new List<Common.ScanBoardRegionInfo>());
                    dicSdInfo[infoUpInfo.CommPort].AddRange(listSD);
                }
                foreach (var sdInfo in dicSdInfo)
                {
                    foreach (var rInfo in sdInfo.Value)
                        SendReloadCoefficients(sdInfo.Key, rInfo.SenderIndex, rInfo.PortIndex, rInfo.ConnectIndex);
                }
            }
            // This is built after the reply check, so the message appears even when no reload
            // command was sent.
            string tmpInfo = Frm_CorrectionConfig.GetLanguageInfo("ReloadCoefsCommand");
            tmpInfo += ChangeCommuResultToString(e.EventRes);
            UpdateRecv(tmpInfo);
        }

        /// <summary>
        /// Nothing is sent, logged or reported unless the reply is Ok.
        /// </summary>
        private void OnSetCorrectModePixelEvent(object sender, Correction.SetCorrectModePixelEventArgs e)
        {
            string strRes = "";
            if (e.EventRes == CorrectionProtocol.ReplyPackageResult.Ok)
            {
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：开始 ");
                // The global switch flag is set on every Ok reply, including one that disables
                // correction.
                CorrectionGlobal.IsOnlineCorrectionSwitch = true;
                // Chroma is the default and stays in use when correction is disabled; when
                // enabled, CorrectMode 0 picks chroma and any other value picks brightness.
                CorrectType correctType = CorrectType.ChromaCorrection;
                var IsChromaCorrentionLowGray = e.IsChromaCorrentionLowGray;
                strRes = Frm_CorrectionConfig.GetLanguageInfo("SetCorrectionModePixel");
                if (e.IsEnableCorrect == true)
                {
                    if (e.CorrectMode == 0) //色度校正
                    {
                        strRes += Frm_CorrectionConfig.GetLanguageInfo("ChromaCorrection");
                        correctType = CorrectType.ChromaCorrection;
                    }
                    else
                    {
                        strRes += Frm_CorrectionConfig.GetLanguageInfo("BrightCorrection"); //亮度校正
                        correctType = CorrectType.BrightCorrection;
                    }
                }
                else
                {
                    strRes += Frm_CorrectionConfig.GetLanguageInfo("CorrectionClose"); //禁用校正
                }
                // The hardware switch state is sent with the enable flag, the chosen type and the
                // low-gray flag taken from the request.
                SendHWCorrectionSwitchState(e.IsEnableCorrect, correctType, IsChromaCorrentionLowGray);

                // EventRes is already Ok on this path; it is set again before being turned into
                // the status text.
                e.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
                strRes = strRes + "--" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(strRes);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：" + strRes);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：结束 ");
            }
        }

        /// <summary>
        /// Starts an asynchronous read of average coefficients for the requested area, one read per
        /// port area. Results come back through OnReadAverCoefsCallBack, which depends on the three
        /// state fields reset here.
        /// </summary>
        private void OnGetRectAverCoefsEvent(object sender, Correction.GetRectAverCoefsEventArgs e)
        {
            string strRes = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefs");
            strRes = strRes + ": " + e.AreaRead.ToString() + "...";
            UpdateRecv(strRes);
            List<UpdateCoefParams> updateCoefInfo = CommonMethod.GetScreenArea(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                    _ledDisplayList, _phyDisplayInfoList, e.AreaRead);
            // The shared flags and list are reset before any request goes out, so results from an
            // earlier read cannot mix with this one.
            _isLastRectAverCoefs = false;
            _isRectAverCoefsError = false;
            _isRectAverCoefs.Clear();
            // With no resolvable area, the callback is called directly with Fail and the last flag
            // set, so the requester still gets an InternalError notification.
            if (updateCoefInfo == null || updateCoefInfo.Count == 0)
            {
                _isLastRectAverCoefs = true;
                // 通知平滑区域均值信息获取结果 ：异常
                OnReadAverCoefsCallBack(new HWConfigAccessor.CorrectionAverCoefsCallBackParams(null, HWConfigAccessor.ReadConfigRes.Fail));
                return;
            }

            // count counts down so that _isLastRectAverCoefs becomes true just before the final
            // entry is sent; with 3 entries it goes 2, 1, 0 and is set on the third pass.
            int count = updateCoefInfo.Count;
            foreach (var upCoefInfo in updateCoefInfo)
            {
                if (--count == 0)
                {
                    _isLastRectAverCoefs = true;
                }
                HWConfigAccessor.CorrectionDataAccessor correctionAccessor = new HWConfigAccessor.CorrectionDataAccessor(_serverProxy, upCoefInfo.CommPort);
                // The return value only says whether the request went out; the data arrives later
                // through OnReadAverCoefsCallBack.
                bool isSendCorrect = correctionAccessor.GetSelectedRectAverCoefs(upCoefInfo.LedInfo, upCoefInfo.WriteCoefInfo[0].areaRect, new HWConfigAccessor.CorrectionAverCoefsCallBack(OnReadAverCoefsCallBack));
                // A failed send on the last entry reports failure through the callback at once.
                // Earlier failures only set the error flag, which makes the final callback report
                // failure.
                if (!isSendCorrect)
                {
                    if (_isLastRectAverCoefs)
                    {
                        // 通知平滑区域均值信息获取结果 ：异常
                        OnReadAverCoefsCallBack(new HWConfigAccessor.CorrectionAverCoefsCallBackParams(null, HWConfigAccessor.ReadConfigRes.Fail));
                    }
                    else
                    {
                        _isRectAverCoefsError = true;
                    }
                }
            }
        }
        /// <summary>
        /// Handles each per-area read result. Good data is collected in _isRectAverCoefs, and when
        /// _isLastRectAverCoefs is set the collected sets are combined by CalculateAllRectAverCoefs
        /// and sent to _CorrectionTransactor. A failure seen earlier or now turns the final
        /// notification into InternalError with nine zero values.
        /// </summary>
        private void OnReadAverCoefsCallBack(HWConfigAccessor.CorrectionAverCoefsCallBackParams coefsParams)
        {
            string tmpInfo = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefs");
            string resInfo = "";
            tmpInfo += "----";
            if (coefsParams.ReadRes != HWConfigAccessor.ReadConfigRes.Ok)
            {
                resInfo = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsFault");
                if (_isLastRectAverCoefs)
                {
                    // 通知平滑区域均值信息获取结果 ：异常
                    _CorrectionTransactor.NotifyRectAverCoefs(CorrectionProtocol.NetFreamResults.InternalError, new UInt16[9]);
                }
                else
                {
                    _isRectAverCoefsError = true;
                }
            }
            else
            {
                // A good reply is discarded once an earlier area has failed, so a partial set is
                // never combined.
                if (_isRectAverCoefsError)
                {
                    resInfo = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsFault");
                    if (_isLastRectAverCoefs)
                    {
                        // 通知平滑区域均值信息获取结果 ：异常
                        _CorrectionTransactor.NotifyRectAverCoefs(CorrectionProtocol.NetFreamResults.InternalError, new UInt16[9]);
                    }
                    
                }
                else
                {
                    resInfo = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsSucceed");
                    _isRectAverCoefs.Add(coefsParams.CoefsData);
                    if (_isLastRectAverCoefs)
                    {
                        // A new accessor on _selectedPortName is used only to combine the
                        // collected sets; the list is cleared afterwards so the next read starts
                        // empty.
                        HWConfigAccessor.CorrectionDataAccessor correctionAccessor = new HWConfigAccessor.CorrectionDataAccessor(_serverProxy, _selectedPortName);
                        UInt16[] rectAverCoefs = correctionAccessor.CalculateAllRectAverCoefs(_isRectAverCoefs);
                        _isRectAverCoefs.Clear();
                        // 通知区域内校正系数均值信息
                        _CorrectionTransactor.NotifyRectAverCoefs(CorrectionProtocol.NetFreamResults.Ok, rectAverCoefs);
                    }
                }
            }

            // Only the last result is written to the status panel; on success its nine values are
            // shown as three rows of three, indexes 0–2, 3–5 and 6–8.
            if (_isLastRectAverCoefs)
            {
                UpdateRecv(tmpInfo + resInfo);
                if (coefsParams.ReadRes == HWConfigAccessor.ReadConfigRes.Ok)
                {
                    string tmpRes = "";
                    tmpRes = coefsParams.CoefsData[0].ToString() + "  " + coefsParams.CoefsData[1].ToString() + "  " + coefsParams.CoefsData[2].ToString();
                    UpdateRecv(tmpRes);
                    tmpRes = coefsParams.CoefsData[3].ToString() + "  " + coefsParams.CoefsData[4].ToString() + "  " + coefsParams.CoefsData[5].ToString();
                    UpdateRecv(tmpRes);
                    tmpRes = coefsParams.CoefsData[6].ToString() + "  " + coefsParams.CoefsData[7].ToString() + "  " + coefsParams.CoefsData[8].ToString();
                    UpdateRecv(tmpRes);
                }
            }

        }

        /// <summary>
        /// Stores the read outcome and the coefficient list in fields and then signals
        /// _waitRequestCoefMetux. Because the fields are written before Set, a waiter released by
        /// the signal sees this call's results.
        /// </summary>
        protected override void OnCompleteReadCoefs(bool readRes, List<ScannerReadCoefInfo> readCoefInfo)
        {
            base.OnCompleteReadCoefs(readRes, readCoefInfo);
            _requestCoefsRes = readRes;
            _requestCoefInfo = readCoefInfo;
            _waitRequestCoefMetux.Set();
        }

        /// <summary>
        /// A successful read is saved to the temporary scanner-property file, and a save failure
        /// turns the stored result into Fail. _waitForScanFileMetux is signalled on every path, so
        /// a waiter is released whether or not the read succeeded.
        /// </summary>
        private void OnCompletedReadScannerProperty(HWConfigAccessor.CompletedReadScanBdPropInfo info)
        {
            _readScanPropertyRes = info.ReadRes;
            switch (info.ReadRes)
            {
                case HWConfigAccessor.ReadConfigRes.Ok:                  
                    bool isSaveScanPro = Common.CustomTransform.SaveScanProFile(Common.ConstValue.TEMP_SCANNER_PROPERTY_FILE, info.ScanBdProperty);
                    if (!isSaveScanPro)
                    {
                        _readScanPropertyRes = HWConfigAccessor.ReadConfigRes.Fail;
                    }
                    break;
                default:
                    break;
            }
            _waitForScanFileMetux.Set();  
        }

        /// <summary>
        /// Replaces the text inside every DriverChipType element of the XML file with ChipTypeName
        /// and saves the result to the same path. Any load, parse or save exception is logged and
        /// returns false.
        /// </summary>
        private bool ReBuildXml(string filePath, string ChipTypeName)
        {
            try
            {
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                // A null XmlResolver keeps the document from resolving external resources while
                // loading.
                xml.XmlResolver = null;
                xml.Load(filePath);
                string Text = xml.OuterXml;
                // The lazy match between the look-behind and the look-ahead keeps the tags and
                // replaces only their content. For ChipTypeName B,
                // <DriverChipType>A</DriverChipType> becomes <DriverChipType>B</DriverChipType>.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<=(<DriverChipType>))[.\s\S]*?(?=(</DriverChipType>))");
                Text = regex.Replace(Text, ChipTypeName);
                // Parsing the edited text again makes sure it is still well-formed XML before it
                // overwrites the file.
                xml.LoadXml(Text);
                xml.Save(filePath);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("配置文件转换出现异常：" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Store and Default both save coefficients to module flash, using the whole-screen tags
        /// when the area is empty and the specific-area tags otherwise. StoreEx uses the Ex tags,
        /// and any other operation is reported as unsupported with Fail.
        /// </summary>
        private void OnModuleFlashOperationEvent(object sender, Correction.ModuleFlashOperationEventArgs e)
        {
            SystemLogCtrl.Info("OnModuleFlashOperationEvent 操作开始：");
            string strRes = Frm_CorrectionConfig.GetLanguageInfo("ModuleFlashSaveCoefs");
            UpdateRecv(strRes);
            _moduleFlashArea = e.Area;
            if (e.ModuleOperation == CorrectionProtocol.ModuleFlashOperation.Store || e.ModuleOperation == CorrectionProtocol.ModuleFlashOperation.Default)
            {
                // With no displays loaded, the handler returns without setting EventRes.
                if (_ledDisplayList == null || _ledDisplayList.Count == 0)
                {
                    return;
                }
                if (e.Area.IsEmpty == true)
                {
                    // The array holds the per-port tag, the tag for the last port and the
                    // coefficient type, in the order SetCoefficientStore2IIcFlash_Event reads
                    // them.
                    SetCoefficientStore2IIcFlash(new object[] { "ModuleFlash_SaveCoefs", "ModuleFlash_SaveCoefs_Complete", e.CoefType });
                    e.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
                }
                else
                {
                    SystemLogCtrl.Info("OnModuleFlashOperationEvent 保存校正系数到灯板Flash：");
                    SetCoefficientStore2IIcFlash(new object[] { "SpeModuleFlash_SaveCoefs", "SpeModuleFlash_SaveCoefs_Complete", e.CoefType });
                    e.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
                }
            }
            else if (e.ModuleOperation == CorrectionProtocol.ModuleFlashOperation.StoreEx)
            {
                SystemLogCtrl.Info("OnModuleFlashOperationEvent 保存校正系数到灯板Flash：");
                SetCoefficientStore2IIcFlash(new object[] { "SpeModuleFlash_SaveCoefsEx", "SpeModuleFlash_SaveCoefsEx_Complete", e.CoefType });
                e.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
            }
            else
            {
                string tmpMsg = Frm_CorrectionConfig.GetLanguageInfo("ModuleFlashNoSupport");
                UpdateRecv(tmpMsg);
                e.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
            }
        }

        /// <summary>
        /// Resolves the sender and port addresses of the current screen and sends the store command
        /// to each through SendPortData. An out-of-range screen index or an empty port map means
        /// nothing is sent.
        /// </summary>
        private void SetCoefficientStore2IIcFlash(object[] param)
        {
            Dictionary<string, List<Common.ScreenPortAddrInfo>> portAddrDic = null;
            ScreenGetPortEnum resEnum = CommonMethod.ScreenPortProcess(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList, out portAddrDic,false);
            if (resEnum == ScreenGetPortEnum.IndexOut || portAddrDic.Count == 0)
            {
                return;
            }
            CommonMethod.SendPortData(portAddrDic, new SendPortDataHandler(SetCoefficientStore2IIcFlash_Event), param);
        }

        /// <summary>
        /// Called by SendPortData for each port: builds the store-to-flash command from param and
        /// sends it as a write request with CompleteRequestDealing as the completion handler.
        /// </summary>
        private void SetCoefficientStore2IIcFlash_Event(bool isLast, string commPort, Common.ScreenPortAddrInfo portInfo, params object[] param)
        {
            if (param == null || param.Count() < 2)
            {
                return;
            }
            string strRes = param[0].ToString();
            // Index 2 of param carries the coefficient type set by OnModuleFlashOperationEvent.
            Common.CoefType coefType = (Common.CoefType)param[2];
            // Vision maps to mode 0 and Vision_Bright to 5; any other type keeps the default 0.
            int coefModeType = 0;
            if (coefType == Common.CoefType.Vision)
            {
                coefModeType = 0;
            }
            else if (coefType == Common.CoefType.Vision_Bright)
            {
                coefModeType = 5;
            }
            // The last port gets the completion tag instead of the per-port tag, so the last
            // request carries a different tag from the others.
            if (isLast == true)
            {
                strRes = param[1].ToString();
            }
            var sendData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetCoefficientStore2IIcFlash(
                commPort,
                portInfo.SenderIndex,
                portInfo.PortIndex,
                ushort.MaxValue,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strRes,
                false, coefModeType,
                null,
                new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
            // The coefficient type goes with the request as its UserToken.
            sendData.UserToken = coefType;
            _serverProxy.SendRequestWriteData(sendData);
        }

        /// <summary>
        /// Handles the result of one flash check step. The notify params pass between steps through
        /// userToken, and the first step (null token) starts with Ok. When _flashCheckParams.Index
        /// reaches SumCount - 1 the result is sent; otherwise the next check starts with the same
        /// params.
        /// </summary>
        private void OnFlashCheckCallback(HWConfigAccessor.FlashCheckCallbackParams flashParams, object userToken)
        {
            CorrectionProtocol.ModuleFlashNotifyParams notifyParams = null;
            if (userToken == null)
            {
                notifyParams = new CorrectionProtocol.ModuleFlashNotifyParams();
                notifyParams.Result = CorrectionProtocol.ModuleFlashOperationRes.Ok;
            }
            else
            {
                notifyParams = userToken as CorrectionProtocol.ModuleFlashNotifyParams;
            }

            if (flashParams.IsNoError == true)
            {
                UpdateMsgModuleOperationRes(true);
            }
            else
            {
                // Only the first error entry decides the result, because the loop breaks after one
                // pass; an error type outside the four mapped ones keeps the previous result.
                for (int i = 0; i < flashParams.FlashErrorResults.Count; i++)
                {
                    Common.ErrorFlashCoefScannerInfo info = flashParams.FlashErrorResults[i];
                    CorrectionProtocol.ModuleFlashOperationRes tmpRes = notifyParams.Result;
                    switch (info.ErrorType)
                    {
                        case Common.FlashCheckErrorType.BufferLack:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Loss;
                            break;
                        case Common.FlashCheckErrorType.Data:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Diff;
                            break;
                        case Common.FlashCheckErrorType.Length:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Excessive;
                            break;
                        case Common.FlashCheckErrorType.StoreBufferOper:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Memory;
                            break;
                    }
                    notifyParams.Result = tmpRes;
                    break;
                }
                UpdateMsgModuleOperationRes(false);
            }
            if (_flashCheckParams.Index >= _flashCheckParams.SumCount - 1)
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionRes(notifyParams);
            }
            else
            {
                FlashCheckAccessorMethod(notifyParams);
            }
        }

        /// <summary>
        /// Extended version of the flash check callback. Instead of one result code, it records
        /// every failing module with its rectangle, sender, port and scanner index, and clears
        /// IsAllOK on any error. Length errors map to WriteCoef here, not Excessive.
        /// </summary>
        private void OnFlashCheckCallbackEx(HWConfigAccessor.FlashCheckCallbackParams flashParams, object userToken)
        {
            CorrectionProtocol.ModuleFlashNotifyParamsEx notifyParams = null;
            if (userToken == null)
            {
                notifyParams = new CorrectionProtocol.ModuleFlashNotifyParamsEx();
                notifyParams.IsAllOK = true;
            }
            else
            {
                notifyParams = userToken as CorrectionProtocol.ModuleFlashNotifyParamsEx;
            }

            if (flashParams.IsNoError == true)
            {
                UpdateMsgModuleOperationRes(true);
            }
            else
            {
                notifyParams.IsAllOK = false;
                for (int i = 0; i < flashParams.FlashErrorResults.Count; i++)
                {
                    Common.ErrorFlashCoefScannerInfo info = flashParams.FlashErrorResults[i];
                    CorrectionProtocol.ErrorModuleFlashInfo errFlashInfo = new CorrectionProtocol.ErrorModuleFlashInfo();

                    errFlashInfo.ModuleRectInScreen = new Rectangle(info.StartX, info.StartY, info.Width, info.Height);
                    errFlashInfo.SenderIndex = info.SenderIndex;
                    errFlashInfo.PortIndex = info.PortIndex;
                    errFlashInfo.ScannerIndex = info.ScannerIndex;

                    // Error types not listed leave the entry at Ok, even though it was added as an
                    // error.
                    CorrectionProtocol.ModuleFlashOperationRes tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Ok;
                    switch (info.ErrorType)
                    {
                        case Common.FlashCheckErrorType.BufferLack:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Loss;
                            break;
                        case Common.FlashCheckErrorType.Data:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Diff;
                            break;
                        case Common.FlashCheckErrorType.Length:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.WriteCoef;
                            break;
                        case Common.FlashCheckErrorType.StoreBufferOper:
                            tmpRes = CorrectionProtocol.ModuleFlashOperationRes.Memory;
                            break;
                    }
                    errFlashInfo.Result = tmpRes;

                    notifyParams.AllErrorInfo.Add(errFlashInfo);
                }
                UpdateMsgModuleOperationRes(false);
            }
            // As in the non-Ex callback, the last index sends the combined params; otherwise the
            // next check reuses them as its token.
            if (_flashCheckParams.Index >= _flashCheckParams.SumCount - 1)
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionResEx(notifyParams);
            }
            else
            {
                FlashCheckAccessorExMethod(notifyParams);
            }
        }
        /// <summary>
        /// Reads the cabinet ID of the first scan board of the current screen and copies its
        /// validity, user mode ID and GUID into args. No board, a wait timeout or a null
        /// _scannerIDInfo all give Fail.
        /// </summary>
        private void OnGetFirstScannerIDEvent(object sender, CorrectionProtocol.ScannerIDEventArgs args)
        {
            string tmpInfo = "";
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            { return;  }
            tmpInfo = Frm_CorrectionConfig.GetLanguageInfo("ReadingScannerID");
            UpdateRecv(tmpInfo);
            Common.ScanBoardRegionInfo regionInfo = null;
            // A return of -1 means the current screen has no scan board to address.
            int scanIndex = _ledDisplayList[_currentScreenIndex].GetFirstScanBoardInList(out regionInfo);
            if (scanIndex == -1)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            var sendData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadScannerCabinetID(
                _selectedPortName,
                regionInfo.SenderIndex,
                regionInfo.PortIndex,
                regionInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadScannerCabinetID",
                null,
                new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
            // A fresh object is assigned before the request goes out; the values copied to args
            // are read from _scannerIDInfo after the wait.
            _scannerIDInfo = new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo();
            _serverProxy.SendRequestReadData(sendData);
            // The wait lasts the simple-command timeout plus 1000 ms; a timeout of 2000 ms, for
            // example, gives 3000 ms.
            if (_waitForScannerIDMetux.WaitOne((int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, false) == false)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            if (_scannerIDInfo == null)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            args.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
            args.IsValid = _scannerIDInfo.IsValid;
            args.UserModeID = _scannerIDInfo.UserModeID;
            args.ScannerGUID = _scannerIDInfo.ScannerGUID;
        }

        /// <summary>
        /// Writes the validity, user mode ID and GUID from args as the cabinet ID of the first scan
        /// board, then waits on the same handle as the read; only the outcome goes back to args.
        /// </summary>
        private void OnSetFirstScannerIDEvent(object sender, CorrectionProtocol.ScannerIDEventArgs args)
        {
            string tmpInfo = "";
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            { return; }
            tmpInfo = Frm_CorrectionConfig.GetLanguageInfo("SettingScannerID");
            UpdateRecv(tmpInfo);
            Common.ScanBoardRegionInfo regionInfo = null;
            int scanIndex = _ledDisplayList[_currentScreenIndex].GetFirstScanBoardInList(out regionInfo);
            if (scanIndex == -1)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            _scannerIDInfo = new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo();
            _scannerIDInfo.IsValid = args.IsValid;
            _scannerIDInfo.UserModeID = args.UserModeID;
            _scannerIDInfo.ScannerGUID = args.ScannerGUID;

            var sendData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerCabinetID(
                _selectedPortName,
                regionInfo.SenderIndex,
                regionInfo.PortIndex,
                regionInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetScannerCabinetID",
                false,
                _scannerIDInfo,
                null,
                new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(sendData);

            // Unlike the read, this wait passes true for exitContext.
            if (_waitForScannerIDMetux.WaitOne((int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true) == false)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            if (_scannerIDInfo == null)
            {
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                return;
            }
            args.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
        }
        #endregion

        /// <summary>
        /// For each entry in MrvInfoList, sets the cabinet ID and, when the ID string holds
        /// location fields, the correction location and size, waiting on _waitForSetMrvID after
        /// each send. After the loop it runs one scanner state poll of the current screen and
        /// blocks until it finishes or times out.
        /// </summary>
        private void _CorrectionTransactor_SetMrvIDEvent(object sender, Correction.SetMrvIDEvenArgs args)
        {
            string tmpInfo = "";
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            { return; }
            tmpInfo = Frm_CorrectionConfig.GetLanguageInfo("SettingScannerID");
            UpdateRecv(tmpInfo);
            for (int i = 0; i < args.DisplayScreenInfo.MrvInfoList.Count; i++)
            {
                _scannerIDInfo = new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo();
                // MrvID is split on '@' with empty parts removed, and the first part becomes the
                // user mode ID. With exactly five parts, the rest are start column, start row,
                // width and height: "ID@0@0@128@64" gives StartCol 0, StartRow 0, Width 128,
                // Height 64. int.Parse throws on a non-numeric field.
                string[] splitInfo = args.DisplayScreenInfo.MrvInfoList[i].MrvID.Split(
                    new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                _scannerIDInfo.IsValid = args.DisplayScreenInfo.MrvInfoList[i].IsValid;
                _scannerIDInfo.UserModeID = splitInfo[0];
                _scannerIDInfo.ScannerGUID = args.DisplayScreenInfo.MrvInfoList[i].Guid;
                if (splitInfo.Length > 1 && splitInfo.Length == 5)
                {
                    Nova.Equipment.Protocol.TGProtocol.ScannerCabinetCorrectLocationSize scParams = new Nova.Equipment.Protocol.TGProtocol.ScannerCabinetCorrectLocationSize();
                    scParams.IsValid = true;
                    scParams.StartCol = int.Parse(splitInfo[1]);
                    scParams.StartRow = int.Parse(splitInfo[2]);                   
                    scParams.Width = int.Parse(splitInfo[3]);
                    scParams.Height = int.Parse(splitInfo[4]);

                    var sendDataxx = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerCabinetCorrectLocationSize(
                        _selectedPortName,
                        args.DisplayScreenInfo.MrvInfoList[i].SenderIndex,
                        args.DisplayScreenInfo.MrvInfoList[i].PortIndex,
                        args.DisplayScreenInfo.MrvInfoList[i].ConnectIndex,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetScannerCabinetCorrectLoactionSize",
                        false,
                        scParams,
                        null,
                        new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                    _serverProxy.SendRequestWriteData(sendDataxx);

                    // Reset clears any earlier signal before the wait, so only a later Set
                    // releases it.
                    _waitForSetMrvID.Reset();
                    if (_waitForSetMrvID.WaitOne((int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true) == false)
                    {
                        args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                    }
                }
                // The ID write reuses the same sender, port and connect indexes as the location
                // write, with the _scannerIDInfo built for this entry.
                byte senderIndex = args.DisplayScreenInfo.MrvInfoList[i].SenderIndex;
                byte portIndex = args.DisplayScreenInfo.MrvInfoList[i].PortIndex;
                ushort connectIndex = args.DisplayScreenInfo.MrvInfoList[i].ConnectIndex;
                var sendData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetScannerCabinetID(
                    _selectedPortName,
                    senderIndex,
                    portIndex,
                    connectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetScannerCabinetIDEx",
                    false,
                    _scannerIDInfo,
                    null,
                    new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestWriteData(sendData);

                _waitForSetMrvID.Reset();
                if (_waitForSetMrvID.WaitOne((int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true) == false)
                {
                    args.EventRes = CorrectionProtocol.ReplyPackageResult.Fail;
                }
                args.EventRes = CorrectionProtocol.ReplyPackageResult.Ok;
            }
            // 立即查询一次卡状态
            AutoResetEvent checkScreenResetEvent = new AutoResetEvent(false);
            // The local event lets this thread block until the continuation of
            // CheckOneScreenScannerState signals it.
            checkScreenResetEvent.Reset();
            SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor r = new SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor(_serverProxy);
            // A result other than Success is only logged, and the continuation signals the event
            // in either case.
            r.CheckOneScreenScannerState(_selectedPortName,0, 100, 10, _ledDisplayList[_currentScreenIndex]).Then((l) =>
            {
                if (l != PollingScannerRegister.CheckResult.Success)
                {
                    SystemLogCtrl.Info("写入箱体ID时，轮询失败！");
                }
                checkScreenResetEvent.Set();
            });
            // A timeout is only logged; the poll does not change args.EventRes.
            if (!checkScreenResetEvent.WaitOne((int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true))
            {
                SystemLogCtrl.Info("写入箱体ID时，轮询超时！");
            }
        }

    }
}
