/*
 * Converts a regular LED module description into its irregular form, in which every data group,
 * scan and position slot of the point table gets explicit coordinates.
 * ConvertRegularModuleToIrRegularModule clones the module and takes the active data-group bytes.
 * It then builds the data-group pair array and a grid of placeholder point entries, derives
 * per-scan coordinates from the module's point table and writes them into that grid. The per-scan
 * coordinates come from one of three calculators, chosen by driver chip type and decode settings.
 * Each one starts from a first-scan point and returns where that position lands on every scan,
 * either through offsets from a matched scan-line code list or by stepping one pixel per scan. The
 * steps must run in this order, because the coordinate pass only fills entries that the
 * placeholder pass created.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    public class ModuleUtil
    {
        /// <summary>
        /// Marker coordinates for slots with no pixel; every new IrregularPointInfo starts at
        /// (-1,-1) and keeps that value unless the coordinate pass fills it.
        /// </summary>
        public const int VIRTUAL_POINT_X = -1;
        public const int VIRTUAL_POINT_Y = -1;

        /// <summary>
        /// Returns the same instance, unchanged, when IsIrregular is already 1; any other value
        /// goes through conversion, which works on the result of Clone() rather than on the
        /// argument.
        /// </summary>
        static public LEDModuleProperty ConvertRegularModuleToIrRegularModule(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty.IsIrregular == 1)
            {
                return moduleProperty;
            }
            else
            {
                LEDModuleProperty newModuleProperty = (LEDModuleProperty)moduleProperty.Clone();
                newModuleProperty.IsIrregular = 1;
                // The data-group bytes fix how many groups get pair entries and placeholder slots,
                // and they supply the DG key used when coordinates are written back.
                byte[] bDataGroupArr = parseDataGroup(newModuleProperty);
                setDataGroupDriverChipNumPairArray(newModuleProperty, bDataGroupArr);

                // Placeholders must exist before initIrregularPointInfoArray runs, because that
                // pass only fills entries it finds through getPoint and creates none.
                setIrregularPointInfoArray(newModuleProperty, bDataGroupArr.Length);

                //每个扫描线上的点
                List<List<Point>> scanPointsList = getDataGroupPointDirtributeRegular(newModuleProperty);

                // In scanPointsList the outer index is the scan and the inner index is the order
                // of valid table points; an empty list leaves every placeholder at (-1,-1).
                initIrregularPointInfoArray(newModuleProperty, bDataGroupArr, scanPointsList);
                return newModuleProperty;
            }
        }

        /// <summary>
        /// Copies the first DataGroup bytes of DataGroupSequence, capped at the sequence length.
        /// DataGroup 4 with a 16-byte sequence gives its first 4 bytes, and DataGroup 20 with 16
        /// bytes gives all 16; a DataGroup of 0 gives an empty array.
        /// </summary>
        static private byte[] parseDataGroup(LEDModuleProperty moduleProperty)
        {
            int nLen = moduleProperty.DataGroup;
            if (nLen > moduleProperty.DataGroupSequence.Length)
            {
                nLen = moduleProperty.DataGroupSequence.Length;
            }
            byte[] bDataGroupArr = new byte[nLen];
            for (int i = 0; i < nLen; i++)
            {
                bDataGroupArr[i] = moduleProperty.DataGroupSequence[i];
            }
            return bDataGroupArr;
        }

        /// <summary>
        /// Writes one pair per data-group byte, in sequence order; each pair carries the group
        /// byte, with DriverChipNum set to TotalPointInTable.
        /// </summary>
        static private void setDataGroupDriverChipNumPairArray(LEDModuleProperty moduleProperty, byte[] bDataGroupArr)
        {
            moduleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[bDataGroupArr.Length];
            for (int i = 0; i < bDataGroupArr.Length; i++)
            {
                IrregularDataGroupDriverChipNumPair pair = new IrregularDataGroupDriverChipNumPair();
                pair.DataGroup = bDataGroupArr[i];
                pair.DriverChipNum = moduleProperty.TotalPointInTable;
                moduleProperty.DataGroupDriverChipNumPairArray[i] = pair;
            }
        }

        /// <summary>
        /// Builds the full slot grid in data-group, then scan, then position order. For example, 2
        /// groups, a ScanType value of 8 and 32 table points give 2 × 8 × 32 = 512 entries, each at
        /// (-1,-1).
        /// </summary>
        static private void setIrregularPointInfoArray(LEDModuleProperty moduleProperty, int nDataGroup)
        {
            List<IrregularPointInfo> irregularPointInfoList = new List<IrregularPointInfo>();
            int nScanNum = (int)moduleProperty.ScanType;
            for (int nCurrDataGroup = 0; nCurrDataGroup < nDataGroup; ++nCurrDataGroup)
            {
                for (int nCurrScan = 0; nCurrScan < nScanNum; ++nCurrScan)
                {
                    for (int nPos = 0; nPos < moduleProperty.TotalPointInTable; ++nPos)
                    {
                        IrregularPointInfo irregularPointInfo = new IrregularPointInfo();
                        irregularPointInfo.DG = nCurrDataGroup;
                        irregularPointInfo.Scan = nCurrScan;
                        irregularPointInfo.Pos = nPos;
                        irregularPointInfo.PointX = VIRTUAL_POINT_X;
                        irregularPointInfo.PointY = VIRTUAL_POINT_Y;

                        irregularPointInfoList.Add(irregularPointInfo);
                    }
                }

            }
            // The stored array holds clones of the list entries rather than the list objects
            // themselves.
            moduleProperty.IrregularPointInfoArray = new IrregularPointInfo[irregularPointInfoList.Count];
            for (int i = 0; i < moduleProperty.IrregularPointInfoArray.Length; ++i)
            {
                moduleProperty.IrregularPointInfoArray[i] = (IrregularPointInfo)irregularPointInfoList[i].Clone();
            }
        }

        /// <summary>
        /// Walks the point table once per data group and scan, pairing the k-th valid table point
        /// with the k-th coordinate in that scan's list; (0xFF,0xFF) entries are skipped, and their
        /// slots keep (-1,-1).
        /// </summary>
        static private void initIrregularPointInfoArray(LEDModuleProperty moduleProperty, byte[] bDataGroupArr, List<List<Point>> scanPointsList)
        {
            for (int indexDataGroup = 0; indexDataGroup < bDataGroupArr.Length; ++indexDataGroup)
            {
                // Gives this group's offset relative to group 0; with StartPositionOfDataGroup {0,
                // 16}, every point of group 1 moves 16 pixels.
                int nDiff = getStartPositionOfDataGroupDiff(moduleProperty, indexDataGroup);
                for (int indexScan = 0; indexScan < scanPointsList.Count; ++indexScan)
                {
                    List<Point> scanPoints = scanPointsList[indexScan];
                    int indexOfValidPoint = 0;
                    int i = 0;
                    int j = 0; // PointTable是按 x，y 坐标存储，而不是单存x或y，所以所以循环需要i + 2
                    for (; i < moduleProperty.TotalPointInTable; i++)
                    {
                        Point pt = new Point();
                        pt.X = moduleProperty.PointTableData[j];
                        pt.Y = moduleProperty.PointTableData[j + 1];
                        j += 2;
                        // Skipping before the lookup keeps indexOfValidPoint in step with
                        // getDataGroupPointDirtributeRegular, which drops the same entries when it
                        // builds scanPoints.
                        if (pt.X == 0xFF && pt.Y == 0xFF) continue;

                        // Looks up the slot by the group's sequence byte, the scan index and the
                        // table position; when no slot matches, nothing is written and
                        // indexOfValidPoint does not advance.
                        IrregularPointInfo pointInfo =
                            getPoint(moduleProperty.IrregularPointInfoArray, bDataGroupArr[indexDataGroup], indexScan, i);
                        if (pointInfo != null)
                        {
                            pointInfo.PointX = scanPoints[indexOfValidPoint].X;
                            pointInfo.PointY = scanPoints[indexOfValidPoint].Y;

                            // Group 0 keeps the scan coordinates as computed, while later groups
                            // shift along one axis by nDiff: Y when DataDirectType is 0, X
                            // otherwise. Example: scan point (3,5) with nDiff 16 and
                            // DataDirectType 0 becomes (3,21).
                            if (indexDataGroup >= 1)
                            {
                                if (0 == moduleProperty.DataDirectType) // y方向
                                {
                                    pointInfo.PointY += nDiff;
                                }
                                else
                                {
                                    pointInfo.PointX += nDiff;
                                }
                            }

                            indexOfValidPoint++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for index 0; StartPositionOfDataGroup must hold at least nIndex + 1 entries,
        /// or the indexing throws.
        /// </summary>
        static private int getStartPositionOfDataGroupDiff(LEDModuleProperty moduleProperty, int nIndex)
        {
            return moduleProperty.StartPositionOfDataGroup[nIndex] - moduleProperty.StartPositionOfDataGroup[0];
        }

        /// <summary>
        /// Linear search that returns the first entry matching all three keys, or null. Because it
        /// runs once per valid point per group and scan, conversion time grows with slot count
        /// times valid points.
        /// </summary>
        static private IrregularPointInfo getPoint(IrregularPointInfo[] irRegularPointInfoArr,
                                     int nDataGroup, int nScan, int nPointIndex)
        {
            foreach (IrregularPointInfo ptInfo in irRegularPointInfoArr)
            {
                if (ptInfo.DG == nDataGroup && ptInfo.Scan == nScan && ptInfo.Pos == nPointIndex)
                {
                    return ptInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Divides the table's point count by the chip's channel count, falling back to 16 when
        /// DriverChipType has no entry in ChipInherentPropertyDict. The integer division truncates,
        /// so 40 points over 16 channels gives 2.
        /// </summary>
        static private int getDriverChipNumPerDataGroup(LEDModuleProperty moduleProperty)
        {
            ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
            ChipInfo chipInfo;
            if (!chipInherentProperty.ChipInherentPropertyDict.TryGetValue(moduleProperty.DriverChipType, out chipInfo))
            {
                return moduleProperty.TotalPointInTable / 16;
            }
            return moduleProperty.TotalPointInTable / chipInfo.ChannelNumPerChip;
        }

        /// <summary>
        /// Returns one list per scan, each holding, in table order, where every valid table point
        /// lands on that scan. The number of scan lists is taken from the first valid point's
        /// result, and a point whose calculator returns null adds nothing to any list.
        /// </summary>
        static private List<List<Point>> getDataGroupPointDirtributeRegular(LEDModuleProperty moduleProperty)
        {
            List<List<Point>> pointsPerScanPlaneList = new List<List<Point>>();

            int totalPointInTable = moduleProperty.TotalPointInTable;
            List<Point> validPointList = new List<Point>();
            // Reads PointTableData as X,Y byte pairs, so the table is expected to have even
            // length; a 0xFF,0xFF pair marks a position with no pixel.
            for (int i = 0; i < moduleProperty.PointTableData.Length; i += 2)
            {
                Point pt = new Point();
                pt.X = moduleProperty.PointTableData[i];
                pt.Y = moduleProperty.PointTableData[i + 1];
                if (pt.X == 0xFF && pt.Y == 0xFF)
                {
                    totalPointInTable--; // 减去无效点
                    continue;
                }
                validPointList.Add(pt);
            }
            // No valid points, or a first point the calculator rejects, yields an empty list, and
            // the caller then writes no coordinates.
            if (validPointList.Count == 0)
            {
                return pointsPerScanPlaneList;
            }
            List<Point> pts = getPointsPerScan(moduleProperty, validPointList[0]);
            if (pts == null) return pointsPerScanPlaneList;

            pointsPerScanPlaneList = new List<List<Point>>();
            for (int j = 0; j < pts.Count; j++)
            {
                pointsPerScanPlaneList.Add(new List<Point>());
            }
            // Transposes the per-point results: entry j of each point's list is appended to scan
            // list j, so scan j collects every point's position on that scan.
            for (int i = 0; i < validPointList.Count; i++)
            {
                List<Point> futurePoints = getPointsPerScan(moduleProperty, validPointList[i]);
                if (futurePoints != null)
                    for (int j = 0; j < futurePoints.Count; j++)
                        pointsPerScanPlaneList[j].Add(futurePoints[j]);
            }

            return pointsPerScanPlaneList;
        }

        /// <summary>
        /// Picks the calculator. Chip_LS9960 modules use the overload that takes an explicit code
        /// array, with NewScanABCDCode and the flag true. Modules whose NewScanABCDCode passes
        /// CheckMouduleInfoValid and whose DecType is not GrayAll use the custom-decode variant,
        /// and all others use the basic variant. The callee's bool result is dropped, so a null
        /// list is the only failure signal.
        /// </summary>
        static private List<Point> getPointsPerScan(LEDModuleProperty moduleProperty, Point point)
        {
            List<Point> outList;
            if (moduleProperty.DriverChipType == ChipType.Chip_LS9960)
            {
                caculateNthPointPerScanRegular(moduleProperty, out outList, point, true, moduleProperty.NewScanABCDCode);
            }
            else if (CustomTransform.CheckMouduleInfoValid(moduleProperty.NewScanABCDCode, moduleProperty.ScanType)
                && moduleProperty.DecType != DecodeType.GrayAll)
            {
                newCaculateNthPointPerScanRegular(moduleProperty, point, out outList);
            }
            else
            { caculateNthPointPerScanRegular(moduleProperty, point, out outList); }
            return outList;
        }

        // 定制的自定义译码处理
        static private bool newCaculateNthPointPerScanRegular(LEDModuleProperty ledModule, Point firstScanNthPoint,
                                                   out List<Point> nthPointPerScanList)
        {
            // Leaves the out list null whenever it returns false, which happens on a null module
            // or table, an empty table, or no matching code list.
            nthPointPerScanList = null;

            if (ledModule == null ||
                ledModule.PointTableData == null)
            {
                return false;
            }

            // 获取扫描线具体列表
            List<byte[]> ScanLinesList = new List<byte[]>();
            int nScanNum = (int)ledModule.ScanType;
            // Up to 128 scans, coordinates follow a code list matched from GetModuleScanLineList;
            // above that, they step one pixel per scan.
            if (nScanNum <= 128)
            {
                CustomTransform.GetModuleScanLineList(ref ScanLinesList);

                byte[] scanLines = null;
                // rlen is the logical scan count from RealScanModeToLogical; only the first rlen
                // codes of NewScanABCDCode are compared, so that array needs at least rlen
                // entries.
                int rlen = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
                // Takes the first candidate whose length equals rlen or NewScanABCDCode.Length and
                // that contains each of the first rlen codes somewhere. Order and repeats are not
                // checked, so candidate {3,2,1,0} matches codes {0,1,2,3}.
                for (int i = 0; i < ScanLinesList.Count; i++)
                {

                    if (ScanLinesList[i].Length == rlen || ScanLinesList[i].Length == ledModule.NewScanABCDCode.Length)
                    {
                        byte[] ScanCodes = ScanLinesList[i];
                        bool exists = true;

                        for (int j = 0; j < rlen; j++)
                        {
                            bool exist = false;
                            for (int k = 0; k < ScanCodes.Length; k++)
                            {
                                if (ScanCodes[k] == ledModule.NewScanABCDCode[j])
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist == false)
                            {
                                exists = false;
                                break;
                            }
                        }
                        if (exists)
                        {
                            scanLines = ScanLinesList[i];
                            break;
                        }
                    }
                }
                if (scanLines == null)
                {
                    return false;
                }

                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                { return false; }
                // For each entry of the matched list, finds the first position j among the first
                // rlen codes with the same value and records j - lineBias, with entry 0 fixed at
                // 0. j2 advances only on a match, so unmatched entries leave zeros at the end.
                int[] offsetbyscan = new int[scanLines.Length];
                int lineBias = CustomTransform.GetLineBias(true, ledModule.NewScanABCDCode, rlen);
                int j2 = 0;
                for (int i = 0; i < scanLines.Length; i++)
                {
                    for (int j = 0; j < rlen; j++)
                    {
                        if (scanLines[i] == ledModule.NewScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                offsetbyscan[j2++] = 0;
                                break;
                            }
                            int offset = j - lineBias;
                            offsetbyscan[j2++] = offset;
                            break;
                        }
                    }
                }

                // Keeps the first-scan point as is and places scan i offsetbyscan[i] pixels away,
                // along Y for VERTICAL and along X otherwise. If the matched list and codes are
                // both {0,1,2,3} and GetLineBias returns 0, the offsets are {0,1,2,3}, and
                // vertical point (5,10) gives (5,10), (5,11), (5,12), (5,13).
                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < rlen; i++)
                {
                    Point nPoint = new Point();

                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL) // y方向
                    {
                        nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + offsetbyscan[i]);
                    }
                    else
                    {
                        nPoint = new Point(firstScanNthPoint.X + offsetbyscan[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(nPoint);


                }
            }
            else
            {
                nthPointPerScanList = new List<Point>();
                // Direction comes from ScanABCDCode, not NewScanABCDCode: descending order steps
                // -1 per scan, anything else +1. Example: descending, horizontal, a ScanType value
                // of 256 from (300,4) gives (300,4), (299,4) … (45,4).
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                {//倒扫
                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                }
                else
                {//正扫
                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Uses the same scheme as newCaculateNthPointPerScanRegular, with three differences. The
        /// code-list path applies only up to 16 scans, candidates come from
        /// GetInherentScanLineList, and both matching and offsets use ScanABCDCode with the
        /// two-argument GetLineBias.
        /// </summary>
        static private bool caculateNthPointPerScanRegular(LEDModuleProperty ledModule, Point firstScanNthPoint,
                                                   out List<Point> nthPointPerScanList)
        {
            nthPointPerScanList = null;

            if (ledModule == null ||
                ledModule.PointTableData == null)
            {
                return false;
            }

            // 获取扫描线具体列表
            List<byte[]> ScanLinesList = new List<byte[]>();
            int nScanNum = (int)ledModule.ScanType;
            // Above 16 scans, coordinates step one pixel per scan in the direction
            // GetScanSequenceType reports for ScanABCDCode.
            if (nScanNum <= 16)
            {
                CustomTransform.GetInherentScanLineList(ref ScanLinesList);

                byte[] scanLines = null;
                int rlen = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
                for (int i = 0; i < ScanLinesList.Count; i++)
                {

                    // A candidate qualifies by length and by containing each of the first rlen
                    // ScanABCDCode values; the first qualifying candidate wins, so list order
                    // decides between several matches.
                    if (ScanLinesList[i].Length == rlen || ScanLinesList[i].Length == ledModule.ScanABCDCode.Length)
                    {
                        byte[] ScanCodes = ScanLinesList[i];
                        bool exists = true;

                        for (int j = 0; j < rlen; j++)
                        {
                            bool exist = false;
                            for (int k = 0; k < ScanCodes.Length; k++)
                            {
                                if (ScanCodes[k] == ledModule.ScanABCDCode[j])
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist == false)
                            {
                                exists = false;
                                break;
                            }
                        }
                        if (exists)
                        {
                            scanLines = ScanLinesList[i];
                            break;
                        }
                    }
                }
                if (scanLines == null)
                {
                    return false;
                }

                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                { return false; }
                // Entry 0 is always 0, so the first scan coincides with the input point; later
                // entries are a code position minus lineBias and can be negative.
                int[] offsetbyscan = new int[scanLines.Length];
                int lineBias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, rlen);
                int j2 = 0;
                for (int i = 0; i < scanLines.Length; i++)
                {
                    for (int j = 0; j < rlen; j++)
                    {
                        if (scanLines[i] == ledModule.ScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                offsetbyscan[j2++] = 0;
                                break;
                            }
                            int offset = j - lineBias;
                            offsetbyscan[j2++] = offset;
                            break;
                        }
                    }
                }

                // Returns rlen points with the unchanged input point first; any DataDirectType
                // other than VERTICAL puts the offset on X.
                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < rlen; i++)
                {
                    Point nPoint = new Point();

                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL) // y方向
                    {
                        nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + offsetbyscan[i]);
                    }
                    else
                    {
                        nPoint = new Point(firstScanNthPoint.X + offsetbyscan[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(nPoint);


                }
            }
            else
            {
                nthPointPerScanList = new List<Point>();
                // Output length here is the raw ScanType value, not the logical count from
                // RealScanModeToLogical.
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                {//倒扫
                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                }
                else
                {//正扫
                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < nScanNum; i++)
                        {
                            Point nPoint = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                            nthPointPerScanList.Add(nPoint);
                        }
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Variant that receives a code array; its only caller, getPointsPerScan, passes
        /// NewScanABCDCode with IsSc660 true. Up to 16 scans, it matches against ScanABCDCode and
        /// passes false to the list and bias lookups, while RealScanModeToLogical still receives
        /// IsSc660.
        /// </summary>
        static private bool caculateNthPointPerScanRegular(LEDModuleProperty ledModule, out List<Point> nthPointPerScanList, Point firstScanNthPoint,
                            bool IsSc660, byte[] scanlines)
        {
            nthPointPerScanList = null;

            if (ledModule == null || ledModule.PointTableData == null)
            {
                return false;
            }

            // 获取扫描线具体列表
            List<byte[]> ScanLinesList = new List<byte[]>();
            int nScanNum = (int)ledModule.ScanType;
            // The threshold is 16 scans here as well; only the branch above it differs from the
            // basic variant.
            if (nScanNum <= 16)
            {
                CustomTransform.GetInherentScanLineList(ref ScanLinesList, false);

                byte[] scanLines = null;
                int rlen = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
                for (int i = 0; i < ScanLinesList.Count; i++)
                {

                    if (ScanLinesList[i].Length == rlen || ScanLinesList[i].Length == ledModule.ScanABCDCode.Length)
                    {
                        byte[] ScanCodes = ScanLinesList[i];
                        bool exists = true;

                        for (int j = 0; j < rlen; j++)
                        {
                            bool exist = false;
                            for (int k = 0; k < ScanCodes.Length; k++)
                            {
                                if (ScanCodes[k] == ledModule.ScanABCDCode[j])
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (exist == false)
                            {
                                exists = false;
                                break;
                            }
                        }
                        if (exists)
                        {
                            scanLines = ScanLinesList[i];
                            break;
                        }
                    }
                }
                if (scanLines == null)
                {
                    return false;
                }

                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                { return false; }
                int[] offsetbyscan = new int[scanLines.Length];
                int lineBias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, rlen, false);
                int j2 = 0;
                for (int i = 0; i < scanLines.Length; i++)
                {
                    for (int j = 0; j < rlen; j++)
                    {
                        if (scanLines[i] == ledModule.ScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                offsetbyscan[j2++] = 0;
                                break;
                            }
                            int offset = j - lineBias;
                            offsetbyscan[j2++] = offset;
                            break;
                        }
                    }
                }

                nthPointPerScanList = new List<Point>();
                nthPointPerScanList.Add(firstScanNthPoint);
                for (int i = 1; i < rlen; i++)
                {
                    Point nPoint = new Point();

                    if (ledModule.DataDirectType == DataDirectionType.VERTICAL) // y方向
                    {
                        nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + offsetbyscan[i]);
                    }
                    else
                    {
                        nPoint = new Point(firstScanNthPoint.X + offsetbyscan[i], firstScanNthPoint.Y);
                    }
                    nthPointPerScanList.Add(nPoint);


                }
            }
            else
            {
                // With IsSc660 set, scan counts above 16 also use the code-list method, matching
                // and offsetting against the scanlines argument instead of a module field.
                // scanlines must then hold at least rlen entries; with IsSc660 false, the
                // one-pixel-step path applies.
                if (IsSc660)
                {
                    // Fetches the candidate list with the flag passed through, so this branch
                    // matches against a different candidate set than the 16-or-fewer path.
                    CustomTransform.GetInherentScanLineList(ref ScanLinesList, IsSc660);

                    byte[] scanLines = null;
                    int rlen = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
                    for (int i = 0; i < ScanLinesList.Count; i++)
                    {

                        // Accepts a candidate by length against rlen or scanlines.Length, then by
                        // containing each of the first rlen scanlines values.
                        if (ScanLinesList[i].Length == rlen || ScanLinesList[i].Length == scanlines.Length)
                        {
                            byte[] ScanCodes = ScanLinesList[i];
                            bool exists = true;

                            for (int j = 0; j < rlen; j++)
                            {
                                bool exist = false;
                                for (int k = 0; k < ScanCodes.Length; k++)
                                {
                                    if (ScanCodes[k] == scanlines[j])
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                                if (exist == false)
                                {
                                    exists = false;
                                    break;
                                }
                            }
                            if (exists)
                            {
                                scanLines = ScanLinesList[i];
                                break;
                            }
                        }
                    }
                    if (scanLines == null)
                    {
                        return false;
                    }

                    if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                    { return false; }
                    int[] offsetbyscan = new int[scanLines.Length];
                    // Computes the bias from scanlines with the flag true, consistent with the
                    // flagged candidate list fetched above.
                    int lineBias = CustomTransform.GetLineBias(scanlines, rlen, true);
                    int j2 = 0;
                    for (int i = 0; i < scanLines.Length; i++)
                    {
                        for (int j = 0; j < rlen; j++)
                        {
                            if (scanLines[i] == scanlines[j])
                            {
                                if (i == 0)
                                {
                                    offsetbyscan[j2++] = 0;
                                    break;
                                }
                                int offset = j - lineBias;
                                offsetbyscan[j2++] = offset;
                                break;
                            }
                        }
                    }

                    // Returns rlen points with the input point first, each later scan offset by
                    // offsetbyscan[i] along Y for VERTICAL and along X otherwise.
                    nthPointPerScanList = new List<Point>();
                    nthPointPerScanList.Add(firstScanNthPoint);
                    for (int i = 1; i < rlen; i++)
                    {
                        Point nPoint = new Point();

                        if (ledModule.DataDirectType == DataDirectionType.VERTICAL) // y方向
                        {
                            nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + offsetbyscan[i]);
                        }
                        else
                        {
                            nPoint = new Point(firstScanNthPoint.X + offsetbyscan[i], firstScanNthPoint.Y);
                        }
                        nthPointPerScanList.Add(nPoint);


                    }


                }
                else
                {
                    nthPointPerScanList = new List<Point>();
                    // Produces nScanNum points, stepping -1 or +1 along Y for VERTICAL and along X
                    // otherwise, according to GetScanSequenceType of ScanABCDCode.
                    if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Desc)
                    {//倒扫
                        if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                        {
                            for (int i = 0; i < nScanNum; i++)
                            {
                                Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y - i);
                                nthPointPerScanList.Add(nPoint);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < nScanNum; i++)
                            {
                                Point nPoint = new Point(firstScanNthPoint.X - i, firstScanNthPoint.Y);
                                nthPointPerScanList.Add(nPoint);
                            }
                        }
                    }
                    else
                    {//正扫
                        if (ledModule.DataDirectType == DataDirectionType.VERTICAL)
                        {
                            for (int i = 0; i < nScanNum; i++)
                            {
                                Point nPoint = new Point(firstScanNthPoint.X, firstScanNthPoint.Y + i);
                                nthPointPerScanList.Add(nPoint);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < nScanNum; i++)
                            {
                                Point nPoint = new Point(firstScanNthPoint.X + i, firstScanNthPoint.Y);
                                nthPointPerScanList.Add(nPoint);
                            }
                        }
                    }
                }
            }

            return true;

        }

    }


}
