/*
 * Reads and writes a sender card's HDMI settings, reads its company and model IDs, and offers a
 * one-shot device-level query. Each callback-based entry point checks the proxy and a busy flag,
 * then stores the sender index, callback, user token and result object in fields. It then sends
 * the first request of a chain. Every reply goes through CompleteRequestDealing to
 * RequestComplete, which uses the request tag to send the next request or to finish. Finishing
 * goes through an OnComplete method that clears the busy flag and calls the stored callback.
 * GetDeviceLevel uses neither the busy flag nor the shared fields.
 */
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.SystemConfig;
using RSG;
using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡属性读取器
    /// </summary>
    public class SenderPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 读配置时回调
        /// </summary>
        private object _readUserToken;
        /// <summary>
        /// 写配置时回调
        /// </summary>
        private object _writeUserToken;
        /// <summary>
        /// 是否忙碌
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 索引号
        /// </summary>
        private byte _curSenderIndex;

        /// <summary>
        /// 设备参数
        /// </summary>
        private HDMIConfigCallBackInfo _hdmiConfigCallBackInfo;
        /// <summary>
        /// 读取配置时委托
        /// </summary>
        private CompleteReadHDMIConfig _readHDMICallBack;
        /// <summary>
        /// 写配置时委托
        /// </summary>
        private CompleteWriteHDMIConfig _writeHDMICallBack;

        /// <summary>
        /// 厂商信息读取委托
        /// </summary>
        private CompleteReadSenderInherent _readSenderInherentCallBack;
        /// <summary>
        /// 厂商信息
        /// </summary>
        private SenderInherentCallBackInfo _senderInherentCallBackInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通信基类</param>
        /// <param name="selectedPortName">选中的端口名称</param>
        public SenderPropertyAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base(serverProxy, selectedPortName)
        {
        }

        /// <summary>
        /// Asks one sender for its device level and resolves the promise with a DeviceLevelResult.
        /// Every outcome goes through the resolver, so the promise is never rejected, and callers
        /// must check Result.
        /// </summary>
        public Promise<DeviceLevelResult> GetDeviceLevel(byte sender)
        {
            return new Promise<DeviceLevelResult>((resolver, forget) => {
                DeviceLevelResult result = new DeviceLevelResult();
                // Fails at once, without sending, when no port is selected or the proxy's
                // equipment table has no entry for that port.
                if (string.IsNullOrEmpty(_selectedPortName) ||
                    !_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    result.Result = false;
                    resolver(result);
                    return;
                }
                PackageRequestReadData deviceLevelRequest = TGProtocolParser.GetDeviceLevel(_selectedPortName, sender, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", null, delegate(object send, CompletePackageRequestEventArgs request)
                {
                    PackageRequestReadData packReadData = request.Request as PackageRequestReadData;
                    // Result comes from Global.IsCompleteOK on the reply. The first data byte is
                    // read as the level only when Result is true, so on failure Level keeps its
                    // default.
                    result.Result = Nova.Lct.Framework.Global.Global.IsCompleteOK(packReadData);
                    if (result.Result)
                    {
                        result.Level = packReadData.Data[0];
                    }
                    resolver(result);
                });
                // If the proxy refuses the request, the promise resolves with Result false
                // straight away.
                if (!_serverProxy.SendRequestReadData(deviceLevelRequest))
                {
                    result.Result = false;
                    resolver(result);
                }
            });
        }

        /// <summary>
        /// 获取发送卡配置参数
        /// </summary>
        /// <param name="senderIndex">索引号</param>
        /// <param name="callBack">读取时回调</param>
        /// <param name="userToken">用户</param>
        /// <returns>结果</returns>
        public bool GetHDMISetting(byte senderIndex, CompleteReadHDMIConfig callBack, object userToken)
        {
            // 连接失败
            if (_serverProxy == null)
            {
                return false;
            }

            // 忙碌时
            if (_isBusy)
            {
                return false;
            }

            // The busy flag and the fields set below are shared by every chain in this class. They
            // stay claimed until an OnComplete method runs, and any Get or Set call made meanwhile
            // returns false without sending.
            _isBusy = true;
            _readUserToken = userToken;
            _curSenderIndex = senderIndex;
            _readHDMICallBack = callBack;
            // A fresh result object starts as Succeed. RequestComplete fills its fields one reply
            // at a time and passes it to the caller only after the last read parses.
            _hdmiConfigCallBackInfo = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed);

            // 首先读数字音频模式
            ReadAudioControlMode(senderIndex);

            // True means only that the chain was started; the outcome arrives later through the
            // callback.
            return true;
        }

        /// <summary>
        /// 设置发送卡配置参数
        /// </summary>
        /// <param name="senderIndex">索引号</param>
        /// <param name="info">配置信息</param>
        /// <param name="callBack">写入时回调</param>
        /// <param name="userToken">用户</param>
        /// <returns>结果</returns>
        public bool SetHDMISetting(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, object userToken)
        {
            // 连接失败
            if (_serverProxy == null)
            {
                return false;
            }

            // 忙碌时
            if (_isBusy)
            {
                return false;
            }

            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            // Full write chain: audio control, DVI select, HD enable, then video select.
            // RequestComplete sends each write after the previous one succeeds, and every step
            // reads its value from this stored info.
            _hdmiConfigCallBackInfo = info;

            // 首先设置数字音频模式
            SetAudioControlMode(senderIndex, _hdmiConfigCallBackInfo);
            return true;
        }

        /// <summary>
        /// Writes only the video source. The video-select write is followed by a DVI-select write
        /// when the mode is HD_DVI; for any other mode the chain ends after the first write.
        /// </summary>
        public bool SetHDMISetting_Source(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, object userToken)
        {
            // 连接失败
            if (_serverProxy == null)
            {
                return false;
            }

            // 忙碌时
            if (_isBusy)
            {
                return false;
            }

            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            _hdmiConfigCallBackInfo = info;

            // false selects the "One" tags, which RequestComplete routes to the short chain
            // instead of the full one.
            SetVedioSelectMode(senderIndex, _hdmiConfigCallBackInfo, false);
            return true;
        }

        /// <summary>
        /// Writes only the audio control mode, as a one-step chain whose success completes the
        /// write.
        /// </summary>
        public bool SetHDMISetting_Audio(byte senderIndex, HDMIConfigCallBackInfo info, CompleteWriteHDMIConfig callBack, object userToken)
        {
            // 连接失败
            if (_serverProxy == null)
            {
                return false;
            }

            // 忙碌时
            if (_isBusy)
            {
                return false;
            }

            _isBusy = true;
            _writeUserToken = userToken;
            _curSenderIndex = senderIndex;
            _writeHDMICallBack = callBack;
            _hdmiConfigCallBackInfo = info;
            SetAudioControlMode(senderIndex, _hdmiConfigCallBackInfo, false);
            return true;
        }

        /// <summary>
        /// 读发送卡厂商信息
        /// </summary>
        /// <param name="senderIndex">索引号</param>
        /// <param name="callBack">回调</param>
        /// <param name="userToken">用户</param>
        /// <returns>结果</returns>
        public bool GetInherentSetting(byte senderIndex, CompleteReadSenderInherent callBack, object userToken)
        {
            // 连接失败
            if (_serverProxy == null)
            {
                return false;
            }

            // 忙碌时
            if (_isBusy)
            {
                return false;
            }

            _isBusy = true;
            _readUserToken = userToken;
            _curSenderIndex = senderIndex;
            _readSenderInherentCallBack = callBack;
            // Chain: company ID, then controller model ID. Both values land in this object before
            // it is handed to the callback.
            _senderInherentCallBackInfo = new SenderInherentCallBackInfo(ReadConfigRes.Succeed);

            // 首先读厂商ID
            ReadCompanyID(senderIndex);

            return true;
        }

        /// <summary>
        /// 完成读配置参数
        /// </summary>
        /// <param name="info">返回信息</param>
        /// <param name="userToken">用户</param>
        private void OnCompleteReadHDMIConfig(HDMIConfigCallBackInfo info, object userToken)
        {
            // The flag is cleared before the callback runs, so the callback can start a new chain
            // on this instance.
            _isBusy = false;

            if (_readHDMICallBack != null)
            {
                _readHDMICallBack(info, userToken);
            }
        }

        /// <summary>
        /// 完成写配置参数
        /// </summary>
        /// <param name="res">操作结果</param>
        /// <param name="userToken">用户</param>
        private void OnCompleteWriteHDMIConfig(WriteConfigRes res, object userToken)
        {
            // Used for success and failure alike; only the WriteConfigRes value tells them apart.
            _isBusy = false;

            if (_writeHDMICallBack != null)
            {
                _writeHDMICallBack(res, userToken);
            }
        }


        /// <summary>
        /// 完成读发送卡厂商信息
        /// </summary>
        /// <param name="info">返回信息</param>
        /// <param name="userToken">用户</param>
        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken)
        {
            // Failure paths pass a new info object carrying only the error result, not the partly
            // filled one.
            _isBusy = false;

            if (_readSenderInherentCallBack != null)
            {
                _readSenderInherentCallBack(info, userToken);
            }
        }

        /// <summary>
        /// 读取数字音频模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadAudioControlMode(byte senderIndex)
        {
            // Each read and write helper tags its request. The tag is the only thing
            // RequestComplete uses to tell which step just finished, so a new step needs its tag
            // handled in both branches there.
            PackageRequestReadData readAudioControlRequest = TGProtocolParser.ReadAudioControl(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadAudioControlMode",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readAudioControlRequest);
        }

        /// <summary>
        /// 读取Dvi选通模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadDviSelectMode(byte senderIndex)
        {
            PackageRequestReadData readDviSelectRequest = TGProtocolParser.ReadDviSelect(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadDviSelectMode",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readDviSelectRequest);
        }

        /// <summary>
        /// 读取HD使能模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadHDEnableMode(byte senderIndex)
        {
            PackageRequestReadData readHDEnableRequest = TGProtocolParser.ReadHDEnable(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDEnableMode",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readHDEnableRequest);
        }

        /// <summary>
        /// 读取视频选择
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadVedioSelectMode(byte senderIndex)
        {
            PackageRequestReadData readVedioSelectRequest = TGProtocolParser.ReadDviMode(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVedioSelectMode",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readVedioSelectRequest);
        }

        /// <summary>
        /// 设置数字音频模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        /// <param name="info">配置信息</param>
        private void SetAudioControlMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData setAudioControlRequest = TGProtocolParser.SetAudioControl(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetAudioControlMode", false,
                info.AudioControl,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(setAudioControlRequest);
        }

        /// <summary>
        /// isAllSend picks between the full-chain tag and the "One" tag. Apart from the tag, the
        /// request matches the two-argument overload.
        /// </summary>
        private void SetAudioControlMode(byte senderIndex, HDMIConfigCallBackInfo info, bool isAllSend)
        {
            string tag = "SetAudioControlModeOne";
            if (isAllSend)
            {
                tag = "SetAudioControlMode";
            }
            PackageRequestWriteData setAudioControlRequest = TGProtocolParser.SetAudioControl(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false,
                info.AudioControl,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(setAudioControlRequest);
        }

        /// <summary>
        /// 设置Dvi选通模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        /// <param name="info">配置信息</param>
        private void SetDviSelectMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData setDviSelectRequest = TGProtocolParser.SetDviSelect(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviSelectMode", false,
                info.DviSelected,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(setDviSelectRequest);
        }

        private void SetDviSelectMode(byte senderIndex, HDMIConfigCallBackInfo info, bool isAllSend)
        {
            string tag = "SetDviSelectModeOne";
            if (isAllSend)
            {
                tag = "SetDviSelectMode";
            }

            // Only HD_DVI needs a DVI-select write. For any other video mode the write chain ends
            // here with Succeed and no request is sent.
            if (info.VedioSelect == VedioSelectMode.HD_DVI)
            {
                PackageRequestWriteData setDviSelectRequest = TGProtocolParser.SetDviSelect(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false,
                info.DviSelected,
                null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(setDviSelectRequest);
            }
            else
            {
                OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
            }
        }
        /// <summary>
        /// 设置HD使能模式
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        /// <param name="info">配置信息</param>
        private void SetHDEnableMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            PackageRequestWriteData setHDEnableRequest = TGProtocolParser.SetHDEnable(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetHDEnableMode", false,
                info.HDEnableType,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(setHDEnableRequest);
        }

        /// <summary>
        /// 设置视频选择
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        /// <param name="info">配置信息</param>
        private void SetVedioSelectMode(byte senderIndex, HDMIConfigCallBackInfo info)
        {
            // Goes through the three-argument overload with the full-chain tag, so its reply ends
            // the full write chain.
            SetVedioSelectMode(senderIndex, info, true);
        }
        private void SetVedioSelectMode(byte senderIndex, HDMIConfigCallBackInfo info, bool isAllSend)
        {
            string tag = "SetVedioSelectModeOne";
            if (isAllSend)
            {
                tag = "SetVedioSelectMode";
            }

            PackageRequestWriteData setVedioSelectRequest = TGProtocolParser.SetDviMode(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false,
                info.VedioSelect,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(setVedioSelectRequest);
        }
        /// <summary>
        /// 读取厂商ID
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadCompanyID(byte senderIndex)
        {
            PackageRequestReadData readCompanyIDRequest = TGProtocolParser.ReadCompanyID(
                _selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCompanyID",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readCompanyIDRequest);
        }

        /// <summary>
        /// 读取控制卡ID
        /// </summary>
        /// <param name="senderIndex">发送卡索引号</param>
        private void ReadControllerModelId(byte senderIndex)
        {
            PackageRequestReadData readControllerModelIdRequest = TGProtocolParser.ReadControllerModelId(_selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadControllerModelId",
                null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(readControllerModelIdRequest);
        }

        /// <summary>
        /// 操作完成处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion without a request is ignored and no callback runs.
            PackageBase request = e.Request;
            if (request == null)
            {
                return;
            }

            string strTag = request.Tag;
            RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
        }

        /// <summary>
        /// 请求回复
        /// </summary>
        /// <param name="packageRes">数据包操作结果</param>
        /// <param name="comRes">操作结果</param>
        /// <param name="ackType">请求回复状态枚举</param>
        /// <param name="strTag">请求标签</param>
        /// <param name="request">请求包</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // Any failed package, communication or acknowledgement result ends the chain the tag
            // belongs to with CommunicateError, whichever step failed. No later step is sent.
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {
                if (strTag == "ReadAudioControlMode" ||
                    strTag == "ReadDviSelectMode" ||
                    strTag == "ReadHDEnableMode" ||
                    strTag == "ReadVedioSelectMode")
                {
                    // The error result is a new object; values already read into
                    // _hdmiConfigCallBackInfo are not passed on.
                    OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.CommunicateError), _readUserToken);
                }
                else if (strTag == "SetAudioControlMode" ||
                    strTag == "SetDviSelectMode" ||
                    strTag == "SetHDEnableMode" ||
                    strTag == "SetVedioSelectMode" ||
                    strTag == "SetVedioSelectModeOne" ||
                    strTag == "SetDviSelectModeOne" ||
                    strTag == "SetAudioControlModeOne" ||
                    strTag == "SetDviSelectModeOne")
                {
                    OnCompleteWriteHDMIConfig(WriteConfigRes.CommunicateError, _writeUserToken);
                }
                else if (strTag == "ReadCompanyID" ||
                        strTag == "ReadControllerModelId")
                {
                    OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.CommunicateError), _readUserToken);
                }
            }
            else
            {
                // On success each tag does one of three things. It parses its reply into the
                // shared result object and sends the next read, or it sends the next write, or it
                // finishes. A parse failure ends the chain with ParseDataError.
                if (strTag == "ReadAudioControlMode")
                {
                    AudioControlMode audioControl;
                    if (!TGProtocolParser.ParseAudioControl(request as PackageRequestReadData, out audioControl))
                    {
                        OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                        return;
                    }

                    // Stored before the next read so the final callback carries all four values.
                    _hdmiConfigCallBackInfo.AudioControl = audioControl;
                    ReadDviSelectMode(_curSenderIndex);
                }
                else if (strTag == "ReadDviSelectMode")
                {
                    DviSelectMode dviSelect;
                    if (TGProtocolParser.ParseDviSelect(request as PackageRequestReadData, out dviSelect))
                    {
                        _hdmiConfigCallBackInfo.DviSelected = dviSelect;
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
                    HDEnableMode hdEnable;
                    if (TGProtocolParser.ParseHDEnable(request as PackageRequestReadData, out hdEnable))
                    {
                        _hdmiConfigCallBackInfo.HDEnableType = hdEnable;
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
                    VedioSelectMode vedioSelect;
                    if (TGProtocolParser.ParseDviMode(request as PackageRequestReadData, out vedioSelect))
                    {
                        // Video select is the last read of the chain; only here is the filled
                        // object handed to the caller.
                        _hdmiConfigCallBackInfo.VedioSelect = vedioSelect;
                        OnCompleteReadHDMIConfig(_hdmiConfigCallBackInfo, _readUserToken);
                    }
                    else
                    {
                        OnCompleteReadHDMIConfig(new HDMIConfigCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    }
                }
                else if (strTag == "SetAudioControlMode")
                {
                    // Writes return no data, so success only moves on to the next setting, using
                    // the same sender index and info.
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
                    // Last step of the full write chain.
                    OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
                }
                else if (strTag == "SetVedioSelectModeOne")
                {
                    // Short source chain: after the video select, the DVI-select step either
                    // writes or finishes, depending on the video mode.
                    SetDviSelectMode(_curSenderIndex, _hdmiConfigCallBackInfo, false);
                }
                else if (strTag == "SetDviSelectModeOne")
                {
                    OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
                }
                else if (strTag == "SetAudioControlModeOne")
                {
                    // The audio-only chain ends after its single write.
                    OnCompleteWriteHDMIConfig(WriteConfigRes.Succeed, _writeUserToken);
                }
                else if (strTag == "ReadCompanyID")
                {
                    int id = 0;
                    if (TGProtocolParser.ParseCompanyId(request as PackageRequestReadData, out id))
                    {
                        _senderInherentCallBackInfo.CompanyID = id;
                    }
                    else
                    {
                        OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                        return;
                    }

                    // The company ID is kept, then the model ID is read from the same sender.
                    ReadControllerModelId(_curSenderIndex);
                }
                else if (strTag == "ReadControllerModelId")
                {
                    int id = 0;
                    if (TGProtocolParser.ParseControllerModelId(request as PackageRequestReadData, out id))
                    {
                        // Model ID is the last read; only here is the filled inherent info passed
                        // to the caller.
                        _senderInherentCallBackInfo.ModelID = id;
                        OnCompleteReadSenderInherent(_senderInherentCallBackInfo, _readUserToken);
                    }
                    else
                    {
                        OnCompleteReadSenderInherent(new SenderInherentCallBackInfo(ReadConfigRes.ParseDataError), _readUserToken);
                    }
                }
            }
        }
    }
}
