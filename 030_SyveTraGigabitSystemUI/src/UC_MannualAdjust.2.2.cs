#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using Nova.Control.GammaAdjust;
using Nova.Control;
using Nova.Resource.Language;
using Nova.Message.Common;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 超级单元箱体调节主控件
    /// 负责色温调节，灰度调节，自动校正，低灰调节等功能及相关模块的切换
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
        #region Private Methods

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.Brightness.cs holds
        /// <summary>
        /// 发送蓝亮度调节
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBlueBrightness(byte sendData)
        {
            // Nothing is sent, and the save flag is not set, when the server check fails or there
            // is no physical display.
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (this._physicalDisplayInfo == null)
            {
                return;
            }

            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendBlueBright-" + sendData.ToString());
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendBlueBright, sendData);
            }

            PackageRequestWriteData tmpPackageRequestWriteData = null;
            // Each listed sender/port is written separately with the scan board broadcast address.
            // A port that has a redundancy entry also gets the same frame on its slave sender and
            // port.
            foreach (string tmpConnPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[tmpConnPort].Count; i++)
                {
                    tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetBlueBrightness(
                        tmpConnPort, _curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                        _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendBlueBrightTag, false, sendData,
                        SetBeginRequest, SetCompleteRequestWriteData);

                    this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);

                    //蓝色亮度冗余
                    if (_redundancyInfoDicDic.ContainsKey(tmpConnPort))
                    {
                        string tmpAddrStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                                                            _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex);

                        if (_redundancyInfoDicDic[tmpConnPort].ContainsKey(tmpAddrStr))
                        {
                            tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetBlueBrightness(tmpConnPort,
                                _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                StaticValue.SendBlueBrightTag, false, sendData,
                                SetBeginRequest, SetCompleteRequestWriteData);

                            this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                        }
                    }
                }
            }
            // Marks brightness for saving to hardware. The flag is set once every frame has been
            // queued, not after they are confirmed.
            if (this._saveDataToHWInfo != null)
            {
                this._saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.Brightness.cs holds
        /// <summary>
        /// 发送全局亮度调节
        /// </summary>
        /// <param name="sendData"></param>
        private void SendBrightness(byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (this._physicalDisplayInfo == null)
            {
                return;
            }

            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendBrightness-" + sendData.ToString());
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendBrightness, sendData);
            }

            PackageRequestWriteData tmpPackageRequestWriteData = null;
            // When the port dictionary is null, no frames are sent, but the save flag below is
            // still set.
            if (this._curAllScreenPortAddrDic != null)
            {
                foreach (string tmpConnPort in _curAllScreenPortAddrDic.Keys)
                {
                    for (int i = 0; i < _curAllScreenPortAddrDic[tmpConnPort].Count; i++)
                    {
                        // The per-port copy is taken because SendGainForBrightGray may rewrite it
                        // by reference. Without the copy, a value remapped for one port would
                        // become the input for the next port and be scaled again.
                        byte tmpdata = sendData;
                        // This must run before the brightness frame is built. It can replace
                        // tmpdata with the remapped level and send the matching current gains
                        // first. The same tmpdata is then used for the backup path below.
                        SendGainForBrightGray(ref tmpdata, tmpConnPort, _curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                                    _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex);

                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetGlobalBrightness(
                                                                                           tmpConnPort,
                                                                                           _curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                                                                                           _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex,
                                                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                           StaticValue.SendGlobalBrightTag,
                                                                                           false,
                                                                                           tmpdata,
                                                                                           SetBeginRequest,
                                                                                           SetCompleteRequestWriteData);

                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);

                        // After every global brightness frame, the four-system brightness frame is
                        // sent to the same sender and port. It uses fourthSystemBrightData rather
                        // than the value just sent, and passes no begin or complete callbacks.
                        SendAdaptiveFourthSystemBrightData(tmpConnPort, _curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                                    _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex);

                        //冗余逻辑
                        if (_redundancyInfoDicDic.ContainsKey(tmpConnPort))
                        {
                            string tmpAddrStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[tmpConnPort][i].SenderIndex,
                                                                _curAllScreenPortAddrDic[tmpConnPort][i].PortIndex);

                            if (_redundancyInfoDicDic[tmpConnPort].ContainsKey(tmpAddrStr))
                            {
                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetGlobalBrightness(
                                                                                          tmpConnPort,
                                                                                          _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                          _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                          StaticValue.SendGlobalBrightTag,
                                                                                          false, tmpdata,
                                                                                          SetBeginRequest,
                                                                                          SetCompleteRequestWriteData);

                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);

                                // The backup path gets the same pair of frames as the primary one:
                                // global brightness with the same tmpdata, then the four-system
                                // frame.
                                SendAdaptiveFourthSystemBrightData(tmpConnPort, _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                  _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex);
                            }
                        }
                    }
                }
            }
            if (this._saveDataToHWInfo != null)
            {
                this._saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.Brightness.cs holds
        /// <summary>
        /// 发送自适应四系统所需参数
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="slavePortIndex"></param>
        private void SendAdaptiveFourthSystemBrightData(string commPort, byte senderIndex, byte slavePortIndex)
        {
            PackageRequestWriteData tmpPackageRequestWriteData = null;

            tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetAdaptiveFourSystemGlobalBrightness(
                                                                                         commPort,
                                                                                         senderIndex,
                                                                                         slavePortIndex,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         StaticValue.SendGlobalBrightTag,
                                                                                         false,
                                                                                         fourthSystemBrightData,
                                             null,
                                            null);

            this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.Brightness.cs holds
        /// <summary>
        /// 发送亮度灰度
        /// </summary>
        /// <param name="sendData"></param>
        /// <param name="commPort"></param>
        /// <param name="SenderIndex"></param>
        /// <param name="PortIndex"></param>
        private void SendGainForBrightGray(ref byte sendData, string commPort, byte SenderIndex, byte PortIndex)
        {
            // The "better grayscale" check box is read on every call. When it is unchecked, only
            // the percentage label is refreshed and sendData is not changed.
            bool _isBestter = checkBox_bestterGray.Checked;

            PackageRequestWriteData tmpPackageRequestWriteData = null;

            if (_isBestter)
            {
                BrightModeMappings tmpBrightModeMappings;
                // If the mapping file fails to load, an empty mapping set is used instead, so no
                // row matches and brightness goes out unchanged.
                if (!CustomTransform.LoadBrightModeFile(ConstValue.BRIGHT_MODE_CONFIG_FILENAME, out tmpBrightModeMappings))
                {
                    tmpBrightModeMappings = new BrightModeMappings();
                }
                int mappingCount = tmpBrightModeMappings.BrightModeMappingList.Count;
                BrightModeMappingItem MatchedItem = null;
                for (int i = 0; i < mappingCount; i++)
                {
                    BrightModeMappingItem tmpMappingItem = tmpBrightModeMappings.BrightModeMappingList[i];

                    // The list is scanned from the start, and each row whose brightness (percent
                    // scaled to 0..255) is still at least the requested value replaces the
                    // previous match. The scan stops at the first row below it. For a list ordered
                    // by falling percent this picks the smallest percent that still covers the
                    // request. Example: rows 100%, 50%, 25% and sendData 100 give 255, 127.5 and
                    // 63.75, so the 50% row is matched.
                    if (tmpMappingItem.BrightPercent * 255f / 100f >= sendData)
                    {
                        MatchedItem = tmpMappingItem;
                    }
                    else
                    {
                        break;
                    }
                }
                // Remapping and gain changes are applied only when a row matched and its chip type
                // equals the module's driver chip. Otherwise sendData is left as passed in and no
                // gain frame is sent.
                if (MatchedItem != null && MatchedItem.DriverChipType == _scanBoardProp.StandardLedModuleProp.DriverChipType)
                {
                    // Dividing by the matched percent scales the requested level back up to the
                    // full-range value this table row expects. Example: sendData 102 with a 50%
                    // row gives 102 / 0.5 = 204. The cast truncates toward zero, and the result
                    // cannot pass 255 because the row was only chosen when its percent times
                    // 255/100 is at least sendData.
                    sendData = (byte)(sendData / (MatchedItem.BrightPercent / 100f));

                    ChipRegistorConfigBase tmpChipRegistorBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this._scanBoardProp.StandardLedModuleProp.DriverChipType);

                    // When the factory has no register config for this chip type, the gains are
                    // written into the chip property object and sent through the newer config
                    // path. In that case the gain frame is not also sent to the backup path here.
                    if (tmpChipRegistorBase == null)
                    {
                        //新增加芯片兼容接口
                        //重新解析电流增益
                        ((_scanBoardProp.ChipPropey as ChipDataClass.ChipInterface.ICurrentGainChip).BlueGain) = (int)(ushort)MatchedItem.BlueGain;
                        ((_scanBoardProp.ChipPropey as ChipDataClass.ChipInterface.ICurrentGainChip).RedGain) = (int)(ushort)MatchedItem.RedGain;
                        ((_scanBoardProp.ChipPropey as ChipDataClass.ChipInterface.ICurrentGainChip).GreenGain) = (int)(ushort)MatchedItem.GreenGain;
                        // This register list is built but not used further in this method. The
                        // frames are produced by SendConfigRegisterWriteNew.
                        List<ChipDataClass.ChipCommonData.RegisterCmdInfo> registerCmdInfos = (_scanBoardProp.ChipPropey as ChipDataClass.ChipInterface.ICurrentGainChip).GetCurrentGainSendCmds();
                        //发送电流增益信息                       
                        _sendGainInfo.BlueGain = (ushort)MatchedItem.BlueGain;
                        _sendGainInfo.RedGain = (ushort)MatchedItem.RedGain;
                        _sendGainInfo.GreenGain = (ushort)MatchedItem.GreenGain;
                        SendConfigRegisterWriteNew(_sendGainInfo);
                    }
                    else
                    {
                        tmpChipRegistorBase.RedGain = (ushort)MatchedItem.RedGain;
                        tmpChipRegistorBase.GreenGain = (ushort)MatchedItem.GreenGain;
                        tmpChipRegistorBase.BlueGain = (ushort)MatchedItem.BlueGain;
                        tmpChipRegistorBase.VRedGain = (ushort)MatchedItem.VRedGain;

                        // The register bytes are built once and reused for both the primary and
                        // the backup port, so both receive identical gain settings.
                        byte[] curGainReg = tmpChipRegistorBase.GetCurrentGainReg();
                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegister(
                                                                                          commPort,
                                                                                          SenderIndex,
                                                                                          PortIndex,
                                                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                          StaticValue.SendGlobalBrightTag, false,
                                                                                          curGainReg,
                                                                                          SetBeginRequest,
                                                                                          SetCompleteRequestWriteData);
                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);

                        if (_redundancyInfoDicDic.ContainsKey(commPort))
                        {
                            string tmpAddrStr = GetRedundancyAddStr(SenderIndex, PortIndex);

                            if (_redundancyInfoDicDic[commPort].ContainsKey(tmpAddrStr))
                            {
                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegister(
                                                                                                  commPort,
                                                                                                  _redundancyInfoDicDic[commPort][tmpAddrStr].SlaveSenderIndex,
                                                                                                  _redundancyInfoDicDic[commPort][tmpAddrStr].SlavePortIndex,
                                                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                  StaticValue.SendGlobalBrightTag, false, curGainReg,
                                                                                                  SetBeginRequest,
                                                                                                  SetCompleteRequestWriteData);

                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                            }
                        }
                    }
                }
            }

            // The label shows the level after any remapping. Example: 204 shows as "80.00%".
            float showpecent = sendData * 100 / 255.0f;
            this.label_curBrightGrayValue.Text = showpecent.ToString("f2") + "%";
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.ConfigRegisterNew.cs holds
        /// <summary>
        /// 新发送配置帧的方法
        /// </summary>
        /// <param name="sendGainInfo"></param>
        private void SendConfigRegisterWriteNew(GainInfo sendGainInfo)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (_physicalDisplayInfo == null) return;
            //如果没有芯片信息，不发送配置帧
            if (!(_newChipSystem != null && _newChipSystem.IsSupportCurrentGain && _newChipSystem.ChipExtendPropey != null)) return;
            GainInfo tmpGainInfo = new GainInfo()
            {
                RedGain = sendGainInfo.RedGain,
                GreenGain = sendGainInfo.GreenGain,
                BlueGain = sendGainInfo.BlueGain,
                VRedGain = sendGainInfo.VRedGain,
            };
            // A copy of the caller's gains is stored, so later changes to sendGainInfo do not
            // alter the stored system state.
            _newChipSystem.GainInfo = tmpGainInfo;
            if (_newChipSystem.ChipExtendPropey is ChipDataClass.ChipInterface.ICurrentGainChip)
            {

                (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ChipDataClass.ChipInterface.ICurrentGainChip).RedGain = sendGainInfo.RedGain;
                (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ChipDataClass.ChipInterface.ICurrentGainChip).GreenGain = sendGainInfo.GreenGain;
                (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ChipDataClass.ChipInterface.ICurrentGainChip).BlueGain = sendGainInfo.BlueGain;

            }
            List<ChipDataClass.ChipCommonData.RegisterCmdInfo> registerCmdInfos = _newChipSystem.GetRegistersNew();
            // If the chip produces no register commands, nothing is logged, raised or sent.
            if (registerCmdInfos == null || !(registerCmdInfos.Count > 0)) return;

            SystemLogCtrl.Info($"准备开始发送电流增益信息 -,RedGain:{sendGainInfo.RedGain},GreenGain:{sendGainInfo.GreenGain},BlueGain:{sendGainInfo.BlueGain},VRedGain:{sendGainInfo.VRedGain}");
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendConfigRegister, sendGainInfo);
            }

            PackageRequestWriteData tmpPackageRequestWriteData = null;
            foreach (string tmpConnPort in _curAllScreenPortAddrDic.Keys)
            {
                for (int j = 0; j < _curAllScreenPortAddrDic[tmpConnPort].Count; j++)
                {
                    {
                        //如果大于一个发送口，如四发系统给广播地址,小于一个发送口，直接给现有sender的port口发送
                        if (this._oneSystemCardType == NSCardType.FourSenderSystem)
                        {
                            foreach (var item in registerCmdInfos)
                            {
                                switch (item.RegisterType)
                                {
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.CommonRegister:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegister(
                                                                                    tmpConnPort,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(
                                                                                    tmpConnPort,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister0:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite4(
                                                                                    tmpConnPort,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister1:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite5(
                                                                                    tmpConnPort,
                                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.DecisionRegister:
                                        // Decision registers are written as a raw write frame
                                        // built with fixed values, not through a parser helper.
                                        // These numbers must match in all three branches that
                                        // build this frame.
                                        tmpPackageRequestWriteData = new PackageRequestWriteData(tmpConnPort, 254, SystemAddress.SENDER_BROADCAST_ADDRESS, 
                                                                         1, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                         6912, 0, 
                                                                         0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag,
                                                                         false, item.RegisterData, item.RegisterData.Length,
                                                    SetBeginRequest,
                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                }
                            }

                        }
                        else
                        {
                            foreach (var item in registerCmdInfos)
                            {
                                switch (item.RegisterType)
                                {
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.CommonRegister:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegister(
                                                                                    tmpConnPort,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(
                                                                                    tmpConnPort,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister0:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite4(
                                                                                    tmpConnPort,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister1:
                                        tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite5(
                                                                                    tmpConnPort,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex,
                                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    StaticValue.SendConfigRegisterTag, true,
                                                                                    item.RegisterData,
                                                                                    SetBeginRequest,
                                                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                    case ChipDataClass.ChipCommonData.RegisterGroupType.DecisionRegister:
                                        tmpPackageRequestWriteData = new PackageRequestWriteData(tmpConnPort, 254, _curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                         1, _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                         6912, 0,
                                                                         0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag,
                                                                         false, item.RegisterData, item.RegisterData.Length,
                                                    SetBeginRequest,
                                                    SetCompleteRequestWriteData);
                                        this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                        break;
                                }
                            }

                            //冗余逻辑
                            if (_redundancyInfoDicDic.ContainsKey(tmpConnPort))
                            {
                                string tmpAddrStr = GetRedundancyAddStr(_curAllScreenPortAddrDic[tmpConnPort][j].SenderIndex,
                                                                    _curAllScreenPortAddrDic[tmpConnPort][j].PortIndex);

                                // Backup senders get the same sequence of register writes, in the
                                // same order, addressed to their slave sender and port.
                                if (_redundancyInfoDicDic[tmpConnPort].ContainsKey(tmpAddrStr))
                                {
                                    foreach (var item in registerCmdInfos)
                                    {
                                        switch (item.RegisterType)
                                        {
                                            case ChipDataClass.ChipCommonData.RegisterGroupType.CommonRegister:
                                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegister(
                                                                                            tmpConnPort,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            StaticValue.SendConfigRegisterTag, true,
                                                                                            item.RegisterData,
                                                                                            SetBeginRequest,
                                                                                            SetCompleteRequestWriteData);
                                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                                break;
                                            case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister:
                                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite3(
                                                                                            tmpConnPort,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            StaticValue.SendConfigRegisterTag, true,
                                                                                            item.RegisterData,
                                                                                            SetBeginRequest,
                                                                                            SetCompleteRequestWriteData);
                                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                                break;
                                            case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister0:
                                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite4(
                                                                                            tmpConnPort,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            StaticValue.SendConfigRegisterTag, true,
                                                                                            item.RegisterData,
                                                                                            SetBeginRequest,
                                                                                            SetCompleteRequestWriteData);
                                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                                break;
                                            case ChipDataClass.ChipCommonData.RegisterGroupType.NewChipRegister1:
                                                tmpPackageRequestWriteData = TGProtocol.TGProtocolParser.SetConfigRegisterWrite5(
                                                                                            tmpConnPort,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                            _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex,
                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            StaticValue.SendConfigRegisterTag, true,
                                                                                            item.RegisterData,
                                                                                            SetBeginRequest,
                                                                                            SetCompleteRequestWriteData);
                                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                                break;
                                            case ChipDataClass.ChipCommonData.RegisterGroupType.DecisionRegister:
                                                tmpPackageRequestWriteData = new PackageRequestWriteData(tmpConnPort, 254, _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlaveSenderIndex,
                                                                                 1, _redundancyInfoDicDic[tmpConnPort][tmpAddrStr].SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                 6912, 0,
                                                                                 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag,
                                                                                 false, item.RegisterData, item.RegisterData.Length,
                                                            SetBeginRequest,
                                                            SetCompleteRequestWriteData);
                                                this._serverProxy.SendRequestWriteData(tmpPackageRequestWriteData);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The brightness save flag is set even though this method writes current gain
            // registers, so gain changes are saved with brightness.
            if (this._saveDataToHWInfo != null)
            {
                this._saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif
        #endregion
    }
}
