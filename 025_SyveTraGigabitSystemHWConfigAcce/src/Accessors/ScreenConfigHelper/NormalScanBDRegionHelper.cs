/*
 * Flattens every scan board of the given displays into one list and groups it three levels deep:
 * by sender index, then DVI index, then port index, producing a SendersScanBDRegion.
 * GetSendersScanBDRegion handles the top level, and each private builder handles the level below
 * it, calling UpData on its object once that object is filled. At every level, groups that produce
 * nothing are dropped, so a sender with no usable ports does not appear. The public
 * GetOneDispalyScanBDInfo expands one display, handling both the standard grid type and the
 * complex type.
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
    /// 各发送卡扫描板区域帮助者
    /// </summary>
    class NormalScanBDRegionHelper : IScanBDRegionHelper
    {
        #region IScanBDRegionHelper 成员
        /// <summary>
        /// With a null or empty screen list, the returned object keeps whatever
        /// SendersScanBDRegionDic its constructor gives it. Otherwise that dictionary is replaced
        /// and filled per sender. Group keys are distinct, so Add never sees a duplicate key.
        /// </summary>
        public SendersScanBDRegion GetSendersScanBDRegion(List<ILEDDisplayInfo> screenInfoList)
        {
            List<ScanBoardRegionInfo> allScreenScanBDInfoList = GetAllDispalyScanBDInfo(screenInfoList);
            SendersScanBDRegion sendersScanBDRegion = new SendersScanBDRegion();
            if (allScreenScanBDInfoList != null)
            {
                sendersScanBDRegion.SendersScanBDRegionDic = new Dictionary<byte, SendersScanBDRegionOfDVI>();

                // The query is deferred, so Count() and the foreach below each run the grouping
                // over the list.
                var groupBySender =
                     from oneScanner in allScreenScanBDInfoList
                     group oneScanner by oneScanner.SenderIndex into OneSenderScanBDInfoList
                     select OneSenderScanBDInfoList;
                if (groupBySender != null && groupBySender.Count() != 0)
                {
                    foreach (var item in groupBySender)
                    {
                        //item 为一张卡的所有信息系列
                        //获取一个发送卡的扫描板区域信息
                        SendersScanBDRegionOfDVI oneSenderInfo = GetOneSenderScanBDRegionsOfDVI(item.ToList());
                        //添加数据
                        if (oneSenderInfo != null && oneSenderInfo.SendersScanBDRegionDic != null && oneSenderInfo.SendersScanBDRegionDic.Count != 0)
                        {
                            sendersScanBDRegion.SendersScanBDRegionDic.Add(item.Key, oneSenderInfo);
                        }
                    }
                }
            }

            return sendersScanBDRegion;
        }

        /// <summary>
        /// Receives all boards of one sender, groups them by DVI index, and keys the result by that
        /// index.
        /// </summary>
        private SendersScanBDRegionOfDVI GetOneSenderScanBDRegionsOfDVI(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            {
                return null;
            }

            SendersScanBDRegionOfDVI allOneSenderToScanBDRegions = new SendersScanBDRegionOfDVI();
            allOneSenderToScanBDRegions.SendersScanBDRegionDic = new Dictionary<byte, OneSenderScanBDRegionOfPort>();

            var groupByDVIindex = from onePort in scanBoardRegionInfos
                                  group onePort by onePort.DVIIndex into OneDVIScanBDInfoList
                                  select OneDVIScanBDInfoList;
            if (groupByDVIindex != null && groupByDVIindex.Count() != 0)
            {
                //循环一路DVI的数据
                foreach (var item in groupByDVIindex)
                {
                    //item所有同一DVI的扫描扳 不同端口的数据
                    OneSenderScanBDRegionOfPort onePortOfScanBDs = GetOnePortScanBDsRegionsOfPort(item.ToList());

                    if (onePortOfScanBDs != null && onePortOfScanBDs.OneSenderScanBDRegionsDic != null && onePortOfScanBDs.OneSenderScanBDRegionsDic.Count != 0)
                    {
                        allOneSenderToScanBDRegions.SendersScanBDRegionDic.Add(item.Key, onePortOfScanBDs);
                    }
                }
            }

            // UpData is called after the DVI dictionary is complete, even when it stayed empty.
            allOneSenderToScanBDRegions.UpData();
            return allOneSenderToScanBDRegions;
        }

        

        /// <summary>
        /// Receives the boards of one sender and one DVI and groups them by port index, producing
        /// one ScanBDOfOneRegion per port. The port helper later reads region_Valid from the object
        /// built here.
        /// </summary>
        private OneSenderScanBDRegionOfPort GetOnePortScanBDsRegionsOfPort(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            {
                return null;
            }


            OneSenderScanBDRegionOfPort onePortOfScanBDsRegion = new OneSenderScanBDRegionOfPort();
            onePortOfScanBDsRegion.OneSenderScanBDRegionsDic = new Dictionary<byte, ScanBDOfOneRegion>();

            var groupByPort = from onePort in scanBoardRegionInfos
                              group onePort by onePort.PortIndex into OnePortScanBDInfoList
                              select OnePortScanBDInfoList;
            if (groupByPort != null && groupByPort.Count() != 0)
            {
                foreach (var item in groupByPort)
                {
                    ScanBDOfOneRegion onePortScanBDsRegion = GetOnePortScanBDsRegions(item.ToList());

                    if (onePortScanBDsRegion != null && onePortScanBDsRegion.OnePortScanBDRegions != null && onePortScanBDsRegion.OnePortScanBDRegions.Count != 0)
                    {
                        onePortOfScanBDsRegion.OneSenderScanBDRegionsDic.Add(item.Key, onePortScanBDsRegion);
                    }
                }
            }

            // UpData is called only after every port group has been added.
            onePortOfScanBDsRegion.UpData();
            return onePortOfScanBDsRegion;
        }

        /// <summary>
        /// Wraps each board in a OneScanBDRegion, keeping input order. The length of this list
        /// becomes the port's ScanBDCount in the port helper.
        /// </summary>
        private ScanBDOfOneRegion GetOnePortScanBDsRegions(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null || scanBoardRegionInfos.Count == 0)
            {
                return null;
            }

            var allScanBDregions =
                from oneScanBD in scanBoardRegionInfos
                select new OneScanBDRegion(oneScanBD);

            if (allScanBDregions == null || allScanBDregions.Count() == 0)
            {
                return null;
            }

            ScanBDOfOneRegion onePortScanBDsRegion = new ScanBDOfOneRegion() 
            { 
                OnePortScanBDRegions = allScanBDregions.ToList() 
            };
            // UpData is called after OnePortScanBDRegions is assigned.
            onePortScanBDsRegion.UpData();
            return onePortScanBDsRegion;
        }
        #endregion

        /// <summary>
        /// 获取全屏扫描板信息
        /// </summary>
        /// <param name="screenInfoList">参加运算的屏信息</param>
        /// <returns></returns>
        private List<ScanBoardRegionInfo> GetAllDispalyScanBDInfo(List<ILEDDisplayInfo> screenInfoList)
        {
            // Returns null only for a null or empty screen list. Displays that yield no boards are
            // skipped, so the result can still be an empty list.
            if (screenInfoList == null || screenInfoList.Count == 0)
            {
                return null;
            }

            List<ScanBoardRegionInfo> allScandBDInfoList = new List<ScanBoardRegionInfo>();

            screenInfoList.ForEach(oneDis =>
            {
                List<ScanBoardRegionInfo> oneDisRegionInfoList = GetOneDispalyScanBDInfo(oneDis);
                if (null != oneDisRegionInfoList && oneDisRegionInfoList.Count != 0)
                {
                    allScandBDInfoList.AddRange(oneDisRegionInfoList);
                }
            });

            return allScandBDInfoList;
        }

        /// <summary>
        /// 获取一个屏的扫描板信息
        /// </summary>
        /// <param name="lEDDisplayInfo">屏信息</param>
        /// <returns></returns>
        public List<ScanBoardRegionInfo> GetOneDispalyScanBDInfo(ILEDDisplayInfo lEDDisplayInfo)
        {
            // A display that is neither StandardLEDDisplayInfo nor ComplexLEDDisplayInfo yields an
            // empty list, not null.
            if (lEDDisplayInfo == null)
            {
                return null;
            }

            List<ScanBoardRegionInfo> displayScandBDInfo = new List<ScanBoardRegionInfo>();

            if (lEDDisplayInfo is StandardLEDDisplayInfo)
            {
                StandardLEDDisplayInfo standardLEDDisplayInfo = lEDDisplayInfo as StandardLEDDisplayInfo;
                //循环列
                for (int c = 0; c < standardLEDDisplayInfo.ScanBoardCols; c++)
                {
                    //循环行
                    for (int r = 0; r < standardLEDDisplayInfo.ScanBoardRows; r++)
                    {
                        // Boards are added column by column. In a grid of 2 columns and 3 rows,
                        // the order is [0,0], [0,1], [0,2], [1,0], [1,1], [1,2]. Whatever the
                        // indexer returns is added without a null check.
                        var oneScanBDInfo = standardLEDDisplayInfo[c, r];
                        displayScandBDInfo.Add(oneScanBDInfo);
                    }
                }
            }
            if (lEDDisplayInfo is ComplexLEDDisplayInfo)
            {
                ComplexLEDDisplayInfo complexLEDDisplayInfo = lEDDisplayInfo as ComplexLEDDisplayInfo;

                // Complex displays are read by flat index, from 0 to ScannerCount minus 1.
                for (int r = 0; r < complexLEDDisplayInfo.ScannerCount; r++)
                {
                    var oneScanBDInfo = complexLEDDisplayInfo[r];
                    displayScandBDInfo.Add(oneScanBDInfo);
                }
            }

            return displayScandBDInfo;
        }
    }
}
