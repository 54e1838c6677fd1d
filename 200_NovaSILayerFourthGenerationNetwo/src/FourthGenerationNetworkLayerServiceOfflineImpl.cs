/*
 * Offline counterpart of the network-layer service, which sends nothing to hardware. Each
 * SendData* method first resolves its target card through
 * FourthGenerationNetworkLayerServiceContext.OnCommandParametersPreprocessing, using the
 * connection device and broadcast setting held by SelectedEquipmentManager. It then passes the
 * payload bytes to OnSendProtocolPackageEvent subscribers; some variants prefix the payload with
 * an encoded offset. When preprocessing fails, the method returns false or 0 and raises no event.
 * The read, file and compare methods do no transfer and return fixed results: null, an empty array
 * or true.
 */
using Nova.SampleFrameWork.Common;
using System;
using Nova.SampleFrameWork.Utilities.Converter;
using BRARARIO.ControllerMode.Equipment;
using Singleton;
using Nova.SampleFrameWork.Utilities;
using BRARARIO.ControllerMode._5G;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    /// <summary>
    /// 单例服务类—数据链路层【离线模式】
    /// </summary>
    public class FourthGenerationNetworkLayerServiceOfflineImpl : AbstractService<FourthGenerationNetworkLayerServiceOfflineImpl>, FourthGenerationNetworkLayerService
    {
        #region 协议相关

        /// <summary>
        /// 读数据指令
        /// 读取接收卡对应偏移和长度的数据，(偏移和长度需要根据实际情况组合对应数据，不能简单的定义Length，最终投递的指令要通过读取返回的字节数量进行阅读辨析才能得出)
        /// </summary>
        /// <param name="protocolTag">协议标签</param>
        /// <param name="offset">偏移</param>
        /// <param name="length">长度</param>
        /// <param name="group">点对点-组号（接收卡属性界面组合广播）</param>
        /// <param name="deviceIndex">点对点-接收卡序号[0xFFFF==全盒]</param>
        /// <param name="timeout">超时毫秒</param>
        /// <param name="dstmac">指定长帧DstMAC</param>
        /// <param name="tunnel">独立高速数据传输管道编号，0表示使用数据管道0(默认管道)传输数据</param>
        /// <returns>null==失败,Any==读取成功</returns>
        public CmdPackage ReadDataCmd(UInt32 protocolTag, int offset = -1, ushort length = 0x0000, byte group = 0x00, ushort deviceIndex = 0x0000, int timeout = 500, string dstmac = "", byte tunnel = 0)
        {
            // Offline mode performs no read, so this always yields null, which the summary defines
            // as failure.
            return null;
        }

        /// <summary>
        /// Raised by the SendData* methods with the cabinet short name, protocol tag, a flag, the
        /// payload bytes and 0. A send still reports success when nothing is subscribed.
        /// </summary>
        public event OnSendProtocolPackageHandler OnSendProtocolPackageEvent;

        /// <summary>
        /// 发送数据指令
        /// </summary>
        /// <param name="offset">偏移地址（若传入-1，表示偏移地址部分空出）</param>
        /// <param name="data">写入的数据</param>
        /// <param name="timeout">超时时间</param>
        /// <returns>发送是否成功</returns>
        public bool SendDataCmd(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0x00, ushort deviceIndex = 0x0000, int timeout = 500, bool readback = true)
        {
            string receiverCardDstMac;
            ushort deviceIndexReal;
            DtpTunnel tnl;
            ReceiverCardBaseProperties receiverCardBaseProperties;
            // Preprocessing resolves the target card from the connection device, dstMac,
            // deviceIndex and the global broadcast setting. Its readback output replaces the
            // caller's readback value, and receiverCardBaseProperties supplies the cabinet name
            // used for the event.
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out receiverCardDstMac, out deviceIndexReal, out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }
            string totalDataStr = "";
            // An offset of -1 means there is no address field, so the hex text is sent as given.
            // Otherwise the offset, formatted by To4BytesStr, is placed in front: offset 0x10 with
            // data "AABB" sends the offset's hex text followed by AABB.
            if (offset == -1)
            {
                totalDataStr = data;
            }
            else
            {
                totalDataStr = StringUtils.To4BytesStr(offset) + data;
            }
            if (OnSendProtocolPackageEvent != null)
            {
                // data must be hex text, because the combined string is converted to bytes before
                // the event is raised. The flag is always false in this method.
                OnSendProtocolPackageEvent(receiverCardBaseProperties.CurrentCabinetShortName, protocolTag, false, totalDataStr.HexStringToByteArray(), 0);
            }
            return true;
        }

        public bool SendDataCmdWithTunnel(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0, ushort deviceIndex = 0, int timeout = 500, bool readback = true, byte tunnel = 0x00, bool isPublic = true)
        {
            string receiverCardDstMac;
            ushort deviceIndexReal;
            DtpTunnel tnl;
            ReceiverCardBaseProperties receiverCardBaseProperties;
            bool isBroadcastMode = false;
            // With isPublic true, the global broadcast selection applies. Otherwise only
            // deviceIndex 0xFFFF counts as broadcast; deviceIndex 3, for example, targets a single
            // card.
            if (isPublic)
            {
                isBroadcastMode = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            else
            {
                isBroadcastMode = deviceIndex == 0xFFFF ? true : false;
            }
            // From here the steps match SendDataCmd: the same payload build and the same event
            // call.
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, isBroadcastMode, out receiverCardDstMac, out deviceIndexReal, out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }
            string totalDataStr = "";
            if (offset == -1)
            {
                totalDataStr = data;
            }
            else
            {
                totalDataStr = StringUtils.To4BytesStr(offset) + data;
            }
            if (OnSendProtocolPackageEvent != null)
            {
                OnSendProtocolPackageEvent(receiverCardBaseProperties.CurrentCabinetShortName, protocolTag, false, totalDataStr.HexStringToByteArray(), 0);
            }
            return true;
        }

        /// <summary>
        /// 写数据，不带写偏移地址(适用于多次写同一个地址)
        /// </summary>
        public int SendDataWithoutOffset(byte[] data, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            string receiverCardDstMac;
            ushort deviceIndexReal;
            DtpTunnel tnl;
            ReceiverCardBaseProperties receiverCardBaseProperties;
            // The discarded output is readback, which this write path does not use.
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out receiverCardDstMac, out deviceIndexReal, out _, out tnl, out receiverCardBaseProperties))
            {
                return 0;
            }

            // No address is prepended and the flag is false, so the bytes go to subscribers
            // exactly as given.
            if (OnSendProtocolPackageEvent != null)
            {
                OnSendProtocolPackageEvent(receiverCardBaseProperties.CurrentCabinetShortName, protocolTag, false, data, 0);
            }
            // Returns the number of data bytes handed over, or 0 when preprocessing failed. An
            // empty array also yields 0, so 0 alone does not tell the two cases apart.
            return data.Length;
        }

        /// <summary>
        /// 写数据带偏移
        /// </summary>
        public int SendData(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            string receiverCardDstMac;
            ushort deviceIndexReal;
            DtpTunnel tnl;
            ReceiverCardBaseProperties receiverCardBaseProperties;
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out receiverCardDstMac, out deviceIndexReal, out _, out tnl, out receiverCardBaseProperties))
            {
                return 0;
            }

            if (OnSendProtocolPackageEvent != null)
            {
                // The handler has no offset argument (its last one is a delay), so a nonzero
                // baseOffset goes in front of the data with the flag false, as in SendDataCmd.
                OnSendProtocolPackageEvent(receiverCardBaseProperties.CurrentCabinetShortName, protocolTag, baseOffset == 0, baseOffset == 0 ? data : ArrayUtils.Append(StringUtils.To4BytesStr(baseOffset).HexStringToByteArray(), data), 0);
            }
            // The count excludes any offset prefix: 100 bytes with baseOffset 0x200 returns 100,
            // although the event carried the prefix as well.
            return data.Length;
        }

        /// <summary>
        /// Works like SendData, except that isPublic and deviceIndex choose broadcast mode.
        /// isPublic defaults to false here but to true in SendDataCmdWithTunnel, so leaving it out
        /// makes broadcast depend on deviceIndex alone.
        /// </summary>
        public int SendDataWithTunnel(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0, byte tunnel = 0x00, bool isPublic = false)
        {
            string receiverCardDstMac;
            ushort deviceIndexReal;
            DtpTunnel tnl;
            ReceiverCardBaseProperties receiverCardBaseProperties;
            bool isBroadcastMode = false;
            if (isPublic)
            {
                isBroadcastMode = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            else
            {
                isBroadcastMode = deviceIndex == 0xFFFF ? true : false;
            }
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, isBroadcastMode, out receiverCardDstMac, out deviceIndexReal, out _, out tnl, out receiverCardBaseProperties))
            {
                return 0;
            }

            if (OnSendProtocolPackageEvent != null)
            {
                OnSendProtocolPackageEvent(receiverCardBaseProperties.CurrentCabinetShortName, protocolTag, baseOffset == 0, baseOffset == 0 ? data : ArrayUtils.Append(StringUtils.To4BytesStr(baseOffset).HexStringToByteArray(), data), 0);
            }
            return data.Length;
        }

        /// <summary>
        /// 写文件带偏移
        /// </summary>
        public bool SendFile(string fileName, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            // Offline mode writes no file and reports success.
            return true;
        }

        /// <summary>
        /// 写文件不带偏移
        /// </summary>
        public bool SendFileWithoutOffset(string fileName, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            return true;
        }

        /// <summary>
        /// 读文件不带偏移
        /// </summary>
        public bool ReadFileWidthoutOffset(string fileName, int length, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            // No file is read offline, and the call still returns true.
            return true;
        }

        /// <summary>
        /// 读文件带偏移
        /// </summary>
        public bool ReadFile(string fileName, int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            return true;
        }



        /// <summary>
        /// 读数据
        /// </summary>
        public byte[] ReadData(int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            // Offline reads return an empty array rather than null, so callers that check Length
            // see 0 bytes.
            return new byte[0];
        }

        /// <summary>
        /// 读数据
        /// </summary>
        public byte[] ReadData(int length, uint protocolTag, int block, byte tunnel, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, ushort deviceIndex = 0)
        {
            // The overload with a tunnel number behaves the same way: it returns an empty array.
            return new byte[0];
        }
        #endregion

        #region 组合接口
        public bool SendCmdCompare(uint protocolWriteTag, uint protocolReadTag, int offset = -1, string dataStr = "", byte group = 0, ushort deviceIndex = 0)
        {
            // No write and no read-back comparison take place offline; the result is always true.
            return true;
        }
        #endregion
    }
}
