/*
 * Collects the scan boards from the displays and groups them into a three-level tree: sender
 * index, then DVI index, then port index. GetSendersScanBDRegion flattens the displays through
 * GetAllDispalyScanBDInfo and GetOneDispalyScanBDInfo. Each level is then built by a helper that
 * groups its input, builds the child level, drops empty children and calls UpData on the new node.
 * Nodes are filled bottom up, so each UpData runs after its children are complete. Group keys keep
 * the order in which they first appear in the flattened list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common; 

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    ///普通型号  扫描板帮助类
    /// </summary>
    internal class NormalScanBDRegionHelper:IScanBDRegionHelper
    {
        #region IScanBDRegionHelper 成员

        /// <summary>
        /// 由 屏对象 产生 各发送卡端口扫描板区域 信息对象
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <returns></returns>
        public SendersScanBDRegion GetSendersScanBDRegion(List<ILEDDisplayInfo> screenInfoList)
        {
            // The list is null when the display list is null or empty, and in that case
            // SendersScanBDRegionDic is not assigned here.
            List<ScanBoardRegionInfo> alllist = GetAllDispalyScanBDInfo(screenInfoList);

            SendersScanBDRegion sendersScanBDRegion = new SendersScanBDRegion();
            if (alllist != null)
            {
                sendersScanBDRegion.SendersScanBDRegionDic = new Dictionary<byte, SendersScanBDRegionOfDVI>();

                // Groups by SenderIndex; a sender only gets an entry if at least one of its DVIs
                // has scan boards.
                var group = alllist.GroupBy(oneScanner => oneScanner.SenderIndex);
                if (group != null && group.Count() != 0)
                {
                    foreach (var item in group)
                    {
                        SendersScanBDRegionOfDVI sendersScanBDRegionsOfDVI = GetOneSenderScanBDRegionsOfDVI(item.ToList());
                        if (sendersScanBDRegionsOfDVI != null && sendersScanBDRegionsOfDVI.SendersScanBDRegionDic != null && sendersScanBDRegionsOfDVI.SendersScanBDRegionDic.Count != 0)
                        {
                            sendersScanBDRegion.SendersScanBDRegionDic.Add(item.Key, sendersScanBDRegionsOfDVI);
                        }
                    }
                }
            }
            return sendersScanBDRegion;
        }

        /// <summary>
        /// 一个发送卡各个口进入区域扫描板区域信息对象
        /// </summary>
        /// <param name="scanBoardRegionInfos"></param>
        /// <returns></returns>
        private SendersScanBDRegionOfDVI GetOneSenderScanBDRegionsOfDVI(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            { return null; }

            SendersScanBDRegionOfDVI sendersScanBDRegionsOfDVI = new SendersScanBDRegionOfDVI();
            sendersScanBDRegionsOfDVI.SendersScanBDRegionDic = new Dictionary<byte, OneSenderScanBDRegionOfPort>();
            // Second level: this sender's boards grouped by DVIIndex, each group becoming a
            // dictionary of ports.
            var group = scanBoardRegionInfos.GroupBy(onePort => onePort.DVIIndex);
            if (group != null && group.Count() != 0)
            {
                foreach (var item in group)
                {
                    OneSenderScanBDRegionOfPort portScanBDsRegion = GetOnePortScanBDsRegionsOfPort(item.ToList());
                    if (portScanBDsRegion != null && portScanBDsRegion.OneSenderScanBDRegionsDic != null && portScanBDsRegion.OneSenderScanBDRegionsDic.Count != 0)
                    {
                        sendersScanBDRegionsOfDVI.SendersScanBDRegionDic.Add(item.Key, portScanBDsRegion);
                    }
                }
            }

            // UpData is called after all DVI entries are added, even when none were, so the node's
            // derived data reflects its final children.
            sendersScanBDRegionsOfDVI.UpData();

            return sendersScanBDRegionsOfDVI;
        }

        /// <summary>
        /// 一个发送卡一个口进入区域扫描板区域信息对象
        /// </summary>
        /// <param name="scanBoardRegionInfos"></param>
        /// <returns></returns>
        private OneSenderScanBDRegionOfPort GetOnePortScanBDsRegionsOfPort(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            { return null; }

             OneSenderScanBDRegionOfPort oneSenderScanBDRegionOfPort = new OneSenderScanBDRegionOfPort();
             oneSenderScanBDRegionOfPort.OneSenderScanBDRegionsDic = new Dictionary<byte, ScanBDOfOneRegion>();

             // Third level: one DVI's boards grouped by PortIndex.
             var group = scanBoardRegionInfos.GroupBy(onePort => onePort.PortIndex);
             if (group != null && group.Count() != 0)
             {
                 foreach (var item in group)
                 {
                     ScanBDOfOneRegion scanBDsRegion = GetOnePortScanBDsRegions(item.ToList());
                     if (scanBDsRegion != null && scanBDsRegion.OnePortScanBDRegions != null && scanBDsRegion.OnePortScanBDRegions.Count != 0)
                     {
                         oneSenderScanBDRegionOfPort.OneSenderScanBDRegionsDic.Add(item.Key, scanBDsRegion);
                     }

                 }
             }

             oneSenderScanBDRegionOfPort.UpData();

             return oneSenderScanBDRegionOfPort;
        }

        /// <summary>
        /// 一个发送卡一个口 进入区域扫描板区域信息对象
        /// </summary>
        /// <param name="scanBoardRegionInfos"></param>
        /// <returns></returns>
        private ScanBDOfOneRegion GetOnePortScanBDsRegions(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            { return null; }

            // The projection is deferred, so Count() and ToList() each run it and create
            // OneScanBDRegion objects; the list that is stored comes from ToList().
            var thisPortScanBDsRegionInfos = from oneScanBD in scanBoardRegionInfos select new OneScanBDRegion(oneScanBD);

            if (thisPortScanBDsRegionInfos == null || thisPortScanBDsRegionInfos.Count() == 0)
            {
                return null;
            }

            ScanBDOfOneRegion scanBDOfOneRegion = new ScanBDOfOneRegion();
            scanBDOfOneRegion.OnePortScanBDRegions = thisPortScanBDsRegionInfos.ToList();

            // UpData runs only after OnePortScanBDRegions is set.
            scanBDOfOneRegion.UpData();

            return scanBDOfOneRegion;
        }

        /// <summary>
        /// 获取屏内所有扫描板信息
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetAllDispalyScanBDInfo(List<ILEDDisplayInfo> screenInfoList)
        {
            if (screenInfoList == null || screenInfoList.Count == 0)
            { return null; }

            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();

            // Displays are concatenated in list order; a display that yields null or no boards
            // adds nothing.
            screenInfoList.ForEach(oneDis =>
            {
                List<ScanBoardRegionInfo> list2 = GetOneDispalyScanBDInfo(oneDis);
                if (list2 != null && list2.Count != 0)
                {
                    list.AddRange(list2);
                }
            });

            return list;
        }

        /// <summary>
        /// 获取一个屏幕中所有的扫描板
        /// </summary>
        /// <param name="lEDDisplayInfo">屏幕的所有数据，以屏幕为单位的数据结构</param>
        /// <returns>
        /// 从屏幕的左上角，横向/即DVI列宽最小依次获取所有的左上角的扫描板，
        /// 然后再递增获取每个DVI内，列高最小列里的各个扫描板，
        /// 然后再递增获取每个DVI的第二列的各个扫描板，
        /// </returns>
        public  List<ScanBoardRegionInfo> GetOneDispalyScanBDInfo(ILEDDisplayInfo lEDDisplayInfo)
        {
            if (lEDDisplayInfo == null)
            {
                return null;
            }
            List<ScanBoardRegionInfo> scanBoardRegionInfos = new List<ScanBoardRegionInfo>();

            // Only StandardLEDDisplayInfo and ComplexLEDDisplayInfo contribute boards; any other
            // implementation yields an empty list, not null.
            if (lEDDisplayInfo is StandardLEDDisplayInfo)
            {
                StandardLEDDisplayInfo standardLEDDisplayInfo = lEDDisplayInfo as StandardLEDDisplayInfo;
                // Standard displays are read column by column: the outer loop goes over columns,
                // the inner loop over rows, and the indexer takes the column first. With 2 columns
                // and 3 rows the order is [0,0], [0,1], [0,2], [1,0], [1,1], [1,2].
                for (int j = 0; j < standardLEDDisplayInfo.ScanBoardCols; j++)
                {
                    for (int i = 0; i < standardLEDDisplayInfo.ScanBoardRows; i++)
                    {
                        ScanBoardRegionInfo scanBoardRegionInfo = standardLEDDisplayInfo[j, i];
                        scanBoardRegionInfos.Add(scanBoardRegionInfo);
                    }
                }
            }

            if (lEDDisplayInfo is ComplexLEDDisplayInfo)
            {
                ComplexLEDDisplayInfo complexDisplayInfo = lEDDisplayInfo as ComplexLEDDisplayInfo;
                // Complex displays are read by flat index from 0 to ScannerCount - 1.
                for (int i = 0; i < complexDisplayInfo.ScannerCount; i++)
                {
                    ScanBoardRegionInfo scanBoardRegionInfo = complexDisplayInfo[i];
                    scanBoardRegionInfos.Add(scanBoardRegionInfo);
                }
            }

            return scanBoardRegionInfos;
        }
        #endregion
    }
}
