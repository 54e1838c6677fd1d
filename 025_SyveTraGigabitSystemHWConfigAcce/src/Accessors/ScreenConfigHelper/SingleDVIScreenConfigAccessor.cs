/*
 * Writes the layout of one-DVI-output screens to sender hardware. SendScreenInfoToHW runs a fixed
 * pipeline: it measures each sender's per-DVI scan-board extent, asks the helpers for scan-board,
 * DVI and port regions, and collects each screen's configured DVI offsets. It then shifts each DVI
 * origin by the measured minimum and moves each standard screen's X/Y to its smallest resulting
 * DVI origin. Finally it builds port, DVI and port-of-DVI write packages and sends them in that
 * order, stopping at the first failed reply. Several steps cast the injected interfaces to
 * concrete helper types, so only those implementations work here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;
using Nova.Lct.Framework.Common;
using Nova.Message.Common;
using Lct = Nova.Lct;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 1对1 或 1对N的单DVI口输出时所使用的对象
    /// </summary>
    public class SingleDVIScreenConfigAccessor : ScreenConfigAccessorBase
    {
        #region 构造方法
        /// <summary>
        ///查看每个屏的扫描板位置信息
        /// </summary>
        /// <param name="scanBDRegionHelper">由1对1 或 1对N的单DVI口输出时使用的获取扫描板位置信息的对象</param>
        /// <param name="dVIRegionHelper">由1对1 或 1对N的单DVI口输出时使用的获取网口带的图像位置信息的对象</param>
        /// <param name="portRegionHelper">由1对1 或 1对N的单DVI口输出时使用的获取网口带的扫描板位置信息的对象</param>
        /// <param name="getPackageHelper">由1对1 或 1对N的单DVI口输出时使用的或者类型转换的对象</param>
        public SingleDVIScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper,
                                             IGetPackageHelper getPackageHelper)
            : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper)

        {
        }
        #endregion
        #region 实现父类方法
        /// <summary>
        /// 配置屏指令
        /// </summary>
        /// <param name="screenInfoList">所有的显示屏信息</param>
        /// <param name="senderReduInfoList">冗余信息</param>
        internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Returns true only when every built package gets a Success reply. Any exception,
            // including an InvalidCastException from the helper casts, is logged and yields false.
            // The order matters: offsets and deviations are gathered before
            // SetILEDDisplayInfoXandY overwrites the screens' X/Y. CorrectSingleDVISenderDviRegion
            // must also run before SetILEDDisplayInfoXandY and GetDVIRegionsWriteDatas, which both
            // receive the corrected DVI region.
            try
            {
                //获取每个发送卡的x,y偏移
                Dictionary<byte, SenderDVIScreenOffset> sendersDVIOffset = GetSenderDVIScreenOffset(screenInfoList);

                //根据所有的screeninfo和profile返回所有屏的扫描板位置信息 
                SendersScanBDRegion sendersScanBDRegion = _scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);

                //根据扫描板区域得到网口内每个DVI负责多少
                SingleDVISendersDviRegion sendersDviRegion = ((SingleDVISendersDviRegion)((NormalDVIRegionHelper)_dVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion, senderReduInfoList));

                //根据扫描板区域得到每个网口带的扫描板信息
                SendersPortRegionBase sendersPortRegion = ((NormalPortRegionHelper)_portRegionHelper).GetSendersPortRegion(sendersScanBDRegion, senderReduInfoList);

                //根据DVI获得对每个DVI获得设置的位置信息
                Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic = GetDVIDeviationInfoDic(screenInfoList);

                //修正DVI偏移
                CorrectSingleDVISenderDviRegion(ref sendersDviRegion, sendersDVIOffset);

                //修正ILEDInfo的位置
                SetILEDDisplayInfoXandY(screenInfoList, dVIDeviationInfoDic, sendersDviRegion);
                //得到每个屏网口宽高,起始位置等信息
                List<PackageRequestWriteData> portWriteInfos = _getPackageHelper.GetportInfoWriteDatas(_com, sendersPortRegion, senderReduInfoList);
                //得到偏置信息
                List<PackageRequestWriteData> dVIWriteInfos = ((E8000GetPackageHelper)_getPackageHelper).GetDVIRegionsWriteDatas(_com, _isSend3D1600Height, sendersDviRegion, dVIDeviationInfoDic, senderReduInfoList);
                //临时使用 10G口用
                List<PackageRequestWriteData> setPortOfDVIWriteInfo = ((E8000GetPackageHelper)_getPackageHelper).GetSetPortOfDVI(_com, sendersScanBDRegion, senderReduInfoList);

                // Null or empty package lists are skipped, so one category producing nothing does
                // not stop the others from being sent.
                List<PackageRequestWriteData> writeInfos = new List<PackageRequestWriteData>();
                if (portWriteInfos != null && portWriteInfos.Count != 0)
                {
                    writeInfos.AddRange(portWriteInfos);
                }
                if (dVIWriteInfos != null && dVIWriteInfos.Count != 0)
                {
                    writeInfos.AddRange(dVIWriteInfos);
                }
                if (setPortOfDVIWriteInfo != null && setPortOfDVIWriteInfo.Count != 0)
                {
                    writeInfos.AddRange(setPortOfDVIWriteInfo);
                }

                // Packages go out one at a time through CommonMethod.SendPackage; at the first
                // non-Success reply the method returns false, the remaining packages are not sent,
                // and those already sent are not resent or undone here.
                if (writeInfos != null && writeInfos.Count > 0)
                {
                    for (int i = 0; i < writeInfos.Count; i++)
                    {
                        PackageBase request = writeInfos[i];
                        if (CommonMethod.SendPackage(SoftwareSystemType.LEDController, request).ReplyPackageResult != Lct.Framework.Common.ReplyPackageResult.Success)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 得到每个发送卡的x,y偏移
        /// </summary>
        public Dictionary<byte, SenderDVIScreenOffset> GetSenderDVIScreenOffset(List<ILEDDisplayInfo> screenInfoList)
        {
            // Builds a map from sender index to DVI index to the bounds of scan-board origins. For
            // each screen, its boards are grouped by DVIIndex; X1/Y1 get the smallest board X/Y
            // and X2/Y2 the largest board X/Y. For example, boards at (128,0), (256,0) and
            // (128,64) on DVI 0 of sender 1 give X1=128, Y1=0, X2=256, Y2=64. Screens with no
            // boards are skipped, and the cast requires the scan-board helper to be a
            // NormalScanBDRegionHelper.
            Dictionary<byte, SenderDVIScreenOffset> result = new Dictionary<byte, SenderDVIScreenOffset>();
            foreach (ILEDDisplayInfo oneScreenInfo in screenInfoList)
            {
                List<ScanBoardRegionInfo> bDInfos = ((NormalScanBDRegionHelper)_scanBDRegionHelper).GetOneDispalyScanBDInfo(oneScreenInfo);
                if (bDInfos == null || bDInfos.Count <= 0)
                {
                    continue;
                }
                IEnumerable<IGrouping<byte, ScanBoardRegionInfo>> oneParts = bDInfos.GroupBy((oneScanner) => { return oneScanner.DVIIndex; });
                if (oneParts == null || oneParts.Count() == 0)
                {
                    continue;
                }
                foreach (IGrouping<byte, ScanBoardRegionInfo> onePart in oneParts)
                {
                    byte dviIndex = onePart.Key;
                    // minX/minY start from the group's first board; maxX/maxY start at 0, which
                    // every ushort value reaches or exceeds.
                    ushort minX = onePart.ElementAt(0).X;
                    ushort minY = onePart.ElementAt(0).Y;
                    ushort maxX = 0;
                    ushort maxY = 0;
                    List<byte> senderIndexs = new List<byte>();
                    foreach (ScanBoardRegionInfo evrryScan in onePart)
                    {
                        // Sender index 255 is left out, so a group whose boards all use 255
                        // records nothing; each other sender is listed once.
                        if (evrryScan.SenderIndex != 255 && !senderIndexs.Contains(evrryScan.SenderIndex))
                        {
                            senderIndexs.Add(evrryScan.SenderIndex);
                        }
                        //寻找x,y的最小值
                        if (minX > evrryScan.X)
                        {
                            minX = evrryScan.X;
                        }
                        if (minY > evrryScan.Y)
                        {
                            minY = evrryScan.Y;
                        }
                        if (maxX < evrryScan.X)
                        {
                            maxX = evrryScan.X;
                        }
                        if (maxY < evrryScan.Y)
                        {
                            maxY = evrryScan.Y;
                        }
                    }
                    // Every sender found on this DVI gets the same bounds. When a later screen
                    // hits an existing sender/DVI pair, its bounds replace the earlier ones
                    // instead of being merged with them.
                    foreach (byte senderIndex in senderIndexs)
                    {
                        if (result.ContainsKey(senderIndex))
                        {
                            if (result[senderIndex].DVIRegions.ContainsKey(dviIndex))
                            {
                                result[senderIndex].DVIRegions[dviIndex].X1 = minX;
                                result[senderIndex].DVIRegions[dviIndex].Y1 = minY;
                                result[senderIndex].DVIRegions[dviIndex].X2 = maxX;
                                result[senderIndex].DVIRegions[dviIndex].Y2 = maxY;
                            }
                            else
                            {
                                result[senderIndex].DVIRegions.Add(dviIndex, new RegionInfoUpdataBase.Region
                                {
                                    X1 = minX,
                                    Y1 = minY,
                                    X2 = maxX,
                                    Y2 = maxY
                                });
                            }
                        }
                        else
                        {
                            result.Add(senderIndex, new SenderDVIScreenOffset { SenderIndex = senderIndex });
                            result[senderIndex].DVIRegions.Add(dviIndex, new RegionInfoUpdataBase.Region
                            {
                                X1 = minX,
                                Y1 = minY,
                                X2 = maxX,
                                Y2 = maxY
                            });
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 根据每个发送卡的x,y偏移修正DVI的位置信息
        /// </summary>
        public void CorrectSingleDVISenderDviRegion(ref SingleDVISendersDviRegion desregion, Dictionary<byte, SenderDVIScreenOffset> dvioffsets)
        {
            // A null region is replaced through ref by an empty instance, so the caller gets a
            // non-null object with nothing to correct. For each sender/DVI pair present in both
            // inputs, the measured X1/Y1 is subtracted from the DVI origin; for example,
            // SingleDviX 384 with X1 128 becomes 256. Pairs missing from either side are left as
            // they are.
            if (desregion == null)
            {
                desregion = new SingleDVISendersDviRegion();
            }
            foreach (KeyValuePair<byte, SenderDVIScreenOffset> onedvioffset in dvioffsets)
            {
                if (desregion.SingleDVIsenderDviRegionDic != null && desregion.SingleDVIsenderDviRegionDic.ContainsKey(onedvioffset.Value.SenderIndex))
                {
                    SingleDVISenderDviRegion oneSenderDviRegion = desregion.SingleDVIsenderDviRegionDic[onedvioffset.Value.SenderIndex];
                    foreach (KeyValuePair<byte, RegionInfoUpdataBase.Region> oneDviRegion in onedvioffset.Value.DVIRegions)
                    {
                        if (oneSenderDviRegion.SingleDVIOffsetsDic != null && oneSenderDviRegion.SingleDVIOffsetsDic.ContainsKey(oneDviRegion.Key))
                        {
                            oneSenderDviRegion.SingleDVIOffsetsDic[oneDviRegion.Key].SingleDviX -= oneDviRegion.Value.X1;
                            oneSenderDviRegion.SingleDVIOffsetsDic[oneDviRegion.Key].SingleDviY -= oneDviRegion.Value.Y1;
                        }
                    }
                }
            }
        }
        private void SetILEDDisplayInfoXandY(List<ILEDDisplayInfo> screenInfoList, Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic, SingleDVISendersDviRegion sendersDviRegion)
        {
            // Only StandardLEDDisplayInfo screens are moved; other screen types keep their X/Y.
            // For each distinct sender/DVI pair on the screen, the position is the corrected DVI
            // origin plus the configured deviation, each counted as 0 when absent. The screen then
            // gets the smallest X and the smallest Y over those pairs, taken separately; for
            // example, pairs yielding (266,0) and (0,64) set X=0 and Y=0.
            if (screenInfoList == null || screenInfoList.Count == 0)
            {
                return;
            }
            for (int screenIndex = 0; screenIndex < screenInfoList.Count; screenIndex++)
            {
                if (screenInfoList[screenIndex] is StandardLEDDisplayInfo)
                {
                    // If no pair qualifies, because there are none or all use sender 255, these
                    // starting values set the screen's X and Y to 65535.
                    ushort minX = ushort.MaxValue;
                    ushort minY = ushort.MaxValue;
                    StandardLEDDisplayInfo screen = screenInfoList[screenIndex] as StandardLEDDisplayInfo;
                    List<DVIIndexOfSenderIndex> dVIIndex = GetDVIIndexOfSenderIndex(screen);
                    if (dVIIndex != null && dVIIndex.Count != 0)
                    {
                        for (int index = 0; index < dVIIndex.Count; index++)
                        {
                            if (dVIIndex[index].SenderIndex != 255)
                            {
                                ushort tempX = 0;
                                ushort tempY = 0;
                                if (sendersDviRegion != null && sendersDviRegion.SingleDVIsenderDviRegionDic != null && sendersDviRegion.SingleDVIsenderDviRegionDic.ContainsKey(dVIIndex[index].SenderIndex) && sendersDviRegion.SingleDVIsenderDviRegionDic[dVIIndex[index].SenderIndex].SingleDVIOffsetsDic != null && sendersDviRegion.SingleDVIsenderDviRegionDic[dVIIndex[index].SenderIndex].SingleDVIOffsetsDic.ContainsKey(dVIIndex[index].DVIIndex))
                                {
                                    tempX = sendersDviRegion.SingleDVIsenderDviRegionDic[dVIIndex[index].SenderIndex].SingleDVIOffsetsDic[dVIIndex[index].DVIIndex].SingleDviX;
                                    tempY = sendersDviRegion.SingleDVIsenderDviRegionDic[dVIIndex[index].SenderIndex].SingleDVIOffsetsDic[dVIIndex[index].DVIIndex].SingleDviY;
                                }
                                if (dVIDeviationInfoDic.ContainsKey(dVIIndex[index].SenderIndex) && dVIDeviationInfoDic[dVIIndex[index].SenderIndex] != null && dVIDeviationInfoDic[dVIIndex[index].SenderIndex].ContainsKey(dVIIndex[index].DVIIndex))
                                {
                                    tempX += dVIDeviationInfoDic[dVIIndex[index].SenderIndex][dVIIndex[index].DVIIndex].X;
                                    tempY += dVIDeviationInfoDic[dVIIndex[index].SenderIndex][dVIIndex[index].DVIIndex].Y;
                                }
                                minX = Math.Min(minX, tempX);
                                minY = Math.Min(minY, tempY);
                            }
                        }
                    }
                    screen.X = minX;
                    screen.Y = minY;
                }
            }
        }
        private Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> GetDVIDeviationInfoDic(List<ILEDDisplayInfo> screenInfoList)
        {
            // Collects configured DVI offsets into a map from sender index to DVI index to offset.
            // Standard screens list their pairs through the row/column indexer and complex screens
            // through their scan-board list; other screen types are skipped. Each nonzero
            // DVIOffest entry, keyed by DVI index, is copied to every sender on that DVI, so (0,0)
            // entries never create keys and SetILEDDisplayInfoXandY reads them as 0. A later
            // screen overwrites an earlier one for the same pair, and Point coordinates are cast
            // to ushort.
            Dictionary<byte, Dictionary<byte, DVIDeviationInfo>> dVIDeviationInfoDic = new Dictionary<byte, Dictionary<byte, DVIDeviationInfo>>();
            for (int i = 0; i < screenInfoList.Count; i++)
            {
                Dictionary<int, Point> dVIOffest = null;
                List<DVIIndexOfSenderIndex> dVIIndex = null;
                StandardLEDDisplayInfo standardLEDDisplayInfo = screenInfoList[i] as StandardLEDDisplayInfo;
                ComplexLEDDisplayInfo complexLEDDisplayInfo = screenInfoList[i] as ComplexLEDDisplayInfo;
                if (standardLEDDisplayInfo != null)
                {
                    dVIIndex = GetDVIIndexOfSenderIndex(standardLEDDisplayInfo);
                    dVIOffest = standardLEDDisplayInfo.DVIOffest;
                }
                else if (complexLEDDisplayInfo != null)
                {
                    dVIIndex = GetDVIIndexOfSenderIndexFromScanners(complexLEDDisplayInfo.ScanBoardRegionInfoList);
                    dVIOffest = complexLEDDisplayInfo.DVIOffest;
                }
                else
                {
                    continue;
                }
                if (dVIIndex != null && dVIOffest != null)
                {
                    foreach (KeyValuePair<int, Point> oneOffest in dVIOffest)
                    {
                        if (oneOffest.Value.X == 0 && oneOffest.Value.Y == 0)
                        {
                            continue;
                        }
                        // Compares the int offset key with the byte DVI index; a key that matches
                        // no board's DVI adds nothing.
                        List<DVIIndexOfSenderIndex> source = dVIIndex.FindAll((DVIIndexOfSenderIndex w1) => w1.DVIIndex == oneOffest.Key);
                        if (source != null && source.Count != 0)
                        {
                            source.ForEach(delegate (DVIIndexOfSenderIndex w)
                            {
                                if (!dVIDeviationInfoDic.ContainsKey(w.SenderIndex))
                                {
                                    dVIDeviationInfoDic.Add(w.SenderIndex, new Dictionary<byte, DVIDeviationInfo>());
                                }
                                if (dVIDeviationInfoDic[w.SenderIndex].ContainsKey(w.DVIIndex))
                                {
                                    dVIDeviationInfoDic[w.SenderIndex][w.DVIIndex] = new DVIDeviationInfo((ushort)oneOffest.Value.X, (ushort)oneOffest.Value.Y);
                                }
                                else
                                {
                                    dVIDeviationInfoDic[w.SenderIndex].Add(w.DVIIndex, new DVIDeviationInfo((ushort)oneOffest.Value.X, (ushort)oneOffest.Value.Y));
                                }
                            });
                        }
                    }
                }
            }
            return dVIDeviationInfoDic;
        }

        /// <summary>
        /// 根据屏信息获取这个屏包含的发送卡号扫描板索引信息
        /// </summary>
        private List<DVIIndexOfSenderIndex> GetDVIIndexOfSenderIndex(StandardLEDDisplayInfo standardLEDDisplayInfo)
        {
            // Reads every board through the indexer [column, row] over ScanBoardCols by
            // ScanBoardRows, then reduces them to distinct pairs; a null screen yields null, which
            // callers treat as having no pairs.
            if (standardLEDDisplayInfo == null)
            {
                return null;
            }
            List<ScanBoardRegionInfo> scanBoardRegionInfos = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < standardLEDDisplayInfo.ScanBoardCols; i++)
            {
                for (int j = 0; j < standardLEDDisplayInfo.ScanBoardRows; j++)
                {
                    scanBoardRegionInfos.Add(standardLEDDisplayInfo[i, j]);
                }
            }
            return GetDVIIndexOfSenderIndexFromScanners(scanBoardRegionInfos);
        }

        /// <summary>
        /// 根据扫描板信息获取这个扫描板信息包含的发送卡号扫描板索引信息
        /// </summary>
        private List<DVIIndexOfSenderIndex> GetDVIIndexOfSenderIndexFromScanners(List<ScanBoardRegionInfo> scanBoardRegionInfos)
        {
            if (scanBoardRegionInfos == null)
            {
                return null;
            }
            // Distinct uses the struct's field-wise equality, so boards that share a sender and
            // DVI index collapse to one pair; pairs with sender 255 are kept here, and
            // SetILEDDisplayInfoXandY skips them.
            return scanBoardRegionInfos.Select((ScanBoardRegionInfo w) => new DVIIndexOfSenderIndex(w.SenderIndex, w.DVIIndex)).Distinct().ToList();
        }
        #endregion
    }
}
