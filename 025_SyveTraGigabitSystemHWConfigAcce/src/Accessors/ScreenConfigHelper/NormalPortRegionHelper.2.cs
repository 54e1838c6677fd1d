/*
 * Reshapes the sender, DVI and port scan board tree into per-sender port regions and drops the DVI
 * level. GetSendersPortRegion loops over senders. GetOneSenderPortRegionOfDVI flattens each
 * sender's DVIs into one dictionary keyed by port index. GetOnePortPortRegion turns one port's
 * scan boards into an offset, a size and a board count relative to the DVI's valid region.
 * senderReduInfoList is accepted but not read here.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    ///普通型号  端口区域帮助类
    /// </summary>
    public class NormalPortRegionHelper:IPortRegionHelper
    {
        #region IPortRegionHelper 成员

        /// <summary>
        /// 从发送卡各个DVI进入区域扫描板区域信息对象 产生 单DVI各个发送卡各个口区域信息对象
        /// </summary>
        /// <param name="sendersScanBDRegion"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        public SendersPortRegionBase GetSendersPortRegion(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Empty or missing input returns null rather than an empty object;
            // GetportInfoWriteDatas in NormalGetPackageHelper then returns an empty list for that
            // null.
            if (sendersScanBDRegion == null || sendersScanBDRegion.SendersScanBDRegionDic == null || sendersScanBDRegion.SendersScanBDRegionDic.Count == 0)
            { return null; }

            SingleDVISendersPortRegion singleDVISendersPortRegion = new SingleDVISendersPortRegion();

            foreach (var oneScanBDOfDVI in sendersScanBDRegion.SendersScanBDRegionDic)
            {
                OneDVIPortRegion oneDVIPortRegion = GetOneSenderPortRegionOfDVI(oneScanBDOfDVI.Value);
                // A sender whose scan board data is null or empty gets no entry.
                if (oneDVIPortRegion != null)
                {
                    singleDVISendersPortRegion.OneDVIPortRegionDic.Add(oneScanBDOfDVI.Key, oneDVIPortRegion);
                }
            }
            return singleDVISendersPortRegion;
        }

        /// <summary>
        /// 从一个发送卡DVI进入区域扫描板区域信息对象 产生 单DVI这个发送卡各个口区域信息对象
        /// </summary>
        /// <param name="sendersScanBDRegionOfDVI"></param>
        /// <returns></returns>
        private OneDVIPortRegion GetOneSenderPortRegionOfDVI(SendersScanBDRegionOfDVI sendersScanBDRegionOfDVI)
        {
            if (sendersScanBDRegionOfDVI == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic == null || sendersScanBDRegionOfDVI.SendersScanBDRegionDic.Count == 0)
            { return null; }

            OneDVIPortRegion oneDVIPortRegion = new OneDVIPortRegion();
            foreach (var oneScanBDOfPort in sendersScanBDRegionOfDVI.SendersScanBDRegionDic)
            {
                foreach (var oneScanner in oneScanBDOfPort.Value.OneSenderScanBDRegionsDic)
                {
                    // Each port is measured against the valid region of the DVI that contains it.
                    SenderSingleDVIPortRegion senderSingleDVIPortRegion = GetOnePortPortRegion(oneScanner.Value, oneScanBDOfPort.Value.region_Valid);
                    if (senderSingleDVIPortRegion != null)
                    {
                        // Ports from all DVIs of the same sender share one dictionary, so if two
                        // DVIs report the same port index, the one enumerated later replaces the
                        // earlier one.
                        if (oneDVIPortRegion.SenderSingleDVIPortRegionDic.ContainsKey(oneScanner.Key))
                        {
                            oneDVIPortRegion.SenderSingleDVIPortRegionDic[oneScanner.Key] = senderSingleDVIPortRegion;
                        }
                        else
                        {
                            oneDVIPortRegion.SenderSingleDVIPortRegionDic.Add(oneScanner.Key, senderSingleDVIPortRegion);
                        }
                        
                    }
                }   
            }
            return oneDVIPortRegion;
        }

        private SenderSingleDVIPortRegion GetOnePortPortRegion(ScanBDOfOneRegion scanBDOfOneRegion, RegionInfoUpdataBase.Region dvi_valid)
        {
            if (scanBDOfOneRegion == null)
            {
                return null;
            }

            ushort portY = 0;
            ushort portX = 0;
            ushort portWidth = 0;
            ushort portHeight = 0;

            //port区域信息的值是上下输出接口合起来的,而扫描板区域信息是对于上下输出接口单独DVI而言的
            if (scanBDOfOneRegion.region_All.X1 - dvi_valid.X1 < 0)
            {
                // Offsets are clamped at 0: a region_All.X1 of 100 against a DVI X1 of 64 gives
                // portX 36, while 32 against 64 gives 0 instead of a negative value.
                portX = 0;
            }
            else
            {
                portX = (ushort)(scanBDOfOneRegion.region_All.X1 - dvi_valid.X1);
            }
            if (scanBDOfOneRegion.region_All.Y1 - dvi_valid.Y1 < 0)
            {
                portY = 0;
            }
            else
            {
                portY = (ushort)(scanBDOfOneRegion.region_All.Y1 - dvi_valid.Y1);
            }

            // Width and height come from the port's region_Valid, not from region_All, so they can
            // differ from the span that produced the offset.
            portWidth = (ushort)(scanBDOfOneRegion.region_Valid.X2 - scanBDOfOneRegion.region_Valid.X1);
            portHeight = (ushort)(scanBDOfOneRegion.region_Valid.Y2 - scanBDOfOneRegion.region_Valid.Y1);

            SenderSingleDVIPortRegion senderSingleDVIPortRegion = new SenderSingleDVIPortRegion();
            senderSingleDVIPortRegion.PortX = portX;
            senderSingleDVIPortRegion.PortY = portY;
            senderSingleDVIPortRegion.PortWidth = portWidth;
            senderSingleDVIPortRegion.PortHeight = portHeight;

            // ScanBDCount is the number of scan boards on this port; it later becomes the
            // receiving card count sent for the port.
            senderSingleDVIPortRegion.ScanBDCount = (ushort)scanBDOfOneRegion.OnePortScanBDRegions.Count;

            return senderSingleDVIPortRegion;
        }
        #endregion
    }
}
