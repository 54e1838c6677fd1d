/*
 * Turns the computed DVI regions and per-port regions into write packets for sender cards.
 * GetDVIRegionsWriteDatas walks the senders and hands each sender's DVI offsets to
 * GetOneDVIRegionsWriteDatas, which packs one block at the DVI width address.
 * GetportInfoWriteDatas walks the sender and port entries and hands each port to
 * GetOneportInfoWriteDatas, which packs the port rectangle and a scan-board count command. Both
 * per-item builders look the sender up in the redundancy list and, on a match, append matching
 * packets addressed to the slave sender. The public methods return an empty list rather than null
 * when input is missing or skipped, and packet order follows dictionary enumeration order.
 */
#region using
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Assistant;
using Nova.Equipment.Protocol.TGProtocol;
#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class NormalGetPackageHelper : IGetPackageHelper
    {
        /// <summary>
        /// Returns one or two packets per sender, in order: the master packet, then a slave copy
        /// when the redundancy list names that sender as master. Null or empty input gives an empty
        /// list, not null.
        /// </summary>
        public List<PackageRequestWriteData> GetDVIRegionsWriteDatas(string com, SingleDVISendersDviRegion sendersDviRegion,List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> packageRequestList = new List<PackageRequestWriteData>();

            if (sendersDviRegion == null || sendersDviRegion.SingleDVIsenderDviRegionDic == null || sendersDviRegion.SingleDVIsenderDviRegionDic.Count == 0)
            {
                return packageRequestList;
            }

            foreach (var item in sendersDviRegion.SingleDVIsenderDviRegionDic)
            {
                // Sender key 255 is excluded here and produces no packets.
                if (item.Key == 255)
                {
                    continue;
                }
                SingleDVISenderDviRegion oneSenderDviRegion = item.Value;
                // Senders without DVI offsets are skipped, so GetOneDVIRegionsWriteDatas is only
                // called with a non-empty offset dictionary.
                if (oneSenderDviRegion == null || oneSenderDviRegion.SingleDVIOffsetsDic == null || oneSenderDviRegion.SingleDVIOffsetsDic.Count == 0)
                {
                    continue;
                }

                List<PackageRequestWriteData> oneSenderPackageRequestList = GetOneDVIRegionsWriteDatas(com, item.Key, oneSenderDviRegion.SingleDVIOffsetsDic, senderReduInfoList);
                if (oneSenderPackageRequestList != null && oneSenderPackageRequestList.Count != 0)
                {
                    packageRequestList.AddRange(oneSenderPackageRequestList);
                }
            }

            return packageRequestList;
        }



        private List<PackageRequestWriteData> GetOneDVIRegionsWriteDatas(string com, byte senderIndex, Dictionary<byte, SingleDVISenderDviRegion.SingleDVIOffset> dviOffsetsDic, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> packageRequestList = new List<PackageRequestWriteData>();

            // Each offset's rectangle is fed into this one Region through ADD. Only the X1, X2, Y1
            // and Y2 it holds afterwards are used below, so the packet carries the accumulated
            // bounds rather than any single DVI offset.
            RegionInfoUpdataBase.Region allAreadyDVIregion = new RegionInfoUpdataBase.Region();
            foreach (var item in dviOffsetsDic)
            {
                // Each rectangle runs from X to X plus width and from Y to Y plus height. The sums
                // are cast to ushort.
                RegionInfoUpdataBase.Region dviRegion = new RegionInfoUpdataBase.Region()
                {
                    X1 = item.Value.SingleDviX,
                    X2 = (ushort)(item.Value.SingleDviX + item.Value.DviWidth),
                    Y1 = item.Value.SingleDviY,
                    Y2 = (ushort)(item.Value.SingleDviY + item.Value.DviHeight)
                };
                allAreadyDVIregion.ADD(dviRegion);
            }

            
            int dviWidth = allAreadyDVIregion.X2 - allAreadyDVIregion.X1;
            int dviHeight = allAreadyDVIregion.Y2 - allAreadyDVIregion.Y1;
            // Rounds the width up to a multiple of 8. For width 1001: 1001/8 = 125, plus 1 = 126,
            // times 8 = 1008. A width of 1000 stays 1000.
            int dviByteWidth = (dviWidth % 8 == 0) ? dviWidth : (dviWidth / 8 + 1) * 8;

            // Ten bytes, each value low byte first: width, height, X1, Y1, then the 8-aligned
            // width. For width 1001 the first two bytes are 0xE9 and 0x03. Only the low 16 bits of
            // each value are kept.
            byte[] dviWrite = new byte[] 
            { 
                (byte)dviWidth,
                (byte)(dviWidth >> 8),
                (byte)dviHeight,
                (byte)(dviHeight >> 8),
                (byte)allAreadyDVIregion.X1,
                (byte)(allAreadyDVIregion.X1 >> 8),
                (byte)allAreadyDVIregion.Y1,
                (byte)(allAreadyDVIregion.Y1 >> 8),
                (byte)dviByteWidth,
                (byte)(dviByteWidth>>8),
            };


            SenderAddr senderAddr = new SenderAddr(com, senderIndex);
            // The master and slave packets share this one write structure, so both carry the same
            // bytes to the same address.
            WriteDataStruct writeDataStruct = new WriteDataStruct(AddressMapping.DviWidthAddr, dviWrite, "GetOneDVIRegionsWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);

            PackageRequestWriteData oneSenderPackage = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, writeDataStruct);
            packageRequestList.Add(oneSenderPackage);

            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // Matches on sender index only, and Find returns the first matching entry. A
                // master listed in several redundancy entries therefore gets a single slave copy.
                SenderRedundancyInfo reduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex);
                if (reduInfo != null)
                {
                    SenderAddr slaveSenderAddr = new SenderAddr(com, reduInfo.SlaveSenderIndex);
                    PackageRequestWriteData slaveOneSenderPackage = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(slaveSenderAddr, writeDataStruct);
                    packageRequestList.Add(slaveOneSenderPackage);
                }  
            }

            return packageRequestList;
        }




        /// <summary>
        /// Accepts only SingleDVISendersPortRegion; any other subtype, or null, fails the is-check
        /// and returns an empty list. Outer dictionary keys are sender indices and inner keys are
        /// port indices.
        /// </summary>
        public List<PackageRequestWriteData> GetportInfoWriteDatas(string com, SendersPortRegionBase sendersPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> packageRequestList = new List<PackageRequestWriteData>();

            if (!(sendersPortRegion is SingleDVISendersPortRegion))
            {
                return packageRequestList;
            }

            SingleDVISendersPortRegion sendersDVIPortRegion = sendersPortRegion as SingleDVISendersPortRegion;
            if (sendersDVIPortRegion == null || sendersDVIPortRegion.OneDVIPortRegionDic == null || sendersDVIPortRegion.OneDVIPortRegionDic.Count == 0)
            {
                return packageRequestList;
            }

            foreach (var item in sendersDVIPortRegion.OneDVIPortRegionDic)
            {
                // Sender 255 is skipped, as in the DVI path.
                if (item.Key == 255)
                {
                    continue;
                }

                OneDVIPortRegion oneDVIPortRegion = item.Value;
                if (oneDVIPortRegion == null || oneDVIPortRegion.SenderSingleDVIPortRegionDic == null || oneDVIPortRegion.SenderSingleDVIPortRegionDic.Count == 0)
                {
                    continue;
                }

                foreach (var portItem in oneDVIPortRegion.SenderSingleDVIPortRegionDic)
                {
                    // Null port entries are skipped here, so each call below gets a real port
                    // region.
                    if (portItem.Value == null)
                    {
                        continue;
                    }

                    List<PackageRequestWriteData> onePortPackageRequestList = GetOneportInfoWriteDatas(com, item.Key, portItem.Key, portItem.Value, senderReduInfoList);
                    if (onePortPackageRequestList != null && onePortPackageRequestList.Count != 0)
                    {
                        packageRequestList.AddRange(onePortPackageRequestList);
                    }
                }
                
                
            }

            return packageRequestList;
        }



        /// <summary>
        /// Produces two packets per port, in order: the port rectangle at that port's master region
        /// info address, then the scan-board count for that port. When a redundancy entry matches,
        /// the same pair follows for the slave sender and slave port.
        /// </summary>
        private List<PackageRequestWriteData> GetOneportInfoWriteDatas(string com , byte senderIndex, byte portIndex, SenderSingleDVIPortRegion senderSingleDVIPortRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            List<PackageRequestWriteData> packageRequestList = new List<PackageRequestWriteData>();

            // Repeats the caller's 255 and null guard, so the method also holds when called
            // directly.
            if (senderIndex == 255 || senderSingleDVIPortRegion == null)
            {
                return packageRequestList;
            }

            uint masterRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(portIndex);

            // Byte 0 is zero, and bytes 1 to 8 are width, height, X and Y, each low byte first.
            // For PortX 300, bytes 5 and 6 are 0x2C and 0x01.
            byte[] portInfoWrite = new byte[9];
            portInfoWrite[0] = 0;
            portInfoWrite[1] = (byte)(senderSingleDVIPortRegion.PortWidth);
            portInfoWrite[2] = (byte)((senderSingleDVIPortRegion.PortWidth) >> 8);
            portInfoWrite[3] = (byte)(senderSingleDVIPortRegion.PortHeight);
            portInfoWrite[4] = (byte)((senderSingleDVIPortRegion.PortHeight) >> 8);
            portInfoWrite[5] = (byte)(senderSingleDVIPortRegion.PortX);
            portInfoWrite[6] = (byte)((senderSingleDVIPortRegion.PortX) >> 8);
            portInfoWrite[7] = (byte)(senderSingleDVIPortRegion.PortY);
            portInfoWrite[8] = (byte)((senderSingleDVIPortRegion.PortY) >> 8);

            SenderAddr senderAddr = new SenderAddr(com, senderIndex);
            WriteDataStruct writeDataStruct = new WriteDataStruct(masterRegionInfoAddr, portInfoWrite, "GetOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);


            PackageRequestWriteData regionInfoPackage = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(senderAddr, writeDataStruct);
            // Sets how many scan boards sit on this port, using the ScanBDCount worked out by the
            // port region helper.
            PackageRequestWriteData setPortLoadPDGWrite = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(com, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false, portIndex, CardType.ScanBoard, senderSingleDVIPortRegion.ScanBDCount, null, null);

            packageRequestList.Add(regionInfoPackage);
            packageRequestList.Add(setPortLoadPDGWrite);


            if (senderReduInfoList != null && senderReduInfoList.Count != 0)
            {
                // Both sender and port must match here, unlike the DVI path, which matches the
                // sender alone.
                SenderRedundancyInfo reduInfo = senderReduInfoList.Find(w => w.MasterSenderIndex == senderIndex && w.MasterPortIndex == portIndex);
                if (reduInfo != null)
                {
                    // The slave write starts one address past the slave port's base and leaves out
                    // the leading zero byte. As a result, width, height, X and Y land at the same
                    // offsets from that base as in the master's 9-byte write.
                    uint slaveMasterRegionInfoAddr = TPortRegionInfoGProtocolFactory.GetMasterRegionInfoAddr(reduInfo.SlavePortIndex) + 1;

                    
                    byte[] slavePortInfoWrite = new byte[8];
                    slavePortInfoWrite[0] = (byte)(senderSingleDVIPortRegion.PortWidth);
                    slavePortInfoWrite[1] = (byte)((senderSingleDVIPortRegion.PortWidth) >> 8);
                    slavePortInfoWrite[2] = (byte)(senderSingleDVIPortRegion.PortHeight);
                    slavePortInfoWrite[3] = (byte)((senderSingleDVIPortRegion.PortHeight) >> 8);
                    slavePortInfoWrite[4] = (byte)(senderSingleDVIPortRegion.PortX);
                    slavePortInfoWrite[5] = (byte)((senderSingleDVIPortRegion.PortX) >> 8);
                    slavePortInfoWrite[6] = (byte)(senderSingleDVIPortRegion.PortY);
                    slavePortInfoWrite[7] = (byte)((senderSingleDVIPortRegion.PortY) >> 8);

                    SenderAddr slaveSenderAddr = new SenderAddr(com, reduInfo.SlaveSenderIndex );
                    WriteDataStruct slaveWriteDataStruct = new WriteDataStruct(slaveMasterRegionInfoAddr, slavePortInfoWrite, "GetSlaveOneportInfoWriteDatas", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT);

                    PackageRequestWriteData slaveRegionInfoPackage = TPortRegionInfoGProtocolFactory.GetPackageRequestWriteData(slaveSenderAddr, slaveWriteDataStruct);
                    // Uses the slave's own sender and port indices but the master port's
                    // scan-board count.
                    PackageRequestWriteData slaveSetPortLoadPDGWrite = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(com, reduInfo.SlaveSenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetNumberOfCardOrScanBoardInPort", false, reduInfo.SlavePortIndex, CardType.ScanBoard, senderSingleDVIPortRegion.ScanBDCount, null, null);

                    packageRequestList.Add(slaveRegionInfoPackage);
                    packageRequestList.Add(slaveSetPortLoadPDGWrite);
                }
            }

            return packageRequestList;
        }
    }
}
