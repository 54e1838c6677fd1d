/*
 * Builds, without sending them, lists of protocol write packages that configure sender cards:
 * irregular port regions, DVI size and offset data, and which DVI each port's scan boards belong
 * to. Each public method walks nested dictionaries keyed by byte indices, skips the 0xff key and
 * null or empty entries, and passes each remaining entry to a private helper. When a redundancy
 * entry names the current sender as master, the helper appends a matching package addressed to the
 * slave sender right after the master's. Packages stay in walk order, and each call builds a new
 * list.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Assistant;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 对E8000协议格式包的操作类
    /// </summary>
    public class E8000GetPackageHelper : IGetPackageHelper
    {
        /// <summary>
        /// 设置DVI分区写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="sendersDviRegion">发送卡DVI区域</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>写数据集合</returns>
        public List<Nova.Message.Common.PackageRequestWriteData> GetDVIRegionsWriteDatas(string com
            , SingleDVISendersDviRegion sendersDviRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            return null;
        }

        /// <summary>
        /// 设置异形端口分区写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="sendersPortRegion">异形端口分区数据</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>写数据集合</returns>
        public List<Nova.Message.Common.PackageRequestWriteData> GetportInfoWriteDatas(string com
            , SendersPortRegionBase sendersPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Result list. It comes back empty, never null, for input of another concrete type,
            // for a null or empty dictionary, or when every entry is skipped.
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();

            if (!(sendersPortRegion is SingleDVISendersPortRegion))
            {
                return list;
            }

            SingleDVISendersPortRegion singleDVISendersPortRegion = sendersPortRegion as SingleDVISendersPortRegion;

            // The cast result is checked again so that a null dictionary or one with no entries
            // returns the empty list before the walk starts.
            if (singleDVISendersPortRegion == null
                || singleDVISendersPortRegion.OneDVIPortRegionDic == null
                || singleDVISendersPortRegion.OneDVIPortRegionDic.Count == 0)
            {
                return list;
            }

            // The outer key is passed to the helper as the sender index and the inner key as the
            // port index. A 0xff outer key, a null value or an empty inner dictionary skips that
            // whole outer entry.
            foreach (KeyValuePair<byte, OneDVIPortRegion> oneDVI in singleDVISendersPortRegion.OneDVIPortRegionDic)
            {
                if (oneDVI.Key == 0xff
                    || oneDVI.Value == null
                    || oneDVI.Value.SenderSingleDVIPortRegionDic == null
                    || oneDVI.Value.SenderSingleDVIPortRegionDic.Count == 0)
                {
                    continue;
                }
                foreach (KeyValuePair<byte, SenderSingleDVIPortRegion> senderRegion in oneDVI.Value.SenderSingleDVIPortRegionDic)
                {
                    if (senderRegion.Value == null)
                    {
                        continue;
                    }

                    // The helper returns the master packages followed by any slave packages. A
                    // null or empty result adds nothing.
                    List<PackageRequestWriteData> oneDVIPortList = GetOneportInfoWriteDatas( com, oneDVI.Key, senderRegion.Key, senderRegion.Value, senderReduInfoList);

                    if (oneDVIPortList == null
                        || oneDVIPortList.Count == 0)
                    {
                        continue;
                    }
                    list.AddRange(oneDVIPortList);
                }
            }

            return list;
        }


        /// <summary>
        /// 设置异形宽高位置信息写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="senderSingleDVIPortRegion">单发送卡端口分区数据</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>写数据集合</returns>
        private List<PackageRequestWriteData> GetOneportInfoWriteDatas(string com
            , byte senderIndex, byte portIndex, SenderSingleDVIPortRegion senderSingleDVIPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // An empty list, rather than null, is returned for sender 0xff or a null region, so
            // the caller's count check skips it.
            List<PackageRequestWriteData> list = new List<PackageRequestWriteData>();
            if (senderIndex == 0xff
                || senderSingleDVIPortRegion == null)
            {
                return list;
            }

            // The register address depends only on the port index, so the same port on different
            // senders shares an address and differs only in the SenderAddr.
            uint addr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(portIndex);
            // The payload is 9 bytes: a leading zero, then width, height, X and Y, each as a
            // 16-bit value with the low byte first. For example, a PortWidth of 400 (0x0190) gives
            // data[1]=0x90 and data[2]=0x01. The casts keep only the low 16 bits of each value.
            byte[] data = new byte[9];

            data[0] = 0;
            data[1] = (byte)senderSingleDVIPortRegion.PortWidth;
            data[2] = (byte)(senderSingleDVIPortRegion.PortWidth >> 8);
            data[3] = (byte)senderSingleDVIPortRegion.PortHeight;
            data[4] = (byte)(senderSingleDVIPortRegion.PortHeight >> 8);
            data[5] = (byte)senderSingleDVIPortRegion.PortX;
            data[6] = (byte)(senderSingleDVIPortRegion.PortX >> 8);
            data[7] = (byte)senderSingleDVIPortRegion.PortY;
            data[8] = (byte)(senderSingleDVIPortRegion.PortY >> 8);
            // The serial address and the sender index together select the target card for the
            // region write.
            SenderAddr senderAddr = new SenderAddr(com, senderIndex);
            WriteDataStruct writeDataStruct = new WriteDataStruct(addr, data, "GetOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);

            //协议解析帮助类，组合宽高值，位置值
            PackageRequestWriteData realPortInfo2 = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, writeDataStruct);

            //异形端口实际扫描板个数
            PackageRequestWriteData actualScanBoardCountPackage = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(
                com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false,
                portIndex, CardType.UPort, senderSingleDVIPortRegion.ScanBDCount);
            // Each master entry adds two packages, in order: the region data, then the scan board
            // count.
            list.Add(realPortInfo2);
            list.Add(actualScanBoardCountPackage);

            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // The lookup matches both master sender and master port, and Find takes the first
                // match. The slave therefore mirrors only this exact port.
                SenderRedundancyInfo senderReduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex && w.MasterPortIndex == portIndex);

                if (senderReduInfo != null)
                {
                    // The slave write starts one byte past the base address of the slave's port
                    // and drops the leading zero byte. Width therefore lands at the same offset as
                    // in the master's 9-byte layout.
                    uint slaveAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(senderReduInfo.SlavePortIndex) + 1;
                    byte[] dataSlave = new byte[8];

                    dataSlave[0] = (byte)senderSingleDVIPortRegion.PortWidth;
                    dataSlave[1] = (byte)(senderSingleDVIPortRegion.PortWidth >> 8);
                    dataSlave[2] = (byte)senderSingleDVIPortRegion.PortHeight;
                    dataSlave[3] = (byte)(senderSingleDVIPortRegion.PortHeight >> 8);
                    dataSlave[4] = (byte)senderSingleDVIPortRegion.PortX;
                    dataSlave[5] = (byte)(senderSingleDVIPortRegion.PortX >> 8);
                    dataSlave[6] = (byte)senderSingleDVIPortRegion.PortY;
                    dataSlave[7] = (byte)(senderSingleDVIPortRegion.PortY >> 8);
                    // The slave packages go to the slave sender and slave port but carry the
                    // master's width, height, position and ScanBDCount.
                    SenderAddr senderAddrSlave = new SenderAddr(com, senderReduInfo.SlaveSenderIndex);
                    WriteDataStruct writeDataStructSlave = new WriteDataStruct(slaveAddr, dataSlave, "GetSlaveOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);

                    //协议解析帮助类，组合宽高值，位置值
                    PackageRequestWriteData realPortInfo2Slave = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddrSlave, writeDataStructSlave);

                    //异形端口实际扫描板个数
                    PackageRequestWriteData actualScanBoardCountPackageSlave = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(
                        com, senderReduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false,
                        senderReduInfo.SlavePortIndex, CardType.UPort, senderSingleDVIPortRegion.ScanBDCount);

                    list.Add(realPortInfo2Slave);
                    list.Add(actualScanBoardCountPackageSlave);
                }
            }



            return list;
        }

        /// <summary>
        /// 设置DVI分区写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="isSend3D1600Height">宽高信息以3D驱动IC最小高度定义传输，需要特殊处理</param>
        /// <param name="sendersDviRegion">发送卡DVI区域</param>
        /// <param name="dVIDeviationInfoDic">DVI偏移字典</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>写数据集合</returns>
        public List<Nova.Message.Common.PackageRequestWriteData> GetDVIRegionsWriteDatas(string com
            , bool isSend3D1600Height, SingleDVISendersDviRegion sendersDviRegion
            , Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic
            , List<SenderRedundancyInfo> senderReduInfoList)
        {
            // This overload writes sender-wide DVI data. It adds per-DVI offset and size packages,
            // then packages built from the region collected over all DVIs of that sender.
            List<Nova.Message.Common.PackageRequestWriteData> list = new List<Nova.Message.Common.PackageRequestWriteData>();

            // A null or empty region dictionary yields an empty list.
            if (sendersDviRegion == null
                || sendersDviRegion.SingleDVIsenderDviRegionDic == null
                || sendersDviRegion.SingleDVIsenderDviRegionDic.Count == 0)
            {
                return list;
            }

            foreach (KeyValuePair<byte, SingleDVISenderDviRegion> senderDVIRegions in sendersDviRegion.SingleDVIsenderDviRegionDic)
            {
                if (senderDVIRegions.Value == null
                    || senderDVIRegions.Value.SingleDVIOffsetsDic == null
                    || senderDVIRegions.Value.SingleDVIOffsetsDic.Count == 0)
                {
                    continue;
                }

                // A sender key of 0xff produces no packages at all, neither per-DVI nor
                // sender-level.
                if (senderDVIRegions.Key != 0xff)
                {
                    // This collects each DVI rectangle through ADD. Once the loop ends, the
                    // sender-level helper reads its X1..X2 and Y1..Y2 spans as the sender's DVI
                    // width and height.
                    RegionInfoUpdataBase.Region senderRegion = new RegionInfoUpdataBase.Region();

                    foreach (var d in senderDVIRegions.Value.SingleDVIOffsetsDic)
                    {
                        // The deviation defaults to (0,0) when the dictionary is null or has no
                        // entry for this sender and DVI index. Positions and sizes are then sent
                        // unchanged.
                        DVIDeviationInfo dviInfo = new DVIDeviationInfo(0, 0);

                        if (dVIDeviationInfoDic != null
                            && dVIDeviationInfoDic.ContainsKey(senderDVIRegions.Key)
                            && dVIDeviationInfoDic[senderDVIRegions.Key].ContainsKey(d.Key))
                        {
                            dviInfo = dVIDeviationInfoDic[senderDVIRegions.Key][d.Key];
                        }
                        // For each DVI, the offset packages are added before that DVI's rectangle
                        // is collected. All per-DVI packages therefore come before the
                        // sender-level width and height packages.
                        List<Nova.Message.Common.PackageRequestWriteData> oneSenderDVIList = GetOneSenderOffestWriteDatas(com,
                            isSend3D1600Height, senderDVIRegions.Key, d.Key, d.Value, dviInfo, senderReduInfoList);

                        if (oneSenderDVIList != null && oneSenderDVIList.Count != 0)
                        {
                            list.AddRange(oneSenderDVIList);
                        }
                        // The rectangle uses the undeviated position and size. With
                        // SingleDviX=1900 and DviWidth=1920, X2 becomes 3820. Sums above 65535
                        // wrap through the ushort cast.
                        RegionInfoUpdataBase.Region dviRegion = new RegionInfoUpdataBase.Region
                        {
                            X1 = d.Value.SingleDviX,
                            X2 = (ushort)(d.Value.SingleDviX + d.Value.DviWidth),
                            Y1 = d.Value.SingleDviY,
                            Y2 = (ushort)(d.Value.SingleDviY + d.Value.DviHeight)
                        };

                        senderRegion.ADD(dviRegion);
                    }

                    // This runs once per sender after all of its DVIs have been added to
                    // senderRegion.
                    List<Nova.Message.Common.PackageRequestWriteData> dviWHInfoList = GetOneSenderDVIRegionWriteDatas(com, senderDVIRegions.Key, senderRegion, senderReduInfoList);

                    if (dviWHInfoList != null && dviWHInfoList.Count != 0)
                    {
                        list.AddRange(dviWHInfoList);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取单发送卡DVI的宽高位置信息写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="region">单发送卡DVI区域</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>单发送卡DVI的宽高位置信息写数据集合</returns>
        private List<Nova.Message.Common.PackageRequestWriteData> GetOneSenderDVIRegionWriteDatas(string com
            , byte senderIndex, RegionInfoUpdataBase.Region region, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // This returns null rather than an empty list for a sender index of 0xff. Callers
            // check for null.
            if (senderIndex == 0xff)
            {
                return null;
            }
            List<Nova.Message.Common.PackageRequestWriteData> list = new List<Nova.Message.Common.PackageRequestWriteData>();
            // Width and height are the spans of the collected region, so they are whatever X1..X2
            // and Y1..Y2 hold after the ADD calls.
            int dviWidth = region.X2 - region.X1;
            int dviHeight = region.Y2 - region.Y1;
            // The width is rounded up to a multiple of 8. A width of 1916 gives 1916/8+1=240, and
            // 240*8=1920, while 1920 stays 1920. Only the value sent by SetDviWidth is rounded.
            // Height and the real width are sent as computed.
            int encodedWidth = dviWidth % 8 == 0 ? dviWidth : (dviWidth / 8 + 1) * 8;
            PackageRequestWriteData realDataPackageRequestWrite = TGProtocolParser.SetDviWidth(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  "SetDviWidth", false, 0, encodedWidth);
            PackageRequestWriteData pcakageRequestWriteDviHeight = TGProtocolParser.SetDviHeight(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                   "SetDviHeight", false, 0, dviHeight);
            //设置自身的实际宽高
            PackageRequestWriteData packageWrite = TGProtocolParser.SetRealDviWidth(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRealDviWidth", false, dviWidth);
            // The order is rounded width, height, then unrounded real width, all for this sender.
            list.Add(realDataPackageRequestWrite);
            list.Add(pcakageRequestWriteDviHeight);
            list.Add(packageWrite);

            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // Unlike the port methods, this lookup matches on master sender only. The first
                // redundancy entry for this sender decides the slave.
                SenderRedundancyInfo senderReduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex);

                //冗余发送卡从发送卡宽高位置
                if (senderReduInfo != null)
                {
                    // The slave receives the same three values, in the same order, right after the
                    // master's three packages.
                    PackageRequestWriteData realDataPackageRequestWriteSlave = TGProtocolParser.SetDviWidth(com, senderReduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                  "SetDviWidth", false, 0, encodedWidth);
                    PackageRequestWriteData pcakageRequestWriteDviHeightSlave = TGProtocolParser.SetDviHeight(com, senderReduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           "SetDviHeight", false, 0, dviHeight);
                    PackageRequestWriteData packageWriteSlave = TGProtocolParser.SetRealDviWidth(com, senderReduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetRealDviWidth", false, dviWidth);

                    list.Add(realDataPackageRequestWriteSlave);
                    list.Add(pcakageRequestWriteDviHeightSlave);
                    list.Add(packageWriteSlave);
                }
            }



            return list;
        }

        /// <summary>
        /// 获取单发送卡DVI的偏移坐标写数据集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="isSend3D1600Height">宽高信息以3D驱动IC最小高度定义传输，需要特殊处理</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="dviIndex">DVI索引</param>
        /// <param name="singleDVIOffset">单发送卡DVI偏移信息</param>
        /// <param name="dVIDeviationInfo">DVI偏移信息</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>单发送卡DVI的偏移坐标写数据集合</returns>
        private List<Nova.Message.Common.PackageRequestWriteData> GetOneSenderOffestWriteDatas(string com
            , bool isSend3D1600Height, byte senderIndex
            , byte dviIndex, SingleDVISenderDviRegion.SingleDVIOffset singleDVIOffset, DVIDeviationInfo dVIDeviationInfo, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Sender 0xff returns null. The caller checks for null before AddRange.
            if (senderIndex == 0xff)
            {
                return null;
            }
            List<Nova.Message.Common.PackageRequestWriteData> list = new List<Nova.Message.Common.PackageRequestWriteData>();
            // The sent position is the configured offset plus the deviation. For example,
            // SingleDviX=100 with a deviation X of 8 sends 108.
            int realDviX = singleDVIOffset.SingleDviX + dVIDeviationInfo.X;
            int realDviY = singleDVIOffset.SingleDviY + dVIDeviationInfo.Y;

            PackageRequestWriteData X1Y1packageRequestWrite = TGProtocolParser.WriteDviOf1600OffestInfo(com,
                   senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false,
                   realDviX, realDviY, dviIndex);
            list.Add(X1Y1packageRequestWrite);

            // The slave offset package is inserted between the master's offset package and the
            // master's size package. This method gives the slave no size package.
            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                SenderRedundancyInfo senderReduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex);

                if (senderReduInfo != null)
                {
                    PackageRequestWriteData slaveX1Y1packageRequestWrite = TGProtocolParser.WriteDviOf1600OffestInfo(com,
                                      senderReduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDviOf1600OffestInfo", false,
                                      realDviX, realDviY, dviIndex);
                    list.Add(slaveX1Y1packageRequestWrite);
                }
            }
            // The size is split into a low byte (%256) and a high byte (/256). Width 1920 with
            // deviation 0 gives low 128 and high 7. Sums above 65535 lose bits in the high-byte
            // cast.
            byte realDviWidthLow = (byte)((singleDVIOffset.DviWidth + dVIDeviationInfo.X) % 256);
            byte realDviWidthHigh = (byte)((singleDVIOffset.DviWidth + dVIDeviationInfo.X) / 256);

            // When the flag is set, the same two bytes carry height plus the Y deviation instead
            // of the width. The same write call is used either way.
            if (isSend3D1600Height)
            {
                realDviWidthLow = (byte)((singleDVIOffset.DviHeight + dVIDeviationInfo.Y) % 256);
                realDviWidthHigh = (byte)((singleDVIOffset.DviHeight + dVIDeviationInfo.Y) / 256);
            }
            // The variable is reused for the size package, which is added after the offset package
            // or packages.
            X1Y1packageRequestWrite = TGProtocolParser.WriteDVIWHOf1600Info(com, senderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteDVIWHOf1600Info", false, realDviWidthLow,
                    realDviWidthHigh, dviIndex);
            list.Add(X1Y1packageRequestWrite);

            return list;
        }

        /// <summary>
        /// 写发送卡DVI分区各扫描板序号集合
        /// </summary>
        /// <param name="com">地址</param>
        /// <param name="sendersScanBDRegion">发送卡DVI分区下扫描板分区数据字典</param>
        /// <param name="senderReduInfoList">冗余发送卡信息</param>
        /// <returns>写数据集合</returns>
        public List<Nova.Message.Common.PackageRequestWriteData> GetSetPortOfDVI(string com, SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Only dictionary keys are used here. The ScanBDOfOneRegion values are never read.
            List<Nova.Message.Common.PackageRequestWriteData> list = new List<Nova.Message.Common.PackageRequestWriteData>();

            if (sendersScanBDRegion == null
                || sendersScanBDRegion.SendersScanBDRegionDic == null
                || sendersScanBDRegion.SendersScanBDRegionDic.Count == 0)
            {
                return list;
            }

            foreach (KeyValuePair<byte, SendersScanBDRegionOfDVI> oneSender in sendersScanBDRegion.SendersScanBDRegionDic)
            {
                // Senders with key 0xff are skipped, as are senders whose port dictionary is null
                // or empty.
                if (oneSender.Key == 0xff)
                {
                    continue;
                }



                if (oneSender.Value == null
                    || oneSender.Value.SendersScanBDRegionDic == null
                    || oneSender.Value.SendersScanBDRegionDic.Count == 0)
                {
                    continue;
                }

                foreach (KeyValuePair<byte, OneSenderScanBDRegionOfPort> onePort in oneSender.Value.SendersScanBDRegionDic)
                {
                    // Ports with a null or empty region dictionary add nothing.
                    if (onePort.Value == null
                        || onePort.Value.OneSenderScanBDRegionsDic == null
                        || onePort.Value.OneSenderScanBDRegionsDic.Count == 0)
                    {
                        continue;
                    }

                    foreach (KeyValuePair<byte, ScanBDOfOneRegion> oneRegion in onePort.Value.OneSenderScanBDRegionsDic)
                    {
                        // The innermost key is passed as the second index, and the port key minus
                        // one as the last argument. A port key of 1 sends 0, and a key of 0 wraps
                        // to 255 through the byte cast.
                        PackageRequestWriteData oneDVISetScanBoardsPackage = TGProtocolParser.SetPortOfDVI(com,
                            oneSender.Key, oneRegion.Key, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOfDVI", false, (byte)(onePort.Key - 1));
                        list.Add(oneDVISetScanBoardsPackage);

                        if (senderReduInfoList != null && senderReduInfoList.Count != 0)
                        {
                            // The slave lookup matches the master sender and the innermost key as
                            // the master port. A match adds a package for the slave sender and
                            // slave port with the same last argument, directly after the master's
                            // package.
                            SenderRedundancyInfo senderReduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == oneSender.Key && w.MasterPortIndex == oneRegion.Key);

                            if (senderReduInfo != null)
                            {
                                PackageRequestWriteData oneDVISetScanBoardsPackageSlave = TGProtocolParser.SetPortOfDVI(com,
                                    senderReduInfo.SlaveSenderIndex, senderReduInfo.SlavePortIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetPortOfDVI", false, (byte)(onePort.Key - 1));
                                list.Add(oneDVISetScanBoardsPackageSlave);
                            }
                        }
                    }
                }
            }

            return list;
        }

    }
}
