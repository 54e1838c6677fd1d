/*
 * Sends read and write commands to the receiving devices of the currently connected equipment.
 * Each method first passes the target MAC, device index and broadcast flag to
 * OnCommandParametersPreprocessing of the FourthGenerationNetworkLayerServiceContext singleton,
 * which yields the resolved address, device id, DtpTunnel and cabinet info, or refuses the call.
 * Single commands are then wrapped as one TLV and sent over that DtpTunnel. Bulk data and files go
 * to the EtherController singleton. Write paths first sleep for the per-tag delay from
 * TagDelayTimeConfig and raise OnSendProtocolPackageEvent with the payload. The tunnel variants
 * set _tunnel on the returned DtpTunnel and never reset it here.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Nova.SampleFrameWork.Utilities.Converter;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using BRARARIO.ControllerMode.Equipment;
using Nova.SILayer.FourthGenerationNetworkLayer.Protocol;
using Nova.SampleFrameWork.Utilities;

namespace Nova.SILayer.FourthGenerationNetworkLayer
{
    /// <summary>
    /// 第四层服务接口
    /// 为第五层的各个业务提供服务，主要发送命令功能
    /// </summary>
    public class FourthGenerationNetworkLayerServiceDefaultImpl : AbstractService<FourthGenerationNetworkLayerServiceDefaultImpl>, FourthGenerationNetworkLayerService
    {
        /// <summary>
        /// Log tag passed to DefaultLogger by every log call in this class.
        /// </summary>
        private static string TAG = "FourthGenerationNetworkLayerService";
        /// <summary>
        /// Raised by the write methods before they send anything. It gets the cabinet short name,
        /// protocol tag, an offset flag, the payload bytes and the delay in milliseconds that was
        /// applied. It is skipped when there are no subscribers.
        /// </summary>
        public event OnSendProtocolPackageHandler OnSendProtocolPackageEvent;

        /// <summary>
        /// 发送回读命令
        /// </summary>
        /// <param name="protocolTag">协议ID</param>
        /// <param name="group">组号,默认为0，0表示无组号</param>
        /// <param name="deviceIndex">定位器序号,从1开始,默认为0</param>
        /// <returns>返回命令发送结果</returns>
        public CmdPackage ReadDataCmd(uint protocolTag, int offset = -1, ushort length = 0, byte group = 0, UInt16 deviceIndex = 0, int timeout = 500, string dstmac = "", byte tunnel = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool isBroadcast;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            // Broadcast is always passed as false, so a read-back targets a single device. If
            // preprocessing refuses the target, the method returns null without sending anything.
            // The isBroadcast out value is not used later.
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstmac, deviceIndex, false, out dstMacAddress, out deviceId, out isBroadcast, out dtpTransObj, out cabinetInfo))
            {
                return null;
            }
            // Selects the tunnel on the resolved DtpTunnel before the send below. The value is
            // left in place after this method returns.
            dtpTransObj._tunnel = tunnel;
            CmdPackage readBackPackage;

            DefaultLogger.Instance.Log(TAG, "ReadDataCmd tag=" + protocolTag.ToString());
            string readBackHexParaStr = "";
            // Builds the read parameter. With offset -1 it is only the 2-byte length. Otherwise
            // the 4-byte offset comes first, then the length. For example, offset 16 and length
            // 256 give a 6-byte parameter of offset bytes followed by length bytes.
            if (offset == -1)
            {
                readBackHexParaStr = StringUtils.To2BytesStr(length);
            }
            else
            {
                readBackHexParaStr = StringUtils.To4BytesStr(offset) + StringUtils.To2BytesStr(length);
            }

            // A single TLV carries the tag and the read parameter. AppendRefrence grows the empty
            // array to one element.
            TLV readTLV = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(readBackHexParaStr));
            TLV[] readtlvs = new TLV[0];
            readtlvs = ArrayUtils.AppendRefrence(readtlvs, readTLV);

            // This falls back to the first cascaded receiver card's MAC when no MAC was given. The
            // send below uses dstMacAddress from preprocessing, not dstmac.
            if (string.IsNullOrWhiteSpace(dstmac))
            {
                dstmac = dtpTransObj.FirstCascadedReceiverCardMacAddr;
            }

            // Blocks for up to timeout milliseconds, 500 by default, waiting for an ack. A null
            // result means no reply and is logged as a failed read-back. The package is returned
            // as is, whether or not it is null.
            readBackPackage = dtpTransObj.SendCmdAndGetAckPackage(readtlvs, dstMacAddress, timeout, group, deviceId);
            if (null == readBackPackage)
            {
                DefaultLogger.Instance.Log(TAG, "回读失败 tag=" + protocolTag.ToString());
            }
            else
            {
                DefaultLogger.Instance.Log(TAG, "回读成功 tag=" + protocolTag.ToString());
            }

            return readBackPackage;
        }

        /// <summary>
        /// 发送可返回校验结果的下行命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <param name="dstMac">发送mac地址</param>
        /// <param name="protocolTag">命令Tag</param>
        /// <param name="group">组号</param>
        /// <param name="deviceIndex">接收灯序</param>
        /// <param name="timeout">发送Command超时时间</param>
        /// <param name="readback">是否读回检查</param>
        /// <returns>true:回包成功,false:发送无效或回包失败/校验失败</returns>
        public bool SendDataCmd(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0,
            UInt16 deviceIndex = 0, int timeout = 500, bool readback = true)
        {
            string dstMacAddress;
            UInt16 deviceId;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;

            // readback is passed as an out argument, so the caller's readback value is replaced by
            // what preprocessing decides. Only that value chooses between the acknowledged and the
            // fire-and-forget branch below.
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return false;
            }
            DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString());
            string dataStr = "";
            // With offset -1 the hex data is sent unchanged. Otherwise the offset's 4-byte hex
            // form is put in front of it.
            if (offset == -1)
            {
                dataStr = data;
            }
            else
            {
                dataStr = StringUtils.To4BytesStr(offset) + data;
            }
            // Sleeps for the delay configured for this tag before sending. Any exception from the
            // lookup is swallowed, and delayTimeMs keeps whatever value it had, 0 if the lookup
            // itself threw.
            int delayTimeMs = 0;
            try
            {
                delayTimeMs = Nova.SampleFrameWork.Common.NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delayTimeMs > 0)
                {
                    System.Threading.Thread.Sleep(delayTimeMs);
                }
            }
            catch (Exception)
            {
            }            

            // Observers are told about the send before it happens. The offset flag is always false
            // here, and the bytes include any offset prefix.
            if (null != OnSendProtocolPackageEvent)
            {
                OnSendProtocolPackageEvent(cabinetInfo.CurrentCabinetShortName, protocolTag, false, ConvertsUtils.HexStringToByteArray(dataStr), delayTimeMs);
            }

            // Acknowledged write: it waits for a reply and decodes the status bytes. Without
            // read-back the command is posted with a sequence and the method returns true at once.
            if (readback)
            {
                TLV tlv = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(dataStr));
                TLV[] tlvs = new TLV[0];
                tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                CmdPackage cmdPackage = dtpTransObj.SendCmdAndGetAckPackage(tlvs, dstMacAddress, timeout, group, deviceId);

                if (null == cmdPackage)
                {
                    return false;
                }

                // The first TLV of the reply holds the status. Byte 1 must be 0 for byte 0 to be
                // read as a known code.
                byte[] result = (ArrayUtils.Copy(cmdPackage.Tlvs[0].Value));
                // Known codes in byte 0: 0 is success, 1 write timeout, 2 invalid tag, 3 invalid
                // length, 4 MB not supporting the function, and 5 to 7 program-update ModelID,
                // checksum and length errors.
                if (result[1] == 0)
                {
                    if (result[0] == 0)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写操作成功");
                        return true;
                    }
                    else if (result[0] == 1)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写操作超时");
                    }
                    else if (result[0] == 2)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写Tag无效");
                    }
                    else if (result[0] == 3)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写长度无效");
                    }
                    else if (result[0] == 4)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " MB不支持该功能");
                    }
                    else if (result[0] == 5)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新ModelID错误");
                    }
                    else if (result[0] == 6)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新校验和错误");
                    }
                    else if (result[0] == 7)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新程序长度错误");
                    }
                    // Every non-zero code, listed or not, ends here as false. Codes above 7 are
                    // not logged.
                    return false;
                }
                else
                {
                    // A non-zero byte 1 is logged as an undefined error code together with its
                    // value.
                    DefaultLogger.Instance.Log(TAG, string.Format("SendDataCmd tag={0} 未定义的错误码 {1}",protocolTag.ToString(),result[1]));
                    return false;
                }
            }
            else
            {
                // Posted with 0 as the third argument, and nothing is awaited. True only means the
                // post was issued.
                TLV tlv = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(dataStr));
                TLV[] tlvs = new TLV[0];
                tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                dtpTransObj.PostCmdWithSequence(tlvs,dstMacAddress,0, group, deviceId);
                // Only changes the log text. It compares the caller's dstMac, not the resolved
                // address, against the broadcast MAC.
                if (dstMac == "FF:FF:FF:FF:FF:FF")
                {
                    DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 广播无回包");
                }
                else
                {
                    DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 不等待回包");
                }

                return true;
            }
        }

        /// <summary>
        /// 发送可返回校验结果的下行命令（带隧道）
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <param name="dstMac">发送mac地址</param>
        /// <param name="protocolTag">命令Tag</param>
        /// <param name="group">组号</param>
        /// <param name="deviceIndex">接收灯序</param>
        /// <param name="timeout">发送Command超时时间</param>
        /// <param name="readback">是否读回检查</param>
        /// <returns>true:回包成功,false:发送无效或回包失败/校验失败</returns>
        public bool SendDataCmdWithTunnel(uint protocolTag, int offset = -1, string data = "", string dstMac = "", byte group = 0,
            UInt16 deviceIndex = 0, int timeout = 500, bool readback = true, byte tunnel = 0, bool isPublic = true)
        {
            string dstMacAddress;
            UInt16 deviceId;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            bool isBroadcast = false;
            // When isPublic is true, broadcast follows the globally selected equipment. Otherwise
            // only deviceIndex UInt16.MaxValue, which is 65535, counts as broadcast. For example,
            // index 3 sends to one device.
            if (isPublic)
            {
                isBroadcast = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            else
            {
                isBroadcast = deviceIndex == UInt16.MaxValue ? true : false;
            }
            // As in SendDataCmd, the readback argument is overwritten by preprocessing. A refusal
            // returns false before any delay or event.
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, isBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return false;
            }
            // The tunnel is set before the delay and the send, so both the acked and the posted
            // paths use it.
            dtpTransObj._tunnel = tunnel;
            DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString());
            string dataStr = "";
            if (offset == -1)
            {
                dataStr = data;
            }
            else
            {
                dataStr = StringUtils.To4BytesStr(offset) + data;
            }
            int delayTimeMs = 0;
            try
            {
                delayTimeMs = Nova.SampleFrameWork.Common.NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delayTimeMs > 0)
                {
                    System.Threading.Thread.Sleep(delayTimeMs);
                }
            }
            catch (Exception)
            {
            }
            
            if (null != OnSendProtocolPackageEvent)
            {
                OnSendProtocolPackageEvent(cabinetInfo.CurrentCabinetShortName, protocolTag, false, ConvertsUtils.HexStringToByteArray(dataStr), delayTimeMs);
            }

            if (readback)
            {
                TLV tlv = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(dataStr));
                TLV[] tlvs = new TLV[0];
                tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                CmdPackage cmdPackage = dtpTransObj.SendCmdAndGetAckPackage(tlvs, dstMacAddress, timeout, group, deviceId);

                if (null == cmdPackage)
                {
                    return false;
                }

                // Status decoding matches SendDataCmd: byte 1 must be 0, and byte 0 equal to 0
                // means success.
                byte[] result = (ArrayUtils.Copy(cmdPackage.Tlvs[0].Value));
                if (result[1] == 0)
                {
                    if (result[0] == 0)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写操作成功");
                        return true;
                    }
                    else if (result[0] == 1)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写操作超时");
                    }
                    else if (result[0] == 2)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写Tag无效");
                    }
                    else if (result[0] == 3)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 写长度无效");
                    }
                    else if (result[0] == 4)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " MB不支持该功能");
                    }
                    else if (result[0] == 5)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新ModelID错误");
                    }
                    else if (result[0] == 6)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新校验和错误");
                    }
                    else if (result[0] == 7)
                    {
                        DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 程序更新程序长度错误");
                    }
                    return false;
                }
                else
                {
                    DefaultLogger.Instance.Log(TAG, string.Format("SendDataCmd tag={0} 未定义的错误码 {1}", protocolTag.ToString(), result[1]));
                    return false;
                }
            }
            else
            {
                TLV tlv = new TLV(protocolTag, ConvertsUtils.HexStringToByteArray(dataStr));
                TLV[] tlvs = new TLV[0];
                tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

                // Fire-and-forget post on the tunnel chosen above, with the same logging rule as
                // the untunnelled method.
                dtpTransObj.PostCmdWithSequence(tlvs, dstMacAddress, 0, group, deviceId);
                if (dstMac == "FF:FF:FF:FF:FF:FF")
                {
                    DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 广播无回包");
                }
                else
                {
                    DefaultLogger.Instance.Log(TAG, "SendDataCmd tag=" + protocolTag.ToString() + " 不等待回包");
                }

                return true;
            }
        }

        /// <summary>
        /// 发送不带偏移量的数据
        /// </summary>
        public int SendDataWithoutOffset(byte[] data, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            // Returns 0 when preprocessing refuses the target. Otherwise the result is the
            // EtherController return value.
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {                
                return 0;
            }
            int delayTimeMs = 0;
            try
            {
                delayTimeMs = Nova.SampleFrameWork.Common.NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delayTimeMs > 0)
                {
                    System.Threading.Thread.Sleep(delayTimeMs);
                }
            }
            catch (Exception)
            {
            }            

            if (null != OnSendProtocolPackageEvent)
            {
                // The raw data is reported with the offset flag false, since this path carries no
                // offset.
                OnSendProtocolPackageEvent(cabinetInfo.CurrentCabinetShortName, protocolTag, false, data, delayTimeMs);
            }

            // Splitting into block-sized pieces and the transfer itself are left to
            // EtherController. The resolved address and device id are passed, not the caller's
            // values.
            return NormalSingleton<EtherController>.Instance.SendDataWithoutOffset(data, protocolTag, block, dstMacAddress, timeout, group, deviceId);
        }

        /// <summary>
        /// 发送带偏移量的数据
        /// </summary>
        public int SendData(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return 0;
            }
            int delayTimeMs = 0;
            try
            {
                delayTimeMs = Nova.SampleFrameWork.Common.NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delayTimeMs > 0)
                {
                    System.Threading.Thread.Sleep(delayTimeMs);
                }
            }
            catch (Exception)
            {
            }            

            if (null != OnSendProtocolPackageEvent)
            {
                // The offset flag is true when baseOffset is 0, and the bytes are then sent
                // unchanged. Otherwise the reported bytes get the 4-byte offset in front. For
                // example, baseOffset 4096 reports 4 offset bytes followed by the data.
                OnSendProtocolPackageEvent(cabinetInfo.CurrentCabinetShortName, protocolTag, baseOffset == 0, baseOffset == 0 ? data : ArrayUtils.Append(StringUtils.To4BytesStr(baseOffset).HexStringToByteArray(), data), delayTimeMs);
            }

            // Uses SendDataWith16Padding, while the tunnel variant below calls
            // EtherController.SendData.
            return NormalSingleton<EtherController>.Instance.SendDataWith16Padding(data, protocolTag, block, dstMacAddress, baseOffset, timeout, group, deviceId);
        }

        /// <summary>
        /// 发送带偏移量的数据（带隧道）
        /// </summary>
        public int SendDataWithTunnel(byte[] data, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0, byte tunnel = 0, bool isPublic = true)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            bool isBroadcast = false;
            // Same broadcast rule as SendDataCmdWithTunnel: the global setting when isPublic is
            // true, otherwise deviceIndex 65535 alone.
            if (isPublic)
            {
                isBroadcast = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            else
            {
                isBroadcast = deviceIndex == UInt16.MaxValue ? true : false;
            }
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, isBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return 0;
            }
            int delayTimeMs = 0;
            try
            {
                delayTimeMs = Nova.SampleFrameWork.Common.NormalSingleton<TagDelayTimeConfig>.Instance.GetDelayTimeByTag(protocolTag);
                if (delayTimeMs > 0)
                {
                    System.Threading.Thread.Sleep(delayTimeMs);
                }
            }
            catch (Exception)
            {
            }
            // The tunnel is set after the delay but before the event and the transfer.
            dtpTransObj._tunnel = tunnel;

            if (null != OnSendProtocolPackageEvent)
            {
                OnSendProtocolPackageEvent(cabinetInfo.CurrentCabinetShortName, protocolTag, baseOffset == 0, baseOffset == 0 ? data : ArrayUtils.Append(StringUtils.To4BytesStr(baseOffset).HexStringToByteArray(), data), delayTimeMs);
            }

            // Unlike SendData, this calls EtherController.SendData, with no 16-padding variant.
            return NormalSingleton<EtherController>.Instance.SendData(data, protocolTag, block, dstMacAddress, baseOffset, timeout, group, deviceId);
        }

        /// <summary>
        /// Resolves the target and passes the file with its base offset to EtherController. It
        /// returns false when preprocessing refuses the target, and otherwise the transfer result.
        /// No delay is applied and no event is raised.
        /// </summary>
        public bool SendFile(string fileName, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return false;
            }

            return NormalSingleton<EtherController>.Instance.SendFile(fileName, protocolTag, block, dstMacAddress, baseOffset, timeout, group, deviceId);
        }

        /// <summary>
        /// Same as SendFile but without an offset. The file is handed to
        /// EtherController.SendFileWithoutOffset after target resolution.
        /// </summary>
        public bool SendFileWithoutOffset(string fileName, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, SelectedEquipmentManager.Instance.IsBroadcast, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return false;
            }


            return NormalSingleton<EtherController>.Instance.SendFileWithoutOffset(fileName, protocolTag, block, dstMacAddress, timeout, group, deviceId);
        }

        /// <summary>
        /// No preprocessing here: the caller's dstMac and deviceIndex go straight to
        /// EtherController, which reads length bytes into fileName.
        /// </summary>
        public bool ReadFileWidthoutOffset(string fileName, int length, uint protocolTag, int block, string dstMac = "", int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            return NormalSingleton<EtherController>.Instance.ReadFileWidthoutOffset(fileName, length, protocolTag, block, dstMac, timeout, group, deviceIndex);
        }

        /// <summary>
        /// 读取数据存储为文件
        /// </summary>
        /// <param name="fileName">存储的文件名</param>
        /// <param name="length">取数据的总长度</param>
        /// <param name="protocolTag">协议TAG</param>
        /// <param name="block">每次读取的长度，字节</param>
        /// <param name="dstMac">目的MAC地址</param>
        /// <param name="baseOffset">偏移地址</param>
        /// <param name="timeout">每个打包的超时时间，毫秒</param>
        /// <param name="group">组号</param>
        /// <param name="deviceIndex">设备号</param>
        /// <returns>执行结果</returns>
        public bool ReadFile(string fileName, int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            // Also skips preprocessing and forwards the raw MAC and device index together with
            // baseOffset.
            return NormalSingleton<EtherController>.Instance.ReadFile(fileName, length, protocolTag, block, dstMac, baseOffset, timeout, group, deviceIndex);
        }

        /// <summary>
        /// Reads length bytes in block-sized pieces through EtherController, with no target
        /// resolution. An empty dstMac and device index 0 are passed on unchanged.
        /// </summary>
        public byte[] ReadData(int length, uint protocolTag, int block, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            return NormalSingleton<EtherController>.Instance.ReadDataBlock(length, protocolTag, block, dstMac, baseOffset, timeout, group, deviceIndex);
        }

        /// <summary>
        /// Tunnel overload. It resolves the target without broadcast and returns an empty array,
        /// not null, when the target is refused.
        /// </summary>
        public byte[] ReadData(int length, uint protocolTag, int block, byte tunnel, string dstMac = "", int baseOffset = 0, int timeout = 500, byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, dstMac, deviceIndex, false, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return new byte[0];
            }
            // The tunnel is set on the resolved DtpTunnel before ReadDataBlock, which gets the
            // resolved address and device id.
            dtpTransObj._tunnel = tunnel;

            return NormalSingleton<EtherController>.Instance.ReadDataBlock(length, protocolTag, block, dstMacAddress, baseOffset, timeout, group, deviceId);
        }

        /// <summary>
        /// 发送文件，不进行校验
        /// </summary>
        public bool SendFileNoCompare(string fileName, UInt32 protocolWriteTag, int offset = -1, int block = 1024, byte group = 0, UInt16 deviceIndex = 0)
        {
            bool result = false;
            // Offset -1 picks the offset-free file send. Any other value, including 0, uses
            // SendFile with that offset. The MAC is always empty and the timeout is 500 ms.
            if (offset == -1)
            {
                result = SendFileWithoutOffset(fileName, protocolWriteTag, block, "", 500, group, deviceIndex);
            }
            else
            {
                result = SendFile(fileName, protocolWriteTag, block, "", offset, 500, group, deviceIndex);
            }
            if (false == result)
            {
                return false;
            }

            return result;
        }

        /// <summary>
        /// 比较二进制文件
        /// </summary>
        public bool SendFileCompare(string fileName1, string fileName2, UInt32 protocolWriteTag, UInt32 protocolReadTag, int offset = -1, int block = 1024, byte group = 0, UInt16 deviceIndex = 0)
        {
            // Writes fileName1, reads back the same number of bytes into fileName2 with the read
            // tag, and then compares the MD5 of both files. It fails at the first step that
            // returns false.
            bool result = false;
            if (offset == -1)
            {
                result = SendFileWithoutOffset(fileName1, protocolWriteTag, block, "", 500, group, deviceIndex);
            }
            else
            {
                result = SendFile(fileName1, protocolWriteTag, block, "", offset, 500, group, deviceIndex);
            }
            if (false == result)
            {
                return false;
            }

            // The read-back length is the size of the written file. A file longer than
            // int.MaxValue would not fit the cast.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName1);
            int length = (int)fileInfo.Length;

            // Reading mirrors the write. Offset -1 reads without an offset, otherwise from the
            // same offset that was written.
            if (offset == -1)
            {
                result = ReadFileWidthoutOffset(fileName2, length, protocolReadTag, block, "", 500, group, deviceIndex);
            }
            else 
            {
                result = ReadFile(fileName2, length, protocolReadTag, block, "", offset, 500, group, deviceIndex);
            }
            if (false == result)
            {
                return false;
            }
            
            // Equal MD5 strings from EncryptUtils.GetFileMd5 count as a verified write.
            if (EncryptUtils.GetFileMd5(fileName1) == EncryptUtils.GetFileMd5(fileName2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes hex data with the write tag and checks both status bytes. It then reads back the
        /// same number of bytes with the read tag and compares them with what was sent. The MAC is
        /// always empty, broadcast is off and both waits are 500 ms.
        /// </summary>
        public bool SendCmdCompare(UInt32 protocolWriteTag, UInt32 protocolReadTag, int offset = -1, string dataStr = "", byte group = 0, UInt16 deviceIndex = 0)
        {
            string dstMacAddress;
            UInt16 deviceId;
            bool readback;
            DtpTunnel dtpTransObj;
            ReceiverCardBaseProperties cabinetInfo;
            if (false == NormalSingleton<FourthGenerationNetworkLayerServiceContext>.Instance.OnCommandParametersPreprocessing(SelectedEquipmentManager.Instance.ConnectionDevice, "", deviceIndex, false, out dstMacAddress, out deviceId, out readback, out dtpTransObj, out cabinetInfo))
            {
                return false;
            }
            string dataOriStr = "";
            if (offset == -1)
            {
                dataOriStr = dataStr;
            }
            else
            {
                dataOriStr = StringUtils.To4BytesStr(offset) + dataStr;
            }
            // data includes the offset prefix when there is one. The final comparison is made
            // against these bytes.
            byte[] data = ConvertsUtils.HexStringToByteArray(dataOriStr);

            TLV tlv = new TLV(protocolWriteTag, data);
            TLV[] tlvs = new TLV[0];
            tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

            // A missing ack fails the whole check at once.
            CmdPackage cmdPackage = dtpTransObj.SendCmdAndGetAckPackage(tlvs, dstMacAddress, 500, group, deviceId);

            if (null == cmdPackage)
            {
                return false;
            }

            byte[] result = (ArrayUtils.Copy(cmdPackage.Tlvs[0].Value));
            // This is stricter than SendDataCmd: any non-zero status byte returns false, and
            // nothing is logged.
            if (result[0] != 0 || result[1] != 0)
            {
                return false;
            }

            // The read length is the byte count of dataOriStr, so it includes the 4 offset bytes
            // when an offset was used. For example, 8 data bytes at an offset give a read length
            // of 12.
            string readStr = "";
            if (offset == -1)
            {
                readStr = StringUtils.To2BytesStr(ConvertsUtils.HexStringToByteArray(dataOriStr).Length);
            }
            else
            {
                readStr = StringUtils.To4BytesStr(offset) + StringUtils.To2BytesStr(ConvertsUtils.HexStringToByteArray(dataOriStr).Length);
            }

            //读回校验
            tlv = new TLV(protocolReadTag, ConvertsUtils.HexStringToByteArray(readStr));
            tlvs = new TLV[0];
            tlvs = ArrayUtils.AppendRefrence(tlvs, tlv);

            // The read-back uses the same address, group and device id as the write.
            cmdPackage = dtpTransObj.SendCmdAndGetAckPackage(tlvs, dstMacAddress, 500, group, deviceId);
            if (null == cmdPackage)
            {
                return false;
            }

            byte[] readBack = (ArrayUtils.Copy(cmdPackage.Tlvs[0].Value));
            // Succeeds only when the read-back value matches the written bytes exactly, through
            // ArrayUtils.EqualsValue.
            if (ArrayUtils.EqualsValue(readBack, data))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads length bytes into fileName with no comparison. Offset -1 reads without an offset,
        /// otherwise from that offset. The MAC is always empty and the timeout is 500 ms.
        /// </summary>
        public bool ReadFileNoCompare(string fileName, UInt32 protocolReadTag, int offset = -1, int length = 0, int block = 1024, byte group = 0, UInt16 deviceIndex = 0)
        {
            bool result = false;
            if (offset == -1)
            {
                result = ReadFileWidthoutOffset(fileName, length, protocolReadTag, block, "", 500, group, deviceIndex);
            }
            else
            {
                result = ReadFile(fileName, length, protocolReadTag, block, "", offset, 500, group, deviceIndex);
            }
            
            return result;
        }
    }
}
