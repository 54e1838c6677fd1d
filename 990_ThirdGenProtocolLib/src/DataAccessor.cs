using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRARARIO.ControllerMode.Equipment;
using Nova.Equipment.Protocol.TGProtocolFramework;
using Nova.IO.Port;
using PDLayer.Bin;
using ProtocalLibComomon;

namespace ThirdGenProtocolLib
{
    /// <summary>
    /// Writes and reads scan-board registers over the third-generation protocol, through the
    /// connection device that is selected (SelectedEquipmentManager.ConnectionDevice, an
    /// "address:port" of a sending card or controller). A register address goes out as its high
    /// and low halves; data longer than one packet is split into packets of MaxDataLength bytes.
    /// One link per connection device is opened on first use and kept.
    /// </summary>
    public class DataAccessor : IDataAccessor
    {
        /// <summary>
        /// Data bytes in one packet (the reply unpacker's limit).
        /// </summary>
        public const int MaxDataLength = 256;

        /// <summary>
        /// Device type of a scan board in the packet header, as the scan-board writes give it.
        /// </summary>
        private const byte ScanBoardDeviceType = 1;

        private const byte BroadcastAddr = 0xFF;
        private const ushort BroadcastScanBoardAddr = 0xFFFF;

        private static readonly Dictionary<string, ThirdGenerationProcessor> _links = new Dictionary<string, ThirdGenerationProcessor>();

        public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            if (request == null || request.DataThree == null)
            {
                return PackageResult.RequestParameterException;
            }
            PackageResult result = Write(request.ScanboardAddr, request.DataThree, isPublicDevice, listEquipment, isBroadcast,
                request.Timeout > 0 ? request.Timeout : clientTimeout);
            if (request.SleepTime > 0)
            {
                Thread.Sleep(request.SleepTime);
            }
            return result;
        }

