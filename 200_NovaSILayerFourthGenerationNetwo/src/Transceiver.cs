/*
 * Sends and receives raw Ethernet frames on one named adapter through SharpPcap, and matches
 * replies to requests by sequence number. The constructor only settles the local and default
 * destination MAC addresses. InitPcapDevice must then find and open the capture device; until it
 * succeeds, Send quietly does nothing and no replies arrive. Captured frames go through
 * OnPacketArrival, which decodes the command package after the Ethernet and DtpHead headers and
 * queues it in a shared list. Recv looks replies up there by sequence, DropReplies clears stale
 * ones, and DestroySelf stops the capture.
 */
using SharpPcap;
using SharpPcap.LibPcap;
using System;
using System.Net.NetworkInformation;
using PacketDotNet;
using System.Linq;
using BRARARIO.ControllerMode.Interface;
using BRARARIO.ControllerMode.NetWork;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SampleFrameWork.Utilities;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;





namespace Nova.SILayer.FourthGenerationNetworkLayer
{ 
    // 以太网包发送
    public class Transceiver : IDestroy
    {
        private string _adapterName;
        public string AdapterName { get { return _adapterName; } }

        private string _localAddress;
        public string LocalAddress { get { return _localAddress; } }

        private string _firstCascadedReceiverCardMacAddr;
        public string FirstCascadedReceiverCardMacAddr { get { return _firstCascadedReceiverCardMacAddr; } }

        LibPcapLiveDevice _pcapDevice;

        //以太网tunnel
        byte _tunnel;

        RecvPackageList _recvPackageList;

        // 如果firstCascadedReceiverCardMacAddr为空，将第1级级联盒物理地址配置为本地地址
        public Transceiver(string adapterName, string firstCascadedReceiverCardMacAddr = "", string localAddress = "",byte tunnel = 0)
        {
            _adapterName = adapterName;

            // Only the empty string triggers these fallbacks; null is kept as given.
            if (localAddress == "")
            {
                _localAddress = NetWorkOperUtils.GetLocalMacAddress(_adapterName);
            }
            else
            {
                _localAddress = localAddress;
            }

            if (firstCascadedReceiverCardMacAddr == "")
            {
                _firstCascadedReceiverCardMacAddr = _localAddress;
            }
            else
            {
                _firstCascadedReceiverCardMacAddr = firstCascadedReceiverCardMacAddr;
            }

            // The tunnel is used only in the capture filter. Outgoing frames carry whatever tunnel
            // byte the caller's data already holds.
            _tunnel = tunnel;

            _recvPackageList = new RecvPackageList();
        }

        public void DestroySelf()
        {
            if (_pcapDevice != null)
            {
                _pcapDevice.StopCapture();
                _pcapDevice.Close();
            }
        }

        public CmdPackage Recv(ushort sequence, int timeout = 500)
        {
            // Passes the timeout through to the list that OnPacketArrival fills.
            CmdPackage package = _recvPackageList.GetPackage(sequence, timeout);

            return package;
        }

        /// <summary>
        /// Drops replies still held for a sequence that is about to be sent again.
        /// </summary>
        public void DropReplies(ushort sequence)
        {
            _recvPackageList.RemovePackages(sequence);
        }

        public void InitPcapDevice()
        {
            try
            {
                string dstMacString = "ether dst "+LocalAddress;

                string EthProtoTypeString = "ether proto 40857";

                // Byte 15 of the frame is the first byte after the 14-byte Ethernet header and
                // DtpHead's first byte, which makes it DtpHead's tunnel field.
                string EthTunnelString = "ether[15] = " + _tunnel.ToString();

                string filter = EthProtoTypeString + " and " + dstMacString + " and " + EthTunnelString;

                _pcapDevice = null;

                // The adapter is matched by friendly name among the devices held by
                // ReceiverCardScanService. With no match, the method returns and the transceiver
                // stays unable to send.
                var devices = NormalSingleton<ReceiverCardScanService>.Instance.DeviceList;

                if (devices.Count > 0)
                {
                    foreach (var dev in devices)
                    {
                        if (_adapterName == dev.Interface.FriendlyName)
                        {
                            _pcapDevice = dev;
                            break;
                        }
                    }
                }

                if (_pcapDevice == null)
                {
                    return;
                }

                // 打开网卡
                _pcapDevice.Open(DeviceModes.None, 5);

                // 创建过滤规则
                _pcapDevice.OnPacketArrival += new PacketArrivalEventHandler(OnPacketArrival);
                // The filter accepts only frames with EtherType 40857 that are sent to this
                // adapter's MAC on this transceiver's tunnel.
                _pcapDevice.Filter = filter;

                _pcapDevice.NonBlockingMode = false;

                _pcapDevice.StartCapture();
            }
            catch (Exception)
            {
                // Any failure while opening or configuring unhooks the handler and drops the
                // device, which leaves Send a no-op.
                if (_pcapDevice != null)
                {
                    _pcapDevice.OnPacketArrival -= new PacketArrivalEventHandler(OnPacketArrival);
                    _pcapDevice = null;
                }
            }
        }

