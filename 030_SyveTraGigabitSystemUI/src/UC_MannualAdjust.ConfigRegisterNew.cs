/*
 * Sends current-gain register settings from the manual adjust control to the scan boards of every
 * screen in its port map. The method first checks the server, the display and the chip model, and
 * stores the requested gains on the chip model. It then asks that model for a list of register
 * commands and turns each command into a write package for the server proxy. The system card type
 * decides the addressing: one type uses broadcast addresses throughout, and any other type uses
 * each mapped sender and port, plus a slave path where redundancy is recorded. Listeners are
 * notified before any package is built, and the save-info flag is raised after the send calls
 * return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 手动调节
    /// </summary>
    public partial class UC_MannualAdjust : UserControl
    {
         /// <summary>
        ///  下发电流增益寄存器数据
        /// </summary>
        private void SendConfigRegisterWriteNew(GainInfo sendGainInfo)
        {
             // If any guard in this block fails, the method returns without sending or changing
             // anything, so the chip model keeps its current gains.
             if(!DetectSeverWhenSetInfo())
            {
                return; 
            }
          
            // _physicalDisplayInfo is not read again below; it only decides whether the send goes
            // ahead.
            if (_physicalDisplayInfo== null)
            {
                return;
            }

            // Current gain is written only for chips that report support for it and carry an
            // extended-property object. The null check comes first so the two property reads never
            // run on a missing model.
            if (_newChipSystem == null || !_newChipSystem.IsSupportCurrentGain || _newChipSystem.ChipExtendPropey == null)
            {
                return;
            }

            // The four gain fields, including VRedGain, are copied into a new GainInfo that
            // becomes the chip model's GainInfo.
            GainInfo gainInfo = new GainInfo()
            {
                RedGain = sendGainInfo.RedGain,
                GreenGain = sendGainInfo.GreenGain,
                BlueGain = sendGainInfo.BlueGain,
                VRedGain = sendGainInfo.VRedGain
            };

            // This assignment comes before GetCurrentGainParam is called. It stays in place even
            // if that call yields no commands and the method returns early, so the model can hold
            // gains that were never sent.
            _newChipSystem.GainInfo = gainInfo;

            // The type test is made on _newChipSystem's extended properties, but the red, green
            // and blue values are written through _curDisplayChipInfo's chip gain. VRedGain is not
            // copied in this step.
            if(_newChipSystem.ChipExtendPropey is ICurrentGainChip)
            {
                (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip).RedGain = sendGainInfo.RedGain;
                    (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip).GreenGain = sendGainInfo.GreenGain;
                    (_curDisplayChipInfo.NewChipGain.NewChipGain.ChipExtendPropey as ICurrentGainChip).BlueGain = sendGainInfo.BlueGain;
            }

            // Each RegisterCmdInfo pairs a RegisterType, which picks the package builder in the
            // switches below, with the RegisterData bytes that go into that package.
            List<RegisterCmdInfo> registerCmdInfoList = _newChipSystem.GetCurrentGainParam();
            // A null or empty list ends the method quietly. Nothing is logged, no event is raised
            // and the save flag is left as it was.
            if (registerCmdInfoList == null || !(registerCmdInfoList.Count > 0))
            {
                return;
            }


            // Logged once per call, before any package is built. It records all four requested
            // values, including VRedGain.
            SystemLogCtrl.Info(String.Format("准备开始发送电流增益信息 -,RedGain:{0},GreenGain:{1},BlueGain:{2},VRedGain:{3}",
                sendGainInfo.RedGain, sendGainInfo.GreenGain, sendGainInfo.BlueGain, sendGainInfo.VRedGain));


            //发送数据下发系数事件
            if (BegeinSendDataToHardWareEvent != null)
            {
                // Subscribers get the display index, the operation type and the caller's GainInfo
                // before any package exists. The event fires even if the loops below send nothing,
                // for example when _curAllScreenPortAddrDic has no keys.
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendConfigRegister, sendGainInfo);
            }

            // One variable is reused for every package. Each package goes to the proxy right after
            // it is built, so a package from an earlier case is never sent twice.
            PackageRequestWriteData packageRequestWriteData = null;
            // The keys are screen numbers, and each value is that screen's list of sender/port
            // entries. The list is walked by index so the entry can also be used for the
            // redundancy lookup.
            foreach (string screenNumber in _curAllScreenPortAddrDic.Keys)
            {

                // All of the work below runs once for each entry in the screen's list, whichever
                // card-type branch is taken.
                for (int i = 0; i < _curAllScreenPortAddrDic[screenNumber].Count;i++ )
                {
                    //当为新控制卡时直接广播出去
                    if ((int)_oneSystemCardType == (int)NSCardType.GalaxyTalreRex)
                    {
                        // In the GalaxyTalreRex branch every package uses the sender, port and
                        // scan-board broadcast addresses, and entry i is never read. The whole
                        // command list is therefore broadcast once per entry: a screen with 3
                        // entries and 2 handled commands yields 6 packages here.
                        foreach (RegisterCmdInfo item in registerCmdInfoList)
                        {
                            // Each register group has its own TGProtocolParser builder. All
                            // builders take the same timeout, tag and begin/complete callbacks,
                            // and only the addressing differs between branches.
                            switch (item.RegisterType)
                            {
                                case RegisterGroupType.ScanBoardRegister_0_15://广播所有寄存器
                                    // Commands for registers 0–15 go through SetConfigRegister.
                                    // The groups 16–25, 50–55 and 64–69 below use Write3, Write4
                                    // and Write5.
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegister(screenNumber, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, true, item.RegisterData,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_16_25://广播所有寄存器
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(screenNumber, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag,true, item.RegisterData,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_50_55://广播所有寄存器
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite4(screenNumber, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, true, item.RegisterData,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_64_69://广播所有寄存器
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite5(screenNumber, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, true, item.RegisterData,
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                // Page-1 writes build the package directly rather than through a
                                // helper. This call passes the data length explicitly, and false
                                // where the helpers receive true. In this broadcast branch the
                                // command and control bytes are literals.
                                case RegisterGroupType.AllRegWithPage1://广播第一页所有寄存器
                                    packageRequestWriteData = new PackageRequestWriteData(screenNumber, 0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS, 0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x1B00, 0x0000, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, false, item.RegisterData, item.RegisterData.Length, SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;

                                // Register types not listed here produce no package and are
                                // skipped without a log entry.
                                default:
                                    //不操作
                                    break;
                            }
                        }
                     }
                    else //如果是天一模式
                    {
                        // For any other card type, each package is addressed to this entry's own
                        // sender and port. Only the scan-board address stays as broadcast.
                        foreach (RegisterCmdInfo item in registerCmdInfoList)
                        {
                            switch (item.RegisterType)
                            {
                                case RegisterGroupType.ScanBoardRegister_0_15:
                                    // Same builder as the broadcast case, with the sender and port
                                    // taken from entry i.
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegister(screenNumber, 
                                        _curAllScreenPortAddrDic[screenNumber][i].SenderIndex,
                                        _curAllScreenPortAddrDic[screenNumber][i].PortIndex, 
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                                        StaticValue.SendConfigRegisterTag, true, item.RegisterData, SetBeginRequest, 
                                        SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_16_25:
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(screenNumber,
                                        _curAllScreenPortAddrDic[screenNumber][i].SenderIndex,
                                        _curAllScreenPortAddrDic[screenNumber][i].PortIndex,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        StaticValue.SendConfigRegisterTag,true, item.RegisterData, SetBeginRequest, 
                                        SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_50_55:
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite4(screenNumber,
                                        _curAllScreenPortAddrDic[screenNumber][i].SenderIndex,
                                        _curAllScreenPortAddrDic[screenNumber][i].PortIndex,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendConfigRegisterTag, true,
                                        item.RegisterData, SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                case RegisterGroupType.ScanBoardRegister_64_69:
                                    packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite5(screenNumber,
                                        _curAllScreenPortAddrDic[screenNumber][i].SenderIndex,
                                        _curAllScreenPortAddrDic[screenNumber][i].PortIndex,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                                        StaticValue.SendConfigRegisterTag, true, item.RegisterData, SetBeginRequest, 
                                        SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;
                                // Uses the same fixed page and address arguments as the broadcast
                                // page-1 package, but the command and control bytes come from
                                // ConfigRegisterChangeCMD.PAGE_WRITE and
                                // SCANBOARD_CTRL.SCANBOARD_GRB_WR_DATA.
                                case RegisterGroupType.AllRegWithPage1:
                                    packageRequestWriteData = new PackageRequestWriteData(screenNumber, 0xFE,
                                        _curAllScreenPortAddrDic[screenNumber][i].SenderIndex, (Byte)ConfigRegisterChangeCMD.PAGE_WRITE, 
                                        _curAllScreenPortAddrDic[screenNumber][i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                                        0x1B00, 0x0000, 
                                        (Byte)SCANBOARD_CTRL.SCANBOARD_GRB_WR_DATA, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        StaticValue.SendConfigRegisterTag, false, item.RegisterData, item.RegisterData.Length, 
                                        SetBeginRequest, SetCompleteRequestWriteData);
                                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                    break;

                                // Unknown register types are ignored here too, so primary and
                                // slave sends stay in step.
                                default:
                                    //不操作
                                    break;
                            }
                        }

                      
                        //如果冗余存在，则发送特殊通道
                        if (_redundancyInfoDicDic.ContainsKey(screenNumber))
                        {
                            // Redundancy is looked up per entry. GetRedundancyAddStr turns this
                            // entry's sender and port into the key for the screen's inner
                            // dictionary, so only entries whose key matches get a second round of
                            // sends.
                            string redundancyKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[screenNumber][i].SenderIndex, _curAllScreenPortAddrDic[screenNumber][i].PortIndex);
                            if (_redundancyInfoDicDic[screenNumber].ContainsKey(redundancyKey))
                            {
                                // On a match, the full command list is sent again to the slave
                                // sender and slave port from the redundancy record, using the same
                                // register-type switch. Example: one screen with 2 entries, one of
                                // them redundant, and 2 commands gives 4 primary packages plus 2
                                // slave packages.
                                foreach (RegisterCmdInfo item in registerCmdInfoList)
                                {
                                    switch (item.RegisterType)
                                    {
                                        case RegisterGroupType.ScanBoardRegister_0_15:
                                            // Same arguments as the primary 0–15 send except for
                                            // the slave sender and port.
                                            packageRequestWriteData = TGProtocolParser.SetConfigRegister(screenNumber,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlaveSenderIndex,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlavePortIndex,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                StaticValue.SendConfigRegisterTag,true, item.RegisterData, SetBeginRequest, 
                                                SetCompleteRequestWriteData);
                                            _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                            break;
                                        case RegisterGroupType.ScanBoardRegister_16_25://广播所有寄存器
                                            packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite3(screenNumber,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlaveSenderIndex,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlavePortIndex,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                StaticValue.SendConfigRegisterTag,true, item.RegisterData, SetBeginRequest, SetCompleteRequestWriteData);
                                            _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                            break;
                                        case RegisterGroupType.ScanBoardRegister_50_55://广播所有寄存器
                                            packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite4(screenNumber,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlaveSenderIndex,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlavePortIndex,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                StaticValue.SendConfigRegisterTag, true, item.RegisterData, SetBeginRequest, SetCompleteRequestWriteData);
                                            _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                            break;
                                        case RegisterGroupType.ScanBoardRegister_64_69://广播所有寄存器
                                            packageRequestWriteData = TGProtocolParser.SetConfigRegisterWrite5(screenNumber,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlaveSenderIndex,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlavePortIndex,
                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                StaticValue.SendConfigRegisterTag, true, item.RegisterData, SetBeginRequest, SetCompleteRequestWriteData);
                                            _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                            break;
                                        case RegisterGroupType.AllRegWithPage1:
                                            // Same page-1 package as the primary send, built with
                                            // the slave sender and port.
                                            packageRequestWriteData = new PackageRequestWriteData(screenNumber, 0xFE,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlaveSenderIndex, (Byte)ConfigRegisterChangeCMD.PAGE_WRITE,
                                                _redundancyInfoDicDic[screenNumber][redundancyKey].SlavePortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                0x1B00, 0x0000,
                                                (Byte)SCANBOARD_CTRL.SCANBOARD_GRB_WR_DATA, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                                                StaticValue.SendConfigRegisterTag, false, item.RegisterData, item.RegisterData.Length, 
                                                SetBeginRequest, SetCompleteRequestWriteData);
                                            _serverProxy.SendRequestWriteData(packageRequestWriteData);
                                            break;

                                        // Matches the primary switch, so a type skipped there is
                                        // also skipped on the slave path.
                                        default:
                                            //不操作
                                            break;
                                    }
                                }
                            }
                        }
                    }                  
                }
            }


            // The flag is set right after the send calls return, without checking any result from
            // them. Completion is reported separately through SetCompleteRequestWriteData, which
            // is passed with every package. A null _saveDataToHWInfo simply skips the flag.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }

        }
    }
}
