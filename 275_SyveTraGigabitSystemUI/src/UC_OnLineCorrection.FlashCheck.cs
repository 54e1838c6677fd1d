/*
 * Handles the online-correction requests for reloading coefficients, switching correction mode,
 * reading area average coefficients, saving coefficients to module flash, checking flash content,
 * and reading or writing cabinet IDs. Most handlers map the selected screen area to comm ports and
 * scan-board addresses, build requests with TGProtocolParser and send them through _serverProxy.
 * Reading the average coefficients spreads state over shared fields (_isLastRectAverCoefs,
 * _isRectAverCoefsError, _isRectAverCoefs): OnGetRectAverCoefsEvent sets them and
 * OnReadAverCoefsCallBack consumes them. The flash-check callbacks move step by step through
 * _flashCheckParams and notify the transactor after the last step. The cabinet-ID handlers block
 * the calling thread on wait handles, with a timeout of the command timeout plus one second.
 */
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Nova.Equipment.Protocol.TGProtocol;
using RSG;
using System.Threading;
using System.Text.RegularExpressions;
using SyveTra.GigabitSystem.UI;
using System.Linq;
using SyveTra.GigabitSystem.PollingScannerRegister;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正通信接口设置相关函数定义
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// On success, turns the reload area into per-port areas, gathers the scan boards for each
        /// comm port and sends a reload command to every board. The result text is shown whether or
        /// not the request succeeded.
        /// </summary>
        private void OnSetReloadCoefficients(object sender, SetReloadCoefficientsEventArgs e)
        {
            string sMsg;

            if (e.EventRes == ReplyPackageResult.Success)//通信层初步判断正常
            {
                // Each returned entry pairs a comm port and its LED info with the coefficient
                // write info for the part of the area that it covers.
                List<UpdateCoefParams> screenAreas = CommonMethod.GetScreenArea(_screenOperationMode, 
                    _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList, e.AreaReload);

                //实际涉及到的通讯口发送系数让扫描板重新读取
                Dictionary<string, List<ScanBoardRegionInfo>> commPortScanList = new Dictionary<string, List<ScanBoardRegionInfo>>();
                foreach (UpdateCoefParams item in screenAreas)
                {
                    // Only the rectangle of the first WriteCoefInfo entry is used to pick the scan
                    // boards of this entry.
                    List<ScanBoardRegionInfo> oneCommPortList = item.LedInfo.GetAreaScanBdList(item.WriteCoefInfo[0].areaRect);
                    // Entries that share a port name are merged into one list. For example, two
                    // areas on the same port give one list holding both sets of boards. Boards are
                    // not de-duplicated, so a board found in both areas gets two reload commands.
                    if (!commPortScanList.ContainsKey(item.CommPort))//key是串口名
                    {
                        commPortScanList.Add(item.CommPort, new List<ScanBoardRegionInfo>());//value是扫描板列表
                    }

                    commPortScanList[item.CommPort].AddRange(oneCommPortList);
                }

                //为每个扫描卡发送ReloadCoefficients命令，让扫描板重新读表
                foreach (KeyValuePair<string, List<ScanBoardRegionInfo>> item in commPortScanList)
                {
                    foreach (ScanBoardRegionInfo scanBdInfo in item.Value)
                    {
                        // Each board is addressed on its comm port by sender, port and connect
                        // index.
                        SendReloadCoefficients(item.Key,scanBdInfo.SenderIndex, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex);
                    }
                }
            }

            // Runs for failures too, so the user sees the converted failure text after the command
            // name.
            sMsg = Frm_CorrectionConfig.GetLanguageInfo("ReloadCoefsCommand");
            sMsg += ChangeCommuResultToString(e.EventRes);
            UpdateRecv(sMsg);
        }

        /// <summary>
        /// 校正设置的回调函数
        /// </summary>
        /// <param name="sender">独立信息中心</param>
        /// <param name="e">相关参数</param>
        private void OnSetCorrectModePixelEvent(object sender, SetCorrectModePixelEventArgs e)
        {
            #region 向服务器发送设置命令

            string sMsg = "";

            // When the communication result is not Success, nothing is sent and no message is
            // shown.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：开始 ");
                // The global online-correction flag is set before the hardware switch command goes
                // out.
                CorrectionGlobal.IsOnlineCorrectionSwitch = true;

                // Chroma stays as the default type when correction is being turned off. It is
                // passed along with enable set to false.
                CorrectType eCorrectType = CorrectType.ChromaCorrection;
                bool isLowGrayChroma = e.IsChromaCorrentionLowGray;
                sMsg = Frm_CorrectionConfig.GetLanguageInfo("SetCorrectionModePixel");
                if (e.IsEnableCorrect)//打开校正
                {
                    // CorrectMode 0 selects chroma correction. Any other value selects brightness
                    // correction.
                    if (e.CorrectMode == 0)
                    {
                        sMsg += Frm_CorrectionConfig.GetLanguageInfo("ChromaCorrection");
                        eCorrectType = CorrectType.ChromaCorrection;
                    }
                    else
                    {
                        sMsg += Frm_CorrectionConfig.GetLanguageInfo("BrightCorrection");
                        eCorrectType = CorrectType.BrightCorrection;
                    }
                }
                else//关闭校正
                {
                    sMsg += Frm_CorrectionConfig.GetLanguageInfo("CorrectionClose");
                }

                // The low-gray chroma flag is passed through unchanged, whichever correction type
                // is chosen.
                SendHWCorrectionSwitchState(e.IsEnableCorrect, eCorrectType, isLowGrayChroma);

                // The result is set to Success right after the send, so the message and log in
                // this branch always report success.
                e.EventRes = ReplyPackageResult.Success;

                sMsg += "--" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(sMsg);

                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：" + sMsg);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL：结束 ");
            }
            #endregion
        }

        /// <summary>
        /// 令牌示区域平均系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGetRectAverCoefsEvent(object sender, GetRectAverCoefsEventArgs e)
        {
            string sMsg = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefs");
            sMsg = sMsg + ": " + e.AreaRead.ToString() +"...";
            UpdateRecv(sMsg);

            List<UpdateCoefParams> screenAreas = CommonMethod.GetScreenArea(_screenOperationMode, _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList, e.AreaRead);

            // These shared fields must be reset before any read starts, because
            // OnReadAverCoefsCallBack reads them to decide when to report.
            _isLastRectAverCoefs = false;
            _isRectAverCoefsError  = false;
            _isRectAverCoefs.Clear();

            // With no matching area, the request is marked last and a ParseDataError result is
            // pushed through the callback. The transactor then receives OutOfRange with nine zero
            // coefficients.
            if (screenAreas == null || screenAreas.Count == 0)
            {
                _isLastRectAverCoefs = true;
                //节省代码，使用该回调函数
                OnReadAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
            }
            else
            {
                // Counts down so that the flag is set just before the final area's read is issued.
                // For example, with 3 areas sumCount goes 2, 1, 0, and only the third iteration
                // sets _isLastRectAverCoefs.
                int sumCount =screenAreas.Count;
                foreach (var items in screenAreas)
                {
                    if (--sumCount == 0)
                    {
                        _isLastRectAverCoefs = true;
                    }
                    CorrectionDataAccessor readCoef = new CorrectionDataAccessor(_serverProxy, items.CommPort);
                    // The result arrives later through OnReadAverCoefsCallBack. A false return
                    // means this read did not start.
                    bool bl = readCoef.GetSelectedRectAverCoefs(items.LedInfo, items.WriteCoefInfo[0].areaRect, OnReadAverCoefsCallBack);
                    // If the last area fails to start, failure is reported at once. If an earlier
                    // area fails, only the error flag is set, and that flag later turns the final
                    // successful callback into a failure report.
                    if (bl == false)
                    {
                        if (_isLastRectAverCoefs)
                        {
                            OnReadAverCoefsCallBack(new CorrectionAverCoefsCallBackParams(null, ReadConfigRes.ParseDataError));
                        }
                        else
                        {
                            _isRectAverCoefsError = true;//记录状态：报错，流程停止
                        }
                    }

                }

            }

        }
        /// <summary>
        /// 获取区域回调函数
        /// </summary>
        /// <param name="coefsParams"></param>
        private void OnReadAverCoefsCallBack(CorrectionAverCoefsCallBackParams coefsParams)
        {
            // Successful reads add their nine values to _isRectAverCoefs. A failure sets
            // _isRectAverCoefsError. When _isLastRectAverCoefs is true, either the average over
            // all collected sets or OutOfRange is sent to the transactor.
            string sMsg = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefs");
            string str = "";
            sMsg += "----";
            if (coefsParams.ReadRes != ReadConfigRes.Succeed)
            {
                str = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsFault");
               if (_isLastRectAverCoefs)
               {
                   // The fallback payload is nine zero values, the same size as the 3×3 set
                   // printed below.
                   _CorrectionTransactor.NotifyRectAverCoefs(NetFreamResults.OutOfRange, (new ushort[9]));
                }
               else
               {
                   _isRectAverCoefsError = true;
               }
            }
            else
            {
                if (_isRectAverCoefsError)
                {
                    str = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsFault");
                    if (_isLastRectAverCoefs)
                    {
                        _CorrectionTransactor.NotifyRectAverCoefs(NetFreamResults.OutOfRange, (new ushort[9]));
                    }
                }
                else
                {
                    str = Frm_CorrectionConfig.GetLanguageInfo("GetSpecifiedRectAverCoefsSucceed");
                    _isRectAverCoefs.Add(coefsParams.CoefsData);
                    if (_isLastRectAverCoefs)
                    {
                        // The accessor is built on _selectedPortName only to compute the overall
                        // average of the collected sets.
                        CorrectionDataAccessor GetAver = new CorrectionDataAccessor(_serverProxy, _selectedPortName);
                        ushort[] AverCeofs = GetAver.CalculateAllRectAverCoefs(_isRectAverCoefs);
                        // Cleared after use so the next request starts from an empty list.
                        _isRectAverCoefs.Clear();
                        _CorrectionTransactor.NotifyRectAverCoefs(NetFreamResults.Success, AverCeofs);
                    }

                }
            }

            // Only a callback seen while the last flag is set writes the summary to the message
            // window.
            if (_isLastRectAverCoefs)
            {
                UpdateRecv(sMsg + str);

                // Prints this callback's own nine values in three rows of three. These are not the
                // computed average.
                if (coefsParams.ReadRes == ReadConfigRes.Succeed)//当读取的数据成功时，才打印日志
                {
                    string strMsg = "";
                    strMsg = coefsParams.CoefsData[0].ToString() + "  " + coefsParams.CoefsData[1].ToString() + "  " + coefsParams.CoefsData[2].ToString();
                    UpdateRecv(strMsg);
                    strMsg = coefsParams.CoefsData[3].ToString() + "  " + coefsParams.CoefsData[4].ToString() + "  " + coefsParams.CoefsData[5].ToString();
                    UpdateRecv(strMsg);
                    strMsg = coefsParams.CoefsData[6].ToString() + "  " + coefsParams.CoefsData[7].ToString() + "  " + coefsParams.CoefsData[8].ToString();
                    UpdateRecv(strMsg);
                }
            }
        }

        /// <summary>
        /// 完成请求系数访问结果处理函数
        /// </summary>
        /// <param name="readRes">请求系数的结果</param>
        /// <param name="readCoefInfo">请求系数访问的结果信息</param>
        protected override void OnCompleteReadCoefs(bool readRes, List<ScannerReadCoefInfo> readCoefInfo)
        {
            // The result and info are stored before _waitRequestCoefMetux is signalled, so a
            // thread released by the signal reads the new values.
            base.OnCompleteReadCoefs(readRes, readCoefInfo);

            _requestCoefsRes = readRes;//保存读取的处理结果
            _requestCoefInfo = readCoefInfo;
            _waitRequestCoefMetux.Set();
        }

        /// <summary>
        /// 完成读取扫描板曲线文件完成后的回调函数
        /// </summary>
        /// <param name="info">曲线文件属性数据</param>
        private void OnCompletedReadScannerProperty(CompletedReadScanBdPropInfo info)
        {
            // The read result is kept first. On success the property data is also written to the
            // temp file, and a failed save downgrades the result to ParseDataError.
            this._readScanPropertyRes = info.ReadRes;

            //保存读取的曲线属性
            if (info.ReadRes == ReadConfigRes.Succeed)
            {
                if (!CustomTransform.SaveScanProFile(ConstValue.TEMP_SCANNER_PROPERTY_FILE, info.ScanBdProperty))
                {
                    this._readScanPropertyRes = ReadConfigRes.ParseDataError;//保存曲线属性失败
                }
            }

            //完成读取曲线文件，释放线程的等待句柄
            this._waitForScanFileMetux.Set();
        }

        /// <summary>
        /// 重新写入转型文件的芯片类型
        /// </summary>
        /// <param name="filePath">转型文件路径</param>
        /// <param name="ChipTypeName">芯片类型名称</param>
        /// <returns></returns>
        private bool ReBuildXml(string filePath,string ChipTypeName)
        {
            // Replaces the text of every DriverChipType element with ChipTypeName and saves the
            // file in place. Any exception during load, edit or save is logged and yields false.
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external resources named in the file are not fetched while
                // loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(filePath);

                string xmlString = xmlDocument.OuterXml;

                // Lookbehind and lookahead keep the tags and match only the content, and the lazy
                // match handles each element separately. For example,
                // <DriverChipType>A</DriverChipType> becomes <DriverChipType>X</DriverChipType>
                // for the name X.
                Regex re=new Regex(@"(?<=(<DriverChipType>))[.\s\S]*?(?=(</DriverChipType>))");

                xmlString = re.Replace(xmlString, ChipTypeName); 
             
                // Reparsing the edited text makes a name that breaks the XML (such as one
                // containing '<') throw before Save. The file is then left unchanged and false is
                // returned.
                xmlDocument.LoadXml(xmlString);
                xmlDocument.Save(filePath);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("配置文件转换出现异常："+ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 灯板Flash操作事件
        /// </summary>
        /// <param name="sender">独立信息中心</param>
        /// <param name="e">操作须知</param>
        private void OnModuleFlashOperationEvent(object sender, ModuleFlashOperationEventArgs e)
        {
            SystemLogCtrl.Info("OnModuleFlashOperationEvent 操作开始：");

            string strMsg = Frm_CorrectionConfig.GetLanguageInfo("ModuleFlashSaveCoefs");//保存系数到灯板Flash（并进行校验）
            UpdateRecv(strMsg);

            // Stored before the operation type is checked, so unsupported operations also
            // overwrite the saved area.
            _moduleFlashArea = e.Area;//保存操作的模组区域

            //将系数加载到I号单元和II号单元的Flash中
            if (e.ModuleOperation == ModuleFlashOperation.SaveCoefsToModuleFlash ||
                e.ModuleOperation == ModuleFlashOperation.ContentVerify)
            {
                // With no displays, the handler returns without touching EventRes.
                if (_ledDisplayList == null || _ledDisplayList.Count == 0)
                {
                    return;
                }

                // The whole-screen and area branches differ only in the message keys they pass.
                // The array layout is: [0] the progress message key, [1] the completion message
                // key, [2] the coefficient type.
                if (e.Area.IsEmpty)//对整屏进行操作
                {
                    SetCoefficientStore2IIcFlash(new object[] { "ModuleFlash_SaveCoefs", "ModuleFlash_SaveCoefs_Complete", e.CoefType });
                    // Success here means the commands were queued, not that the devices confirmed
                    // the write.
                    e.EventRes = ReplyPackageResult.Success;
                }
                else//只对指定的区域进行操作
                {
                    SystemLogCtrl.Info("OnModuleFlashOperationEvent 保存校正系数到灯板Flash：");
                    SetCoefficientStore2IIcFlash(new object[] { "SpeModuleFlash_SaveCoefs", "SpeModuleFlash_SaveCoefs_Complete", e.CoefType });
                    e.EventRes = ReplyPackageResult.Success;
                }
            }
            else if (e.ModuleOperation == ModuleFlashOperation.SaveCoefsToModuleFlashEx)
            {
                SystemLogCtrl.Info("OnModuleFlashOperationEvent 保存校正系数到灯板Flash：");
                SetCoefficientStore2IIcFlash(new object[] { "SpeModuleFlash_SaveCoefsEx", "SpeModuleFlash_SaveCoefsEx_Complete", e.CoefType });
                e.EventRes = ReplyPackageResult.Success;
            }
            else//转身/读取箱体模组ID/修正灯板id/从模组Flash中加载系数（不支持）
            {
                // Any other operation is rejected, with a message and a Failure result.
                string sMsg = Frm_CorrectionConfig.GetLanguageInfo("ModuleFlashNoSupport");
                UpdateRecv(sMsg);
                e.EventRes = ReplyPackageResult.Failure;
            }
        }

        /// <summary>
        /// 将I号单元系数写入II号单元的Flash的完成处理回调函数
        /// </summary>
        /// <param name="param">类型标志</param>
        private void SetCoefficientStore2IIcFlash(object[] param)
        {
            //计算待操作的区域
            Dictionary<string, List<ScreenPortAddrInfo>> dictPortAddr = null;
            // Groups the target addresses of the current screen selection by comm port.
            ScreenGetPortEnum result = CommonMethod.ScreenPortProcess(_screenOperationMode, _currentScreenIndex, _selectedPortName,
                _ledDisplayList, _phyDisplayInfoList, out dictPortAddr, false);

            //选择的屏体区域无效
            if (result == ScreenGetPortEnum.IndexOut || dictPortAddr.Count == 0)
            {
                return;
            }

            //分组发送数据
            CommonMethod.SendPortData(dictPortAddr, SetCoefficientStore2IIcFlash_Event, param);
        }

        private void SetCoefficientStore2IIcFlash_Event(bool isLast, string commPort, ScreenPortAddrInfo portInfo, params object[] param)
        {
            //确认参数有效性
            if (param == null || param.Count() < 2)
            {
                return;
            }

            //确定当前动作是否为最后一次要执行的动作
            string sMsg = param[0].ToString();
            // param[2] must hold a CoefType, as both senders above always provide it.
            CoefType type = (CoefType)param[2];

            // The common type maps to 0 and AccComp maps to 5. Any other coefficient type keeps 0.
            int nType = 0;
            if (type == CoefType.common)
            {
                nType = 0;
            }
            else if (type == CoefType.AccComp)
            {
                nType = 5;
            }

            
            // Only the final address carries the completion message key. Earlier addresses carry
            // the progress key.
            if (isLast)
            {
                sMsg = param[1].ToString();
            }
            PackageRequestWriteData request = TGProtocolParser.SetCoefficientStore2IIcFlash
                (commPort, portInfo.SenderIndex, portInfo.PortIndex, 0xFFFF, 
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, sMsg, false, nType, null, CompleteRequestDealing);

            //保存第三个参数的结果
            request.UserToken = type;
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 检查Flash内容一致
        /// </summary>
        private void OnFlashCheckCallback(FlashCheckCallbackParams flashParams, object userToken)
        {
            // userToken carries the combined result from step to step. On the first step it is
            // null, so a fresh result starting at Ok is created.
            ModuleFlashNotifyParams newParams = null;
            //如果无参数的话，创建参数
            if(userToken == null)
            {
                newParams = new ModuleFlashNotifyParams();
                newParams.Result = ModuleFlashOperationRes.Ok;
            }
            else
            {
                newParams = (ModuleFlashNotifyParams)userToken;
            }

            //检查结果正确
            if (flashParams.IsNoError)
            {
                UpdateMsgModuleOperationRes(true);
            }
            else//检查结果错误
            {
                // The break means only the first error entry decides the result. For example,
                // errors [VerifyErr, SizeError] give Diff. An error type that the switch does not
                // list keeps the previous result.
                for (int i = 0; i < flashParams.FlashErrorResults.Count; i++)
                {
                    ErrorFlashCoefScannerInfo errInfo = flashParams.FlashErrorResults[i];

                    ModuleFlashOperationRes opRes = newParams.Result;

                    switch (errInfo.ErrorType)
                    {
                        case FlashCheckErrorType.IcCountErr:
                            opRes = ModuleFlashOperationRes.Loss;
                            break;
                        case FlashCheckErrorType.WriteDataErr:
                            opRes = ModuleFlashOperationRes.WriteCoef;
                            break;
                        case FlashCheckErrorType.VerifyErr:
                            opRes = ModuleFlashOperationRes.Diff;
                            break;
                        case FlashCheckErrorType.SizeError:
                            opRes = ModuleFlashOperationRes.Excessive;
                            break;
                    }

                    newParams.Result = opRes;
                    break;
                }

                UpdateMsgModuleOperationRes(false);
            }

            // For example, with SumCount 2, index 0 starts the next check and index 1 notifies.
            // Because only the error branch writes Result, an error from an earlier step survives
            // later OK steps.
            if (_flashCheckParams.Index >= _flashCheckParams.SumCount - 1)//表示完成了最后一个步骤
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionRes(newParams);
            }
            else//继续检查下一个系数类型
            {
                FlashCheckAccessorMethod(newParams);
            }
        }

        /// <summary>
        /// 检查Flash内容一致
        /// </summary>
        private void OnFlashCheckCallbackEx(FlashCheckCallbackParams flashParams, object userToken)
        {
            // Unlike OnFlashCheckCallback, this records every error entry with its rectangle and
            // address. IsAllOK becomes false on the first failed step and is never set back to
            // true.
            ModuleFlashNotifyParamsEx newParams = null;

            //如果无参数的话，创建参数
            if (userToken == null)
            {
                newParams = new ModuleFlashNotifyParamsEx();
                newParams.IsAllOK = true;
            }
            else
            {
                newParams = (ModuleFlashNotifyParamsEx)userToken;
            }

            //检查结果正确
            if (flashParams.IsNoError)
            {
                UpdateMsgModuleOperationRes(true);
            }
            else//检查结果错误
            {
                newParams.IsAllOK = false;
                for (int i = 0; i < flashParams.FlashErrorResults.Count; i++)
                {
                    ErrorFlashCoefScannerInfo errInfo = flashParams.FlashErrorResults[i];

                    //创建错误的模组Flash信息
                    ErrorModuleFlashInfo errModuleFlashInfo = new ErrorModuleFlashInfo();
                    // The module rectangle is built from the start position and size that the
                    // error entry reports.
                    errModuleFlashInfo.ModuleRectInScreen = new Rectangle(errInfo.StartX, errInfo.StartY, errInfo.Width, errInfo.Height);
                    errModuleFlashInfo.SenderIndex = errInfo.SenderIndex;
                    errModuleFlashInfo.PortIndex = errInfo.PortIndex;
                    errModuleFlashInfo.ScannerIndex = errInfo.ScannerIndex;

                    // Error types not listed in the switch are recorded with an Ok result.
                    ModuleFlashOperationRes opRes = ModuleFlashOperationRes.Ok;

                    switch (errInfo.ErrorType)
                    {
                        case FlashCheckErrorType.IcCountErr:
                            opRes = ModuleFlashOperationRes.Loss;
                            break;
                        case FlashCheckErrorType.WriteDataErr:
                            opRes = ModuleFlashOperationRes.WriteCoef;
                            break;
                        case FlashCheckErrorType.VerifyErr:
                            opRes = ModuleFlashOperationRes.Diff;
                            break;
                        case FlashCheckErrorType.SizeError:
                            opRes = ModuleFlashOperationRes.Excessive;
                            break;
                    }

                    errModuleFlashInfo.Result = opRes;

                    newParams.AllErrorInfo.Add(errModuleFlashInfo);
                }
                UpdateMsgModuleOperationRes(false);
            }

            // Uses the same index test as OnFlashCheckCallback: the last step notifies the
            // transactor, and any earlier step passes the accumulated params to the next check.
            if (this._flashCheckParams.Index >= this._flashCheckParams.SumCount - 1)//表示完成了最后一个步骤
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionResEx(newParams);
            }
            else//继续检查下一个系数类型
            {
                FlashCheckAccessorExMethod(newParams);
            }
        }

        /// <summary>
        /// 获取首个箱体ID信息
        /// </summary>
        private void OnGetFirstScannerIDEvent(object sender, ScannerIDEventArgs args)
        {
            string sMsg = "";

            //没有箱体点亮
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                // With no lit cabinet, the handler returns without setting EventRes.
                return;
            }

            sMsg = Frm_CorrectionConfig.GetLanguageInfo("ReadingScannerID");
            UpdateRecv(sMsg);

            //获得屏幕首块扫描板（似乎并不紧限于首块扫描板，只是为了找通信口与地址）
            ScanBoardRegionInfo scanInfo = null;
            // Used only to get a sender, port and connect index to address. A return of -1 means
            // no board was found.
            int ret = _ledDisplayList[_currentScreenIndex].GetFirstScanBoardInList(out scanInfo);

            if (ret == -1)
            {
                args.EventRes = ReplyPackageResult.Failure;
                return;
            }

            //发送读取命令
            PackageRequestReadData request = TGProtocolParser.ReadScannerCabinetID(_selectedPortName,
                scanInfo.SenderIndex, scanInfo.PortIndex, scanInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerCabinetID", null, CompleteRequestDealing);
            // A new ScannerIDInfo is assigned before the send and read back after the wait. If the
            // field is null after the wait, the request fails.
            _scannerIDInfo = new ScannerIDInfo();
            _serverProxy.SendRequestReadData(request);
            // Blocks the calling thread for at most the command timeout plus 1000 ms. On timeout
            // the request fails.
            if (!_waitForScannerIDMetux.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000,false))
            {
                args.EventRes = ReplyPackageResult.Failure;
                return;
            }

            if (_scannerIDInfo == null)
            {
                args.EventRes = ReplyPackageResult.Failure;
            }
            else
            {
                args.EventRes = ReplyPackageResult.Success;
                args.IsValid = _scannerIDInfo.IsValid;
                args.UserModeID = _scannerIDInfo.UserModeID;
                args.ScannerGUID = _scannerIDInfo.ScannerGUID;
            }
        }

        /// <summary>
        /// 设置首个箱体ID信息
        /// </summary>
        private void OnSetFirstScannerIDEvent(object sender, ScannerIDEventArgs args)
        {
            string sMsg = "";
            //没有箱体点亮
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                return;
            }

            sMsg = Frm_CorrectionConfig.GetLanguageInfo("SettingScannerID");
            UpdateRecv(sMsg);

            //获得屏幕首块扫描板（似乎并不紧限于首块扫描板，只是为了找通信口与地址）
            ScanBoardRegionInfo scanInfo = null;
            int ret = _ledDisplayList[_currentScreenIndex].GetFirstScanBoardInList(out scanInfo);

            if (ret == -1)
            {
                args.EventRes = ReplyPackageResult.Failure;
                return;
            }

            //发送设置命令
            _scannerIDInfo = new ScannerIDInfo();
            _scannerIDInfo.IsValid = args.IsValid;
            _scannerIDInfo.UserModeID = args.UserModeID;
            _scannerIDInfo.ScannerGUID = args.ScannerGUID;

            PackageRequestWriteData request = TGProtocolParser.SetScannerCabinetID(_selectedPortName,
                scanInfo.SenderIndex, scanInfo.PortIndex, scanInfo.ConnectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerCabinetID", false, _scannerIDInfo, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
            // The wait is as in the read handler. A null _scannerIDInfo afterwards also counts as
            // failure.
            if (!_waitForScannerIDMetux.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true))
            {
                args.EventRes = ReplyPackageResult.Failure;
                return;
            }

            if (_scannerIDInfo == null)
            {
                args.EventRes = ReplyPackageResult.Failure;
            }
            else
            {
                args.EventRes = ReplyPackageResult.Success;
            }
        }

        /// <summary>
        /// 设置箱体信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _CorrectionTransactor_SetMrvIDEvent(object sender, SetMrvIDEvenArgs args)
        {

            string sMsg = "";
            //没有箱体点亮
            if (_ledDisplayList == null || _ledDisplayList.Count == 0)
            {
                return;
            }

            sMsg = Frm_CorrectionConfig.GetLanguageInfo("SettingScannerID");
            UpdateRecv(sMsg);

            PackageRequestWriteData request = new PackageRequestWriteData();
            // One location object is reused for all entries. Its fields are overwritten for each
            // entry whose MrvID holds a location.
            ScannerCabinetCorrectLocationSize cabinetSize = new ScannerCabinetCorrectLocationSize();


            byte _senderIndex = 0;
            byte _portIndex = 0;
            ushort _connectIndex = 0;
            PollingScannerRegisterAccessor rollCheckState;

            for (int k = 0; k < args.DisplayScreenInfo.MrvInfoList.Count; k++)
            {
                _scannerIDInfo = new ScannerIDInfo();
                // The MrvID is split at '@' with empty parts dropped. "A01@0@0@128@64" gives user
                // ID A01, start column 0, start row 0, width 128 and height 64.
                string[] strTemp = args.DisplayScreenInfo.MrvInfoList[k].MrvID.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);

                _scannerIDInfo.IsValid = args.DisplayScreenInfo.MrvInfoList[k].IsValid;
                _scannerIDInfo.UserModeID = strTemp[0];
                _scannerIDInfo.ScannerGUID = args.DisplayScreenInfo.MrvInfoList[k].Guid;
 
                // A location is sent only when there are exactly five parts. int.Parse throws on a
                // non-numeric part, and that exception leaves the handler.
                if (((strTemp.Length > 1)&&(strTemp.Length==5)))
                {
                    cabinetSize.IsValid = true;
                    cabinetSize.StartCol = int.Parse(strTemp[1]);
                    cabinetSize.StartRow = int.Parse(strTemp[2]);
                    cabinetSize.Width = int.Parse(strTemp[3]);
                    cabinetSize.Height = int.Parse(strTemp[4]);

                    request = TGProtocolParser.SetScannerCabinetCorrectLocationSize(_selectedPortName,
                   args.DisplayScreenInfo.MrvInfoList[k].SenderIndex, args.DisplayScreenInfo.MrvInfoList[k].PortIndex,
                   args.DisplayScreenInfo.MrvInfoList[k].ConnectIndex,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerCabinetCorrectLoactionSize", false, cabinetSize, null, CompleteRequestDealing);
                   // The handle is reset before each send, so a signal left over from an earlier
                   // request cannot end this wait early.
                   _waitForSetMrvID.Reset();
                   _serverProxy.SendRequestWriteData(request);
                   if (!_waitForSetMrvID.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true))
                   {
                       args.EventRes = ReplyPackageResult.Failure;
                   }

                }

                _senderIndex = args.DisplayScreenInfo.MrvInfoList[k].SenderIndex;
                _portIndex = args.DisplayScreenInfo.MrvInfoList[k].PortIndex;
                _connectIndex = args.DisplayScreenInfo.MrvInfoList[k].ConnectIndex;

                // The ID write is sent for every entry, whether or not a location was sent first.
                request = TGProtocolParser.SetScannerCabinetID(_selectedPortName,
                _senderIndex, _portIndex, _connectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerCabinetIDEx", false, _scannerIDInfo, null, CompleteRequestDealing);
                _waitForSetMrvID.Reset();
                _serverProxy.SendRequestWriteData(request);
                if (!_waitForSetMrvID.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true))
                {
                    args.EventRes = ReplyPackageResult.Failure;
                }
                args.EventRes = ReplyPackageResult.Success;
            }
            // After all entries are written, the screen's scanner state is polled, and the thread
            // waits for the promise callback to signal.
            AutoResetEvent tempWait = new AutoResetEvent(false);
            tempWait.Reset();
            rollCheckState = new PollingScannerRegisterAccessor(_serverProxy);

            rollCheckState.CheckOneScreenScannerState(_selectedPortName, 0, 100, 10, _ledDisplayList[_currentScreenIndex]).Then(
                delegate(CheckResult result)
                {
                    // A failed poll is only logged. It does not change args.EventRes.
                    if (result != CheckResult.Success)
                    {
                        SystemLogCtrl.Info("写入箱体ID时，轮询失败！");
                    }
                    // Releases the wait below once the poll finishes, whether it succeeded or
                    // failed.
                    tempWait.Set();
                });
            // A poll that does not finish within the command timeout plus 1000 ms is logged as a
            // timeout, and the handler still returns normally.
            if (!tempWait.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, true))
            {
                SystemLogCtrl.Info("写入箱体ID时，轮询超时！");
            }

        }
    }
}
