using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.MarsProxy.Mars;
using PDLayer.Bin;
using ProtocalLibComomon;
using ThirdGenProtocolLib;

namespace ImageQuality
{
    /// <summary>
    /// Third-generation register reads and writes to the cards behind a controller of the local
    /// Mars service (connection mode MarsPro), over the service's message link
    /// (LCTMarsServerProxy). A card is addressed by its controller's port name (the equipment's
    /// IpAddress), its sender, output and position; a broadcast, or no equipment named, goes to
    /// every card of the selected port (SelectedEquipmentManager.ConnectionDevice).
    /// </summary>
    public class MarsDataAccessor : IDataAccessor
    {
        private const byte BroadcastAddr = 0xFF;
        private const ushort BroadcastScanBoardAddr = 0xFFFF;

        public PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000)
        {
            PackageRequestV3 request = package as PackageRequestV3;
            if (request == null || request.DataThree == null)
            {
                return PackageResult.RequestParameterException;
            }
            if (isPublicDevice)
            {
                listEquipment = SelectedEquipmentManager.Instance.SelectedEquipmentList;
                isBroadcast = SelectedEquipmentManager.Instance.IsBroadcast;
            }
            PackageResult result = Write(request.ScanboardAddr, request.DataThree, listEquipment, isBroadcast,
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
            byte[] data;
            bool ok = equipment == null
                ? LCTMarsServerProxy.Instance.ReadData(out data, request.ScanboardAddr, request.Length,
                    SelectedEquipmentManager.Instance.ConnectionDevice, 0, 0, request.Timeout > 0 ? request.Timeout : clientTimeout)
                : LCTMarsServerProxy.Instance.ReadData(out data, request.ScanboardAddr, request.Length, equipment.IpAddress,
                    (byte)equipment.OutputId, (ushort)equipment.Index, request.Timeout > 0 ? request.Timeout : clientTimeout, "", (byte)equipment.SenderIndex);
            if (!ok || data == null)
            {
                return new PackageReadResult { State = PackageResult.TimeOutError };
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
                PackageResult result = SendData(new PackageRequestV3 { ScanboardAddr = block.RegisterAddr, DataThree = block.Data, SleepTime = block.SleepTime, Timeout = request.Timeout },
                    isPublicDevice, listEquipment, isBroadcast);
                if (result != PackageResult.Success)
                {
                    return result;
                }
            }
            return PackageResult.Success;
        }

        private static PackageResult Write(uint address, byte[] data, List<AbstractEquipment> listEquipment, bool isBroadcast, int timeout)
        {
            if (isBroadcast || listEquipment == null || listEquipment.Count == 0)
            {
                return LCTMarsServerProxy.Instance.WriteData(data, address, SelectedEquipmentManager.Instance.ConnectionDevice,
                    BroadcastAddr, BroadcastAddr, BroadcastScanBoardAddr, timeout) ? PackageResult.Success : PackageResult.SendFail;
            }
            foreach (AbstractEquipment equipment in listEquipment)
            {
                if (!LCTMarsServerProxy.Instance.WriteData(data, address, equipment.IpAddress,
                    (byte)equipment.SenderIndex, (byte)equipment.OutputId, (ushort)equipment.Index, timeout))
                {
                    return PackageResult.SendFail;
                }
            }
            return PackageResult.Success;
        }
    }
}
