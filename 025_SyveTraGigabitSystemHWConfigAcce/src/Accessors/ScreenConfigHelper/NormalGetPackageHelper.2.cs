/*
 * Turns computed DVI regions and port regions into write packages for sender cards, and copies
 * each write to a redundant slave sender when the redundancy list pairs one with the master.
 * GetDVIRegionsWriteDatas walks the senders' DVI offsets and hands each sender to
 * GetOneDVIRegionsWriteDatas. That method merges the offsets into one region and encodes its size,
 * origin and 8-aligned width as a single write at the DVI width address. GetportInfoWriteDatas
 * walks senders and their ports and hands each port to GetOneportInfoWriteDatas, which emits a
 * region write and a scan board count package. These methods only build packages and do not send
 * them; results are appended in dictionary enumeration order.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.Message.Common;
using Nova.Lct.Framework.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common.E8000;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    ///普通型号  获取指令包帮助类
    /// </summary>
    public class NormalGetPackageHelper : IGetPackageHelper
    {
        #region IGetPackageHelper 成员

        /// <summary>
        /// 获取下发DVI区域信息包列表
        /// </summary>
        /// <param name="com"></param>
        /// <param name="sendersDviRegion"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        public List<PackageRequestWriteData> GetDVIRegionsWriteDatas(string com, SingleDVISendersDviRegion sendersDviRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();

            // A null input, a missing dictionary or an empty dictionary yields an empty list
            // rather than null, so callers can append the result directly.
            if (sendersDviRegion == null || sendersDviRegion.SingleDVIsenderDviRegionDic == null || sendersDviRegion.SingleDVIsenderDviRegionDic.Count == 0)
            { return list; }

            foreach (var oneSenderDviRegeion in sendersDviRegion.SingleDVIsenderDviRegionDic)
            {
                // Entries keyed by sender index 255 are skipped and produce no packages, as are
                // entries with no offsets.
                if (oneSenderDviRegeion.Key == 255 || oneSenderDviRegeion.Value == null || oneSenderDviRegeion.Value.SingleDVIOffsetsDic == null || oneSenderDviRegeion.Value.SingleDVIOffsetsDic.Count == 0)
                { continue; }

                List<PackageRequestWriteData> list2 = GetOneDVIRegionsWriteDatas(com, oneSenderDviRegeion.Key, oneSenderDviRegeion.Value.SingleDVIOffsetsDic, senderReduInfoList);

                if (list2 != null && list2.Count != 0)
                {
                    list.AddRange(list2);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取一个发送卡DVI区域信息包列表
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderIndex"></param>
        /// <param name="dviOffsetsDic"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        private List<PackageRequestWriteData> GetOneDVIRegionsWriteDatas(string com, byte senderIndex, Dictionary<byte, SingleDVISenderDviRegion.SingleDVIOffset> dviOffsetsDic, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();

            // region is a fresh Region, and each offset rectangle is folded into it through ADD;
            // only its final X1, Y1, X2 and Y2 are read afterwards.
            RegionInfoUpdataBase.Region region = new RegionInfoUpdataBase.Region();

            foreach (var oneOffset in dviOffsetsDic)
            {
                // Each offset becomes a rectangle from (SingleDviX, SingleDviY) spanning DviWidth
                // by DviHeight, and the ushort casts truncate the right and bottom edges to 16
                // bits. Example: X 1920 with width 1920 gives X1 1920 and X2 3840.
                RegionInfoUpdataBase.Region region2 = new RegionInfoUpdataBase.Region() 
                { X1 = oneOffset.Value.SingleDviX, X2 = (ushort)(oneOffset.Value.SingleDviX + oneOffset.Value.DviWidth), Y1 = oneOffset.Value.SingleDviY, Y2 = (ushort)(oneOffset.Value.SingleDviY + oneOffset.Value.DviHeight) };
                region.ADD(region2);
            }
            int width = region.X2 - region.X1;
            int height = region.Y2 - region.Y1;
            // Rounds width up to a multiple of 8: 1920 stays 1920, and 1921 becomes (240 + 1) * 8
            // = 1928.
            int fifoWidth = (width % 8 == 0 ? width : (width / 8 + 1) * 8);
            // Ten bytes in the order width, height, X1, Y1, fifoWidth, each written as two bytes
            // with the low byte first, so a width of 1920 (0x0780) becomes 0x80, 0x07; bits above
            // 16 are dropped.
            byte[] dataNode = new byte[]{ (byte) width, (byte)(width >> 8), (byte) height, (byte)(height >> 8), (byte) region.X1, (byte)(region.X1 >> 8), (byte) (region.Y1), (byte)(region.Y1 >> 8), (byte) fifoWidth ,(byte)(fifoWidth >> 8) };
            SenderAddr senderAddr = new SenderAddr(com, senderIndex);
            // One write covers all ten bytes starting at AddressMapping.DviWidthAddr, so
            // reordering dataNode changes which address each field lands on.
            WriteDataStruct writeDataStruct = new WriteDataStruct(AddressMapping.DviWidthAddr, dataNode, "GetOneDVIRegionsWriteDatas", SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);
            PackageRequestWriteData masterSenderRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, writeDataStruct);
            list.Add(masterSenderRequestWriteData);

            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // Only the sender index is matched here, not the port, and Find takes the first
                // pairing, so each master sender produces at most one slave copy.
                SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex);

                if (senderRedundancyInfo != null)
                {
                    SenderAddr slaveSenderAddr = new SenderAddr(com, senderRedundancyInfo.SlaveSenderIndex);
                    // The slave gets the same WriteDataStruct as the master, so both receive
                    // identical bytes at the same address; the slave package comes after the
                    // master's in the list.
                    PackageRequestWriteData slaveSenderRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(slaveSenderAddr, writeDataStruct);
                    list.Add(slaveSenderRequestWriteData);
                }
            }
            return list;
        }
        /// <summary>
        /// 获取设置发送端口信息包
        /// </summary>
        /// <param name="com"></param>
        /// <param name="sendersPortRegion"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        public List<PackageRequestWriteData> GetportInfoWriteDatas(string com, SendersPortRegionBase sendersPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();

            // Any other SendersPortRegionBase subtype returns an empty list, and so does null,
            // because is evaluates to false for null.
            if (!(sendersPortRegion is SingleDVISendersPortRegion))
            {
                return list;
            }

            SingleDVISendersPortRegion singleSendersPortRegion = sendersPortRegion as SingleDVISendersPortRegion;

            if (singleSendersPortRegion == null || singleSendersPortRegion.OneDVIPortRegionDic == null || singleSendersPortRegion.OneDVIPortRegionDic.Count == 0)
            { return list; }

            foreach (var oneSenderPortRegion in singleSendersPortRegion.OneDVIPortRegionDic)
            {
                // Same rules as the DVI pass: sender index 255 and senders without port entries
                // are skipped. Within a sender, each null port region is skipped on its own.
                if (oneSenderPortRegion.Key == 255 || oneSenderPortRegion.Value == null || oneSenderPortRegion.Value.SenderSingleDVIPortRegionDic == null || oneSenderPortRegion.Value.SenderSingleDVIPortRegionDic.Count == 0)
                { continue; }

                foreach (var senderSingleDVIPortRegion in oneSenderPortRegion.Value.SenderSingleDVIPortRegionDic)
                {
                    if (senderSingleDVIPortRegion.Value == null)
                    { continue; }

                    List<PackageRequestWriteData> list2 = GetOneportInfoWriteDatas(com, oneSenderPortRegion.Key, senderSingleDVIPortRegion.Key, senderSingleDVIPortRegion.Value, senderReduInfoList);
                    if (list2 != null && list2.Count != 0)
                    {
                        list.AddRange(list2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 下发一个接收端口信息
        /// </summary>
        /// <param name="com"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="senderSingleDVIPortRegion"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        private List<PackageRequestWriteData> GetOneportInfoWriteDatas(string com, byte senderIndex, byte portIndex, SenderSingleDVIPortRegion senderSingleDVIPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();

            // The private entry is guarded too, so a direct call with sender 255 or no region
            // returns an empty list.
            if (senderIndex == 255 || senderSingleDVIPortRegion == null)
            {
                return list;
            }

            // portIndex selects the port's region block, and the master write begins at the start
            // of that block with a leading 0 byte before the eight region bytes.
            uint masterRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(portIndex);

            // Nine bytes: a 0, then width, height, X and Y, each with the low byte first. Example:
            // PortWidth 512 (0x0200) becomes 0x00, 0x02.
            byte[] masterDataNode = new byte[] { 0, (byte)senderSingleDVIPortRegion.PortWidth, (byte)(senderSingleDVIPortRegion.PortWidth >> 8), (byte)senderSingleDVIPortRegion.PortHeight, (byte)(senderSingleDVIPortRegion.PortHeight >> 8)
                , (byte)senderSingleDVIPortRegion.PortX, (byte)(senderSingleDVIPortRegion.PortX >> 8), (byte)senderSingleDVIPortRegion.PortY, (byte)(senderSingleDVIPortRegion.PortY >> 8) };

            SenderAddr senderAddr = new SenderAddr(com, senderIndex);
            WriteDataStruct masterWriteDataStruct = new WriteDataStruct(masterRegionInfoAddr, masterDataNode, "GetOneportInfoWriteDatas", SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);
            PackageRequestWriteData masterDataNode_SenderRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, masterWriteDataStruct);
            // A separate package sets the receiving card count on this master port to ScanBDCount;
            // the region write is queued ahead of it.
            PackageRequestWriteData masterPortSumRequestWriteData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(com, senderIndex, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false, (int)portIndex, CardType.ReceivingCard, (int)senderSingleDVIPortRegion.ScanBDCount, null, null);
            list.Add(masterDataNode_SenderRequestWriteData);
            list.Add(masterPortSumRequestWriteData);

            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // For ports, the pairing must match both the master sender and the master port;
                // the slave may sit on a different port index.
                SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex && w.MasterPortIndex == portIndex);

                if (senderRedundancyInfo != null)
                {
                    // The slave address is one past the start of the slave port's block, and
                    // slaveDataNode drops the leading 0. The eight region bytes therefore land at
                    // the same offsets within the block as in the master write.
                    uint slaveRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(senderRedundancyInfo.SlavePortIndex) + 1;

                    byte[] slaveDataNode = new byte[] { (byte)senderSingleDVIPortRegion.PortWidth, (byte)(senderSingleDVIPortRegion.PortWidth >> 8), (byte)senderSingleDVIPortRegion.PortHeight, (byte)(senderSingleDVIPortRegion.PortHeight >> 8)
                , (byte)senderSingleDVIPortRegion.PortX, (byte)(senderSingleDVIPortRegion.PortX >> 8), (byte)senderSingleDVIPortRegion.PortY, (byte)(senderSingleDVIPortRegion.PortY >> 8) };

                    SenderAddr salveSenderAddr = new SenderAddr(com, senderRedundancyInfo.SlaveSenderIndex);
                    WriteDataStruct salveWriteDataStruct = new WriteDataStruct(slaveRegionInfoAddr, slaveDataNode, "GetSlaveOneportInfoWriteDatas", SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);
                    PackageRequestWriteData slaveDataNode_SenderRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(salveSenderAddr, salveWriteDataStruct);
                    // The slave's card count uses the slave's sender and port indexes but the
                    // master port's ScanBDCount; the slave's two packages follow the master's two.
                    PackageRequestWriteData slavePortSumRequestWriteData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(com, senderRedundancyInfo.SlaveSenderIndex, SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false, (int)senderRedundancyInfo.SlavePortIndex, CardType.ReceivingCard, (int)senderSingleDVIPortRegion.ScanBDCount, null, null);

                    list.Add(slaveDataNode_SenderRequestWriteData);
                    list.Add(slavePortSumRequestWriteData);
                }
            }
            return list;
        }
        #endregion
    }
}