        private void OnPacketArrival(object sender, SharpPcap.PacketCapture e)
        {
            var rawPacket = e.GetPacket();
            var packet = Packet.ParsePacket(rawPacket.LinkLayerType, rawPacket.Data);
            if (rawPacket.LinkLayerType == LinkLayers.Ethernet)
            {
                var ethPacket = (PacketDotNet.EthernetPacket)packet;
                ushort protocolType = Convert.ToUInt16(ethPacket.Type);
                // A frame of 20 bytes or less carries nothing past the 14-byte Ethernet header and
                // the 6-byte DtpHead, so it is skipped.
                if (protocolType == EtherProtocolConstants.EthernetPacketType && packet.Bytes != null && packet.Bytes.Length > 20)
                {
                    CmdPackage cmdPackage = new CmdPackage();
                    // Slicing at 20 drops both headers. CmdPackage.FromBytes returns 0 when fewer
                    // than 8 bytes remain, so such frames are not queued.
                    if (cmdPackage.FromBytes(ArrayUtils.Slice(packet.Bytes, 20)) > 0)
                    {
                        _recvPackageList.AddPackage(cmdPackage);
                    }
                }
            }
        }

        public void Send(byte[] data, string dstMac = "")
        {
            if (_pcapDevice == null)
            {
                return;
            }

            var dstMacAddress = dstMac;
            var datatmp = ArrayUtils.Copy(data);

            // An empty dstMac sends to the first cascaded receiver card, which the constructor may
            // have set to the local address.
            if (dstMac == "")
            {
                dstMacAddress = _firstCascadedReceiverCardMacAddr;
            }
            #region 保证发送网络包最小长度必须超过60字节，否则设备不一定能收到。
            int dataLen = data.Length;
            // A payload under 46 bytes is zero-padded to 46, which gives a 60-byte frame with the
            // 14-byte Ethernet header.
            int remainder_offset = 46 - dataLen;
            if (remainder_offset > 0)
            {
                byte[] padding_arr = new byte[remainder_offset];
                ArrayUtils.Reset(padding_arr);
                datatmp = ArrayUtils.Append(datatmp, padding_arr);
            }
            else//防止数据总长度不对齐字长
            {
                // Otherwise, padding brings the frame, header included, to a multiple of 4, since
                // the 14-byte header leaves remainder 2. For example, 51 bytes get 3 more, making
                // 54 and a 68-byte frame, while 50 bytes get none, making a 64-byte frame.
                remainder_offset = dataLen % 4;
                int padding_len = 0;
                if (remainder_offset == 0)
                {
                    padding_len = 2;
                }
                if (remainder_offset == 1)
                {
                    padding_len = 1;
                }
                if (remainder_offset == 2)
                {
                    padding_len = 0;
                }
                if (remainder_offset == 3)
                {
                    padding_len = 3;
                }
                byte[] padding_arr = new byte[padding_len];
                ArrayUtils.Reset(padding_arr);
                datatmp = ArrayUtils.Append(datatmp, padding_arr);
            }
            #endregion
            _pcapDevice.SendPacket(BuildEtherPacket(datatmp, dstMacAddress, _localAddress));
        }

        private EthernetPacket BuildEtherPacket(byte[] data, string dstMac, string srcMac)
        {
            var b = ConvertsUtils.ToMACBytes(dstMac);
            var b2 = ConvertsUtils.ToMACBytes(srcMac);
            PhysicalAddress srcMacAddress = new PhysicalAddress(b2);
            PhysicalAddress dstMacAddress = new PhysicalAddress(b);
            // 40857 matches EtherProtocolConstants.EthernetPacketType and the capture filter.
            EthernetType type = (EthernetType)40857;
            EthernetPacket ethPacket = new EthernetPacket(srcMacAddress, dstMacAddress, type);
            ethPacket.PayloadData = data;
            return ethPacket;
        }
    }
}
