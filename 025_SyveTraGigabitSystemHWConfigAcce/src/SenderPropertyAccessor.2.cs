/*
 * Reads and writes sender-card properties over the selected port as chains of single requests.
 * Each public entry point checks the proxy and the shared _isBusy flag, stores its callback,
 * token, sender index and info, then sends the first request. Every reply goes through
 * CompleteRequestDealing to RequestComplete, which picks the next step by the request's tag string
 * and finally calls an OnComplete method that clears _isBusy and invokes the stored callback. A
 * failed reply ends the chain with CommunicateError, a failed parse with ParseDataError.
 * GetDeviceLevel stands apart: it wraps one read in a promise and ignores _isBusy.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using RSG;

namespace SyveTra .GigabitSystem .HWConfigAccessor
{
    /// <summary>
    /// 发送卡属性访问类
    /// </summary>
    public class SenderPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Read and write tokens are kept in separate fields; only the token for the running
        /// operation is handed back to its callback.
        /// </summary>
        private object _readUserToken = null;//usertoken
        private object _writeUserToken = null;//usertoken

        /// <summary>
        /// Set by every entry point except GetDeviceLevel and cleared only in the OnComplete
        /// methods, so a second call while a chain runs returns false.
        /// </summary>
        private bool _isBusy = false;//执行中标志
        /// <summary>
        /// 当前索引
        /// </summary>
        private byte _curSenderIndex = 0;
        /// <summary>
        /// 回调信息
        /// </summary>
        private HDMIConfigCallBackInfo _hdmiConfigCallBackInfo = null;

        /// <summary>
        /// Callbacks stored by the entry points; each OnComplete method invokes its own callback
        /// only if it is not null.
        /// </summary>
        private CompleteReadHDMIConfig _readHDMICallBack = null;
        private CompleteWriteHDMIConfig _writeHDMICallBack = null;

        /// <summary>
        /// Callback for the inherent read, plus the object that the company-ID and model-ID replies
        /// fill in.
        /// </summary>
        private CompleteReadSenderInherent _readSenderInherentCallBack = null;
        private SenderInherentCallBackInfo _senderInherentCallBackInfo = null;

        public SenderPropertyAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
            
        }

        /// <summary>
        /// Resolves with Result false in four cases: no port is selected, the port is missing from
        /// the proxy's EquipmentTable, the send is refused, or Global.IsCompleteOK rejects the
        /// reply. On success Level is the first byte of the reply data. The reject action is never
        /// called, so callers see failures only through Result.
        /// </summary>
        public Promise<DeviceLevelResult> GetDeviceLevel(Byte sender)
        {
            Promise<DeviceLevelResult> ret;
            ret = new Promise<DeviceLevelResult>(
                    delegate(Action<DeviceLevelResult> resolver, Action<Exception> reject)
                    {
                        DeviceLevelResult res = new DeviceLevelResult();

                        // IsNullOrEmpty is tested first, so ContainsKey is only reached with a
                        // non-empty name.
                        if (String.IsNullOrEmpty(_selectedPortName) || !_serverProxy.EquipmentTable .ContainsKey (_selectedPortName))
                        {                        
                            res.Result = false; 
                            resolver(res);
                        }
                        else
                        {
                            PackageRequestReadData ackGetStatus;
                            // The request is built with a callback and passed to
                            // SendRequestReadData; the callback settles the promise.
                            ackGetStatus = TGProtocolParser.GetDeviceLevel(_selectedPortName, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  String.Empty, null,
                                                                  delegate(object send, CompletePackageRequestEventArgs request)
                                                                  {
                                                                      PackageRequestReadData req = request.Request as PackageRequestReadData;
                                                                      res.Result = Nova.Lct.Framework.Global.Global.IsCompleteOK(req);
                                                                      if (res.Result)
                                                                      {
                                                                          // Data[0] is read only after the reply passed the
                                                                          // completeness check.
                                                                          res.Level = req.Data[0];
                                                                      }
                                                                      resolver(res);
                                                                  });
                            // A false return from SendRequestReadData resolves the promise here
                            // with Result false.
                            if (!_serverProxy.SendRequestReadData(ackGetStatus))
                            {
                                res.Result = false;
                                resolver(res);
                            }

                        }
                    });
            return ret;

        }

        /// <summary>
        /// LCT 获取发送卡HDMI配置
        /// </summary>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="callBack">响应回调</param>
        /// <param name="userToken">个人token</param>
        /// <returns>是否成功发起读取</returns>
        public bool GetHDMISetting(Byte senderIndex, CompleteReadHDMIConfig callBack, Object userToken)
        {
            // Starts a four-step read: audio control, DVI select, HD enable, then video select
            // mode, each sent after the previous reply parses. Returns false without sending when
            // the proxy is null or another chain is running.
            if (null == _serverProxy)
            {
                return false;
            }
            if (_isBusy)
            {
                return false;
            }
            _isBusy = true;
            _readUserToken = userToken;
            _curSenderIndex = senderIndex;
            _readHDMICallBack = callBack;

            // Created with Succeed before the first send so RequestComplete can store each parsed
            // value in it. On any failure the callback gets a fresh object carrying only the error
            // result instead.
            _hdmiConfigCallBackInfo = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

            ReadAudioControlMode(senderIndex);
            return true;
        }


        /// <summary>
        /// Full write chain: audio control, DVI select, HD enable, then video select, each sent
        /// after the previous write succeeds, ending with WriteConfigRes.Succeed. The caller's info
        /// supplies all four values.
        /// </summary>
        public bool SetHDMISetting(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, Object userToken)
        {
            if (null == _serverProxy)
            {
                return false;
            }
            if (_isBusy)
            {
                return false;
            }
            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            _hdmiConfigCallBackInfo = info;

            // The two-argument overload tags the request SetAudioControlMode, which
            // RequestComplete continues to the DVI step. The three-argument overload with false
            // would stop after this one write.
            SetAudioControlMode(senderIndex, _hdmiConfigCallBackInfo);
            return true;
        }

        /// <summary>
        /// Writes the video select mode, then the DVI select. Both use the One tags, so the chain
        /// stops after those two writes and never touches audio or HD enable.
        /// </summary>
        public bool SetHDMISetting_Source(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, Object userToken)
        {
            if (null == _serverProxy)
            {
                return false;
            }
            if (_isBusy)
            {
                return false;
            }
            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            _hdmiConfigCallBackInfo = info;

            SetVedioSelectMode(senderIndex, _hdmiConfigCallBackInfo,false);
            return true;
        }

        /// <summary>
        /// Writes only the audio control; the tag SetAudioControlModeOne makes its first successful
        /// reply complete the operation.
        /// </summary>
        public bool SetHDMISetting_Audio(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, Object userToken)
        {
            if (null == _serverProxy)
            {
                return false;
            }
            if (_isBusy)
            {
                return false;
            }
            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            _hdmiConfigCallBackInfo = info;

            SetAudioControlMode(senderIndex, _hdmiConfigCallBackInfo,false);
            return true;
        }


        /// <summary>
        /// Two-step read: company ID, then controller model ID, both stored in a fresh
        /// SenderInherentCallBackInfo that is returned once both parse.
        /// </summary>
        public bool GetInherentSetting(byte senderIndex, CompleteReadSenderInherent callBack, Object userToken)
        {
            if (null == _serverProxy)
            {
                return false;
            }
            if (_isBusy)
            {
                return false;
            }
            _isBusy = true;
            _readUserToken = userToken;
            _curSenderIndex = senderIndex;
            _readSenderInherentCallBack = callBack;

            _senderInherentCallBackInfo = new SenderInherentCallBackInfo(ReadConfigRes.Succeed);

            ReadCompanyID(senderIndex);
            return true;
        }

        /// <summary>
        /// 触发异步回调发送卡HDMI属性（将结果返回给调用API）
        /// </summary>
        /// <param name="info"></param>
        /// <param name="userToken"></param>
        private void OnCompleteReadHDMIConfig(HDMIConfigCallBackInfo info, Object userToken)
        {
            // _isBusy is cleared before the callback, so the callback may start a new operation on
            // this instance.
            _isBusy = false;
            if (null != _readHDMICallBack)
            {
                _readHDMICallBack(info, userToken);
            }
        }

        private void OnCompleteWriteHDMIConfig(WriteConfigRes res, Object userToken)
        {
            // The same order holds here: _isBusy clears before the write callback runs.
            _isBusy = false;
            if (null != _writeHDMICallBack)
            {
                _writeHDMICallBack(res, userToken);
            }
        }

        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, Object userToken)
        {
            _isBusy = false;
            if (null != _readSenderInherentCallBack)
            {
                _readSenderInherentCallBack(info, userToken);
            }
        }
        /// <summary>
        /// Each Read/Set helper builds one request whose tag names the step and whose completion
        /// handler is CompleteRequestDealing. RequestComplete depends on these exact tag strings.
        /// </summary>
        private void ReadAudioControlMode(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadAudioControl(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadAudioControlMode", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }

        /// <summary>
        /// A successful reply to this read leads to ReadHDEnableMode.
        /// </summary>
        private void ReadDviSelectMode(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadDviSelect(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadDviSelectMode", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }

        /// <summary>
        /// A successful reply to this read leads to ReadVedioSelectMode, the last read step.
        /// </summary>
        private void ReadHDEnableMode(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadHDEnable(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadHDEnableMode", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }

        private void ReadVedioSelectMode(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadDviMode(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadVedioSelectMode", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }

        /// <summary>
        /// The tag SetAudioControlMode continues the full write chain to the DVI step.
        /// </summary>
        private void SetAudioControlMode(byte senderIndex,HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData ackSetFan;
            ackSetFan = TGProtocolParser.SetAudioControl(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "SetAudioControlMode", false, info.AudioControl , null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(ackSetFan);
        }
        /// <summary>
        /// isAllSend picks the tag: true continues the full chain, while false
        /// (SetAudioControlModeOne) finishes after this write.
        /// </summary>
        private void SetAudioControlMode(byte senderIndex, HDMIConfigCallBackInfo info,bool isAllSend)
        {
            string tempStr = "SetAudioControlModeOne";
            if (isAllSend)
            {
                tempStr = "SetAudioControlMode";
            }
            PackageRequestWriteData ackSetFan;
            ackSetFan = TGProtocolParser.SetAudioControl(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  tempStr, false, info.AudioControl, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(ackSetFan);
        }

        /// <summary>
        /// Uses the full-chain tag and writes info.DviSelected unchanged, with no special case for
        /// Input1.
        /// </summary>
        private void SetDviSelectMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData ackSetFan;
            ackSetFan = TGProtocolParser.SetDviSelect(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "SetDviSelectMode", false, info.DviSelected, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(ackSetFan);
        }
        /// <summary>
        /// Used by the source-only chain. When the video source is Input1 the DVI select is sent as
        /// 255 instead of info.DviSelected.
        /// </summary>
        private void SetDviSelectMode(byte senderIndex, HDMIConfigCallBackInfo info,bool isAllSend)
        {
            string tempStr = "SetDviSelectModeOne";
            if (isAllSend)
            {
                tempStr = "SetDviSelectMode";
            }
            if (info.VedioSelect == VedioSelectMode.Input1)
            {
                PackageRequestWriteData ackSetFan;
                ackSetFan = TGProtocolParser.SetDviSelect(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                      tempStr, false, 255, null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(ackSetFan);
            }
            else
            {
                PackageRequestWriteData ackSetFan;
                ackSetFan = TGProtocolParser.SetDviSelect(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                      tempStr, false, info.DviSelected, null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(ackSetFan);
            }
        }

        /// <summary>
        /// Uses the full-chain tag; its reply leads to the video select write, the last step.
        /// </summary>
        private void SetHDEnableMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData ackSetFan;
            ackSetFan = TGProtocolParser.SetHDEnable(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "SetHDEnableMode", false, info.HDEnableType , null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(ackSetFan);
        }

        /// <summary>
        /// Always uses the full-chain tag, so this reply completes the full write.
        /// </summary>
        private void SetVedioSelectMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            SetVedioSelectMode(senderIndex, info, true);
        }
        /// <summary>
        /// With isAllSend false the tag SetVedioSelectModeOne makes RequestComplete follow up with
        /// the DVI select write.
        /// </summary>
        private void SetVedioSelectMode(byte senderIndex, HDMIConfigCallBackInfo info,bool isAllSend)
        {
            string tempStr = "SetVedioSelectModeOne";
            if (isAllSend)
            {
                tempStr = "SetVedioSelectMode";
            }
            PackageRequestWriteData ackSetFan;
            ackSetFan = TGProtocolParser.SetDviMode(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  tempStr, false, info.VedioSelect, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(ackSetFan);
        }

        /// <summary>
        /// First step of the inherent read; its successful reply leads to ReadControllerModelId.
        /// </summary>
        private void ReadCompanyID(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadCompanyID(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadCompanyID", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }
        /// <summary>
        /// Second step of the inherent read; its successful reply completes the operation.
        /// </summary>
        private void ReadControllerModelId(byte senderIndex)
        {
            PackageRequestReadData ackGetStatus;
            ackGetStatus = TGProtocolParser.ReadControllerModelId(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "ReadControllerModelId", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(ackGetStatus);
        }

        /// <summary>
        /// Unpacks the reply and hands its results and tag to RequestComplete; a reply with no
        /// request object is dropped.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase resultPackage = e.Request;

            if (resultPackage != null)
            {
                String strTag = resultPackage.Tag;
                RequestComplete(resultPackage.PackResult, resultPackage.CommResult, (AckResults)resultPackage.AckCode, strTag, resultPackage);
            }
        }

        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, String strTag, PackageBase request)
        {
            // Any failed pack, comm or ack result ends the running chain, and the tag decides
            // which callback reports CommunicateError. A tag outside these lists is ignored.
            if ((AckResults.OK != ackType) || (CommResults.OK != comRes) || (PackageResults.Success != packageRes))
            {
                if ((strTag == "ReadAudioControlMode") || (strTag == "ReadDviSelectMode") || (strTag == "ReadHDEnableMode") || (strTag == "ReadVedioSelectMode"))
                {
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.CommunicateError), _readUserToken);
                }
                else if ((strTag == "SetAudioControlMode") || (strTag == "SetDviSelectMode") || (strTag == "SetHDEnableMode") || (strTag == "SetVedioSelectMode") || (strTag == "SetVedioSelectModeOne") || (strTag == "SetDviSelectModeOne") || (strTag == "SetAudioControlModeOne") || (strTag == "SetDviSelectModeOne"))
                {
                    OnCompleteWriteHDMIConfig(WriteConfigRes.CommunicateError, _writeUserToken);
                }
                else if ((strTag == "ReadCompanyID") || (strTag == "ReadControllerModelId"))
                {
                    OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.CommunicateError), _readUserToken);
                }
                return;
            }

            // From here each tag either parses the reply into the stored info and sends the next
            // step for _curSenderIndex, or ends the chain through an OnComplete method.
            if (strTag == "ReadAudioControlMode")
            {
                AudioControlMode audioControlMode;
                bool res = TGProtocolParser.ParseAudioControl(request as PackageRequestReadData, out audioControlMode);
                // A failed parse stops the chain with ParseDataError, and no further request is
                // sent.
                if (false == res)
                {
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    return;
                }
                _hdmiConfigCallBackInfo.AudioControl = audioControlMode;
                // The index comes from the field, because the reply only identifies its step by
                // tag.
                ReadDviSelectMode(_curSenderIndex);
            }
            else if (strTag == "ReadDviSelectMode")
            {
                DviSelectMode dviSection;
                bool res = TGProtocolParser.ParseDviSelect(request as PackageRequestReadData, out dviSection);
                if (true == res)
                {
                    _hdmiConfigCallBackInfo.DviSelected = dviSection;
                }
                else
                {
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    return;
                }
                ReadHDEnableMode(_curSenderIndex);
            }
            else if (strTag == "ReadHDEnableMode")
            {
                HDEnableMode hdEnableMode;
                bool res = TGProtocolParser.ParseHDEnable(request as PackageRequestReadData, out hdEnableMode);
                if (true == res)
                {
                    _hdmiConfigCallBackInfo.HDEnableType = hdEnableMode;
                }
                else
                {
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    return;
                }
                ReadVedioSelectMode(_curSenderIndex);

            }
            else if (strTag == "ReadVedioSelectMode")
            {
                VedioSelectMode vedioType;
                bool res = TGProtocolParser.ParseDviMode(request as PackageRequestReadData, out vedioType);
                if (true == res)
                {
                    _hdmiConfigCallBackInfo.VedioSelect = vedioType;
                    // Last read step: the filled object, still holding the Succeed result set in
                    // GetHDMISetting, goes to the callback.
                    OnCompleteReadHDMIConfig(_hdmiConfigCallBackInfo, _readUserToken);
                }
                else
                {
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                }
            }
            else if (strTag == "SetAudioControlMode")
            {
                // Full write chain: after the audio control succeeds, the DVI select is written
                // with the two-argument overload.
                SetDviSelectMode(_curSenderIndex, _hdmiConfigCallBackInfo);
            }
            else if (strTag == "SetDviSelectMode")
            {
                SetHDEnableMode(_curSenderIndex, _hdmiConfigCallBackInfo);
            }
            else if (strTag == "SetHDEnableMode")
            {
                SetVedioSelectMode(_curSenderIndex, _hdmiConfigCallBackInfo);
            }
            else if (strTag == "SetVedioSelectMode")
            {
                // End of the full write chain.
                OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
            }
            else if (strTag == "SetVedioSelectModeOne")
            {
                // Source chain: after the video select, the DVI select is written with the One
                // tag, and its reply ends the chain.
                SetDviSelectMode(_curSenderIndex, _hdmiConfigCallBackInfo, false);
            }
            else if (strTag == "SetDviSelectModeOne")
            {
                // Both the source-only and audio-only chains end here with Succeed.
                OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
            }
            else if (strTag == "SetAudioControlModeOne")
            {
                OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
            }
            else if (strTag == "ReadCompanyID")
            {
                int companyId = 0;
                bool res = TGProtocolParser.ParseCompanyId(request as PackageRequestReadData, out companyId);
                if (true == res)
                {
                    // CompanyID is stored, and then the model ID is read for the same sender.
                    _senderInherentCallBackInfo.CompanyID = companyId;
                }
                else
                {
                    OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    return;
                }
                ReadControllerModelId(_curSenderIndex);
            }
            else if (strTag == "ReadControllerModelId")
            {
                int modelId = 0;
                bool res = TGProtocolParser.ParseControllerModelId(request as PackageRequestReadData, out modelId);
                if (true == res)
                {
                    _senderInherentCallBackInfo.ModelID = modelId;
                    // Both values parsed, so the accumulated object goes back carrying
                    // ReadConfigRes.Succeed.
                    OnCompleteReadSenderInherent(_senderInherentCallBackInfo, _readUserToken);
                }
                else
                {
                    OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                }
            }
        }
    }// public class SenderPropertyAccessor
}
