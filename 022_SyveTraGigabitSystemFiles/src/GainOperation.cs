/*
 * Reads and writes the current gain of LED driver chips on scan boards by sending read and write
 * packets over a named port through a server proxy. The range queries take the gain step count
 * from one of three places, depending on whether the chip type has structured chip data, belongs
 * to the chip domain, or only has an inherent-property entry. Writes take one of two paths. For
 * chips with structured data, the code may first read a special register group from the first scan
 * board, then put the new gains into the chip property object and broadcast the register commands
 * it generates to every screen port. For property-style chips, the code serializes a
 * ChipRegistorConfigBase kept in a field and sends it through a protocol helper chosen by chip
 * type. Each send blocks for up to two seconds on an AutoResetEvent that the last port's
 * completion callback sets, and the result that callback records is what the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 亮度获取类
    /// </summary>
    public class GainOperation
    {
        /// <summary>
        /// 通信串口
        /// </summary>
        private string commPort;
        /// <summary>
        /// 服务器proxy
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 寄存器配置数据
        /// </summary>
        private ChipRegistorConfigBase _chipRegistorInfo = null;
        /// <summary>
        /// 显示设置信息
        /// </summary>
        private ILEDDisplayInfo _displayInfo = null;
        /// <summary>
        /// 电流增益信息
        /// </summary>
        private Byte[] _gainDataBytes = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="portname">串口</param>
        /// <param name="serverProxy">服务器代理对象</param>
        /// <param name="displayInfo">显示设置信息</param>
        public GainOperation(string portname, ILCTServerBaseProxy serverProxy, ILEDDisplayInfo displayInfo)
        {
            // Stored as given and passed as the port argument of every read and write request
            // built in this class.
            commPort = portname;
            // Every packet goes out through this proxy. Reads use SendRequestReadData and writes
            // use SendRequestWriteData, and both report their outcome through completion callbacks
            // rather than return values.
            _serverProxy = serverProxy;
            // Supplies the first scan board, which is the target of special-register reads, and
            // the list of screen ports that writes are broadcast to.
            _displayInfo = displayInfo;
        }
        
        /// <summary>
        /// 获取电流增益范围
        /// </summary>
        /// <returns>电流增益范围信息</returns>
        public ElectricGain GetElectricGain(ScanBoardProperty scanBdProperty)
        {
            //驱动 IC2065/2055 特殊处理
            if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                    || scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                // These two driver types skip the chip lookup and always report an 8-bit range
                // from 128 to 255; GetGainStep returns the matching 8 for them.
                return new ElectricGain { BitInfo = 8, MinGain = 128, MaxGain = 255 };
            }

            //芯片域
            bool IsChipDomain = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)(scanBdProperty.StandardLedModuleProp.DriverChipType));
            // A null result means the chip has no structured chip data, and the code falls to the
            // inherent-property table below. IsChipDomain, computed above, only matters when this
            // result is non-null.
            var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(scanBdProperty.StandardLedModuleProp.DriverChipType);

            if (null != chipInfo)
            {
                // Chip-domain chips ask the domain core whether current gain is supported. A chip
                // without that support yields null, so callers must handle a null range.
                if (IsChipDomain)
                {
                    if(ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)(scanBdProperty.StandardLedModuleProp.DriverChipType)))
                    {
                        // TotalStep is the number of gain steps. MaxGain is that count and BitInfo
                        // is its base-2 logarithm rounded by Convert.ToInt32. For example, 256
                        // steps give BitInfo 8 with range 0..256, and 63 steps give log2 ≈ 5.98,
                        // which rounds to 6.
                        int gainStep = ((ICurrentGainChip)scanBdProperty.ChipPropey).CurrentGainStepInfo.TotalStep;
                        // TotalStep must be positive: Math.Log of 0 is negative infinity, and
                        // Convert.ToInt32 throws OverflowException for it.
                        return new ElectricGain { BitInfo = Convert.ToInt32(Math.Log(gainStep, 2)), MinGain = 0, MaxGain = gainStep };
                    }
                    else
                        return null;
                }
                else
                {
                    // Outside the chip domain, support depends on whether the chip property object
                    // implements ICurrentGainChip; if it does not, the range is null.
                    if (scanBdProperty.ChipPropey is ICurrentGainChip)
                    {
                        // Same conversion as the chip-domain branch: e.g. 128 steps give BitInfo 7
                        // and MaxGain 128.
                        int gainStep = ((ICurrentGainChip)scanBdProperty.ChipPropey).CurrentGainStepInfo.TotalStep;
                        return new ElectricGain { BitInfo = Convert.ToInt32(Math.Log(gainStep, 2)), MinGain = 0, MaxGain = gainStep };
                    }
                    else
                        return null;
                }
            }
            else
            {
                // Chips without structured data get their step count from a newly built
                // ChipInherentProperty table, keyed by driver chip type.
                ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
                // The driver chip type must exist as a key in this table for a step count to be
                // found.
                int gainStep = chipInherentProperty.ChipInherentPropertyDict[scanBdProperty.StandardLedModuleProp.DriverChipType].CurrentGainStepInfo.TotalStep;
                return new ElectricGain { BitInfo = Convert.ToInt32(Math.Log(gainStep, 2)), MinGain = 0, MaxGain = gainStep };
            }
        }

        /// <summary>
        /// 获取参数设置亮度的步数
        /// </summary>
        /// <param name="scanBdProperty">驱动板属性</param>
        /// <returns>亮度步数</returns>
        public int GetGainStep(ScanBoardProperty scanBdProperty)
        {
            //驱动 IC2065/2055 特殊处理
            if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                    || scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                // Returns only the bit count, log2 of TotalStep, not the range; 8 here matches the
                // BitInfo that GetElectricGain reports for these two chips.
                return 8;
            }

            // The branches mirror GetElectricGain. Structured chips (non-null info) split by chip
            // domain, and property chips use the inherent table.
            var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(scanBdProperty.StandardLedModuleProp.DriverChipType);
            if (null != chipInfo)   //结构式芯片
            {
                bool IsChipDomain = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)(scanBdProperty.StandardLedModuleProp.DriverChipType));
                if (IsChipDomain)
                {
                    // A chip-domain chip without current-gain support gives 0 here, where
                    // GetElectricGain returns null.
                    if (ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)(scanBdProperty.StandardLedModuleProp.DriverChipType)))
                    {
                        int gainStep = ((ICurrentGainChip)scanBdProperty.ChipPropey).CurrentGainStepInfo.TotalStep;
                        // Same rounding as GetElectricGain: 1024 steps give 10 and 64 give 6. A
                        // chip with exactly one step would also give 0, the same value as the
                        // unsupported case.
                        return Convert.ToInt32(Math.Log(gainStep, 2));
                    }
                    else
                        return 0;
                }
                else
                {
                    // Non-domain structured chips count as supported only when the property object
                    // implements ICurrentGainChip.
                    if (scanBdProperty.ChipPropey is ICurrentGainChip)
                    {
                        int gainStep = ((ICurrentGainChip)scanBdProperty.ChipPropey).CurrentGainStepInfo.TotalStep;
                        return Convert.ToInt32(Math.Log(gainStep, 2));
                    }
                    else
                        return 0;
                }

            }
            else    //属性式芯片
            {
                // A new table is built on every call, as in GetElectricGain.
                ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
                int gainStep = chipInherentProperty.ChipInherentPropertyDict[scanBdProperty.StandardLedModuleProp.DriverChipType].CurrentGainStepInfo.TotalStep;
                // For example, 512 steps give 9.
                return Convert.ToInt32(Math.Log(gainStep, 2));
            }
        }

        /// <summary>
        /// 设置模组亮度（复杂方式）
        /// </summary>
        /// <param name="scanBdProperty">驱动板属性</param>
        /// <param name="step">亮度设置值</param>
        /// <returns>是否成功</returns>
        public bool SetGain(ScanBoardProperty scanBdProperty, int step)
        {
            // The integer step becomes the same value for red, green, blue and VRed through
            // GetGainInfo. Step is also passed as sendit, which only affects the ICN2065/ICND2055
            // whole-buffer write in SendConfigRegisterWriteNew.
            var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(scanBdProperty.StandardLedModuleProp.DriverChipType);
            if (null != chipInfo)   //结构式芯片
            {
                // The chip-domain test runs only for chips with structured data; property chips go
                // to the else branch without it.
                bool IsChipDomain = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)(scanBdProperty.StandardLedModuleProp.DriverChipType));
                if (IsChipDomain)
                {
                    // Chip-domain chips without current-gain support are rejected before any
                    // packet is sent.
                    if (ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)(scanBdProperty.StandardLedModuleProp.DriverChipType)))
                    {
                       return SendConfigRegisterWriteNew(GetGainInfo(step), scanBdProperty, step);
                    }
                    else
                        return false;
                }
                else
                {
                    // Non-domain structured chips are sent without a support check here;
                    // SendConfigRegisterWriteNew returns false itself when the chip property is
                    // not an ICurrentGainChip.
                    return SendConfigRegisterWriteNew(GetGainInfo(step), scanBdProperty, step);
                }
            }
            else    //属性式芯片
            {
                // The config object is kept in the _chipRegistorInfo field because
                // SendConfigRegisterWrite reads it from there. This assignment must come before
                // that call, or the write sees a null field or the config from an earlier call.
                _chipRegistorInfo
                    = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdProperty.
                                                                StandardLedModuleProp.DriverChipType);
                // The payload is built from the shared config object, not from scanBdProperty.
                return SendConfigRegisterWrite(GetGainInfo(step));
            }
       }

        /// <summary>
        /// 设置模组亮度（简单方式）
        /// </summary>
        /// <param name="scanBdProperty">驱动板属性</param>
        /// <param name="gainInfo">亮度设置值</param>
        /// <returns>是否成功</returns>
        public bool SetGain(ScanBoardProperty scanBdProperty, GainInfo gainInfo)
        {
            // Unlike the step overload, the per-colour values in gainInfo are sent as given.
            // Structured chips go through SendConfigRegister, which has no chip-domain check and
            // no ICN2065/ICND2055 buffer path.
            var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(scanBdProperty.StandardLedModuleProp.DriverChipType);
            if (null != chipInfo)   //结构式芯片
            {
                // Returns false if the property is null, lacks ICurrentGainChip, yields no
                // commands, or no screen port exists.
                return SendConfigRegister(gainInfo, scanBdProperty);
            }
            else    //属性式芯片
            {
                // Same rule as the other overload: the field must be filled before
                // SendConfigRegisterWrite runs.
                _chipRegistorInfo
                    = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdProperty.
                                                                StandardLedModuleProp.DriverChipType);
                return SendConfigRegisterWrite(gainInfo);
            }
        }

        /// <summary>
        /// 发送设置亮度（结构式芯片）
        /// </summary>
        /// <param name="sendGainInfo">亮度设置值</param>
        /// <param name="scanBoardProperty">驱动板属性</param>
        /// <returns>是否成功</returns>
        private bool SendConfigRegister(GainInfo sendGainInfo, ScanBoardProperty scanBoardProperty)
        {
            // Returns false before any traffic when no board property is given.
            if (null == scanBoardProperty)
            {
                return false;
            }
            byte[] areaData = null;       // 获取区域数据信息
            // For chips with a special register group, the register contents are first read back
            // from the board. ParserSpecialGroupRegistor then loads them into ChipPropey before
            // the gains are overwritten and the commands are generated.
            if (scanBoardProperty.ChipPropey is ISpecialGroupRegistor)
            {
                int specialDataLen = ((ISpecialGroupRegistor)scanBoardProperty.ChipPropey).SpecialDataLen;
                // Mbi5850特殊处理(读取的数据长度会变化)
                if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                {
                    // For MBI5850 the read length depends on the IC count: 48 + ICNumber × 4 + 4.
                    // For example, 10 ICs give 48 + 40 + 4 = 92 bytes.
                    specialDataLen = 48 + (scanBoardProperty.ICNumber) * 4  +4;
                }
                ScanBoardRegionInfo scanBoardInfo;
                // GetFirstScanBoardInList returns -1 when there is no scan board. The read is then
                // skipped, and ChipPropey keeps whatever it already holds.
                if (_displayInfo.GetFirstScanBoardInList(out scanBoardInfo) != -1)
                {
                    // Created unsignaled, so the wait below blocks until the callback sets it or
                    // the timeout passes.
                    AutoResetEvent waitEvent = new AutoResetEvent(false);
                    // The 32-bit register address is split for the request: the upper 16 bits
                    // become the high address and the lower 16 bits the low address. For example,
                    // 0x00120034 becomes 0x0012 and 0x0034.
                    uint addr = ((ISpecialGroupRegistor)scanBoardProperty.ChipPropey).SpecialRegisterAddr;
                    PackageRequestReadData readRequest = new PackageRequestReadData(commPort, 0XFe,
                                                                                    scanBoardInfo.SenderIndex,
                                                                                    1,
                                                                                    scanBoardInfo.PortIndex,
                                                                                    scanBoardInfo.ConnectIndex,
                                                                                    (UInt16)(addr >> 16),
                                                                                    (UInt16)addr,
                                                                                    0,
                                                                                    CommandTimeOut.
                                                                                    SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "",
                                                                                    specialDataLen,
                                                                                    null,
                                                                                    (sender, e) =>
                                                                                     {
                                                                                         // Any one of the three success indicators is enough
                                                                                         // to parse the reply here, whereas the write
                                                                                         // handlers below require all three together.
                                                                                         if (e.Request.PackResult ==
                                                                                            PackageResults.
                                                                                            ok
                                                                                             || e.Request.CommResult ==
                                                                                            CommResults.
                                                                                            RESULT_DONE
                                                                                             || e.Request.AckCode == 0)
                                                                                         {
                                                                                             ParserSpecialGroupRegistor(
                                                                                                 scanBoardProperty, e.Request);

                                                                                             //获取最后读取到的数据
                                                                                             areaData = ((e.Request as PackageRequestReadData).Data);
                                                                                         }
                                                                                       
                                                                                         // The event is set whether or not the reply was
                                                                                         // parsed, so the waiting thread resumes on every
                                                                                         // completion.
                                                                                         waitEvent.Set();
                                                                                     });
                    // The read is queued and this thread continues straight to the wait; the
                    // callback runs when the reply or a failure comes back.
                    _serverProxy.SendRequestReadData(readRequest);

                    // Blocks the calling thread for at most 2000 ms. If no reply arrives in time,
                    // the method continues with the chip property as it was.
                    waitEvent.WaitOne(2000, false);
                }
            }

            // The new gains must be written into the chip property before GetCurrentGainSendCmds
            // runs, because the commands are generated from that object's state.
            if (scanBoardProperty.ChipPropey is ICurrentGainChip)
            {
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).RedGain = sendGainInfo.RedGain;
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).GreenGain = sendGainInfo.GreenGain;
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).BlueGain = sendGainInfo.BlueGain;
            }

            List<RegisterCmdInfo> registerCmds = null;
            if (scanBoardProperty.ChipPropey is ICurrentGainChip)
            {
                // Each RegisterCmdInfo holds a high and low address and the data bytes for one
                // register write.
                registerCmds = ((ICurrentGainChip)scanBoardProperty.ChipPropey).GetCurrentGainSendCmds();
            }
            else
            {
                // Chips without current-gain support return false here, after the optional read
                // but before any write.
                return false;
            }

            // A null or empty command list also counts as failure, with nothing written.
            if (registerCmds == null || !(registerCmds.Count > 0))
            {
                return false;
            }

            // Captured by the completion handler below, which overwrites it from the last port's
            // reply.
            bool ret = true;

            List<ScreenPortAddrInfo> scrPortAddrInfos;
            // Every screen port gets the same commands, all sent to the scan board broadcast
            // address, so every board behind a port is written by one request.
            _displayInfo.GetScreenPortAddrInfo(out scrPortAddrInfos);
            // With no ports there is nothing to send, and the method returns false.
            if (scrPortAddrInfos.Count < 1)
            {
                return false;
            }

            PackageRequestWriteData writeRequest = null;
            // One event serves the whole loop; only requests for the last port carry a handler
            // that can set it.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0;i < scrPortAddrInfos.Count;i ++)
            {
                CompletePackageRequestEventHandler completeEvent = null;
                // The completion handler is attached only to the last port's requests. Earlier
                // ports are sent with a null callback, so their replies do not change ret.
                if (i == scrPortAddrInfos.Count - 1)
                {
                    completeEvent = (sender,e)=>
                                    {
                                        // Success needs a good package result, a done
                                        // communication result and acknowledge code 0 together.
                                        // The handler stores the verdict in ret through the
                                        // closure and then releases the wait.
                                        if (e.Request.PackResult == PackageResults.ok
                                            && e.Request.CommResult == CommResults.RESULT_DONE
                                            && e.Request.AckCode == 0)
                                        {
                                            ret = true;
                                        }
                                        else
                                        {
                                            ret = false;
                                        }
                                        waitForMoudelInfo.Set();
                                    };
                }

                // Commands are sent in list order for each port. With 3 ports and 2 commands, six
                // requests go out, and the wait starts after the sixth.
                for (int j = 0; j < registerCmds.Count;j ++)
                {
                    writeRequest = new PackageRequestWriteData(commPort,
                                                              0XFE,
                                                              scrPortAddrInfos[i].SenderIndex,
                                                              1,
                                                              scrPortAddrInfos[i].PortIndex,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              registerCmds[j].Address.HightAddress,
                                                              registerCmds[j].Address.LowAddress,
                                                              0,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "",
                                                              false,
                                                              registerCmds[j].RegisterData,
                                                              registerCmds[j].RegisterData.Length,
                                                              null,
                                                              completeEvent);

                    // Sending only queues the request; the loop does not wait between requests.
                    _serverProxy.SendRequestWriteData(writeRequest);

                    if (i == scrPortAddrInfos.Count - 1 && j == registerCmds.Count - 1)
                    {
                        // Waits at most 2000 ms, and only once, after the final request for the
                        // final port has been queued.
                        waitForMoudelInfo.WaitOne(2000, false);
                    }
                }
            }
            // Returns the value last stored by the completion handler, or the initial true if the
            // handler has not run.
            return ret;
        }

        /// <summary>
        /// 发送设置亮度（属性式芯片）
        /// </summary>
        /// <param name="sendGainInfo">亮度设置值</param>
        /// <returns>是否成功</returns>
        private bool SendConfigRegisterWrite(GainInfo sendGainInfo)
        {
            // Starts true and is overwritten by the last port's completion handler.
            bool ret = true;
            // Requires a SetGain overload to have filled the field from ChipRegistorConfigFactory
            // first.
            if (null == _chipRegistorInfo)
            {
                return false;
            }

            //获得各灰度的设置数据
            _chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            // The gain values are written into the shared config object before serialization, so
            // the bytes produced below carry them.
            _chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            //GCN2151/1453 VCC专用蓝增益
            _chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;

            // VRed takes its own value from sendGainInfo; through SetGain(step) it equals the
            // other three.
            _chipRegistorInfo.VRedGain = sendGainInfo.VRedGain;

            // The serialized bytes are stored in _gainDataBytes and sent unchanged to every port.
            _gainDataBytes = _chipRegistorInfo.ToBytes();

            // For these six chip types the payload is replaced by the second-register
            // serialization, and the ToBytes result above is discarded.
            if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053
                || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050
                || _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237
                || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163
                || _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153
                || _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
            {
                _gainDataBytes = _chipRegistorInfo.ToBytesSecondReg();
            }
            List<ScreenPortAddrInfo> scrPortAddrInfos;
            // Ports come from the display info; with none, false is returned and nothing is sent.
            _displayInfo.GetScreenPortAddrInfo(out scrPortAddrInfos);
            if (scrPortAddrInfos.Count < 1)
            {
                return false;
            }

            //向各端口发送设置寄存器的命令
            PackageRequestWriteData writeRequest = null;
            // A single event shared by all ports, as in SendConfigRegister.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < scrPortAddrInfos.Count; i++)
            {
                CompletePackageRequestEventHandler completeEvent = null;
                // Only the last port's request carries a completion handler, so only that reply
                // decides ret.
                if (i == scrPortAddrInfos.Count - 1)
                {
                    completeEvent = (sender, e) =>
                    {
                        if (e.Request.PackResult == PackageResults.ok
                            && e.Request.CommResult == CommResults.RESULT_DONE
                            && e.Request.AckCode == 0)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                // One of three builders is chosen from IsExtendCfgCmd and the chip type:
                // SetConfigRegisterWrite3, SetConfigRegister or SetConfigRegisterWriteType2. All
                // three get the same port, sender, broadcast address, timeout and payload.
                if (!_chipRegistorInfo.IsExtendCfgCmd)
                {
                    // In the non-extended case this list leaves out SM16237 and SM16237P, so those
                    // two go to SetConfigRegister while still using the second-register payload
                    // built above.
                    if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050)
                    {
                        writeRequest = TGProtocolParser.SetConfigRegisterWrite3(commPort,
                                                                                scrPortAddrInfos[i].SenderIndex,
                                                                                scrPortAddrInfos[i].PortIndex,
                                                                                SystemAddress.
                                                                                SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.
                                                                                SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "",
                                                                                false,
                                                                                _gainDataBytes,
                                                                                null,
                                                                                completeEvent);
                    }
                    else
                    {
                        // Every non-extended chip type outside the four listed above uses this
                        // builder.
                        writeRequest = TGProtocolParser.SetConfigRegister(commPort,
                                                                          scrPortAddrInfos[i].SenderIndex,
                                                                          scrPortAddrInfos[i].PortIndex,
                                                                          SystemAddress.
                                                                              SCANBOARD_BROADCAST_ADDRESS,
                                                                          CommandTimeOut.
                                                                              SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                          "",
                                                                          false,
                                                                          _gainDataBytes,
                                                                          null,
                                                                          completeEvent);
                    }
                }
                else
                {
                    // In the extended case SM16237 and SM16237P join the Write3 group.
                    if (_chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_ICND2163
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_VOD5153
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237
                        || _chipRegistorInfo.ConfigChipType == ChipType.Chip_SM16237P)
                    {
                        writeRequest = TGProtocolParser.SetConfigRegisterWrite3(commPort,
                                                                                scrPortAddrInfos[i].SenderIndex,
                                                                                scrPortAddrInfos[i].PortIndex,
                                                                                SystemAddress.
                                                                                    SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.
                                                                                    SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "",
                                                                                false,
                                                                                _gainDataBytes,
                                                                                null,
                                                                                completeEvent);
                    }
                    else
                    {
                        // Every other extended chip type uses the Type2 builder.
                        writeRequest = TGProtocolParser.SetConfigRegisterWriteType2(commPort,
                                                                                scrPortAddrInfos[i].SenderIndex,
                                                                                scrPortAddrInfos[i].PortIndex,
                                                                                SystemAddress.
                                                                                    SCANBOARD_BROADCAST_ADDRESS,
                                                                                CommandTimeOut.
                                                                                    SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                "",
                                                                                false,
                                                                                _gainDataBytes,
                                                                                null,
                                                                                completeEvent);
                    }
                }

                // Exactly one request goes out per port here, whereas the structured path sends
                // one per register command.
                _serverProxy.SendRequestWriteData(writeRequest);

                if (i == scrPortAddrInfos.Count - 1)
                {
                    // The 2000 ms wait happens only after the last port's request has been queued.
                    waitForMoudelInfo.WaitOne(2000, false);
                }
            }

            // Returns ret as left by the handler, or true if the handler has not run.
            return ret; 
        }

        /// <summary>
        /// 发送设置亮度（结构式芯片）
        /// </summary>
        /// <param name="sendGainInfo">亮度设置值</param>
        /// <param name="scanBoardProperty">驱动板属性</param>
        /// <param name="sendit">65扫描卡设置时说明：当为0x8084寄存器设置时，填0不进行对应的驱动芯片设定，当为0x6C6C寄存器设置时，填1-不启动整屏增益调节</param>
        /// <returns>是否成功</returns>
        private bool SendConfigRegisterWriteNew(GainInfo sendGainInfo, 
            ScanBoardProperty scanBoardProperty, int sendit = 0)
        {
            // Returns false before any traffic when no board property is given.
            if (null == scanBoardProperty)
            {
                return false;
            }
            byte[] areaData = null;  // 获取区域数据信息
            // Same read-back as SendConfigRegister, but here the raw reply bytes are also kept in
            // areaData for the ICN2065/ICND2055 path below.
            if (scanBoardProperty.ChipPropey is ISpecialGroupRegistor)
            {
                int specialDataLen = ((ISpecialGroupRegistor)scanBoardProperty.ChipPropey).SpecialDataLen;
                if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                {
                    // Same MBI5850 length rule: 48 + ICNumber × 4 + 4, so 16 ICs read 116 bytes.
                    specialDataLen = 48 + (scanBoardProperty.ICNumber) * 4+4;
                }
                ScanBoardRegionInfo scanBoardInfo;
                // With no scan board the read is skipped, and areaData stays null.
                if (_displayInfo.GetFirstScanBoardInList(out scanBoardInfo) != -1)
                {
                    AutoResetEvent waitEvent = new AutoResetEvent(false);
                    uint addr = ((ISpecialGroupRegistor)scanBoardProperty.ChipPropey).SpecialRegisterAddr;
                    PackageRequestReadData readRequest = new PackageRequestReadData(commPort, 0XFe,
                                                                                    scanBoardInfo.SenderIndex,
                                                                                    1,
                                                                                    scanBoardInfo.PortIndex,
                                                                                    scanBoardInfo.ConnectIndex,
                                                                                    (UInt16)(addr >> 16),
                                                                                    (UInt16)addr,
                                                                                    0,
                                                                                    CommandTimeOut.
                                                                                    SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "",
                                                                                    specialDataLen,
                                                                                    null,
                                                                                    (sender, e) =>
                                                                                     {
                                                                                         // Any one success indicator suffices. On success,
                                                                                         // ChipPropey is refreshed and areaData keeps the
                                                                                         // reply's Data array.
                                                                                         if (e.Request.PackResult ==
                                                                                            PackageResults.
                                                                                            ok
                                                                                             || e.Request.CommResult ==
                                                                                            CommResults.
                                                                                            RESULT_DONE
                                                                                             || e.Request.AckCode == 0)
                                                                                         {
                                                                                             ParserSpecialGroupRegistor(
                                                                                                 scanBoardProperty, e.Request);

                                                                                             //获取最后读取到的数据
                                                                                             areaData = ((e.Request as PackageRequestReadData).Data);
                                                                                         }
                                                                                       
                                                                                         // Set on every completion so the wait below never
                                                                                         // lasts longer than the reply.
                                                                                         waitEvent.Set();
                                                                                     });
                    _serverProxy.SendRequestReadData(readRequest);

                    // If no reply comes within 2000 ms, areaData stays null and the per-register
                    // path below is used instead.
                    waitEvent.WaitOne(2000, false);
                }
            }

            // The gains are written before the command list is built so the commands carry them.
            if (scanBoardProperty.ChipPropey is ICurrentGainChip)
            {
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).RedGain = sendGainInfo.RedGain;
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).GreenGain = sendGainInfo.GreenGain;
                ((ICurrentGainChip)scanBoardProperty.ChipPropey).BlueGain = sendGainInfo.BlueGain;
            }

            List<RegisterCmdInfo> registerCmds = null;
            if (scanBoardProperty.ChipPropey is ICurrentGainChip)
            {
                registerCmds = ((ICurrentGainChip)scanBoardProperty.ChipPropey).GetCurrentGainSendCmds();
            }
            else
            {
                return false;
            }

            // This check runs even for ICN2065/ICND2055, so their whole-buffer write also needs a
            // non-empty command list.
            if (registerCmds == null || !(registerCmds.Count > 0))
            {
                return false;
            }

            bool ret = true;

            List<ScreenPortAddrInfo> scrPortAddrInfos;
            _displayInfo.GetScreenPortAddrInfo(out scrPortAddrInfos);
            // With no screen port, the method returns false and nothing is written.
            if (scrPortAddrInfos.Count < 1)
            {
                return false;
            }

            PackageRequestWriteData writeRequest = null;
            // One event for the whole loop; only the last port's requests carry the handler that
            // sets it.
            AutoResetEvent waitForMoudelInfo = new AutoResetEvent(false);
            for (int i = 0; i < scrPortAddrInfos.Count; i++)
            {
                CompletePackageRequestEventHandler completeEvent = null;
                // The handler is built only on the last port's iteration, so earlier ports are
                // written with a null callback.
                if (i == scrPortAddrInfos.Count - 1)
                {
                    completeEvent = (sender, e) =>
                    {
                        // All three indicators must show success for ret to be true.
                        if (e.Request.PackResult == PackageResults.ok
                            && e.Request.CommResult == CommResults.RESULT_DONE
                            && e.Request.AckCode == 0)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                        waitForMoudelInfo.Set();
                    };
                }

                //65扫描卡专用
                if (areaData != null && areaData.Length > 230
                    && (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065 || scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055))
                {
                    // A length above 230 guarantees that indexes 224, 226 and 228 exist. Each is
                    // set to sendit truncated to a byte; through SetGain(step) that is the step
                    // itself, e.g. step 300 gives (byte)300 = 44.
                    areaData[224] = (byte)sendit;
                    areaData[226] = (byte)sendit;
                    areaData[228] = (byte)sendit;

                    //发送命令
                    writeRequest = new PackageRequestWriteData(commPort,
                                                               0XFE,
                                                               scrPortAddrInfos[i].SenderIndex,
                                                               1,
                                                               scrPortAddrInfos[i].PortIndex,
                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                0x1B00,
                                                               0,
                                                               0,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "",
                                                               false,
                                                               areaData,
                                                               areaData.Length,
                                                               null,
                                                               completeEvent);

                    // The whole modified read buffer goes out in one write to high address 0x1B00
                    // and low address 0, replacing the per-register commands for every port.
                    _serverProxy.SendRequestWriteData(writeRequest);

                    // As elsewhere, the only wait comes after the last port's write, for at most
                    // 2000 ms.
                    if (i == scrPortAddrInfos.Count - 1)
                    {
                        waitForMoudelInfo.WaitOne(2000, false);
                    }
                }
                else
                {
                    // Other chips, or an ICN2065/ICND2055 read that failed or returned 230 bytes
                    // or fewer, fall back to one write per register command, as in
                    // SendConfigRegister.
                    for (int j = 0; j < registerCmds.Count; j++)
                    {
                        writeRequest = new PackageRequestWriteData(commPort,
                                                                  0XFE,
                                                                  scrPortAddrInfos[i].SenderIndex,
                                                                  1,
                                                                  scrPortAddrInfos[i].PortIndex,
                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                  registerCmds[j].Address.HightAddress,
                                                                  registerCmds[j].Address.LowAddress,
                                                                  0,
                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                  "",
                                                                  false,
                                                                  registerCmds[j].RegisterData,
                                                                  registerCmds[j].RegisterData.Length,
                                                                  null,
                                                                  completeEvent);

                        _serverProxy.SendRequestWriteData(writeRequest);

                        // Waits only after the final command for the final port.
                        if (i == scrPortAddrInfos.Count - 1 && j == registerCmds.Count - 1)
                        {
                            waitForMoudelInfo.WaitOne(2000, false);
                        }
                    }
                }


            }

            // Returns the last handler verdict, or the initial true if the handler has not run.
            return ret;
        }
        
        /// <summary>
        /// 解析寄存器数据
        /// </summary>
        /// <param name="scanBdProperty">扫描卡属性</param>
        private void ParserSpecialGroupRegistor(ScanBoardProperty scanBdProperty, PackageBase pack)
        {
            // Only read packages carry a Data payload; any other package is ignored.
            if (!(pack is PackageRequestReadData))
            {
                return;
            }
            // These are the bytes returned by the special-register read that triggered this
            // callback.
            byte[] specialData = (pack as PackageRequestReadData).Data;
            // The bytes reach FromSpecialGroupBytes only when the chip property implements
            // ISpecialGroupRegistor; this is how the reads above update ChipPropey in place.
            if (scanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                ((ISpecialGroupRegistor)scanBdProperty.ChipPropey).FromSpecialGroupBytes(specialData);
            }
        }

        /// <summary>
        /// 获取扫描卡亮度参数信息
        /// </summary>
        /// <returns></returns>
        public GainInfo GetScanGainInfo(ScanBoardProperty scanBdProperty)
        {
            // Fields not set below keep GainInfo's defaults.
            GainInfo result = new GainInfo();
            // The same special-group read as in the write paths refreshes ChipPropey, so the gains
            // copied below reflect what the board returned.
            if (scanBdProperty.ChipPropey is ISpecialGroupRegistor)
            {
                int specialDataLen = ((ISpecialGroupRegistor)scanBdProperty.ChipPropey).SpecialDataLen;
                // Mbi5850特殊处理(读取的数据长度会变化)
                if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                {
                    // MBI5850 read length is 48 + ICNumber × 4 + 4, e.g. 8 ICs give 84 bytes.
                    specialDataLen = 48 + (scanBdProperty.ICNumber) * 4 + 4;
                }

                ScanBoardRegionInfo scanBoardInfo;
                // With no scan board the read is skipped, and the property's current values are
                // reported.
                if (_displayInfo.GetFirstScanBoardInList(out scanBoardInfo) != -1)
                {
                    AutoResetEvent waitEvent = new AutoResetEvent(false);
                    uint addr = ((ISpecialGroupRegistor)scanBdProperty.ChipPropey).SpecialRegisterAddr;
                    PackageRequestReadData readRequest = new PackageRequestReadData(commPort, 0XFe,
                                                                                    scanBoardInfo.SenderIndex,
                                                                                    1,
                                                                                    scanBoardInfo.PortIndex,
                                                                                    scanBoardInfo.ConnectIndex,
                                                                                    (UInt16)(addr >> 16),
                                                                                    (UInt16)addr,
                                                                                    0,
                                                                                    CommandTimeOut.
                                                                                    SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                    "",
                                                                                    specialDataLen,
                                                                                    null,
                                                                                    (sender, e) =>
                                                                                    {
                                                                                        // Any one of the three indicators counts as success
                                                                                        // for parsing, the same rule as the write paths'
                                                                                        // reads.
                                                                                        if (e.Request.PackResult == PackageResults.ok
                                                                                            || e.Request.CommResult == CommResults.RESULT_DONE
                                                                                            || e.Request.AckCode == 0)
                                                                                        {
                                                                                            ParserSpecialGroupRegistor(
                                                                                                scanBdProperty, e.Request);
                                                                                        }
                                                                                        // Set regardless of the outcome so the caller is
                                                                                        // released.
                                                                                        waitEvent.Set();
                                                                                    });
                    _serverProxy.SendRequestReadData(readRequest);

                    // At most 2000 ms; after a timeout the values below come from the unrefreshed
                    // property.
                    waitEvent.WaitOne(2000, false);
                }
            }

            // Structured current-gain chips report the values held by ChipPropey, narrowed to
            // UInt16 by cast.
            if (scanBdProperty.ChipPropey is ICurrentGainChip)
            {
                result.RedGain = (UInt16)((ICurrentGainChip)scanBdProperty.ChipPropey).RedGain;
                result.GreenGain = (UInt16)((ICurrentGainChip)scanBdProperty.ChipPropey).GreenGain;
                result.BlueGain = (UInt16)((ICurrentGainChip)scanBdProperty.ChipPropey).BlueGain;
                result.VRedGain = (UInt16)((ICurrentGainChip)scanBdProperty.ChipPropey).VRedGain;
            }
            else  // 芯片属性式配置处理流程不关注芯片寄存器相关信息 故 作如下特殊处理
            {
                // Property-style chips get a new config object from the factory on each call. It
                // is not stored in _chipRegistorInfo, so the values are whatever the factory gives
                // for that chip type.
                ChipRegistorConfigBase chipRegistorInfo
                    = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdProperty.
                                                                StandardLedModuleProp.DriverChipType);

                result.RedGain = chipRegistorInfo.RedGain;
                result.GreenGain = chipRegistorInfo.GreenGain;  
                //GCN2151/1453 VCC专用蓝增益
                result.BlueGain = chipRegistorInfo.BlueGain;

                // All four channels come from the same factory object, including VRed.
                result.VRedGain = chipRegistorInfo.VRedGain;
            }

            return result;
        }


        #region private 静态 安全
        /// <summary>
        /// 获取亮度设置信息
        /// </summary>
        /// <param name="step">亮度设置值</param>
        /// <returns>亮度设置信息实例</returns>
        private GainInfo GetGainInfo(int step)
        {
            // One step value fills all four channels. The ushort cast keeps the low 16 bits, so
            // step 70000 becomes 4464 and -1 becomes 65535.
            return new GainInfo { RedGain = (ushort)step, 
                                GreenGain = (ushort)step, 
                                BlueGain = (ushort)step,
                                VRedGain = (ushort)step };
        }
        #endregion
    }
}