        public PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30 * 1000)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            if (request == null || request.Length <= 0)
            {
                return new PackageReadResult { State = PackageResult.RequestParameterException };
            }
            if (equipment == null && isPublicDevice)
            {
                equipment = SelectedEquipmentManager.Instance.SelectedEquipmentList?.FirstOrDefault();
            }
            PackageResult state;
            ThirdGenerationProcessor link = GetLink(out state);
            if (link == null)
            {
                return new PackageReadResult { State = state };
            }
            byte[] data = new byte[request.Length];
            int timeout = request.Timeout > 0 ? request.Timeout : clientTimeout;
            lock (link)
            {
                for (int offset = 0; offset < data.Length; offset += MaxDataLength)
                {
                    int length = Math.Min(MaxDataLength, data.Length - offset);
                    byte[] part;
                    state = Request(link, OpCodeTypes.read, equipment == null ? (byte)0 : GetSenderAddr(equipment),
                        equipment == null ? (byte)0 : (byte)equipment.OutputId, equipment == null ? (ushort)0 : (ushort)equipment.Index,
                        request.ScanboardAddr + (uint)offset, null, length, timeout, out part);
                    if (state != PackageResult.Success)
                    {
                        return new PackageReadResult { State = state };
                    }
                    Array.Copy(part, 0, data, offset, Math.Min(length, part.Length));
                }
            }
            if (request.SleepTime > 0)
            {
                Thread.Sleep(request.SleepTime);
            }
            return new PackageReadResult { State = PackageResult.Success, Data = data };
        }

        /// <summary>
        /// The package's DataThree holds an RCCB bin page (BinOperate.GetBinPage): each of its
        /// blocks is written in order, with its pause after it. The first failing block ends it.
        /// </summary>
        public PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            List<Block> blocks;
            if (request == null || !BinParamAccessor.GetBlockListByArray(request.DataThree, out blocks))
            {
                return PackageResult.RequestParameterException;
            }
            foreach (Block block in blocks)
            {
                PackageResult result = Write(block.RegisterAddr, block.Data, isPublicDevice, listEquipment, isBroadcast,
                    request.Timeout > 0 ? request.Timeout : 30 * 1000);
                if (result != PackageResult.Success)
                {
                    return result;
                }
                if (block.SleepTime > 0)
                {
                    Thread.Sleep(block.SleepTime);
                }
            }
            return PackageResult.Success;
        }

        /// <summary>
        /// The sender address that a packet to the equipment carries.
        /// </summary>
        protected virtual byte GetSenderAddr(AbstractEquipment equipment)
        {
            return (byte)equipment.SenderIndex;
        }

        private PackageResult Write(uint address, byte[] data, bool isPublicDevice, List<AbstractEquipment> listEquipment, bool isBroadcast, int timeout)
        {
            if (isPublicDevice)
            {
                listEquipment = SelectedEquipmentManager.Instance.SelectedEquipmentList;
                isBroadcast = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            PackageResult result;
            ThirdGenerationProcessor link = GetLink(out result);
            if (link == null)
            {
                return result;
            }
            // A broadcast, or no equipment named, goes to every scan board at once.
            List<AbstractEquipment> targets = isBroadcast || listEquipment == null || listEquipment.Count == 0
                ? new List<AbstractEquipment> { null }
                : listEquipment;
            lock (link)
            {
                foreach (AbstractEquipment equipment in targets)
                {
                    int offset = 0;
                    do
                    {
                        int length = Math.Min(MaxDataLength, data.Length - offset);
                        byte[] part = new byte[length];
                        Array.Copy(data, offset, part, 0, length);
                        byte[] reply;
                        result = Request(link, OpCodeTypes.write,
                            equipment == null ? BroadcastAddr : GetSenderAddr(equipment),
                            equipment == null ? BroadcastAddr : (byte)equipment.OutputId,
                            equipment == null ? BroadcastScanBoardAddr : (ushort)equipment.Index,
                            address + (uint)offset, part, 0, timeout, out reply);
                        if (result != PackageResult.Success)
                        {
                            return result;
                        }
                        offset += length;
                    }
                    while (offset < data.Length);
                }
            }
            return PackageResult.Success;
        }

        private static PackageResult Request(ThirdGenerationProcessor link, OpCodeTypes code, byte desAddr, byte portAddr, ushort scanBoardAddr,
            uint address, byte[] data, int replyLength, int timeout, out byte[] replyData)
        {
            replyData = null;
            RecvedReplyEventArgs replyArgs;
            if (!link.Request(code, 0, ScanBoardDeviceType, 0xFE, desAddr, portAddr, scanBoardAddr,
                (ushort)(address >> 16), (ushort)address, 0, replyLength, data, data == null ? 0 : data.Length, timeout, out replyArgs))
            {
                return PackageResult.SendFail;
            }
            CommPackageReplyThirdGeneration reply = replyArgs?.Reply as CommPackageReplyThirdGeneration;
            if (reply == null || reply.Result == CommResults.TimeOut)
            {
                return PackageResult.TimeOutError;
            }
            if (reply.Result != CommResults.Success || reply.AckCode != 0)
            {
                return PackageResult.RevEWrong;
            }
            replyData = reply.Data ?? new byte[0];
            return PackageResult.Success;
        }

        private static ThirdGenerationProcessor GetLink(out PackageResult result)
        {
            string device = SelectedEquipmentManager.Instance.ConnectionDevice;
            result = PackageResult.Success;
            lock (_links)
            {
                ThirdGenerationProcessor link;
                if (string.IsNullOrEmpty(device))
                {
                    result = PackageResult.SendFail;
                    return null;
                }
                if (!_links.TryGetValue(device, out link))
                {
                    link = new ThirdGenerationProcessor();
                    if (!link.InitializeWanLanController(device))
                    {
                        result = PackageResult.SendFail;
                        return null;
                    }
                    link.SetMaxPackageSize(MaxDataLength);
                    _links[device] = link;
                }
                return link;
            }
        }
    }
}
