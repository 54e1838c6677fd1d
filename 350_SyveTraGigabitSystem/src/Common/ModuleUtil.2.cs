/*
 * Converts a regular LED module description into the irregular form, where each data group, scan
 * line and point-table position gets its own explicit screen coordinate. The public entry works on
 * a clone: it reads the active data groups from DataGroupSequence, sizes the per-group chip-count
 * pairs and a flat IrregularPointInfo table whose entries all start at the virtual coordinate,
 * then derives per-scan-line point lists from the point table and writes them into that table. The
 * per-scan-line lists come from getPointsPerScan, which picks one of three calculators by driver
 * chip type and by whether NewScanABCDCode passes CustomTransform's check. The steps share state
 * only through the clone's fields, so the table must exist before it is filled.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Static helpers with no instance state; each call reads and writes only the module passed to
    /// it.
    /// </summary>
    public class ModuleUtil
    {
        #region 公共函数
        /// <summary>
        /// Coordinate given to every IrregularPointInfo when it is created; entries that
        /// initIrregularPointInfoArray never reaches, such as 255/255 holes in the point table,
        /// keep (-1, -1).
        /// </summary>
        public const int VIRTUAL_POINT_X = -1;
        public const int VIRTUAL_POINT_Y = -1;

        /// <summary>
        /// Returns a module in irregular form. An input already marked irregular comes back as the
        /// same instance; otherwise all changes go to the object returned by Clone, which is marked
        /// with IsIrregular 1 and returned.
        /// </summary>
        public static LEDModuleProperty ConvertRegularModuleToIrRegularModule(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty.IsIrregular == 1)
            {
                return moduleProperty;
            }
            LEDModuleProperty moduleProperty1 = (LEDModuleProperty)moduleProperty.Clone();
            moduleProperty1.IsIrregular = 1;
            // The steps run in this order because each reads what the previous left on the clone:
            // the group list sizes the pair array and the point table, and
            // initIrregularPointInfoArray can only fill entries that setIrregularPointInfoArray
            // already created.
            byte[] bDataGroupArr = parseDataGroup(moduleProperty1);
            setDataGroupDriverChipNumPairArray(moduleProperty1, bDataGroupArr);
            setIrregularPointInfoArray(moduleProperty1, bDataGroupArr.Length);
            // scanPointsList[j] holds the coordinates of scan line j in point-table order; it is
            // empty when the point table has no real points or no scan layout is found, in which
            // case every entry keeps the virtual coordinate.
            List<List<Point>> scanPointsList = getDataGroupPointDirtributeRegular(moduleProperty1);
            initIrregularPointInfoArray(moduleProperty1, bDataGroupArr, scanPointsList);
            return moduleProperty1;
        }
        #endregion


        #region 私有函数
        /// <summary>
        /// Takes the first DataGroup bytes of DataGroupSequence, capped at the sequence length:
        /// DataGroup 8 with a 4-byte sequence gives 4 bytes. A DataGroup of zero yields an empty
        /// array, which leaves the pair array and point table empty too.
        /// </summary>
        private static byte[] parseDataGroup(LEDModuleProperty moduleProperty)
        {
            int DataGroup = moduleProperty.DataGroup;
            if (DataGroup > moduleProperty.DataGroupSequence.Length)
            {
                DataGroup = moduleProperty.DataGroupSequence.Length;
            }
            byte[] bDataGroupArr = new byte[DataGroup];
            for (int i = 0; i < DataGroup; i++)
            {
                bDataGroupArr[i] = moduleProperty.DataGroupSequence[i];
            }
            return bDataGroupArr;
        }
        /// <summary>
        /// Creates one pair per entry of bDataGroupArr, in the same order, holding the group byte
        /// from the sequence and TotalPointInTable as its DriverChipNum.
        /// </summary>
        private static void setDataGroupDriverChipNumPairArray(LEDModuleProperty moduleProperty, byte[] bDataGroupArr)
        {
            moduleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[bDataGroupArr.Length];
            for (int i = 0; i < bDataGroupArr.Length; i++)
            {
                IrregularDataGroupDriverChipNumPair driverChipNumPair = new IrregularDataGroupDriverChipNumPair();
                driverChipNumPair.DataGroup = bDataGroupArr[i];
                driverChipNumPair.DriverChipNum = moduleProperty.TotalPointInTable;
                moduleProperty.DataGroupDriverChipNumPairArray[i] = driverChipNumPair;
            }
        }
        /// <summary>
        /// Builds the flat table of nDataGroup × scan count × TotalPointInTable entries, ordered by
        /// group, then scan line, then position, all at the virtual coordinate; 2 groups, a
        /// ScanType of 4 and 16 points give 2 × 4 × 16 = 128 entries. DG holds the loop index
        /// 0..nDataGroup-1, not the byte from DataGroupSequence.
        /// </summary>
        private static void setIrregularPointInfoArray(LEDModuleProperty moduleProperty, int nDataGroup)
        {
            List<IrregularPointInfo> pointInfoList = new List<IrregularPointInfo>();
            // The raw ScanType value sets the scan count here, while scanPointsList is sized by
            // the calculators; entries whose scan index has no list in scanPointsList keep the
            // virtual coordinate.
            int nScan = (int)moduleProperty.ScanType;
            for (int i = 0; i < nDataGroup; i++)
            {
                for (int j = 0; j < nScan; j++)
                {
                    for (int k = 0; k < moduleProperty.TotalPointInTable; k++)
                    {
                        IrregularPointInfo irPointInfo = new IrregularPointInfo();
                        irPointInfo.DG = i;
                        irPointInfo.Scan = j;
                        irPointInfo.Pos = k;
                        irPointInfo.PointX = VIRTUAL_POINT_X;
                        irPointInfo.PointY = VIRTUAL_POINT_Y;
                        pointInfoList.Add(irPointInfo);
                    }
                }
            }
            // The module's array receives a Clone of each built entry, in the same order.
            moduleProperty.IrregularPointInfoArray = new IrregularPointInfo[pointInfoList.Count];
            for (int i = 0; i < moduleProperty.IrregularPointInfoArray.Length; i++)
            {
                moduleProperty.IrregularPointInfoArray[i] = (IrregularPointInfo)pointInfoList[i].Clone();
            }
        }
        /// <summary>
        /// For each group and each scan line in scanPointsList, walks the TotalPointInTable
        /// positions of the point table and hands the next unused point of that scan line to the
        /// matching entry. Groups after the first are shifted by their start-position difference
        /// from group 0.
        /// </summary>
        private static void initIrregularPointInfoArray(LEDModuleProperty moduleProperty, byte[] bDataGroupArr, List<List<Point>> scanPointsList)
        {
            for (int i = 0; i < bDataGroupArr.Length; i++)
            {
                // Zero for group 0; StartPositionOfDataGroup {0, 16} gives 16 for group 1.
                int sizePointDiff = getStartPositionOfDataGroupDiff(moduleProperty, i);
                for (int j = 0; j < scanPointsList.Count; j++)
                {
                    var scanPoints = scanPointsList[j];
                    // nPointIndex advances only when a coordinate is assigned, so holes don't
                    // consume scan-line points; indexInPointTable restarts for every scan line
                    // because each one reads the same point table from the start.
                    int nPointIndex = 0;
                    int indexInPointTable = 0;
                    for (int k = 0; k < moduleProperty.TotalPointInTable; k++)
                    {
                        Point point = new Point();
                        point.X = moduleProperty.PointTableData[indexInPointTable];
                        point.Y = moduleProperty.PointTableData[indexInPointTable + 1];
                        // A 255/255 pair marks a hole: the position is skipped and its entry keeps
                        // the virtual coordinate.
                        if ((point.X == 255) && (point.Y == 255))
                        {
                            indexInPointTable += 2;
                            continue;
                        }
                        // The lookup key is the group byte from the sequence, the scan index and
                        // the position; an entry is found only where that byte equals one of the
                        // DG indices set by setIrregularPointInfoArray, otherwise the position is
                        // skipped without consuming a point.
                        IrregularPointInfo irPointInfo = getPoint(moduleProperty.IrregularPointInfoArray, bDataGroupArr[i], j, k);
                        if (irPointInfo == null)
                        {
                            indexInPointTable += 2;
                            continue;
                        }
                        irPointInfo.PointX = scanPoints[nPointIndex].X;
                        irPointInfo.PointY = scanPoints[nPointIndex].Y;
                        // With DataDirect_X the groups are stacked along Y, otherwise along X;
                        // with a diff of 16, a group-1 point taken as (5, 2) from its scan line
                        // lands at (5, 18) under DataDirect_X.
                        if (i >= 1)
                        {
                            if (moduleProperty.DataDirectType == DataDirectionType.DataDirect_X)
                            {
                                irPointInfo.PointY += sizePointDiff;
                            }
                            else//默认为横向连接，Y相同
                            {
                                irPointInfo.PointX += sizePointDiff;
                            }
                        }
                        nPointIndex++;
                        indexInPointTable += 2;
                    }
                }
            }
        }
        /// <summary>
        /// Offset of group nIndex's start position from group 0's; StartPositionOfDataGroup needs
        /// at least nIndex + 1 entries.
        /// </summary>
        private static int getStartPositionOfDataGroupDiff(LEDModuleProperty moduleProperty, int nIndex)
        {
            int diff = moduleProperty.StartPositionOfDataGroup[nIndex] - moduleProperty.StartPositionOfDataGroup[0];
            return diff;
        }
        /// <summary>
        /// Linear search returning the first entry with matching group, scan and position, or null;
        /// it runs once per real point, so filling costs table size times point count.
        /// </summary>
        private static IrregularPointInfo getPoint(IrregularPointInfo[] irRegularPointInfoArr, int nDataGroup, int nScan, int nPointIndex)
        {
            foreach (IrregularPointInfo irPointInfo in irRegularPointInfoArr)
            {
                if (irPointInfo.DG == nDataGroup && irPointInfo.Scan == nScan && irPointInfo.Pos == nPointIndex)
                {
                    return irPointInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// Points per driver chip: TotalPointInTable divided by ChannelNumPerChip of the module's
        /// DriverChipType, or by 16 when the type is missing from ChipInherentPropertyDict; 256
        /// points at 16 channels per chip gives 16. Integer division drops any remainder.
        /// </summary>
        private static int getDriverChipNumPerDataGroup(LEDModuleProperty moduleProperty)
        {
            ChipInherentProperty ChipIntrinsicAttributes = new ChipInherentProperty();
            if (!ChipIntrinsicAttributes.ChipInherentPropertyDict.ContainsKey(moduleProperty.DriverChipType))
            {
                return moduleProperty.TotalPointInTable / 16;
            }
            //NOTE:目前要求模组内所有驱动IC型号必须一致
            return moduleProperty.TotalPointInTable / ChipIntrinsicAttributes.ChipInherentPropertyDict[moduleProperty.DriverChipType].ChannelNumPerChip;
        }
        //读点表计算每根扫描线的逻辑点(默认为横向链接模块，屏位置与点表一致)
        private static List<List<Point>> getDataGroupPointDirtributeRegular(LEDModuleProperty moduleProperty)
        {
            // Reads every coordinate pair from PointTableData, ignores 255/255 holes, then expands
            // each real point into one point per scan line and appends the j-th of those to
            // result[j].
            List<List<Point>> result = new List<List<Point>>();
            int numPoints = moduleProperty.TotalPointInTable;
            List<Point> points = new List<Point>();
            for (int index = 0; index < moduleProperty.PointTableData.Length; index += 2)
            {
                Point p = new Point();
                p.X = moduleProperty.PointTableData[index];
                p.Y = moduleProperty.PointTableData[index + 1];
                if (p.X == 255 && p.Y == 255)
                {
                    numPoints--;
                    continue;
                }
                points.Add(p);
            }
            // No real points, or no scan layout for the first point, gives an empty list, so the
            // caller assigns no coordinates.
            if (points.Count == 0)
            {
                return result;
            }
            // The expansion of the first real point decides how many scan-line lists exist.
            List<Point> pointsPerScan = getPointsPerScan(moduleProperty, points[0]);
            if (pointsPerScan == null)
            {
                return result;
            }
            result = new List<List<Point>>();
            for (int i = 0; i < pointsPerScan.Count; i++)
            {
                result.Add(new List<Point>());
            }
            // A point whose expansion returns null is left out of every scan line, so scan lines
            // can hold fewer points than the table has real entries; otherwise result[j] gets the
            // j-th scan line's copy of each point in table order.
            for (int i = 0; i < points.Count; i++)
            {
                List<Point> pointScan = getPointsPerScan(moduleProperty, points[i]);
                if (pointScan == null)
                {
                    continue;
                }
                for (int j = 0; j < pointScan.Count; j++)
                {
                    result[j].Add(pointScan[j]);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据首行首点获取每根扫描线的第一个逻辑点坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private static List<Point> getPointsPerScan(LEDModuleProperty moduleProperty, Point point)
        {
            // LS9960 chips use the overload taking IsSc660 with NewScanABCDCode as the scan lines;
            // other chips use newCaculateNthPointPerScanRegular when
            // CustomTransform.CheckMouduleInfoValid accepts NewScanABCDCode for the scan type and
            // DecType isn't DecodeType2, and the ScanABCDCode calculator otherwise. The bool
            // results are ignored; a failed calculation shows up as a null list.
            List<Point> pointPerScan;
            if (moduleProperty.DriverChipType == ChipType.Chip_LS9960)
            {
                caculateNthPointPerScanRegular(moduleProperty, out pointPerScan, point, true, moduleProperty.NewScanABCDCode);
            }
            else
            {
                if (CustomTransform.CheckMouduleInfoValid(moduleProperty.NewScanABCDCode, moduleProperty.ScanType) && moduleProperty.DecType != DecodeType.DecodeType2)
                {
                    newCaculateNthPointPerScanRegular(moduleProperty, point, out pointPerScan);
                }
                else
                    caculateNthPointPerScanRegular(moduleProperty, point, out pointPerScan);
            }
            return pointPerScan;
        }


        /// <summary>
        /// 根据首行首点，计算异形模块横向级联逻辑矩形每一行的首个点坐标,
        /// </summary>
        /// <param name="ledModule"></param>
        /// <param name="firstScanNthPoint"></param>
        /// <param name="nthPointPerScanList"></param>
        /// <returns></returns>
        private static bool newCaculateNthPointPerScanRegular(LEDModuleProperty ledModule, Point firstScanNthPoint, out List<Point> nthPointPerScanList)
        {
            // Produces the start point of each scan line from the given point. For ScanType up to
            // 128 it looks up a scan-line array from GetModuleScanLineList that matches
            // NewScanABCDCode and turns each code's position into an offset; above 128 it steps
            // one unit per line. Returns false with a null list when the module or its point table
            // is missing or no array matches.
            nthPointPerScanList = null;
            if (ledModule == null || ledModule.PointTableData == null)
            {
                return false;
            }
            List<byte[]> lineLineList = new List<byte[]>();
            int nScanType = (int)ledModule.ScanType;
            if (nScanType <= 128)
            {
                //计算扫描线，典型扫描方式如下
                CustomTransform.GetModuleScanLineList(ref lineLineList);

                byte[] bScanArr = null;
                // Logical scan count, used both as the number of codes compared and as the number
                // of start points produced.
                int nRealScanRepeat = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
                //选择与扫描方式相对应的扫描数组
                foreach (byte[] arr in lineLineList)
                {
                    // An array qualifies when its length equals the logical count or the code
                    // length and it contains each of the first nRealScanRepeat codes; the first
                    // qualifying array in list order wins.
                    if (arr.Length == nRealScanRepeat || arr.Length == ledModule.NewScanABCDCode.Length)
                    {
                        byte[] array = arr;
                        bool bContinue = true;
                        for (int i = 0; i < nRealScanRepeat; i++)
                        {
                            bool bFind = false;
                            for (int j = 0; j < array.Length; j++)
                            {
                                if (array[j] == ledModule.NewScanABCDCode[i])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                bContinue = false;
                                break;
                            }
                        }
                        if (bContinue)
                        {
                            bScanArr = arr;
                            break;
                        }
                    }
                }
                // No array matches the codes, so the scan layout is unknown and the caller gets
                // null.
                if (bScanArr == null)
                {
                    return false;
                }
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }
                //计算上一根扫描线起始点与当前扫描线起始点坐标差
                int[] nDiffArr = new int[bScanArr.Length];
                // Each entry of the chosen array is located among the first nRealScanRepeat codes;
                // its code index minus bias is that scan line's offset from the first, which is
                // fixed at 0. With bias 0, an entry found at code index 2 gives offset 2. index
                // advances only on a match, so unmatched entries leave zeros at the end of
                // nDiffArr.
                int bias = CustomTransform.GetLineBias(true, ledModule.NewScanABCDCode, nRealScanRepeat);
                int index = 0;
                for (int i = 0; i < bScanArr.Length; i++)
                {
                    for (int j = 0; j < nRealScanRepeat; j++)
                    {
                        if (bScanArr[i] == ledModule.NewScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                nDiffArr[index++] = 0;
                            }
                            else
                            {
                                nDiffArr[index++] = j - bias;
                            }
                            break;
                        }
                    }
                }
                //计算每根扫描线第一个点坐标                
                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < nRealScanRepeat; i++)
                {
                    Point p = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + nDiffArr[i]);
                    }
                    else
                    {
                        p = new Point(firstScanNthPoint.X + nDiffArr[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(p);
                }
            }
            else
            {
                //如果是16s,128s,48s等用统一规律的扫描方式，直接计算得到
                nthPointPerScanList = new List<Point>();
                // Above 128 there is no table lookup: line i sits i units from the given point,
                // towards lower coordinates when ScanABCDCode reads as descending. An ascending
                // sequence under DataDirect_X from (3, 5) gives (3, 5), (3, 6), (3, 7) and so on
                // for nScanType lines.
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Same calculation as newCaculateNthPointPerScanRegular, but driven by ScanABCDCode, with
        /// the table from GetInherentScanLineList and the two-argument GetLineBias, and switching
        /// to the stepped layout above 16 instead of 128.
        /// </summary>
        private static bool caculateNthPointPerScanRegular(LEDModuleProperty ledModule, Point firstScanNthPoint, out List<Point> nthPointPerScanList)
        {
            nthPointPerScanList = null;
            if (ledModule == null || ledModule.PointTableData == null)
            {
                return false;
            }
            List<byte[]> lineLineList = new List<byte[]>();
            int nScanType = (int)ledModule.ScanType;
            if (nScanType <= 16)
            {
                //计算扫描线，典型扫描方式如下
                CustomTransform.GetInherentScanLineList(ref lineLineList);

                byte[] bScanArr = null;
                int nRealScanRepeat = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
                //选择与扫描方式相对应的扫描数组
                foreach (byte[] arr in lineLineList)
                {
                    // Qualifying rule as above, checked against the first nRealScanRepeat bytes of
                    // ScanABCDCode.
                    if (arr.Length == nRealScanRepeat || arr.Length == ledModule.ScanABCDCode.Length)
                    {
                        byte[] array = arr;
                        bool bContinue = true;
                        for (int i = 0; i < nRealScanRepeat; i++)
                        {
                            bool bFind = false;
                            for (int j = 0; j < array.Length; j++)
                            {
                                if (array[j] == ledModule.ScanABCDCode[i])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                bContinue = false;
                                break;
                            }
                        }
                        if (bContinue)
                        {
                            bScanArr = arr;
                            break;
                        }
                    }
                }
                // No matching array leaves the out list null and returns false.
                if (bScanArr == null)
                {
                    return false;
                }
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }
                //计算上一根扫描线起始点与当前扫描线起始点坐标差
                int[] nDiffArr = new int[bScanArr.Length];
                // Offsets follow the same rule: code index minus bias, with 0 for the first array
                // entry.
                int bias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, nRealScanRepeat);
                int index = 0;
                for (int i = 0; i < bScanArr.Length; i++)
                {
                    for (int j = 0; j < nRealScanRepeat; j++)
                    {
                        if (bScanArr[i] == ledModule.ScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                nDiffArr[index++] = 0;
                            }
                            else
                            {
                                nDiffArr[index++] = j - bias;
                            }
                            break;
                        }
                    }
                }
                //计算每根扫描线第一个点坐标                
                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < nRealScanRepeat; i++)
                {
                    Point p = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + nDiffArr[i]);
                    }
                    else
                    {
                        p = new Point(firstScanNthPoint.X + nDiffArr[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(p);
                }
            }
            else
            {
                //如果是16s,128s,48s等用统一规律的扫描方式，直接计算得到
                nthPointPerScanList = new List<Point>();
                // Stepped layout: nScanType points one unit apart, decreasing when
                // GetScanSequenceType reports Desc, increasing otherwise.
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Variant called for LS9960 chips. Up to 16 it matches against ScanABCDCode, passing
        /// IsSc660 to RealScanModeToLogical and false to the table and bias calls; above 16 with
        /// IsSc660 set it matches and offsets against the supplied scanlines instead; otherwise it
        /// uses the stepped layout.
        /// </summary>
        private static bool caculateNthPointPerScanRegular(LEDModuleProperty ledModule, out List<Point> nthPointPerScanList, Point firstScanNthPoint, bool IsSc660, byte[] scanlines)
        {
            nthPointPerScanList = null;
            if (ledModule == null || ledModule.PointTableData == null)
            {
                return false;
            }
            List<byte[]> lineLineList = new List<byte[]>();
            int nScanType = (int)ledModule.ScanType;
            if (nScanType <= 16)
            {
                //计算扫描线，典型扫描方式如下
                CustomTransform.GetInherentScanLineList(ref lineLineList, false);

                byte[] bScanArr = null;
                int nRealScanRepeat = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
                //选择与扫描方式相对应的扫描数组
                foreach (byte[] arr in lineLineList)
                {
                    // In this branch the module's ScanABCDCode, not the scanlines argument, is
                    // what the arrays are checked against.
                    if (arr.Length == nRealScanRepeat || arr.Length == ledModule.ScanABCDCode.Length)
                    {
                        byte[] array = arr;
                        bool bContinue = true;
                        for (int i = 0; i < nRealScanRepeat; i++)
                        {
                            bool bFind = false;
                            for (int j = 0; j < array.Length; j++)
                            {
                                if (array[j] == ledModule.ScanABCDCode[i])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                bContinue = false;
                                break;
                            }
                        }
                        if (bContinue)
                        {
                            bScanArr = arr;
                            break;
                        }
                    }
                }
                // No qualifying array leaves the out list null and returns false.
                if (bScanArr == null)
                {
                    return false;
                }
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }
                //计算上一根扫描线起始点与当前扫描线起始点坐标差
                int[] nDiffArr = new int[bScanArr.Length];
                int bias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, nRealScanRepeat, false);
                int index = 0;
                for (int i = 0; i < bScanArr.Length; i++)
                {
                    for (int j = 0; j < nRealScanRepeat; j++)
                    {
                        if (bScanArr[i] == ledModule.ScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                nDiffArr[index++] = 0;
                            }
                            else
                            {
                                nDiffArr[index++] = j - bias;
                            }
                            break;
                        }
                    }
                }
                //计算每根扫描线第一个点坐标                
                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < nRealScanRepeat; i++)
                {
                    Point p = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + nDiffArr[i]);
                    }
                    else
                    {
                        p = new Point(firstScanNthPoint.X + nDiffArr[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(p);
                }
            }
            else if (IsSc660)
            {
                // Above 16 with IsSc660 set, table selection, matching and bias all use the
                // scanlines argument, so it must hold at least nRealScanRepeat bytes.
                CustomTransform.GetInherentScanLineList(ref lineLineList, IsSc660);

                byte[] bScanArr = null;
                int nRealScanRepeat = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
                //选择与扫描方式相对应的扫描数组
                foreach (byte[] arr in lineLineList)
                {
                    // An array qualifies when its length equals the logical count or
                    // scanlines.Length and it holds every one of the first nRealScanRepeat
                    // scan-line codes.
                    if (arr.Length == nRealScanRepeat || arr.Length == scanlines.Length)
                    {
                        byte[] array = arr;
                        bool bContinue = true;
                        for (int i = 0; i < nRealScanRepeat; i++)
                        {
                            bool bFind = false;
                            for (int j = 0; j < array.Length; j++)
                            {
                                if (array[j] == scanlines[i])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                            {
                                bContinue = false;
                                break;
                            }
                        }
                        if (bContinue)
                        {
                            bScanArr = arr;
                            break;
                        }
                    }
                }
                if (bScanArr == null)
                {
                    return false;
                }
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }
                //计算上一根扫描线起始点与当前扫描线起始点坐标差
                int[] nDiffArr = new int[bScanArr.Length];
                // Bias comes from scanlines with the flag set; offsets are again code index minus
                // bias, 0 for the first entry.
                int bias = CustomTransform.GetLineBias(scanlines, nRealScanRepeat, true);
                int index = 0;
                for (int i = 0; i < bScanArr.Length; i++)
                {
                    for (int j = 0; j < nRealScanRepeat; j++)
                    {
                        if (bScanArr[i] == scanlines[j])
                        {
                            if (i == 0)
                            {
                                nDiffArr[index++] = 0;
                            }
                            else
                            {
                                nDiffArr[index++] = j - bias;
                            }
                            break;
                        }
                    }
                }
                //计算每根扫描线第一个点坐标                
                nthPointPerScanList = new List<Point>();
                // Start points are laid out from the given point exactly as in the branch above.
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < nRealScanRepeat; i++)
                {
                    Point p = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + nDiffArr[i]);
                    }
                    else
                    {
                        p = new Point(firstScanNthPoint.X + nDiffArr[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(p);
                }
            }
            else
            {
                //如果是16s,128s,48s等用统一规律的扫描方式，直接计算得到
                nthPointPerScanList = new List<Point>();
                // Reached when ScanType exceeds 16 and IsSc660 is false: nScanType start points
                // one unit apart, decreasing for a Desc sequence.
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.DataDirect_X)
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                            nthPointPerScanList.Add(p);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanType; i++)
                        {
                            Point p = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(p);
                        }
                    }
                }
            }

            return true;
        }       
        #endregion
    }
}
