using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace GammaCoreProcess
{
    /// <summary>
    /// 自定义Gamma透传: sends the gamma tables that the caller saved to the temp gamma files
    /// (ConstValue.TEMP_*GAMMA_FILE), the gamma value and the low-grey slope to every sender and port
    /// of a screen and to the slave links of its redundant senders. 8-bit tables go to the receiving
    /// cards, 10- and 12-bit tables and values to the sending cards. Written for the build (the
    /// display adjustment page of 030 uses it).
    /// </summary>
    public class GammaSend
    {
        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly List<KeyValuePair<string, ScreenPortAddrInfo>> _ports = new List<KeyValuePair<string, ScreenPortAddrInfo>>();

        public GammaSend(ILCTServerBaseProxy serverProxy, PhysicalDisplayInfo physicalDisplayInfo, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            _serverProxy = serverProxy;
            if (physicalDisplayInfo == null || physicalDisplayInfo.LedInfoDic == null)
            {
                return;
            }
            foreach (string commPort in physicalDisplayInfo.LedInfoDic.Keys)
            {
                foreach (ILEDDisplayInfo led in physicalDisplayInfo.LedInfoDic[commPort])
                {
                    List<ScreenPortAddrInfo> portList;
                    if (led == null)
                    {
                        continue;
                    }
                    led.GetScreenPortAddrInfo(out portList);
                    foreach (ScreenPortAddrInfo port in portList ?? new List<ScreenPortAddrInfo>())
                    {
                        _ports.Add(new KeyValuePair<string, ScreenPortAddrInfo>(commPort, port));
                        List<SenderRedundancyInfo> redundancy;
                        if (senderRedundancyDic != null && senderRedundancyDic.TryGetValue(commPort, out redundancy) && redundancy != null)
                        {
                            SenderRedundancyInfo slave = redundancy.Find(r => r.MasterSenderIndex == port.SenderIndex && r.MasterPortIndex == port.PortIndex);
                            if (slave != null)
                            {
                                _ports.Add(new KeyValuePair<string, ScreenPortAddrInfo>(commPort,
                                    new ScreenPortAddrInfo { SenderIndex = slave.SlaveSenderIndex, PortIndex = slave.SlavePortIndex }));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the saved tables of hdMode (the extended 8-bit tables too when is22Bit) and then
        /// gammaValue; false when a request could not be queued.
        /// </summary>
        public bool SendGamma(HDEnableMode hdMode, bool is22Bit, byte gammaValue)
        {
            bool ok = true;
            int timeout = CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT;
            ushort sb = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            foreach (var p in _ports)
            {
                string c = p.Key;
                byte s = p.Value.SenderIndex, port = p.Value.PortIndex;
                if (hdMode == HDEnableMode.Bit10)
                {
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_Red10GammaTable(c, s, timeout, "SetRedGammaTable", false, ConstValue.TEMP_10BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_Green10GammaTable(c, s, timeout, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_10BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_Blue10GammaTable(c, s, timeout, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_10BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteData(TGProtocolParser.SetSender_10bitGammaValue(c, s, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaValueTag", false, gammaValue, null, null));
                }
                else if (hdMode == HDEnableMode.Bit12)
                {
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_RedGammaTable(c, s, timeout, "SetRedGammaTable", false, ConstValue.TEMP_12BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_GreenGammaTable(c, s, timeout, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_12BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetSender_BlueGammaTable(c, s, timeout, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_12BITGAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteData(TGProtocolParser.SetSender_12bitGammaValue(c, s, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaValueTag", false, gammaValue, null, null));
                }
                else
                {
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetRedGammaTable(c, s, port, sb, timeout, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetGreenGammaTable(c, s, port, sb, timeout, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, null));
                    ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetBlueGammaTable(c, s, port, sb, timeout, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, null));
                    if (is22Bit)
                    {
                        ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetExtendRedGammaTable(c, s, port, sb, timeout, "SetRedGammaTable", false, ConstValue.TEMP_EXTEND_GAMMA_FILE, 0, null, null, true));
                        ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetExtendGreenGammaTable(c, s, port, sb, timeout, "SetGreenGammaTable", false, ConstValue.TEMP_EXTEND_GREEN_GAMMA_FILE, 0, null, null, true));
                        ok &= _serverProxy.SendRequestWriteFile(TGProtocolParser.SetExtendBlueGammaTable(c, s, port, sb, timeout, "SetBlueGammaTable", false, ConstValue.TEMP_EXTEND_BLUE_GAMMA_FILE, 0, null, null, true));
                    }
                    ok &= SendValue(c, s, port, gammaValue);
                }
            }
            return ok;
        }

        /// <summary>
        /// The gamma value (ten times the gamma) to every receiving card.
        /// </summary>
        public bool SendGammaValue(byte gammaValue)
        {
            bool ok = true;
            foreach (var p in _ports)
            {
                ok &= SendValue(p.Key, p.Value.SenderIndex, p.Value.PortIndex, gammaValue);
            }
            return ok;
        }

        /// <summary>
        /// The low-grey slope to every receiving card.
        /// </summary>
        public bool SendLowGreyPull(byte lowGreyPull)
        {
            bool ok = true;
            foreach (var p in _ports)
            {
                ok &= _serverProxy.SendRequestWriteData(TGProtocolParser.SetLowGrayPull(p.Key, p.Value.SenderIndex, p.Value.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetLowGrayPull", false, lowGreyPull, null, null));
            }
            return ok;
        }

        private bool SendValue(string commPort, byte sender, byte port, byte gammaValue)
        {
            return _serverProxy.SendRequestWriteData(TGProtocolParser.SetGamma(commPort, sender, port, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaValueTag", false, gammaValue, null, null));
        }
    }
}
