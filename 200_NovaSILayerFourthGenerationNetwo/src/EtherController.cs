/*
 * Splits large payloads and files into chunks and moves them to or from a receiver card, one
 * command TLV per chunk, through a DtpTunnel's SendCmdAndGetAckPackage. Every public transfer
 * first runs OnCommandParametersPreprocessing on the connected adapter and the current selection
 * to resolve the destination MAC, device index and tunnel. If that fails, the transfer stops with
 * 0, false, an empty array or null. Writes check each chunk's ack with OnProcessWriteRspPackage,
 * stop at the first failure and return how many bytes were accepted; acks are not checked on the
 * broadcast MAC. Reads request each chunk and join the returned TLV values, and a missing or
 * wrong-sized chunk fails the whole read.
 */
namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Threading;
    using Nova.SampleFrameWork.Common;
    using Nova.SampleFrameWork.Log;
    using Nova.SampleFrameWork.Utilities;
    using BRARARIO.ControllerMode;
    using BRARARIO.ControllerMode.Equipment;
    using Controls.MessageBox;
    using Singleton;
    /// <summary>
    /// No transfer state lives in fields. Each call gets its tunnel and addressing from the
    /// preprocessing step.
    /// </summary>
    public class EtherController : AbstractService<EtherController>
    {
        private static readonly String TAG = "EtherController";
        /// <summary>
        /// Pause in milliseconds between broadcast chunks in SendData, set once per process.
        /// </summary>
        static readonly int delayTime = 10;
        private Boolean isBroadCast;

        static EtherController()
        { 
            // A missing BigDataDelayTime key makes ToString throw, and a non-numeric value makes
            // int.Parse throw. Both cases fall back to 10 ms.
            try
            {
                delayTime = int.Parse(ConfigurationManager.AppSettings["BigDataDelayTime"].ToString());
            }
            catch 
            {
                delayTime = 10;
            }
        }

        public bool IsBroadCast
        {
            get
            {
                return isBroadCast;
            }

            set
            {
                isBroadCast = value;
            }
        }

        /// <summary>
        /// Shows an error dialog. Each transfer method's catch block calls it before returning its
        /// failure value.
        /// </summary>
        private void EtherErrorHandler()
        {
            var str = "无法连接网卡,请重新连接设备!";
             NovaMessageBox.Show(str, NovaMessageBoxImage.Error);
        }

        /// <summary>
        /// Checks a write ack by reading only the first TLV's value: byte 1 must be zero and byte 0
        /// is the status. A null response, or one with no TLVs, counts as failure.
        /// </summary>
        protected Boolean OnProcessWriteRspPackage(Protocol.CmdPackage rsp)
        {
            if (rsp == null || rsp.Tlvs.Length == 0)
            {
                return false;
            }

             var value = ArrayUtils.Copy(rsp.Tlvs[0].Value);

            // A non-zero byte 1 is logged as an undefined error code and fails the write.
            if (value[1] != 0)
            {
                DefaultLogger.Instance.Log(TAG , string.Format("Tag={0} 未定义的错误码 {1}" ,rsp.Tlvs[0].Tag.ToString() , value[1]));
                return false;
            }

            // Status 0 is the only success.
            if (value[0] == 0)
            {
                return true;
            }

            // Statuses 1 to 7 each log their own message with the tag. Every nonzero status
            // returns false, and values above 7 are not logged.
            if (value[0] == 1)
            {
                DefaultLogger.Instance.Log(TAG, "Tag=" +rsp.Tlvs[0].Tag.ToString() + " 写操作超时");
             }
             else if (value[0] == 2)
             {
                 DefaultLogger.Instance.Log(TAG, "Tag=" + rsp.Tlvs[0].Tag.ToString() +" 写Tag无效");
             }
             else if (value[0] == 3)
             {
                 DefaultLogger.Instance.Log(TAG,"Tag=" + rsp.Tlvs[0].Tag.ToString() +  " 写长度无效");
            }
            else if (value[0] == 4)
            {
                DefaultLogger.Instance.Log(TAG, "Tag=" + rsp.Tlvs[0].Tag.ToString() + " MB不支持该功能");
            }
            else if (value[0] == 5)
            {
                DefaultLogger.Instance.Log(TAG, "Tag=" + rsp.Tlvs[0].Tag.ToString() + " 程序更新ModelID错误");
            }
            else if (value[0] == 6)
            {
                DefaultLogger.Instance.Log(TAG, "Tag=" + rsp.Tlvs[0].Tag.ToString() + " 程序更新校验和错误");
            }
            else if (value[0] == 7)
            {
                DefaultLogger.Instance.Log(TAG, "Tag=" + rsp.Tlvs[0].Tag.ToString() + " 程序更新程序长度错误");
            }
            return false;
        }

        /// <summary>
        /// Like SendData, but each chunk's data is zero-padded up to a multiple of 16 bytes.
        /// Padding is not counted in the returned byte count or in later offsets.
        /// </summary>
        public int SendDataWith16Padding(Byte[] data, UInt32 protocolTag, int block, String dstMac = "", int baseOffset = 0,
            int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
              try{
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;

            // Passes the selection's broadcast flag, so an empty dstMac can resolve to the
            // broadcast MAC.
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing
                (SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast,
                out newDstMac, out newDeviceIndex, out readback, out tnl, out receiverCardBaseProperties))
            {
                return 0;
            }
            int index = 0;
            int length = data.Length;
            // block must be positive. Each pass takes min(block, remaining) bytes, so with block 0
            // the index never advances.
            while (index < length)
            {
                int residue = length - index;
                if (!(residue < block))
                    residue = block;

                int offsetAligned16 = 0;
                // Pads to the next multiple of 16, counting only chunk data and not the 4-byte
                // offset. A 20-byte chunk gets (20/16 + 1) * 16 - 20 = 12 zero bytes; a 32-byte
                // chunk gets none.
                if (residue % 16 != 0)
                {
                    offsetAligned16 = (residue / 16 + 1) * 16 - residue;
                }
                // The device offset is written little-endian in 4 bytes: offset 0x012345 becomes
                // 45 23 01 00. baseOffset shifts every chunk's position on the device.
                var offsetRawData = new byte[4];
                var offset = index + baseOffset;
                offsetRawData[0] = (byte)(offset & 0x00ff);
                offsetRawData[1] = (byte)((offset >> 8) & 0x00ff);
                offsetRawData[2] = (byte)((offset >> 16) & 0x00ff);
                offsetRawData[3] = (byte)((offset >> 24) & 0x00ff);
                var tempData = ArrayUtils.Slice(data, index, index + residue);
                var rawData = new byte[0];
                rawData = ArrayUtils.Append(rawData, offsetRawData);
                rawData = ArrayUtils.Append(rawData, tempData);
                if (offsetAligned16 > 0)
                {
                    var tempAlignPadding = new byte[16];
                    // Slicing a fresh 16-byte array yields the needed number of zero bytes.
                    rawData = ArrayUtils.Append(rawData, ArrayUtils.Slice(tempAlignPadding, 0, offsetAligned16));
                }

                var tlv = new Protocol.TLV(protocolTag, rawData);
                var tlvs = new Protocol.TLV[0];
                tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                // Each chunk is its own command, with its own sequence and its own ack wait.
                var rsp = tnl.SendCmdAndGetAckPackage(tlvs, newDstMac, timeout , group , newDeviceIndex);
                // On broadcast no ack is checked, so every chunk counts as sent.
                if (newDstMac != "FF:FF:FF:FF:FF:FF")
                {
                    var b = OnProcessWriteRspPackage(rsp);
                    if (!b)
                    {
                        // A failed ack ends the loop, and the return value then counts only the
                        // chunks before this one.
                        break;
                    }
                }
                index += residue;
            }
            return index;
                 }
            catch (Exception)
            {
               // Any exception, including a missing ack TLV value or a tunnel failure, shows the
               // dialog and reports 0 bytes sent.
               EtherErrorHandler();
               return 0;
            }

        }

        /// <summary>
        /// Writes data in chunks of at most block bytes, each prefixed with its 4-byte
        /// little-endian device offset, and returns the data bytes sent. For example, 1000 bytes
        /// with block 256 go out at offsets baseOffset+0, +256, +512 and +768, the last chunk
        /// carrying 232 bytes.
        /// </summary>
        public int SendData(Byte[] data, UInt32 protocolTag, int block, String dstMac = "", int baseOffset = 0,
            int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            try
            {
                string newDstMac;
                ushort newDeviceIndex;
                bool readback;
                DtpTunnel tnl;
                BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
                if(!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                    SelectedEquipmentManager.Instance.ConnectionDevice,
                    dstMac,deviceIndex , SelectedEquipmentManager.Instance.IsBroadcast , out newDstMac , out newDeviceIndex  , out readback , out tnl , out receiverCardBaseProperties))
                {
                    return 0;
                }


                var index = 0;
                var length = data.Length;
                while (index < length)
                {
                    var residue = length - index;
                    // The last chunk is whatever is left; all earlier chunks are exactly block
                    // bytes.
                    if (!(residue < block))
                        residue = block;
                    var offsetRawData = new byte[4];
                    var offset = index + baseOffset;
                    offsetRawData[0] = (byte) (offset & 0x00ff);
                    offsetRawData[1] = (byte) ((offset >> 8) & 0x00ff);
                    offsetRawData[2] = (byte) ((offset >> 16) & 0x00ff);
                    offsetRawData[3] = (byte) ((offset >> 24) & 0x00ff);
                    var tempData = ArrayUtils.Slice(data, index, index + residue);
                    var rawData = new byte[0];
                    rawData = ArrayUtils.Append(rawData, offsetRawData);
                    rawData = ArrayUtils.Append(rawData, tempData);


                    var tlv = new Protocol.TLV(protocolTag, rawData);
                    var tlvs = new Protocol.TLV[0];
                    tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                    // Each chunk is acked before the next is sent, so chunks reach the device one
                    // at a time in order.
                    var rsp = tnl.SendCmdAndGetAckPackage(tlvs, newDstMac, timeout , group , newDeviceIndex);
                    if (newDstMac != "FF:FF:FF:FF:FF:FF")
                    {
                        var b = OnProcessWriteRspPackage(rsp);
                        if (!b)
                        {
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(delayTime);  // 广播模式一组一组发 太快接收端来不及写flash 会报忙错误 临时只能延时发送
                    }

                    // Advances by the data length only, matching the next chunk's offset.
                    index += residue;
                }
                return index;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return 0;
            }
        }

        /// <summary>
        /// Chunks carry no offset, so the device must take them in send order; every chunk needs an
        /// ack, except on broadcast, where none arrives and chunks always count as sent.
        /// </summary>
        public int SendDataWithoutOffset(Byte[] data, UInt32 protocolTag, int block, string dstMac = ""
            , int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            try
            {
                string newDstMac;
                ushort newDeviceIndex;
                bool readback;
                DtpTunnel tnl;
                BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
                if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                    SelectedEquipmentManager.Instance.ConnectionDevice,
                    dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out newDstMac, out newDeviceIndex,
                    out readback, out tnl, out receiverCardBaseProperties))
                {
                    return 0;
                }
                var index = 0;
                // This starting value is replaced on the first pass.
                var residue = block;
                var length = data.Length;
                while (index < length)
                {
                    residue = length - index;
                    if (!(residue < block))
                        residue = block;
                    var tempData = ArrayUtils.Slice(data, index, index + residue);
                    var rawData = new byte[0];
                    rawData = ArrayUtils.Append(rawData, tempData);

                    // The TLV value is only the chunk bytes, with no offset or length prefix.
                    var tlv = new Protocol.TLV(protocolTag, rawData);

                    var tlvs = new Protocol.TLV[0];
                    tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                    var rsp = tnl.SendCmdAndGetAckPackage(tlvs, newDstMac, timeout , group , newDeviceIndex);

                    if (newDstMac != "FF:FF:FF:FF:FF:FF")
                    {
                        var b = OnProcessWriteRspPackage(rsp);
                        if (!b)
                        {
                            break;
                        }
                    }
                    index += residue;
                }
                return index;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return 0;
            }
        }

        /// <summary>
        /// Reads the whole file into memory and writes it with SendData. Returns true only if every
        /// byte was accepted, so an empty file counts as success.
        /// </summary>
        public Boolean SendFile(String fileName, UInt32 protocolTag, int block, String dstMac = "",
            int baseOffset = 0, int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
            // Resolves the destination here and passes the resolved MAC and device index on, so
            // SendData's own preprocessing starts from concrete values and does not pick broadcast
            // again.
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out newDstMac, out newDeviceIndex,
                out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }
            try
            {
                // A missing or unreadable file throws here and ends in the error dialog with
                // false.
                var fileRawData = File.ReadAllBytes(fileName);
                var ret = SendData(fileRawData, protocolTag, block, newDstMac, baseOffset, timeout , group , newDeviceIndex);
                if (ret == fileRawData.Length)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return false;
            }
        }

        /// <summary>
        /// Same flow as SendFile, but through SendDataWithoutOffset, so the chunks carry no
        /// offsets.
        /// </summary>
        public Boolean SendFileWithoutOffset(String fileName, UInt32 protocolTag, int block, String dstMac = ""
            , int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out newDstMac, out newDeviceIndex,
                out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }
            try
            {
                var fileRawData = File.ReadAllBytes(fileName);
                var ret = SendDataWithoutOffset(fileRawData, protocolTag, block, newDstMac, timeout , group , newDeviceIndex);
                if (ret == fileRawData.Length)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return false;
            }
        }

        /// <summary>
        /// Reads length bytes in requests of at most block bytes. Each request carries a 4-byte
        /// little-endian offset and a 2-byte little-endian count, and the reply's first TLV must
        /// hold exactly that many bytes. Any failure returns an empty array, and bytes already read
        /// are dropped.
        /// </summary>
        public Byte[] ReadData(int length, UInt32 protocolTag, int block, String dstMac = "",
            int baseOffset = 0, int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            try
            {
                string newDstMac;
                ushort newDeviceIndex;
                bool readback;
                DtpTunnel tnl;
                BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
                // Broadcast is passed as false, so an empty dstMac resolves to the first cascaded
                // card instead of to broadcast.
                if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                    SelectedEquipmentManager.Instance.ConnectionDevice,
                    dstMac, deviceIndex, false, out newDstMac, out newDeviceIndex,
                    out readback, out tnl, out receiverCardBaseProperties))
                {
                    return new byte[0];
                }
                var allData = new byte[0];
                var index = 0;
                while (index < length)
                {
                    var residue = length - index;
                    if (!(residue < block))
                        residue = block;
                    var offsetRawData = new byte[6];
                    var offset = index + baseOffset;
                    offsetRawData[0] = (byte) (offset & 0x00ff);
                    offsetRawData[1] = (byte) ((offset >> 8) & 0x00ff);
                    offsetRawData[2] = (byte) ((offset >> 16) & 0x00ff);
                    offsetRawData[3] = (byte) ((offset >> 24) & 0x00ff);
                    // Only the low 16 bits of the chunk size are sent, so block should stay at or
                    // below 0xFFFF.
                    offsetRawData[4] = (byte) (residue & 0x00ff);
                    offsetRawData[5] = (byte) ((residue >> 8) & 0x00ff);

                    var tlv = new Protocol.TLV(protocolTag, offsetRawData);
                    var tlvs = new Protocol.TLV[0];
                    tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                    var rsp = tnl.SendCmdAndGetAckPackage(tlvs, newDstMac, timeout , group , newDeviceIndex);
                    // A null ack covers timeouts, send failures and the broadcast MAC, for which
                    // no ack is awaited.
                    if (rsp == null)
                        return new byte[0];

                    tlv = rsp.Tlvs[0];
                    // The returned chunk must match the requested size exactly, or the whole read
                    // fails.
                    if (!(tlv.Length == residue))
                        return new byte[0];

                    // Chunks are appended in request order, so allData grows to length bytes on
                    // success.
                    allData = ArrayUtils.Append(allData, tlv.Value);
                    index += residue;
                }
                return allData;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return new byte[0];
            }
        }

        /// <summary>
        /// Like ReadData, but each request carries only the 2-byte little-endian count, so the
        /// device supplies data in request order. The reply must also hold exactly one TLV.
        /// </summary>
        public Byte[] ReadDataWithoutoffset(int length, UInt32 protocolTag, int block, String dstMac = ""
            , int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            try
            {
                String newDstMac;
                ushort newDeviceIndex;
                bool readback;
                DtpTunnel tnl;
                BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
                if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                    SelectedEquipmentManager.Instance.ConnectionDevice,
                    dstMac, deviceIndex, false, out newDstMac, out newDeviceIndex,
                    out readback, out tnl, out receiverCardBaseProperties))
                {
                    return new byte[0];
                }
                var allData = new byte[0];
                var index = 0;
                while (index < length)
                {
                    var residue = length - index;
                    if (!(residue < block))
                        residue = block;
                    var offsetRawData = new byte[2];
                    offsetRawData[0] = (byte) (residue & 0x00ff);
                    offsetRawData[1] = (byte) ((residue >> 8) & 0x00ff);

                    var tlv = new Protocol.TLV(protocolTag, offsetRawData);
                    var tlvs = new Protocol.TLV[0];
                    tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                    var rsp = tnl.SendCmdAndGetAckPackage(tlvs, newDstMac, timeout , group , newDeviceIndex);
                    if (rsp == null)
                        return new byte[0];
                    if (!(rsp.Tlvs.Length == 1))
                        return new byte[0];
                    tlv = rsp.Tlvs[0];
                    if (!(tlv.Length == residue))
                        return new byte[0];

                    allData = ArrayUtils.Append(allData, tlv.Value);
                    index += residue;
                }
                return allData;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return new byte[0];
            }
        }

        /// <summary>
        /// Reads length bytes with ReadData and writes them to fileName only when the full length
        /// came back. On success any existing file is replaced.
        /// </summary>
        public Boolean ReadFile(String fileName, int length, UInt32 protocolTag, int block, String dstMac = "",
            int baseOffset = 0, int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex, false, out newDstMac, out newDeviceIndex,
                out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }

            try
            {
                var rawData = ReadData(length, protocolTag, block, newDstMac, baseOffset, timeout , group , newDeviceIndex);
                // An empty result is how ReadData reports failure, so a request for 0 bytes also
                // returns false.
                if (rawData.Length == 0)
                {
                    //回读失败
                    return false;
                }
                // Writing only on an exact length match leaves the file untouched after a partial
                // read.
                if (rawData.Length == length)
                {
                    File.WriteAllBytes(fileName, rawData);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return false;
            }           
        }

        /// <summary>
        /// Same flow as ReadFile, but returns the bytes, with null for every failure instead of an
        /// empty array.
        /// </summary>
        public Byte[] ReadDataBlock(int length, UInt32 protocolTag, int block, String dstMac = "",
            int baseOffset = 0, int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex , false, out newDstMac, out newDeviceIndex,
                out readback, out tnl, out receiverCardBaseProperties))
            {
                return null;
            }

            try
            {
                // ReadData already returns either all requested bytes or none; the length check
                // below is a second guard before the bytes are handed out.
                var rawData = ReadData(length, protocolTag, block, newDstMac, baseOffset, timeout , group , newDeviceIndex);
                if (rawData.Length == 0)
                {
                    //回读失败
                    return null;
                }
                if (rawData.Length == length)
                {
                    return rawData;
                }
                return null;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return null;
            }
        }

        /// <summary>
        /// File counterpart of ReadDataWithoutoffset. It writes the file only when exactly length
        /// bytes arrived, and returns false otherwise.
        /// </summary>
        public Boolean ReadFileWidthoutOffset(String fileName, int length, UInt32 protocolTag, int block , string dstMac = ""
            , int timeout = 500, byte group = 0x00, UInt16 deviceIndex = 0x0000)
        {
            string newDstMac;
            ushort newDeviceIndex;
            bool readback;
            DtpTunnel tnl;
            BRARARIO.ControllerMode.Equipment.ReceiverCardBaseProperties receiverCardBaseProperties;
            if (!FourthGenerationNetworkLayerServiceContext.Instance.OnCommandParametersPreprocessing(
                SelectedEquipmentManager.Instance.ConnectionDevice,
                dstMac, deviceIndex, false, out newDstMac, out newDeviceIndex,
                out readback, out tnl, out receiverCardBaseProperties))
            {
                return false;
            }

            try
            {
                // The resolved MAC and device index are passed on, so the inner preprocessing
                // starts from concrete values.
                var rawData = ReadDataWithoutoffset(length, protocolTag, block, newDstMac, timeout, group, newDeviceIndex);
                if (rawData.Length == 0)
                {
                    //回读失败
                    return false;
                }
                if (rawData.Length == length)
                {
                    File.WriteAllBytes(fileName, rawData);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                EtherErrorHandler();
                return false;
            }                                                  
        }


        public EquipmentConnectionMode EquipmentType { get; set; }

    }
}
