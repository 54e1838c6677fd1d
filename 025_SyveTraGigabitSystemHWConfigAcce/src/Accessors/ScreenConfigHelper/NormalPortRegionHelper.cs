/*
 * For each sender and DVI, works out the rectangle each output port covers, measured from the
 * DVI's valid area, using the grouping built by NormalScanBDRegionHelper. GetSendersPortRegion
 * walks the senders and GetOneSenderPortRegionOfDVI walks the DVI and port levels under each
 * sender. GetOnePortPortRegion turns one port's scan-board group into an offset, a size and a
 * board count. GetportInfoWriteDatas later turns the result into hardware writes.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 各发送卡前端采集区域帮助者
    /// </summary>
    public class NormalPortRegionHelper : IPortRegionHelper
    {
        /// <summary>
        /// Returns null for null or empty input. Otherwise it returns a SingleDVISendersPortRegion
        /// keyed by sender index, leaving out senders whose data yields null. Keys come straight
        /// from a dictionary, so Add never meets a duplicate.
        /// </summary>
        public SendersPortRegionBase GetSendersPortRegion(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            if (sendersScanBDRegion == null || sendersScanBDRegion.SendersScanBDRegionDic == null || sendersScanBDRegion.SendersScanBDRegionDic.Count == 0)
            {
                return null;
            }

            SingleDVISendersPortRegion singleDVISendersPortRegion = new SingleDVISendersPortRegion();
   
            foreach (var item in sendersScanBDRegion.SendersScanBDRegionDic)
            {
                OneDVIPortRegion oneDVIPortRegion = GetOneSenderPortRegionOfDVI(item.Value);
                if (oneDVIPortRegion != null)
                {
                    singleDVISendersPortRegion.OneDVIPortRegionDic.Add(item.Key, oneDVIPortRegion);
                }
            }

            return singleDVISendersPortRegion;
        }


        private OneDVIPortRegion GetOneSenderPortRegionOfDVI(SendersScanBDRegionOfDVI sendersScanBDRegionOfDVI)
        {
            if (sendersScanBDRegionOfDVI == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic.Count == 0)
            {
                return null;
            }

            OneDVIPortRegion oneDVIPortRegion = new OneDVIPortRegion();

            // Outer keys are DVI indices and inner keys are port indices, but the result is keyed
            // by port alone. When two DVIs share a port index, the one enumerated last overwrites
            // the earlier entry.
            foreach (var item in sendersScanBDRegionOfDVI.SendersScanBDRegionDic)
            {
                foreach (var portItem in item.Value.OneSenderScanBDRegionsDic)
                {
                    // The offset is measured from the valid region of the whole DVI group
                    // (item.Value), not from the single port's region.
                    SenderSingleDVIPortRegion SenderSingleDVIPortRegion = GetOnePortPortRegion(portItem.Value , item.Value.region_Valid);
                    if (SenderSingleDVIPortRegion != null)
                    {
                        if (oneDVIPortRegion.SenderSingleDVIPortRegionDic.ContainsKey(portItem.Key))
                        {
                            oneDVIPortRegion.SenderSingleDVIPortRegionDic[portItem.Key] = SenderSingleDVIPortRegion;
                        }
                        else
                        {
                            oneDVIPortRegion.SenderSingleDVIPortRegionDic.Add(portItem.Key, SenderSingleDVIPortRegion);
                        }
                    }
                }
            }

            // Can come back with an empty port dictionary when every port entry was null. The
            // caller still adds it, and GetportInfoWriteDatas later skips it.
            return oneDVIPortRegion;
        }

        private SenderSingleDVIPortRegion GetOnePortPortRegion(ScanBDOfOneRegion scanBDOfOneRegion , RegionInfoUpdataBase.Region dvi_valid)
        {
            if (scanBDOfOneRegion == null)
            {
                return null;
            }

            ushort realY = 0;
            ushort realX = 0;
            ushort realWidth = 0;
            ushort realHeight = 0;

            // The subtraction is done in int, so a board starting left of the DVI's valid area
            // clamps to 0. For example, region_All.X1 100 against a valid X1 of 160 gives 0, while
            // X1 300 gives 140.
            if (scanBDOfOneRegion.region_All.X1 - dvi_valid.X1 >= 0)
            {
                realX = (ushort)(scanBDOfOneRegion.region_All.X1 - dvi_valid.X1);
            }
            else
            {
                realX = 0;
            }
            if (scanBDOfOneRegion.region_All.Y1 - dvi_valid.Y1 >= 0)
            {
                realY = (ushort)(scanBDOfOneRegion.region_All.Y1 - dvi_valid.Y1);
            }
            else
            {
                realY = 0;
            }
            // The size comes from the port's valid region, while the position above comes from its
            // full region.
            realWidth = (ushort)(scanBDOfOneRegion.region_Valid.X2 - scanBDOfOneRegion.region_Valid.X1);
            realHeight = (ushort)(scanBDOfOneRegion.region_Valid.Y2 - scanBDOfOneRegion.region_Valid.Y1);

            // ScanBDCount is the number of boards grouped onto this port; GetOneportInfoWriteDatas
            // sends it to the sender.
            return new SenderSingleDVIPortRegion() 
            { 
                PortX = realX, 
                PortY = realY, 
                PortWidth = realWidth, 
                PortHeight = realHeight, 
                ScanBDCount = (ushort)scanBDOfOneRegion.OnePortScanBDRegions.Count, 
            };
        }
    }
}
