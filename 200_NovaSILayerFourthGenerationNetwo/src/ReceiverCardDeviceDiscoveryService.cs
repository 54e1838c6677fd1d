using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using BRARARIO.ControllerMode._5G;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.Receiver;
using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode.Device;
using PacketDotNet;
using SharpPcap;
using SharpPcap.LibPcap;
using BRARARIO.ControllerMode.Event;
using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode;
namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    public class ReceiverCardDeviceDiscoveryService : AbstractService<ReceiverCardDeviceDiscoveryService>
    {
        static string Tag = "ReceiverCardDeviceDiscoveryService";


        CmdPackage ReadDataCmd(DtpTunnel tnl, uint protocolTag, int offset = -1, UInt16 length = 0, byte group = 0, UInt16 deviceIndex = 0, int timeout = 500, String dstmac = "", byte tunnel = 0)
        {
            if (tnl == null)
            {
                return null;
            }
            tnl._tunnel = tunnel;
            String offsetlength = "";
            if (offset != -1)
            {
                offsetlength = StringUtils.To4BytesStr(offset) + StringUtils.To2BytesStr(length);
            }
            else
            {
                offsetlength = StringUtils.To2BytesStr(length);
            }

            TLV getTLV = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(offsetlength));
            TLV[] tlvs = new TLV[] { };
            tlvs = ArrayUtils.AppendRefrence(tlvs, getTLV);
            return tnl.SendCmdAndGetAckPackage(tlvs, dstmac, timeout, group, deviceIndex);
        }

        public Boolean SendDataCmd(DtpTunnel tnl, uint protocolTag, int offset = -1, String data = "", String dstMac = "", byte group = 0, UInt16 deviceIndex = 0, int timeout = 500)
        {
            String offsetData = "";
            if (offset != -1)
            {
                offsetData = StringUtils.To4BytesStr(offset) + data;
            }
            else
            {
                offsetData = data;
            }

            int delaytime = 0;

            try
            {
                delaytime = NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delaytime > 0)
                {
                    System.Threading.Thread.Sleep(delaytime);
                }
            }
            catch (Exception)
            {
            }

            TLV writeTLV = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(offsetData));
            TLV[] tlvs = new TLV[] { };
            tlvs = ArrayUtils.AppendRefrence(tlvs, writeTLV);
            CmdPackage ackPackage =  tnl.SendCmdAndGetAckPackage(tlvs, dstMac, timeout, group, deviceIndex);
            if(ackPackage == null)
            {
                return false;
            }
            byte[] ackValue = FirstTlvValue(ackPackage);
            if (ackValue == null || ackValue.Length < 2)
            {
                return false;
            }
            byte[] result = ArrayUtils.Copy(ackValue);
            if (result[1] == 0)
            {
                switch (result[0])
                {
                    case 0:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 写操作成功");
#endif 
                        return true;
                    case 1:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 写操作超时");
#endif 
                        break;
                    case 2:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 写Tag无效");
#endif 
                        break;
                    case 3:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 写长度无效");
#endif 
                        break;
                    case 4:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " MB不支持该功能");
#endif 
                        break;
                    case 5:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 程序更新ModelID错误");
#endif 
                        break;
                    case 6:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 程序更新校验和错误");
#endif 
                        break;
                    case 7:
                #if DEBUG
                        DefaultLogger.Instance.Log(Tag, "SendDataCmd tag=" + protocolTag + " 程序更新程序长度错误");
#endif 
                        break;
                }
                return false;
            }
            else
            {
                DefaultLogger.Instance.Log(Tag, String.Format("SendDataCmd tag={0} 未定义的错误码 {1}", protocolTag, result[1])); 
                return false;
            }
        }
       
        public Boolean DetectScanBoard(FiveGbEAdapterInfo fiveGbEAdapterInfo)
        {
            AdapterCommunicationObject adapterCommunicationObject;
            return DetectScanBoard(fiveGbEAdapterInfo, out adapterCommunicationObject);
        }
        public Boolean DetectScanBoard(FiveGbEAdapterInfo fiveGbEAdapterInfo, out AdapterCommunicationObject adapterCommunicationObject)
        {
            DefaultLogger.Instance.Log(Tag, fiveGbEAdapterInfo.AdapterDescription ?? "");
            adapterCommunicationObject = null;
            // 查找5GbE接口的MAC地址： 捕获以太网数据包并获取本机MAC地址
            var ethernetPackets = CaptureEthernetPacket(fiveGbEAdapterInfo.AdapterName, "", "", 2, 0, 1);
            if (ethernetPackets.Length == 0)
            {
                return false;
            }
            var pktBuffer = ethernetPackets[0].Bytes;
            if (pktBuffer == null || pktBuffer.Length < 43)
            {
                return false;
            }
            var dstMac = EtherMacStringUtils.MacString(ArrayUtils.Slice(pktBuffer, 6, 12));

            //Read 5GB Dtp Package Special Sequence Element 
            UInt16 senderAddr = (UInt16)((pktBuffer[42] << 8) + pktBuffer[41]);

            DtpTunnel dtpTunnel = new DtpTunnel(fiveGbEAdapterInfo.AdapterName, dstMac, "", 0, 0, 0, 1, 1);

            var receiverCardBasePropertiesList = new List<ReceiverCardBaseProperties>();
            for (ushort index = 0; index < senderAddr; index++)
            {
                // read from receiver card 
                String macString;
                String serialNo;
                if(ReadReceiverCardInherentProperties(dtpTunnel, out macString, out serialNo, index) == false)
                {
                    DefaultLogger.Instance.Log(Tag, String.Format("{0} {1} ReadReceiverCardInherentProperties failed", fiveGbEAdapterInfo.AdapterDescription, index));
                    break;
                }

                String driver;
                string programVersion;
                string netWorkRate;
                UInt16 modelId;
                if(ReadReceiverCardPrivateProperties(dtpTunnel, out modelId, out driver, out programVersion, out netWorkRate, index) == false)
                {
                    DefaultLogger.Instance.Log(Tag, String.Format("{0} {1} ReadReceiverCardPrivateProperties failed", fiveGbEAdapterInfo.AdapterDescription, index));
                    break;
                }

                Int32 cumulativeMasterLoopErrorBit;
                if(ReadReceiverCardCumulativeMasterLoopErrorBit(dtpTunnel, out cumulativeMasterLoopErrorBit, index) == false)
                {
                    DefaultLogger.Instance.Log(Tag, String.Format("{0} {1} ReadReceiverCardCumulativeMasterLoopErrorBit failed", fiveGbEAdapterInfo.AdapterDescription, index));
                    break; 
                }

                var receiverCardBaseProperties = new ReceiverCardBaseProperties();
                receiverCardBaseProperties.MacAddr = macString;
                receiverCardBaseProperties.SerialNo = serialNo;
                receiverCardBaseProperties.Driver = driver;
                receiverCardBaseProperties.ProgramVersion = programVersion;
                receiverCardBaseProperties.NetWorkRate = netWorkRate;
                receiverCardBaseProperties.AdapterName = fiveGbEAdapterInfo.AdapterName;
                receiverCardBaseProperties.ModelId = modelId;
                receiverCardBaseProperties.ReceiverCardIndex = index;
                receiverCardBaseProperties.CumulativeMasterLoopErrorBit = cumulativeMasterLoopErrorBit;
                receiverCardBaseProperties.CurrentCabinetShortName = fiveGbEAdapterInfo.AdapterDescription;
                receiverCardBasePropertiesList.Add(receiverCardBaseProperties);
            }
            if (receiverCardBasePropertiesList.Count == 0)
            {
                return false;
            }
            adapterCommunicationObject = new AdapterCommunicationObject( fiveGbEAdapterInfo,receiverCardBasePropertiesList, dtpTunnel);
            return true;

        }

        private EthernetPacket[] CaptureEthernetPacket(string adapterName, string dstMac = "",string srcMac = "",byte tunnel = 0, byte frameType = 0, int count = 0)
        {
            try
            {
                DefaultLogger.Instance.Log(Tag, "1");
                string filterString = "ether proto 40857";// 只接收Ethertype (0x9F99)的数据包
                
                if (dstMac != "")
                {
                    string dstMacFilterString = "ether dst " + dstMac;
                    filterString += " and " + dstMacFilterString;
                }
                if (srcMac != "")
                {
                    string srcMacFilterString = "ether src " + srcMac;
                    filterString += " and " + srcMacFilterString;
                }

                if (tunnel != 0)
                {
                    string tunnelFilterString = "ether[15] = " + tunnel;
                    filterString += " and " + tunnelFilterString;
                }
                if (frameType != 0)
                {
                    string frameTypeFilterString = "ether[25] = " + frameType;
                    filterString += " and " + frameTypeFilterString;
                }

                LibPcapLiveDeviceList deviceList = NormalSingleton<ReceiverCardScanService>.Instance.DeviceList;
                EthernetPacket[] packets = new EthernetPacket[] { };
                LibPcapLiveDevice device = null;
                if (deviceList.Count > 0)
                {
                    foreach (LibPcapLiveDevice item in deviceList)
                    {
                        if (adapterName == item.Interface.FriendlyName)
                        {
                            device = item;
                            break;
                        }
                    }
                }
                if (device == null)
                {
                    DefaultLogger.Instance.Log(Tag, "错误：找不到 " + adapterName + " 网口");
                    return packets;
                }

                if (device.MacAddress == null)
                {
                    DefaultLogger.Instance.Log(Tag, "错误： " + adapterName + " 网口未连接");
                    return packets;
                }

                device.Open(DeviceModes.None, 1000);
                var macAddr = device.MacAddress.GetAddressBytes();
                System.Diagnostics.Debug.WriteLine("macAddr:" + EtherMacStringUtils.MacString(macAddr));
                device.Close();



                device.Open(DeviceModes.Promiscuous, 500);
                device.Filter = filterString;
                Packet packet = null;

                PacketCapture rawPacket = new PacketCapture();
                GetPacketStatus status = GetPacketStatus.ReadTimeout;
                int num = 0;
                while (true)
                {
                    try
                    {
                        status = device.GetNextPacket(out rawPacket);
                    }
                    catch (Exception ep)
                    {
                        DefaultLogger.Instance.Log(Tag, "CaptureEthernetPacket Exception=" + ep.ToString());
                        status = GetPacketStatus.Error;
                    }
                    if (status == GetPacketStatus.Error || status == GetPacketStatus.NoRemainingPackets)
                    {
                        break;
                    }
                    if (status == GetPacketStatus.ReadTimeout)
                    {
                        num++;
                        if (num >= 5)
                        {
                            DefaultLogger.Instance.Log(Tag, "2");
                            device.Close();
                            return packets;
                        }
                    }

                    if (status == GetPacketStatus.PacketRead && rawPacket.GetPacket() != null)
                    {
                        packet = Packet.ParsePacket(rawPacket.GetPacket().LinkLayerType, rawPacket.GetPacket().Data);
                        if (rawPacket.GetPacket().LinkLayerType == LinkLayers.Ethernet)
                        {
                            EthernetPacket evtPkt = (EthernetPacket)packet;
                            UInt16 ethertype = Convert.ToUInt16(evtPkt.Type);
                            if (ethertype == 40857)
                            {
                                packets = ArrayUtils.AppendRefrence(packets, evtPkt);
                                if (packets.Length >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                device.Close();
                return packets;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log(Tag, "CaptureEthernetPacket Exception=" + ex.ToString());
                return new EthernetPacket[] { };
            }

        }

        public Boolean ReadReceiverCardInherentProperties(DtpTunnel tnl, out String macAddr, out String serialNo, UInt16 index = 0)
        {
            macAddr = "";
            serialNo = "";
            CmdPackage recvPackage = ReadDataCmd(tnl, 0x80000000u, -1, 32, 0, index);
            byte[] value = FirstTlvValue(recvPackage);
            if (value == null || value.Length < 17)
            {
                return false;
            }
            else
            {
                byte[] arr = ArrayUtils.Slice(value, 0, 6);
                macAddr = EtherMacStringUtils.MacStringForBigEndian(arr);
                arr = ArrayUtils.Slice(value, 6, 17);
                serialNo = String.Empty;
                foreach (var val in arr)
                {
                    serialNo += val.ToString("X2");
                }
                return true;
            }
        }

        public bool ReadReceiverCardPrivateProperties(DtpTunnel tnl, out UInt16 modelId,out String driver, out string programVersion, out string netWorkRate, UInt16 index = 0)
        {
            driver = "";
            programVersion = "";
            netWorkRate = "";
            modelId = 0;
            CmdPackage recvPackage = ReadDataCmd(tnl, 0x80000001u, -1, 128, 0, index);
            byte[] value = FirstTlvValue(recvPackage);
            if (value == null || value.Length < 10)
            {
                return false;
            }
            else
            {
                byte[] arr = value;

                byte[] modelIdarr = new byte[2];
                modelIdarr[0] = arr[0];
                modelIdarr[1] = arr[1];
                modelId = ConvertsUtils.UShortFromBytes(modelIdarr);
                ControlAndRecvCard deviceslist = DevicesHelper.Devices;
                bool recvcardtype = false;
                foreach (DeviceEntity item in deviceslist.CardArray)
                {
                    if (item.Id == modelId)
                    {
                        recvcardtype = true;
                        driver = item.Name;
                    }
                }
                if (!recvcardtype)
                {
                    driver = "Unknow";
                }

                programVersion = StringUtils.Fmt("{0:x2}:{1:x2}:{2:x2}:{3:x2}", arr[2], arr[3], arr[4], arr[5]);

                if (arr[9] == 1)
                {
                    netWorkRate = "1G";
                }
                else if (arr[9] == 2)
                {
                    netWorkRate = "2.5G";
                }
                else if (arr[9] == 3)
                {
                    netWorkRate = "5G";
                }
                else
                {
                    netWorkRate = "None";
                }
                return true;
            }
        }

        public bool ReadReceiverCardCumulativeMasterLoopErrorBit(DtpTunnel tnl, out Int32 cumulativeMasterLoopErrorBit, UInt16 index = 0)
        {
            cumulativeMasterLoopErrorBit = 0;
            CmdPackage recvPackage = ReadDataCmd(tnl, 0x80000049u, -1, 1024, 0, index);
            if (recvPackage == null)
            {
                return false;
            }
            else
            {
                byte[] value = FirstTlvValue(recvPackage);
                if(value == null || value.Length != 1024)
                {
                    return false; 
                }
                byte[] cumulativeMasterLoopErrorBitArr = new byte[4];
                cumulativeMasterLoopErrorBitArr[0] = value[15];
                cumulativeMasterLoopErrorBitArr[1] = value[16];
                cumulativeMasterLoopErrorBitArr[2] = value[17];
                cumulativeMasterLoopErrorBitArr[3] = value[18];
                cumulativeMasterLoopErrorBit = (int) (ConvertsUtils.Uint32FromBytes(cumulativeMasterLoopErrorBitArr));
                return true;
            }
        }

        private static byte[] FirstTlvValue(CmdPackage package)
        {
            if (package == null || package.Tlvs == null)
            {
                return null;
            }
            foreach (var tlv in package.Tlvs)
            {
                return tlv == null ? null : tlv.Value;
            }
            return null;
        }

        public bool SendCommunicationErrorCountEnable(DtpTunnel tnl, UInt16 deviceIndex = 0)
        {
            byte[] value = new byte[] { 1 };
            return SendDataCmd(tnl, 0x9Fu, -1, ConvertsUtils.ByteArrayToHexStringWithoutPadRight(value), "", 0, deviceIndex);
        }
    }

}
