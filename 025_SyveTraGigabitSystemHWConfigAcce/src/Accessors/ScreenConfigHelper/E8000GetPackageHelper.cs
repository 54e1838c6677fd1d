/*
 * Builds ordered lists of protocol write packets that push screen layout to sender cards. In
 * single DVI mode these are per-port regions and scan-board counts; in 3D-1600 mode they are DVI
 * offsets, sizes and real widths, plus the link between DVI channels and scan-board ports. Each
 * public method walks nested dictionaries keyed first by sender index. It skips sender index 255
 * and null or empty branches, and hands one sender or port to a private builder. When a redundancy
 * entry matches the master sender (and, for port-level packets, the master port), the builders add
 * a matching packet for the slave sender after the master one.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 创建具体参数包的帮助类
    /// </summary>
    public class E8000GetPackageHelper : IGetPackageHelper
    {
        #region 单DVI模式发送相关的包

        /// <summary>
        /// 根据发送卡DVI区域构建写包
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="sendersDviRegion">发送卡DVI区域</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        public List<PackageRequestWriteData> GetDVIRegionsWriteDatas(string com, SingleDVISendersDviRegion sendersDviRegion, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            return null;
        }

        /// <summary>
        /// 根据"发送卡DVI下多端口区域管理class＜SendersPortRegionBase＞"构建写包
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="sendersPortRegion">发送卡DVI下多端口区域管理class</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        public List<PackageRequestWriteData> GetportInfoWriteDatas(string com, SendersPortRegionBase sendersPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Every exit from this method returns this list, so callers get an empty list rather
            // than null when nothing applies.
            List<PackageRequestWriteData> packageDatas = new List<PackageRequestWriteData>();
            // Only the SingleDVISendersPortRegion subtype produces packets; any other
            // SendersPortRegionBase, or null, yields the empty list.
            if (!(sendersPortRegion is SingleDVISendersPortRegion))
            {
                return packageDatas;
            }

            SingleDVISendersPortRegion singleDVISendersPortRegion = sendersPortRegion as SingleDVISendersPortRegion;

            // A missing or empty outer dictionary, whose keys are sender indices, also yields the
            // empty list.
            if (null == singleDVISendersPortRegion
                || null == singleDVISendersPortRegion.OneDVIPortRegionDic
                || singleDVISendersPortRegion.OneDVIPortRegionDic.Count == 0)
            {
                return packageDatas;
            }

            foreach (var sendersOneDVIPortRegion in singleDVISendersPortRegion.OneDVIPortRegionDic)
            {
                // Sender index 255 is never written; GetOneportInfoWriteDatas repeats the same
                // check.
                if (sendersOneDVIPortRegion.Key == 255)
                {
                    continue;
                }

                // A sender with no port map adds nothing, while the remaining senders are still
                // processed.
                if (null == sendersOneDVIPortRegion.Value
                    || null == sendersOneDVIPortRegion.Value.SenderSingleDVIPortRegionDic
                    || sendersOneDVIPortRegion.Value.SenderSingleDVIPortRegionDic.Count == 0)
                {
                    continue;
                }

                foreach (var sendersOnePortRegion in sendersOneDVIPortRegion.Value.SenderSingleDVIPortRegionDic)
                {
                    if (null == sendersOnePortRegion.Value)
                    {
                        continue;
                    }
                    // Both dictionary keys are passed on as bytes: the outer key as sender index
                    // and the inner key as port index. Each non-null port region gives two
                    // packets, or four when a redundancy entry matches its sender and port.
                    List<PackageRequestWriteData> onePortDatas = this.GetOneportInfoWriteDatas(
                      com, sendersOneDVIPortRegion.Key, sendersOnePortRegion.Key, sendersOnePortRegion.Value, senderReduInfoList);

                    if (null != onePortDatas && onePortDatas.Count != 0)
                    {
                        packageDatas.AddRange(onePortDatas);
                    }
                }
            }

            // Packets are grouped per port in dictionary enumeration order, with each port's
            // master packets ahead of its slave packets.
            return packageDatas;
        }

        /// <summary>
        /// 根据发送卡DVI下某个端口的区域管理class＜SenderSingleDVIPortRegion＞构建写包
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="portIndex">端口序号</param>
        /// <param name="senderSingleDVIPortRegion">发送卡DVI下某个端口的区域管理class＜SenderSingleDVIPortRegion＞</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        private List<PackageRequestWriteData> GetOneportInfoWriteDatas(string com, byte senderIndex, byte portIndex, SenderSingleDVIPortRegion senderSingleDVIPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Builds the region write and the scan-board count write for one port of one sender,
            // then mirrors both to a slave sender when a redundancy entry names this sender and
            // port as master.
            List<PackageRequestWriteData> packageDatas = new List<PackageRequestWriteData>();
            
            // Returns an empty list, not null, for sender index 255 or a missing region.
            if (senderIndex == 255 || senderSingleDVIPortRegion == null)
            {
                return packageDatas;
            }

            // The target address depends only on the port index; the sender is chosen separately
            // through SenderAddr.
            uint masterRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(portIndex);

            // Payload layout: byte 0 is 0, then width, height, X and Y as 16-bit values with the
            // low byte first. For example a PortWidth of 1920 (0x0780) is stored as 0x80 then
            // 0x07; bits above 16 are dropped by the byte casts.
            byte[] regionData = new byte[9];
            regionData[0] = 0;
            regionData[1] = (byte)(senderSingleDVIPortRegion.PortWidth);
            regionData[2] = (byte)(senderSingleDVIPortRegion.PortWidth >> 8);
            regionData[3] = (byte)(senderSingleDVIPortRegion.PortHeight);
            regionData[4] = (byte)(senderSingleDVIPortRegion.PortHeight >> 8);
            regionData[5] = (byte)(senderSingleDVIPortRegion.PortX);
            regionData[6] = (byte)(senderSingleDVIPortRegion.PortX >> 8);
            regionData[7] = (byte)(senderSingleDVIPortRegion.PortY);
            regionData[8] = (byte)(senderSingleDVIPortRegion.PortY >> 8);

            SenderAddr senderAddr = new SenderAddr(com, senderIndex);

            WriteDataStruct packageDataStruct = new WriteDataStruct(masterRegionInfoAddr, regionData, "GetOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);
            PackageRequestWriteData packageRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, packageDataStruct);

            // The scan-board count for this port goes out as a separate packet built by the
            // protocol parser from the port's ScanBDCount.
            PackageRequestWriteData portScanBDCountData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(
                com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false, portIndex, CardType.SCANBOARD, senderSingleDVIPortRegion.ScanBDCount);
            
            //数据包放入对应的序列中
            packageDatas.Add(packageRequestWriteData);
            packageDatas.Add(portScanBDCountData);

            //判断是否有冗余关系，如果有将对应的冗余端口作为主端口下发
            if (null != senderReduInfoList && senderReduInfoList.Count != 0)
            {
                // Find returns only the first entry whose master sender and master port both
                // match; any further matching entries are ignored.
                SyveTra.GigabitSystem.Common.SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex && w.MasterPortIndex == portIndex);

                if (null != senderRedundancyInfo)
                {
                    // The slave write starts one address past the slave port's region address and
                    // carries only the eight width, height, X and Y bytes, without the leading 0
                    // of the master payload.
                    uint slaveMasterRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(senderRedundancyInfo.SlavePortIndex) + 1;

                    // Same values in the same low-byte-first order as bytes 1 to 8 of regionData,
                    // so master and slave get identical geometry.
                    byte[] slaveRegionData = new byte[8];
                    slaveRegionData[0] = (byte)(senderSingleDVIPortRegion.PortWidth);
                    slaveRegionData[1] = (byte)(senderSingleDVIPortRegion.PortWidth >> 8);
                    slaveRegionData[2] = (byte)(senderSingleDVIPortRegion.PortHeight);
                    slaveRegionData[3] = (byte)(senderSingleDVIPortRegion.PortHeight >> 8);
                    slaveRegionData[4] = (byte)(senderSingleDVIPortRegion.PortX);
                    slaveRegionData[5] = (byte)(senderSingleDVIPortRegion.PortX >> 8);
                    slaveRegionData[6] = (byte)(senderSingleDVIPortRegion.PortY);
                    slaveRegionData[7] = (byte)(senderSingleDVIPortRegion.PortY >> 8);

                    // Slave packets use the same COM identifier but the slave sender index, and
                    // the count write uses the slave port index.
                    SenderAddr slaveSenderAddr = new SenderAddr(com, senderRedundancyInfo.SlaveSenderIndex);
                    WriteDataStruct slavePackageDataStruct = new WriteDataStruct(slaveMasterRegionInfoAddr, slaveRegionData, "GetSlaveOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);

                    PackageRequestWriteData slavePackageRequestWriteData = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(slaveSenderAddr, slavePackageDataStruct);

                    PackageRequestWriteData slavePortScanBDCountData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(
                        com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetNumberOfCardOrScanBoardInPort", false, senderRedundancyInfo.SlavePortIndex, CardType.SCANBOARD, senderSingleDVIPortRegion.ScanBDCount);

                    //数据包放入对应的序列中
                    packageDatas.Add(slavePackageRequestWriteData);
                    packageDatas.Add(slavePortScanBDCountData);
                }
            }
            
            return packageDatas;
        }

        #endregion

        #region 3D-1600模式发送相关的包

        /// <summary>
        /// 根据发送卡的DVI区域下发对应的参数
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="isSend3D1600Height">是否下发3D1600模式中D-1600区域的信息</param>
        /// <param name="sendersDviRegion">发送卡DVI m区域</param>
        /// <param name="dVIDeviationInfoDic">发送卡里面所有DVI偏差值信息</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        public List<PackageRequestWriteData> GetDVIRegionsWriteDatas(string com, bool isSend3D1600Height, SingleDVISendersDviRegion sendersDviRegion, Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // Null or empty input gives an empty list, the same contract as GetportInfoWriteDatas.
            List<PackageRequestWriteData> packageDatas = new List<PackageRequestWriteData>();
            if (null == sendersDviRegion || null == sendersDviRegion.SingleDVIsenderDviRegionDic || sendersDviRegion.SingleDVIsenderDviRegionDic.Count == 0)
            {
                return packageDatas;
            }

            foreach (var sendersDviRegionItem in sendersDviRegion.SingleDVIsenderDviRegionDic)
            {
                // Senders with index 255 or without DVI offsets are skipped entirely, including
                // their DVI size packets.
                if (null == sendersDviRegionItem.Value || null == sendersDviRegionItem.Value.SingleDVIOffsetsDic || sendersDviRegionItem.Value.SingleDVIOffsetsDic.Count == 0 || sendersDviRegionItem.Key == 255)
                {
                    continue;
                }

                // Collects the rectangle of every DVI of this sender; it is filled inside the loop
                // and consumed after it.
                var oneSenderDvirect = new RegionInfoUpdataBase.Region();

                foreach (var dviItem in sendersDviRegionItem.Value.SingleDVIOffsetsDic)
                {
                    // A deviation of (0, 0) is used when the table is null or lacks this sender or
                    // DVI, so the offsets are then sent unchanged.
                    DVIDeviationInfo curDVIDeviationInfo = new DVIDeviationInfo(0, 0);
                    if (null != dVIDeviationInfoDic && dVIDeviationInfoDic.ContainsKey(sendersDviRegionItem.Key) && dVIDeviationInfoDic[sendersDviRegionItem.Key].ContainsKey(dviItem.Key))
                    {
                        curDVIDeviationInfo = dVIDeviationInfoDic[sendersDviRegionItem.Key][dviItem.Key];
                    }

                    // Each DVI's offset and size packets are added before the sender's DVI size
                    // packets, which come after this loop.
                    List<PackageRequestWriteData> oneSenderOffestPackageDatas = this.GetOneSenderOffestWriteDatas(com, isSend3D1600Height, sendersDviRegionItem.Key, dviItem.Key, dviItem.Value, curDVIDeviationInfo, senderReduInfoList);

                    if (null != oneSenderOffestPackageDatas && oneSenderOffestPackageDatas.Count != 0)
                    {
                        packageDatas.AddRange(oneSenderOffestPackageDatas);
                    }
                    // The rectangle uses the raw offset and size without the deviation, so the
                    // deviation only affects the 1600 offset and size packets. X2 and Y2 are cast
                    // to ushort, so sums above 65535 wrap around.
                    var oneSenderDvirectTemp = new RegionInfoUpdataBase.Region()
                    {
                        X1 = dviItem.Value.SingleDviX,
                        X2 = (ushort)(dviItem.Value.SingleDviX + dviItem.Value.DviWidth),
                        Y1 = dviItem.Value.SingleDviY,
                        Y2 = (ushort)(dviItem.Value.SingleDviY + dviItem.Value.DviHeight)
                    };
                    // ADD is called once per DVI, and the accumulated region feeds
                    // GetOneSenderDVIRegionWriteDatas below.
                    oneSenderDvirect.ADD(oneSenderDvirectTemp);
                }

                //获取发送卡的所有仑的真实dvi的包
                List<PackageRequestWriteData> oneSenderDVIPackageDatas = GetOneSenderDVIRegionWriteDatas(com, sendersDviRegionItem.Key, oneSenderDvirect, senderReduInfoList);

                if (null != oneSenderDVIPackageDatas && oneSenderDVIPackageDatas.Count != 0)
                {
                    packageDatas.AddRange(oneSenderDVIPackageDatas);
                }
            }

            // For each sender the list holds every DVI's offset and size packets, followed by that
            // sender's DVI width, height and real width packets.
            return packageDatas;
        }

        /// <summary>
        /// 创建真实DVI尺寸相关的包
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="region">region</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns></returns>
        private List<PackageRequestWriteData> GetOneSenderDVIRegionWriteDatas(string com, byte senderIndex, RegionInfoUpdataBase.Region region, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // Returns null, not an empty list, for sender index 255; the caller checks for null
            // before AddRange.
            if (senderIndex == 255)
            {
                return null;
            }
            var packageForAll = new List<PackageRequestWriteData>();

            // Width and height come from the region's extents after all DVI rectangles were added.
            int dviwidthTemp = region.X2 - region.X1;
            int dviheigthTemp = region.Y2 - region.Y1;

            //区域大小对8求余，区域大小不足接收卡要求的8像素对齐才进行补齐
            int dviwidth = (dviwidthTemp % 8 == 0 ? dviwidthTemp : (dviwidthTemp / 8 + 1) * 8);

            // SetDviWidth receives the padded width and SetRealDviWidth the unpadded one, while
            // the height is sent unpadded. For example a width of 1366 gives 1366 / 8 + 1 = 171,
            // times 8 = 1368, while 1920 is already a multiple of 8 and stays 1920.
            Nova.Message.Common.PackageRequestWriteData dviWidthPackage = TGProtocolParser.SetDviWidth(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false, 0, dviwidth);
            Nova.Message.Common.PackageRequestWriteData dviHeightPackage = TGProtocolParser.SetDviHeight(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false, 0, dviheigthTemp);
            Nova.Message.Common.PackageRequestWriteData realDviWidthPackage = TGProtocolParser.SetRealDviWidth(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false, dviwidthTemp);

            packageForAll.Add(dviWidthPackage);
            packageForAll.Add(dviHeightPackage);
            packageForAll.Add(realDviWidthPackage);

            //判断是否有冗余关系，如果有将对应的冗余端口作为主端口下发
            if (null != senderReduInfoList && senderReduInfoList.Count != 0)
            {
                // Unlike the port-level builders, this match uses only the master sender index, so
                // an entry for any port of this sender mirrors the whole DVI sizes. Only the first
                // match is used.
                SyveTra.GigabitSystem.Common.SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex);

                if (null != senderRedundancyInfo)
                {
                    // The slave receives exactly the same padded width, height and real width as
                    // the master.
                    Nova.Message.Common.PackageRequestWriteData slaveDviWidthPackage = TGProtocolParser.SetDviWidth(com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviWidth", false, 0, dviwidth);
                    Nova.Message.Common.PackageRequestWriteData slaveDviHeightPackage = TGProtocolParser.SetDviHeight(com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDviHeight", false, 0, dviheigthTemp);
                    Nova.Message.Common.PackageRequestWriteData slaveRealDviWidthPackage = TGProtocolParser.SetRealDviWidth(com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRealDviWidth", false, dviwidthTemp);

                    packageForAll.Add(slaveDviWidthPackage);
                    packageForAll.Add(slaveDviHeightPackage);
                    packageForAll.Add(slaveRealDviWidthPackage);
                }
            }
            return packageForAll;
        }


        /// <summary>
        /// 下发每一个发送卡的H1600区域的偏移信息和高度信息
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="isSend3D1600Height">是否下发3D1600模式中D-1600区域的信息</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="dviIndex">DVI序号(0-1)</param>
        /// <param name="singleDVIOffset">一个发送卡一个DVI的区域偏移</param>
        /// <param name="dVIDeviationInfo">一个DVI的偏差值</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        private List<PackageRequestWriteData> GetOneSenderOffestWriteDatas(string com, bool isSend3D1600Height, byte senderIndex, byte dviIndex,
            SingleDVISenderDviRegion.SingleDVIOffset singleDVIOffset, DVIDeviationInfo dVIDeviationInfo, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // Returns null for sender index 255; the caller checks for null before adding the
            // result.
            if (senderIndex == 255)
            {
                return null;
            }

            List<PackageRequestWriteData> packageForAll = new List<PackageRequestWriteData>();

            // The start position is the DVI offset shifted by the deviation. For example
            // SingleDviX 100 with deviation X 4 gives 104.
            int realStartH1600X = singleDVIOffset.SingleDviX + dVIDeviationInfo.X;
            int realStartH1600Y = singleDVIOffset.SingleDviY + dVIDeviationInfo.Y;

            PackageRequestWriteData offestPackage = TGProtocolParser.WriteDviOf1600OffestInfo(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false, realStartH1600X, realStartH1600Y, dviIndex);
            packageForAll.Add(offestPackage);

            // The offset and the size below are mirrored to the slave sender, matched by master
            // sender only.
            SyveTra.GigabitSystem.Common.SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList?.Find(w => w.MasterSenderIndex == senderIndex);
            // With a null redundancy list the ?. leaves senderRedundancyInfo null, so no slave
            // packets are built. The same lookup result is reused for the size packet below.
            if (null != senderRedundancyInfo)
            {
                PackageRequestWriteData slaveOffestPackage = TGProtocolParser.WriteDviOf1600OffestInfo(com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false, realStartH1600X, realStartH1600Y, dviIndex);
                packageForAll.Add(slaveOffestPackage);
            }

            byte lowWidth;
            byte heigthWidth;

            // The size value is split into a low byte (remainder by 256) and a high byte (quotient
            // by 256). A width of 1920 plus deviation 4 gives 1924, which yields low 132 and high
            // 7; a quotient above 255 is truncated by the byte cast.
            lowWidth = (byte)((singleDVIOffset.DviWidth + dVIDeviationInfo.X) % 256);
            heigthWidth = (byte)((singleDVIOffset.DviWidth + dVIDeviationInfo.X) / 256);

            if (isSend3D1600Height)
            {
                // In 3D-1600 height mode the same two bytes carry height plus Y deviation instead
                // of width plus X deviation, although the variable names still say width.
                lowWidth = (byte)((singleDVIOffset.DviHeight + dVIDeviationInfo.Y) % 256);
                heigthWidth = (byte)((singleDVIOffset.DviHeight + dVIDeviationInfo.Y) / 256);
            }

            // Reusing offestPackage does not affect the offset package already in the list. This
            // size package is mirrored to the slave sender as well, matched by master sender only.
            offestPackage = TGProtocolParser.WriteDVIWHOf1600Info(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDVIWHOf1600Info", false, lowWidth, heigthWidth, dviIndex);
            packageForAll.Add(offestPackage);

            if (null != senderRedundancyInfo)
            {
                PackageRequestWriteData slaveWHPackage = TGProtocolParser.WriteDVIWHOf1600Info(com, senderRedundancyInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDVIWHOf1600Info", false, lowWidth, heigthWidth, dviIndex);
                packageForAll.Add(slaveWHPackage);
            }

            // Result order is master offset, slave offset, master size, slave size, with the slave
            // entries present only when a redundancy match exists.
            return packageForAll;
        }

        /// <summary>
        /// 创建关联DVI通道块和扫描板相关的写包
        /// </summary>
        /// <param name="com">COM标识</param>
        /// <param name="sendersScanBDRegion">管理所有发送卡的SendersScanBDRegionOfDVI</param>
        /// <param name="senderReduInfoList">发送卡的冗余配置信息</param>
        /// <returns>写包组</returns>
        public List<PackageRequestWriteData> GetSetPortOfDVI(string com, SendersScanBDRegion sendersScanBDRegion, List<SyveTra.GigabitSystem.Common.SenderRedundancyInfo> senderReduInfoList)
        {
            // Null or empty input returns an empty list; sender 255 and empty branches are skipped
            // below.
            List<PackageRequestWriteData> packageForAll = new List<PackageRequestWriteData>();
            if (null == sendersScanBDRegion || null == sendersScanBDRegion.SendersScanBDRegionDic || sendersScanBDRegion.SendersScanBDRegionDic.Count == 0)
            {
                return packageForAll;
            }

            //构建写包
            foreach (var oneSender in sendersScanBDRegion.SendersScanBDRegionDic)
            {
                if (oneSender.Key == 255 || null == oneSender.Value || null == oneSender.Value.SendersScanBDRegionDic || oneSender.Value.SendersScanBDRegionDic.Count == 0)
                {
                    continue;
                }

                // The middle-level key is passed to SetPortOfDVI minus one, and in an unchecked
                // context a key of 0 becomes 255 through the byte cast.
                foreach (var onePort in oneSender.Value.SendersScanBDRegionDic)
                {
                    if (null == onePort.Value || null == onePort.Value.OneSenderScanBDRegionsDic || onePort.Value.OneSenderScanBDRegionsDic.Count == 0)
                    {
                        continue;
                    }

                    // Inner keys serve as the port index, both for the packet and for matching the
                    // redundancy entry's master port.
                    foreach (var onePortItem in onePort.Value.OneSenderScanBDRegionsDic)
                    {
                        //关联DVI通道块和扫描板相关的写包
                        //归零也要发送包
                        PackageRequestWriteData setPortOfDviPackage = TGProtocolParser.SetPortOfDVI(com, oneSender.Key,onePortItem.Key , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOfDVI", false, (byte)(onePort.Key - 1));
                        packageForAll.Add(setPortOfDviPackage);

                        //判断是否有冗余关系，如果有将对应的冗余端口作为主端口下发
                        if (null != senderReduInfoList && senderReduInfoList.Count != 0)
                        {
                            // Matches both master sender and master port. The slave packet uses
                            // the slave sender and slave port but the same DVI value as the
                            // master.
                            SyveTra.GigabitSystem.Common.SenderRedundancyInfo senderRedundancyInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == oneSender.Key && w.MasterPortIndex == onePortItem.Key);

                            if (null != senderRedundancyInfo)
                            {
                                PackageRequestWriteData slavesetPortOfDviPackage = TGProtocolParser.SetPortOfDVI(com, senderRedundancyInfo.SlaveSenderIndex, senderRedundancyInfo.SlavePortIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOfDVI", false, (byte)(onePort.Key - 1));
                                packageForAll.Add(slavesetPortOfDviPackage);
                            }
                        }
                    }
                }
            }
            // Packets are ordered by sender, then middle-level key, then port, and each master
            // packet is followed directly by its slave packet if there is one.
            return packageForAll;
        }

        #endregion
    }

}
