/*
 * Static helpers that turn LED module and scan board settings into the numbers the controller
 * needs. They compute data-group start rows, crop correction coefficient blocks, derive each
 * scan's first point and scan codes from a module point table, map driver chip types and clock
 * settings to gray depth and GCLK counts, rotate modules, scan boards and screen layouts, estimate
 * maximum load sizes, and build data-group output tables for irregular cabinets. Everything
 * arrives through parameters or objects such as LEDModuleProperty and ScanBoardProperty, and
 * several methods write results back into those objects. Some methods call others here in a fixed
 * order: NewCaculateFirstPointPerScan feeds NewScanABCDCodeToBytes. The group-output path runs
 * GetPhyLogicalDataGroup and GetEffectDataGroup, then BuildGroupSwapOperationList, a grid fill and
 * FlattenGroupSwapGridZOrderRowMajor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 描述：公用计算类
    /// 时间：2012-02-16
    /// </summary>
    public partial class CommonCaculator
    {
        /// <summary>
        /// 计算多组工作时，每组的起始位置。
        /// </summary>
        /// <param name="maxDataGroup">最大组数。</param>
        /// <param name="dataGroup">实际组数。</param>
        /// <param name="DataGroupSequence">组排列顺序。</param>
        /// <param name="RowsCtrlByDataGroup">按数据组控制模组行数信息。</param>
        /// <param name="startPositionOfDataGroup">每组起始位置。</param>
        public static void CaculateSubPartStartPos(byte maxDataGroup, byte dataGroup, byte[] DataGroupSequence, byte[] RowsCtrlByDataGroup, out byte[] startPositionOfDataGroup)
        {
            // The output has maxDataGroup entries, but only the first dataGroup entries are
            // written. The rest stay 0, so callers reading past dataGroup see zeros and not start
            // rows.
            startPositionOfDataGroup = new byte[maxDataGroup];
            // tempArr1 holds each group's row count, indexed by its slot in the physical order and
            // not by group number. A running sum over the slots before a group's slot then gives
            // that group's first row.
            int[] tempArr1 = new int[maxDataGroup];

            for (int i = 0; i < dataGroup; i++)
            {
                // DataGroupSequence[i] is the slot of group i. It must be below maxDataGroup or
                // the store throws; two groups that share a slot leave the later row count in that
                // slot.
                byte arr1Index = DataGroupSequence[i];
                tempArr1[arr1Index] = RowsCtrlByDataGroup[i];
            }

            // Example: sequence {1,0,2} with rows {4,8,8} fills tempArr1 as {8,4,8}. Group 0 sits
            // in slot 1 and starts at 8. Group 1 sits in slot 0 and starts at 0. Group 2 sits in
            // slot 2 and starts at 8 + 4 = 12.
            for (int y = 0; y < dataGroup; y++)
            {
                int totalRows = 0;

                // Adds the rows of every slot before this group's slot, counting down. Slot 0
                // gives an empty loop and a start of 0.
                for (int j = DataGroupSequence[y] - 1; j >= 0; j--)
                {
                    totalRows += tempArr1[j];
                }

                // The cast to byte wraps any total above 255, so very tall modules would get
                // wrapped start rows.
                startPositionOfDataGroup[y] = (byte)totalRows;
            }
        }

        /// <summary>
        /// 计算目标系数区域。
        /// </summary>
        /// <param name="source">源系数区域。</param>
        /// <param name="dest">[i]:输入 目的系数区域； [o]：输出 目的系数区域。</param>
        /// <returns>true: 成功; false：失败。</returns>
        public static bool CaculateDestCoefs(WriteCoefficientInfo source, ref WriteCoefficientInfo dest)
        {
            // Contains fails unless the destination rectangle lies wholly inside the source
            // rectangle. In that case dest, including its coefficient array, is left as it was and
            // false is returned.
            if (!source.areaRect.Contains(dest.areaRect))
            {
                return false;
            }
            else
            {
                // Identical rectangles take a full copy into a new array, so dest never shares the
                // source's coefficient array and later edits to one do not show in the other.
                if (source.areaRect.Equals(dest.areaRect))
                {
                    ushort[] tempArr = new ushort[source.Coefficient.Length];

                    Array.Copy(source.Coefficient, tempArr, tempArr.Length);

                    dest.Coefficient = tempArr;
                }
                else
                {
                    // Each pixel carries nine ushort coefficients stored one after another, row by
                    // row. The crop buffer is therefore width * height * 9 long.
                    ushort[] destCoefs = new ushort[dest.areaRect.Width * dest.areaRect.Height * 9];
                    int destCoefIndex = 0;

                    for (int i = 0; i < dest.areaRect.Height; i++)
                    {
                        // These offsets place dest inside source and are the same on every row.
                        // They are never negative here because the containment check has passed.
                        int xOffset = dest.areaRect.X - source.areaRect.X;
                        int yOffset = dest.areaRect.Y - source.areaRect.Y;

                        // Row-major index of the first coefficient of dest row i inside the
                        // source. Example: source at (0,0) width 10, dest at (2,3), row 0 gives
                        // ((3 + 0) * 10 + 2) * 9 = 288.
                        int sourceIndex = ((yOffset + i) * source.areaRect.Width + xOffset) * 9;
                        // One dest row is a contiguous run of width * 9 values in the source, so a
                        // single Array.Copy per row is enough. The source array must be at least
                        // source width * height * 9 long.
                        int length = dest.areaRect.Width * 9;

                        Array.Copy(source.Coefficient, sourceIndex, destCoefs, destCoefIndex, length);

                        // Dest rows are packed back to back, so the write position just advances
                        // by one row's length.
                        destCoefIndex += length;
                    }

                    dest.Coefficient = destCoefs;
                }

                return true;
            }
        }

        /// <summary>
        /// 计算每个扫描的首点。
        /// </summary>
        /// <param name="ledModule">模组对象。</param>
        /// <param name="firstPontPerScan">每个扫描的首点存储列表。</param>
        /// <returns>true:转换成功；false:转换失败。</returns>
        public static bool CaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan)
        {
            // Null is the output on every failure before the list is built. Callers can test the
            // list as well as the returned bool, except on the large-scan path where an empty list
            // may come back with false.
            firstPontPerScan = null;

            // A module without a point table cannot give an anchor point, so this fails at once.
            if ((null == ledModule) || (null == ledModule.PointTableData))
            {
                return false;
            }

            /* 首先获取模组的固有扫描方式集合 */
            List<byte[]> moduleScanLineList = new List<byte[]>();

            // ScanType is used as its numeric scan count. Counts up to 16 match the module's scan
            // code against a table of known scan orders; larger counts skip matching and step one
            // pixel per scan from the anchor.
            int realScanMode = (int)ledModule.ScanType;
            if (realScanMode <= 16)
            {
                // Fills moduleScanLineList with the known scan-line orders. The module's
                // ScanABCDCode is checked against each one in turn below.
                CustomTransform.GetInherentScanLineList(ref moduleScanLineList);

                byte[] moduleScanLine = null;
                // Logical scan count from CustomTransform. It sets how many entries of
                // ScanABCDCode are checked and how many first points the table path produces.
                int scanCount = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);                // 逻辑扫描数

                /* 获取模组扫描集合 */
                for (int i = 0; i < moduleScanLineList.Count; i++)
                {
                    // A candidate qualifies on length, equal to either the logical scan count or
                    // the length of ScanABCDCode. It must then contain each of the first scanCount
                    // code values somewhere, in any order. The first candidate that passes is
                    // taken.
                    if ((moduleScanLineList[i].Length == scanCount) || (moduleScanLineList[i].Length == ledModule.ScanABCDCode.Length))
                    {
                        byte[] tempArr = moduleScanLineList[i];
                        bool isValid = true;

                        /* 时序控制分类进行判断 */
                        for (int j = 0; j < scanCount; j++)
                        {
                            // checkRst records whether code value j appears anywhere in the
                            // candidate. Position is ignored here; order only matters later, when
                            // offsets are computed.
                            bool checkRst = false;

                            for (int k = 0; k < tempArr.Length; k++)
                            {
                                if (tempArr[k] == ledModule.ScanABCDCode[j])
                                {
                                    checkRst = true;
                                    break;
                                }
                            }

                            // One missing value disqualifies the whole candidate, so the inner
                            // scan stops early.
                            if (false == checkRst)
                            {
                                isValid = false;
                                break;
                            }
                        }

                        // Breaking here keeps the first qualifying candidate even if a later one
                        // would also match.
                        if (true == isValid)
                        {
                            moduleScanLine = moduleScanLineList[i];
                            break;
                        }
                    }
                }

                // With no matching scan order, no offsets can be derived and the method fails with
                // a null list.
                if (null == moduleScanLine)
                {
                    return false;
                }

                /* 起始偏移 */
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    // An empty point table fails here before any index into it is taken.
                    return false;
                }

                byte startFlag = ledModule.PointTableData[0];
                int startOffsetIndex = 0;
                bool findFisrt = false;

                // The point table is a flat run of (x, y) byte pairs. The first pair whose
                // coordinates are both other than 255 becomes the anchor; pairs with 255 in either
                // coordinate are skipped. An odd final byte is never read.
                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                // A table made only of pairs containing 255 has no anchor, so the method fails.
                if (!findFisrt)
                {
                    return false;
                }

                // The anchor is the first scan's first point; every other scan's point is an
                // offset from it along a single axis.
                Point startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);

                // Sized to the matched order's length. Only entries reached through a match are
                // filled, and the rest stay 0.
                int[] scanOffset = new int[moduleScanLine.Length];
                // lineBias comes from CustomTransform and is subtracted from each code position.
                // This turns the position into a signed row or column offset from the anchor.
                int lineBias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, scanCount);
                int index = 0;

                // For each step of the matched order, finds the index j where that value sits in
                // ScanABCDCode. The offset is j - lineBias, except step 0, which is pinned to 0 so
                // the anchor stays the first scan. index advances only on a match, so later
                // offsets pack forward when a value is missing. Example with lineBias 0, order
                // {0,1,2,3} and code {2,0,1,3}: offsets {0,2,0,3}.
                for (int i = 0; i < moduleScanLine.Length; i++)
                {
                    for (int j = 0; j < scanCount; j++)
                    {
                        if (moduleScanLine[i] == ledModule.ScanABCDCode[j])
                        {
                            if (0 == i)
                            {
                                scanOffset[index++] = 0;
                            }
                            else
                            {

                                scanOffset[index++] = j - lineBias;
                            }

                            break;
                        }
                    }
                }

                /* 按扫描顺序填充每个扫描的首点 */
                firstPontPerScan = new List<Point>();

                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                // The first scan's point is the anchor itself; the loop below starts at scan 1.
                firstPontPerScan.Add(initialPoint);

                // Scans 1 to scanCount - 1 move along one axis only: down the Y axis for
                // top-to-down serial data, along X otherwise. scanOffset must hold at least
                // scanCount entries.
                for (int i = 1; i < scanCount; i++)
                {
                    Point newPoint = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        newPoint = new Point(initialPoint.X, initialPoint.Y + scanOffset[i]);
                    }
                    else
                    {
                        newPoint = new Point(initialPoint.X + scanOffset[i], initialPoint.Y);
                    }
                    firstPontPerScan.Add(newPoint);
                }
            }
            else
            {
                // Scan counts above 16 build the list without table matching. The anchor is found
                // the same way and points step one pixel per physical scan.
                firstPontPerScan = new List<Point>();

                int startOffsetIndex = 0;
                bool findFisrt = false;

                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                Point startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);
                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                //根据扫描方式，确定逐行逐扫或隔行逐扫
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Ladder)
                {
                    // A ladder code sequence walks backwards from the anchor, any other walks
                    // forwards. Example: anchor (0,15), 4 scans, top-to-down ladder gives (0,15),
                    // (0,14), (0,13), (0,12). Here the count is the physical realScanMode, not a
                    // logical count.
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y - i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        // Left-to-right ladder steps X down by one per scan, so an anchor at X 3
                        // with 8 scans reaches X -4; Point allows negatives.
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X - i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
                else
                {
                    // Non-ladder sequences step forward. Example: anchor (3,0), left-to-right data
                    // and 4 scans gives (3,0), (4,0), (5,0), (6,0).
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y + i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X + i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
            }

            // The list now has scanCount points on the table path or realScanMode points on the
            // fill path.
            return true;
        }
        /// <summary>
        /// 计算每个扫描的首点。
        /// </summary>
        /// <param name="ledModule"></param>
        /// <param name="firstPontPerScan"></param>
        /// <returns></returns>
        public static bool NewCaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan)
        {
            // Same algorithm as CaculateFirstPointPerScan, but it matches NewScanABCDCode against
            // CustomTransform's module scan-line list, and the table path covers counts up to 128.
            firstPontPerScan = null;

            // Both the module and its point table must exist before any work is done.
            if ((null == ledModule) || (null == ledModule.PointTableData))
            {
                return false;
            }

            /* 首先获取有效的扫描方式集合 */
            List<byte[]> moduleScanLineList = new List<byte[]>();
            var realScanMode = (int)ledModule.ScanType;
            // Up to 128 scans are handled by matching the scan code against a table; above that
            // the points are filled by stepping.
            if (realScanMode <= 128)
            {
                // GetModuleScanLineList supplies the candidate orders. This list is used here and
                // in GetNewScanABCDCodeFromPointList, which keeps the two directions of conversion
                // on the same table.
                CustomTransform.GetModuleScanLineList(ref moduleScanLineList);
                byte[] moduleScanLine = null;
                int scanCount = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);                // 逻辑扫描数

                /* 获取模组扫描集合 */
                for (int i = 0; i < moduleScanLineList.Count; i++)
                {
                    // A candidate is accepted by length, equal to the logical count or to the
                    // length of NewScanABCDCode, and then by containing every one of the first
                    // scanCount code values.
                    if (
                        moduleScanLineList[i].Length == scanCount ||
                        moduleScanLineList[i].Length == ledModule.NewScanABCDCode.Length
                        )
                    {
                        byte[] tempArr = moduleScanLineList[i];
                        bool isValid = true;

                        /* 时序控制分类进行判断 */
                        for (int j = 0; j < scanCount; j++)
                        {
                            bool checkRst = false;
                            // Linear search for code value j in the candidate; the candidate's
                            // order does not matter at this stage.
                            for (int k = 0; k < tempArr.Length; k++)
                            {
                                if (tempArr[k] == ledModule.NewScanABCDCode[j])
                                {
                                    checkRst = true;
                                    break;
                                }
                            }

                            if (false == checkRst)
                            {
                                isValid = false;
                                break;
                            }
                        }

                        // First qualifying candidate wins and the loop stops.
                        if (isValid)
                        {
                            moduleScanLine = moduleScanLineList[i];
                            break;
                        }
                    }
                }

                // No candidate contains all code values, so no first points can be produced.
                if (moduleScanLine == null)
                {
                    return false;
                }

                /* 起始偏移 */
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }

                var startFlag = ledModule.PointTableData[0];
                var startOffsetIndex = 0;
                bool findFisrt = false;

                // Anchor search: first (x, y) pair of the point table whose coordinates are both
                // other than 255.
                for (var i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                // The anchor is taken from the point table as read, with no adjustment for
                // lineBias.
                var startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);

                int[] scanOffset = new int[moduleScanLine.Length];

                // The overload of GetLineBias called with true as its first argument serves
                // NewScanABCDCode; the single-argument-set method above uses a different overload.
                var lineBias = CustomTransform.GetLineBias(true, ledModule.NewScanABCDCode, scanCount);
                var index = 0;

                // For each step i of the matched order, offset = (position of that value in
                // NewScanABCDCode) - lineBias, with step 0 forced to 0. A value not found leaves
                // no entry, and later entries shift forward.
                for (var i = 0; i < moduleScanLine.Length; i++)
                {
                    for (var j = 0; j < scanCount; j++)
                    {
                        if (moduleScanLine[i] == ledModule.NewScanABCDCode[j])
                        {
                            if (i == 0)
                            {
                                scanOffset[index++] = 0;
                            }
                            else
                            {
                                scanOffset[index++] = j - lineBias;
                            }

                            break;
                        }
                    }
                }

                /* 按扫描顺序填充每个扫描的首点 */
                firstPontPerScan = new List<Point>();
                // The anchor is the first scan's point, added before the loop.
                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                firstPontPerScan.Add(initialPoint);

                // Only one coordinate changes per scan: Y for top-to-down serial data, X
                // otherwise. The other stays at the anchor's value.
                for (int i = 1; i < scanCount; i++)
                {
                    Point newPoint = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        newPoint = new Point(initialPoint.X, initialPoint.Y + scanOffset[i]);
                    }
                    else
                    {
                        newPoint = new Point(initialPoint.X + scanOffset[i], initialPoint.Y);
                    }

                    firstPontPerScan.Add(newPoint);
                }
            }
            else
            {
                // Scan counts above 128 skip matching: an empty list is created first, so a false
                // return from the anchor search still leaves a non-null, empty list.
                firstPontPerScan = new List<Point>();

                var startOffsetIndex = 0;
                bool findFisrt = false;

                // Same anchor search as above; pairs with 255 in either coordinate are skipped.
                for (var i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                var startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);
                var initialPoint = new Point(startOffset.X, startOffset.Y);

                //根据扫描方式，确定逐行逐扫或隔行逐扫
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Ladder)
                {
                    // The ladder test in this branch reads ScanABCDCode, not NewScanABCDCode. A
                    // ladder sequence steps back one pixel per scan from the anchor; anything else
                    // steps forward.
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        // realScanMode points are produced, one per physical scan, e.g. 160 scans
                        // give 160 points.
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y - i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X - i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y + i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X + i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
            }

            // True means firstPontPerScan holds one point per logical scan, or per physical scan
            // on the fill path.
            return true;
        }
        /// <summary>
        /// 转换为自定义扫描方式
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <param name="firstPointPosInScan"></param>
        /// <returns></returns>
        public static byte[] GetNewScanABCDCodeFromPointList(LEDModuleProperty moduleProperty, byte[] firstPointPosInScan)
        {
            // The result buffer has MAX_SCAN_NEW bytes. Every failure return hands it back
            // unfilled, and it is always returned even on success.
            byte[] scanInfo = new byte[MaxValue.MAX_SCAN_NEW];

            // A null position array, a null module or an empty point table ends here with the
            // unfilled buffer.
            if ((firstPointPosInScan == null) || (null == moduleProperty) || (null == moduleProperty.PointTableData) || (moduleProperty.PointTableData.Length < 1))
            {
                return scanInfo;
            }

            // CustomTransform's check must accept the position array for this scan type before
            // anything is converted or stored.
            if (!CustomTransform.CheckMouduleInfoValid(firstPointPosInScan, moduleProperty.ScanType))
            {
                return scanInfo;
            }


            //按最小值从小到大排序
            //将时序数据按照首点进行排序


            int startFlagInPointData = moduleProperty.PointTableData[0];
            int startOffsetIndex = 0;
            bool findFisrt = false;

            // Anchor search over (x, y) pairs; the first pair with neither coordinate 255 is used.
            for (int i = 0; i < moduleProperty.PointTableData.Length / 2; i++)
            {
                if (!(moduleProperty.PointTableData[i * 2] == 255) && !(moduleProperty.PointTableData[i * 2 + 1] == 255))
                {
                    findFisrt = true;
                    startOffsetIndex = i;
                    break;
                }
            }

            // Without an anchor the positions cannot be rebased, so the unfilled buffer is
            // returned.
            if (!findFisrt)
            {
                return scanInfo;
            }

            var startOffset = new Point(moduleProperty.PointTableData[startOffsetIndex * 2], moduleProperty.PointTableData[startOffsetIndex * 2 + 1]);


            // Rebases each position in place, so the caller's array is changed: subtract the
            // module's LineBias and add the anchor's Y (top-to-down) or X. Example: position 3,
            // LineBias 1, anchor Y 4 gives 6. This is the reverse of the shift in
            // NewScanABCDCodeToBytes; results wrap as bytes.
            for (var i = 0; i < firstPointPosInScan.Length; i++)
            {
                if (moduleProperty.DataDirectType == DataDirectionType.TopToDownSerial)
                {
                    firstPointPosInScan[i] = (byte)(firstPointPosInScan[i] - moduleProperty.LineBias + startOffset.Y);
                }
                else
                {
                    firstPointPosInScan[i] = (byte)(firstPointPosInScan[i] - moduleProperty.LineBias + startOffset.X);
                }

            }


            var moduleScanLineList = new List<byte[]>();

            // Up to 64 scans: the table order of matching length is reordered by ascending
            // first-point position. Above 64 a fixed ladder or identity code is used.
            if ((int)moduleProperty.ScanType <= 64)
            {
                /* 首先获取模组的固有扫描方式集合 */

                CustomTransform.GetModuleScanLineList(ref moduleScanLineList);

                byte[] moduleScanLine = null;
                int scanCount = CustomTransform.RealScanModeToLogical((int)moduleProperty.ScanType);                // 逻辑扫描数

                /* 获取模组扫描集合 */
                for (var i = 0; i < moduleScanLineList.Count; i++)
                {
                    // The loop has no break, so the last list entry whose length equals scanCount
                    // is kept. This differs from the first-point methods, which take the first
                    // qualifying entry.
                    if (moduleScanLineList[i].Length == scanCount)
                    {
                        moduleScanLine = moduleScanLineList[i];
                    }
                }

                /* 进行排序*/
                if (moduleScanLine != null)
                {
                    // The physical scan count sets how many positions are ranked.
                    var phyScanCount = (int)moduleProperty.ScanType;
                    // indexArray[i] becomes the rank of position i in ascending order, and
                    // fromArray marks positions already ranked.
                    int[] indexArray = new int[phyScanCount];
                    bool[] fromArray = new bool[phyScanCount];

                    for (int i = 0; i < fromArray.Length; i++)
                    {
                        fromArray[i] = false;
                    }

                    bool findFrom = true;
                    int refValue = 0;
                    int minValueIndex = 0;
                    int index = 0;

                    // Selection ranking: each pass takes the smallest unranked position and gives
                    // it the next rank. On ties the lower index wins, since only a strictly
                    // smaller value replaces the first pick. Example: positions {2,0,3,1} give
                    // ranks {2,0,3,1}.
                    while (findFrom == true)
                    {
                        findFrom = false;

                        // Seed each pass with the first unranked position; when none is left,
                        // findFrom stays false and the loop ends.
                        for (int i = 0; i < phyScanCount; i++)
                        {
                            if (!fromArray[i])
                            {
                                refValue = firstPointPosInScan[i];
                                findFrom = true;
                                minValueIndex = i;
                                break;
                            }
                        }

                        if (findFrom)
                        {
                            // Scan the unranked positions for a strictly smaller value than the
                            // seed.
                            for (int i = 0; i < phyScanCount; i++)
                            {
                                if (!fromArray[i])
                                {
                                    if (firstPointPosInScan[i] < refValue)
                                    {
                                        refValue = firstPointPosInScan[i];
                                        minValueIndex = i;
                                    }
                                }
                            }

                            indexArray[minValueIndex] = index;
                            fromArray[minValueIndex] = true;
                            index++;
                        }
                    }

                    // Places order value i at the slot given by its rank, so the scan codes come
                    // out sorted by first-point position. With the example above, scanInfo[2] =
                    // line[0], scanInfo[0] = line[1], scanInfo[3] = line[2], scanInfo[1] =
                    // line[3]. moduleScanLine and the positions must have at least the physical
                    // count of entries.
                    for (int i = 0; i < phyScanCount; i++)
                    {
                        scanInfo[indexArray[i]] = moduleScanLine[i];
                    }
                }
            }
            else
            {
                // Above 64 scans, every MAX_SCAN_NEW slot is filled. A ladder position sequence
                // gets descending values from length - 1 down to 0; anything else gets 0, 1, 2 and
                // so on.
                var length = scanInfo.Length;
                for (int i = 0; i < length; i++)
                {
                    if (CustomTransform.GetScanSequenceType(firstPointPosInScan) == ScanSequenceType.Ladder)
                    {
                        scanInfo[i] = (byte)(length - i - 1);
                    }
                    else
                    {
                        scanInfo[i] = (byte)i;
                    }
                }
            }

            if (scanInfo != null)
            {
                // A clone is stored as NewScanABCDCode, so the returned array and the module's
                // copy are separate objects.
                moduleProperty.NewScanABCDCode = (byte[])scanInfo.Clone();
                return scanInfo;
            }
            else
            {
                return new byte[MaxValue.MAX_SCAN_NEW]; ;
            }
        }
        /// <summary>
        /// 检查每个扫描的首点坐标是否有效
        /// </summary>
        /// <param name="firstPointPosInScan"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public static bool FirstPointPosInScanIsValid(byte[] firstPointPosInScan, ScanType scanType)
        {
            // The numeric ScanType is the number of positions checked; the array may be longer,
            // and extra entries are ignored.
            int scanCount = (int)scanType;
            // A null array or one shorter than the scan count is invalid.
            if ((firstPointPosInScan == null) || (firstPointPosInScan.Length < scanCount))
            {
                return false;
            }

            for (int i = 0; i < scanCount; i++)
            {
                // 255 counts as an unset position and fails the check.
                if ((firstPointPosInScan[i] == 255) || (firstPointPosInScan[i] < 0))
                {
                    return false;
                }
            }

            // Pairwise search for duplicates, since every scan needs its own position. Cost grows
            // with the square of the scan count.
            for (int i = 0; i < scanCount - 1; i++)
            {
                for (int j = i + 1; j < scanCount; j++)
                {
                    if (firstPointPosInScan[i] == firstPointPosInScan[j])
                    {
                        return false;
                    }
                }
            }

            // Sorting a copy leaves the caller's order intact.
            byte[] orderArray = new byte[scanCount];
            Array.Copy(firstPointPosInScan, orderArray, orderArray.Length);

            // Simple exchange sort, ascending.
            for (int i = 0; i < scanCount; i++)
            {
                for (int j = i; j < scanCount; j++)
                {
                    if (orderArray[i] > orderArray[j])
                    {
                        byte temp = orderArray[i];
                        orderArray[i] = orderArray[j];
                        orderArray[j] = temp;
                    }
                }
            }

            // After sorting, neighbours may differ by at most 1; duplicates were rejected earlier,
            // so positions must be consecutive. The start value is free. Example: {3,1,2,0} and
            // {5,6,7,8} pass, {0,1,3,4} fails at the 1 to 3 step.
            for (int i = 0; i < orderArray.Length - 1; i++)
            {
                if (orderArray[i + 1] - orderArray[i] > 1)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 将新四信息转换为byte[64]
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <returns></returns>
        public static byte[] NewScanABCDCodeToBytes(LEDModuleProperty moduleProperty)
        {
            // Filled by NewCaculateFirstPointPerScan through its out parameter; this initial list
            // is replaced by that call.
            List<System.Drawing.Point> firstPontPerScan = new List<System.Drawing.Point>();

            byte[] posInfo;

            // Only a NewScanABCDCode accepted by CustomTransform's check is converted. Otherwise a
            // default position pattern chosen by decode type is returned.
            if (CustomTransform.CheckMouduleInfoValid(moduleProperty.NewScanABCDCode, moduleProperty.ScanType))
            {
                // One position byte per physical scan.
                posInfo = new byte[(int)moduleProperty.ScanType];
                // 计算每个扫描的起点
                NewCaculateFirstPointPerScan(moduleProperty, out firstPontPerScan);

                // A null list, from an early failure of the first-point calculation, falls back to
                // the default pattern and not to zeros.
                if (null == firstPontPerScan)
                {
                    return DefaultPositionInfo(moduleProperty);
                }

                // Copies only as many points as both sides have. A shorter list leaves the tail of
                // posInfo at 0 before the rebase below.
                int length = Math.Min(posInfo.Length, firstPontPerScan.Count);

                for (int i = 0; i < length; i++)
                {
                    // Keeps only the coordinate along the scan axis: Y for top-to-down serial
                    // data, X for the other direction.
                    if (moduleProperty.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        posInfo[i] = (byte)firstPontPerScan[i].Y;
                    }
                    else
                    {
                        posInfo[i] = (byte)firstPontPerScan[i].X;
                    }
                }

                // 转换
                var startFlag = posInfo[0];

                // Rebases so scan 0 sits at LineBias: subtract the first value, add LineBias, and
                // wrap as byte. Example: {5,7,6,8} with LineBias 1 gives {1,3,2,4}. This undoes
                // the shift applied in GetNewScanABCDCodeFromPointList.
                for (var i = 0; i < posInfo.Length; i++)
                {
                    posInfo[i] = (byte)(posInfo[i] - startFlag + moduleProperty.LineBias);
                }
            }
            else
            {
                return DefaultPositionInfo(moduleProperty);
            }

            return posInfo;
        }

        /// <summary>
        /// 返回默认的扫描方式
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <returns></returns>
        private static byte[] DefaultPositionInfo(LEDModuleProperty moduleProperty)
        {
            // One byte per physical scan, as in NewScanABCDCodeToBytes, so either result can be
            // used in the same place.
            byte[] posInfo = new byte[(int)moduleProperty.ScanType];
            // 根据时序控制组合方式进行填充默认值
            if (moduleProperty.DecType == DecodeType.DECODE_1_4_8)
            {
                // For DECODE_1_4_8, each block of four scans gets the same four fixed values. A
                // scan count not divisible by four leaves the last one to three entries at 0.
                for (int i = 0; i < (int)moduleProperty.ScanType / 4; i++)
                {
                    posInfo[(i * 4)] = 14;
                    posInfo[(i * 4) + 1] = 13;
                    posInfo[(i * 4) + 2] = 11;
                    posInfo[(i * 4) + 3] = 7;
                }
            }
            else
            {
                // Other decode types get positions 0, 1, 2, and so on in scan order.
                for (int i = 0; i < (int)moduleProperty.ScanType; i++)
                {
                    posInfo[i] = (byte)i;
                }
            }

            return posInfo;
        }

        /// <summary>
        /// 计算每个扫描的首点。
        /// </summary>
        /// <param name="ledModule">模组对象。</param>
        /// <param name="firstPontPerScan">每个扫描的首点存储列表。</param>
        /// <param name="IsSc660">是否SC6600。</param>
        /// <param name="scanlines">扫描方式。</param>
        /// <returns>true:转换成功；false:转换失败。</returns>
        public static bool CaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan, bool IsSc660, byte[] scanlines)
        {
            // Null is returned on every early failure of the table paths; the fill path creates
            // the list before its anchor search.
            firstPontPerScan = null;

            if ((null == ledModule) || (null == ledModule.PointTableData))
            {
                return false;
            }

            /* 首先获取模组的固有扫描方式集合 */
            List<byte[]> moduleScanLineList = new List<byte[]>();

            // Three paths follow: up to 16 scans match ScanABCDCode; above 16 with IsSc660 set,
            // the scanlines argument is matched; otherwise the points are filled by stepping.
            int realScanMode = (int)ledModule.ScanType;
            if (realScanMode <= 16)
            {
                // Passing false picks one variant of the inherent scan-line table. The IsSc660
                // path below passes its flag here, so the two paths can match against different
                // candidate lists.
                CustomTransform.GetInherentScanLineList(ref moduleScanLineList, false);

                byte[] moduleScanLine = null;
                // This CustomTransform overload takes IsSc660 as well, so the logical count can
                // differ from the single-argument overload used by the simpler method.
                int scanCount = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);                // 逻辑扫描数

                /* 获取模组扫描集合 */
                for (int i = 0; i < moduleScanLineList.Count; i++)
                {
                    // Candidates qualify by length, equal to the logical count or to
                    // ScanABCDCode's length, and then by containing each of the first scanCount
                    // code values.
                    if ((moduleScanLineList[i].Length == scanCount) || (moduleScanLineList[i].Length == ledModule.ScanABCDCode.Length))
                    {
                        byte[] tempArr = moduleScanLineList[i];
                        bool isValid = true;

                        /* 时序控制分类进行判断 */
                        for (int j = 0; j < scanCount; j++)
                        {
                            bool checkRst = false;

                            for (int k = 0; k < tempArr.Length; k++)
                            {
                                if (tempArr[k] == ledModule.ScanABCDCode[j])
                                {
                                    checkRst = true;
                                    break;
                                }
                            }

                            if (false == checkRst)
                            {
                                isValid = false;
                                break;
                            }
                        }

                        if (true == isValid)
                        {
                            moduleScanLine = moduleScanLineList[i];
                            break;
                        }
                    }
                }

                // No qualifying order, so no offsets and a null list.
                if (null == moduleScanLine)
                {
                    return false;
                }

                /* 起始偏移 */
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }

                byte startFlag = ledModule.PointTableData[0];
                int startOffsetIndex = 0;
                bool findFisrt = false;

                // Anchor search: first (x, y) pair with neither byte 255.
                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                Point startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);

                int[] scanOffset = new int[moduleScanLine.Length];
                // GetLineBias is called with false here and with true on the IsSc660 path, in step
                // with the table variant picked above.
                int lineBias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, scanCount,false);
                int index = 0;

                // Offset of step i = index of its value in ScanABCDCode - lineBias, with step 0
                // fixed at 0. index only advances on a match.
                for (int i = 0; i < moduleScanLine.Length; i++)
                {
                    for (int j = 0; j < scanCount; j++)
                    {
                        if (moduleScanLine[i] == ledModule.ScanABCDCode[j])
                        {
                            if (0 == i)
                            {
                                scanOffset[index++] = 0;
                            }
                            else
                            {

                                scanOffset[index++] = j - lineBias;
                            }

                            break;
                        }
                    }
                }

                /* 按扫描顺序填充每个扫描的首点 */
                firstPontPerScan = new List<Point>();

                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                firstPontPerScan.Add(initialPoint);

                // Scans 1 to scanCount - 1 step along Y for top-to-down data and along X
                // otherwise; scan 0 is the anchor already added.
                for (int i = 1; i < scanCount; i++)
                {
                    Point newPoint = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        newPoint = new Point(initialPoint.X, initialPoint.Y + scanOffset[i]);
                    }
                    else
                    {
                        newPoint = new Point(initialPoint.X + scanOffset[i], initialPoint.Y);
                    }
                    firstPontPerScan.Add(newPoint);
                }
            }
            else if (IsSc660 == true) {
                // Above 16 scans with IsSc660 set, the caller's scanlines array replaces
                // ScanABCDCode in matching, in GetLineBias and in the offset search. It must hold
                // at least scanCount entries.
                CustomTransform.GetInherentScanLineList(ref moduleScanLineList, IsSc660);

                byte[] moduleScanLine = null;
                // With IsSc660 true, the logical count comes from CustomTransform's IsSc660
                // overload, which may return the physical count unchanged.
                int scanCount = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);                // 逻辑扫描数

                /* 获取模组扫描集合 */
                for (int i = 0; i < moduleScanLineList.Count; i++)
                {
                    // The length test compares against scanlines instead of the module's code.
                    if ((moduleScanLineList[i].Length == scanCount) || (moduleScanLineList[i].Length == scanlines.Length))
                    {
                        byte[] tempArr = moduleScanLineList[i];
                        bool isValid = true;

                        /* 时序控制分类进行判断 */
                        for (int j = 0; j < scanCount; j++)
                        {
                            bool checkRst = false;

                            for (int k = 0; k < tempArr.Length; k++)
                            {
                                // Each of the first scanCount scanlines values must appear in the
                                // candidate.
                                if (tempArr[k] == scanlines[j])
                                {
                                    checkRst = true;
                                    break;
                                }
                            }

                            if (false == checkRst)
                            {
                                isValid = false;
                                break;
                            }
                        }

                        if (true == isValid)
                        {
                            moduleScanLine = moduleScanLineList[i];
                            break;
                        }
                    }
                }

                if (null == moduleScanLine)
                {
                    return false;
                }

                /* 起始偏移 */
                if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1)
                {
                    return false;
                }

                byte startFlag = ledModule.PointTableData[0];
                int startOffsetIndex = 0;
                bool findFisrt = false;

                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                Point startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);

                int[] scanOffset = new int[moduleScanLine.Length];
                // Passing true selects the IsSc660 form of the bias calculation for the scanlines
                // array.
                int lineBias = CustomTransform.GetLineBias(scanlines, scanCount, true);
                int index = 0;

                // Same offset rule as the table path above, reading positions from scanlines.
                for (int i = 0; i < moduleScanLine.Length; i++)
                {
                    for (int j = 0; j < scanCount; j++)
                    {
                        if (moduleScanLine[i] == scanlines[j])
                        {
                            if (0 == i)
                            {
                                scanOffset[index++] = 0;
                            }
                            else
                            {

                                scanOffset[index++] = j - lineBias;
                            }

                            break;
                        }
                    }
                }

                /* 按扫描顺序填充每个扫描的首点 */
                firstPontPerScan = new List<Point>();

                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                firstPontPerScan.Add(initialPoint);

                for (int i = 1; i < scanCount; i++)
                {
                    Point newPoint = new Point();
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        newPoint = new Point(initialPoint.X, initialPoint.Y + scanOffset[i]);
                    }
                    else
                    {
                        newPoint = new Point(initialPoint.X + scanOffset[i], initialPoint.Y);
                    }
                    firstPontPerScan.Add(newPoint);
                }
            }
            else
            {
                // Neither table path applies: a list is created and points step one pixel per
                // physical scan from the anchor. A ladder sequence goes backwards, others
                // forwards.
                firstPontPerScan = new List<Point>();

                int startOffsetIndex = 0;
                bool findFisrt = false;

                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (!(ledModule.PointTableData[i * 2] == 255) && !(ledModule.PointTableData[i * 2 + 1] == 255))
                    {
                        findFisrt = true;
                        startOffsetIndex = i;
                        break;
                    }
                }

                if (!findFisrt)
                {
                    return false;
                }

                Point startOffset = new Point(ledModule.PointTableData[startOffsetIndex * 2], ledModule.PointTableData[startOffsetIndex * 2 + 1]);
                Point initialPoint = new Point(startOffset.X, startOffset.Y);

                //根据扫描方式，确定逐行逐扫或隔行逐扫
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Ladder)
                {
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        // e.g. anchor (0,10), 20 scans, top-to-down ladder: Y runs 10 down to -9.
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y - i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X - i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X, initialPoint.Y + i);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < realScanMode; i++)
                        {
                            Point newPoint = new Point(initialPoint.X + i, initialPoint.Y);
                            firstPontPerScan.Add(newPoint);
                        }
                    }
                }
            }

            // True means the list holds one point per logical scan on the table paths, or per
            // physical scan on the fill path.
            return true;
        }

        /// <summary>
        /// 获取扫描方式。
        /// </summary>
        /// <param name="realScanMode">实际扫描方式。</param>
        /// <param name="isSc6660">是否SC6600。</param>
        /// <returns>扫描方式。</returns>
        public static int RealScanModeToLogical(int realScanMode, bool isSc6660)
        {
            // With isSc6660 set, the physical count is returned unchanged.
            if (isSc6660)
            {
                return realScanMode;
            }

            // Otherwise the count is rounded up to 1, 2, 4, 8 or 16. Example: 3 gives 4, 6 gives
            // 8, 12 gives 16.
            if (realScanMode == 1 || realScanMode == 2)
            {
                return realScanMode;
            }
            else if (realScanMode == 3 || realScanMode == 4)
            {
                return 4;
            }
            else if (realScanMode >= 5 && realScanMode <= 8)
            {
                return 8;
            }
            else if (realScanMode >= 9 && realScanMode <= 16)
            {
                return 16;
            }

            // Zero, negative values and counts above 16 all give 0.
            return 0;
        }

        /// <summary>
        /// 计算切图区域的地址索引
        /// </summary>
        /// <param name="sbSize">检测屏的宽高。</param>
        /// <param name="cutRect">切图区域。</param>
        /// <param name="pointBytes">每个Point占用字节数。</param>
        /// <param name="cutMapInfoList">切图信息集合</param>
        /// <returns>是否转换成功。</returns>
        public static bool CaculateCutMapAddrIndex(Size sbSize, Rectangle cutRect, int pointBytes, out List<CutMapInfo> cutMapInfoList)
        {
            // The list is always created, even when no spans are added, e.g. for a zero-height
            // cut.
            cutMapInfoList = new List<CutMapInfo>();

            // A cut as wide as the screen is one contiguous block in the row-major buffer, so a
            // single span covers it. cutRect.Width serves as the row stride because it equals the
            // screen width here.
            if (cutRect.Width == sbSize.Width)
            {
                // e.g. width 128, Y 10, 3 bytes per point: start 10 * 128 * 3 = 3840, length
                // height * 128 * 3.
                int addr = cutRect.Y * cutRect.Width * pointBytes;
                int length = cutRect.Height * cutRect.Width * pointBytes;
                cutMapInfoList.Add(new CutMapInfo(addr, length));
            }
            else
            {
                // A narrower cut needs one span per row, starting at (row * screen width + X) *
                // pointBytes. Example: screen width 256, cut at X 16, Y 4, row 0, 3 bytes per
                // point gives (4 * 256 + 16) * 3 = 3120.
                for (int i = 0; i < cutRect.Height; i++)
                {
                    int row = cutRect.Y + i;
                    int addrIndex = (row * sbSize.Width + cutRect.X) * pointBytes;
                    int length = cutRect.Width * pointBytes;

                    cutMapInfoList.Add(new CutMapInfo(addrIndex, length));
                }
            }

            // Always returns true; the cut rectangle is not compared with sbSize.
            return true;
        }

        /// <summary>
        /// 计算逻辑件结果上限值
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="minOE"></param>
        /// <param name="grayRank"></param>
        /// <param name="factor"></param>
        /// <param name="highthreshold"></param>
        /// <param name="lowThreshold"></param>
        /// <returns></returns>
        public static ushort CaculateNoCorrectionThreshold(ChipType chipType, int minOE, int grayDepth, int factor, float maxOEThreshold, float minOEThreshold)
        {
            // PWM chips keep this default of factor * 2^2; the other chips overwrite it below.
            ushort maxThreshold = (ushort)(factor * Math.Pow(2, 2));

            // min only matters for non-PWM chips, where it is replaced by minOE.
            int min = 100;
            
            if (!ChipInherentProperty.IsPWMChip(chipType))
            {
                min = minOE;

                //无校正上限 =  6.25% * 2^(16-灰度等级) * 分频系数
                if (min >= maxOEThreshold)
                {
                    // minOE at or above maxOEThreshold uses the base factor * 2^(16 - grayDepth).
                    // Example: factor 2, depth 12 gives 2 * 16 = 32. Results beyond the ushort
                    // range do not fit the cast.
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth));
                }
                else if (min >= minOEThreshold)
                {
                    // Between the thresholds the base is scaled up by maxOEThreshold / minOE.
                    // Example: base 32, thresholds 100 and 50, minOE 80 gives 32 * 1.25 = 40.
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth) * (maxOEThreshold / min));
                }
                else
                {
                    // Below minOEThreshold the scale is held at maxOEThreshold / minOEThreshold.
                    // With the same numbers this is 32 * 2 = 64, however small minOE is.
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth) * (maxOEThreshold / minOEThreshold));
                }
            }

            return maxThreshold;
        }

        /// <summary>
        /// 查找当前选中箱体的周围箱体列表
        /// </summary>
        /// <param name="selectedSb"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static void FindNearScanBd(ScanBoardRegionInfo selectedSb,
            ILEDDisplayInfo ledDisplayInfo, int scale, out List<ScanBoardRegionInfo> nearSbList)
        {
            // The list is created up front, so an empty display still returns an empty list rather
            // than null.
            nearSbList = new List<ScanBoardRegionInfo>();

            int scannerCount = ledDisplayInfo.ScannerCount;

            // The search area starts scale boards left of and above the selected board and spans 2 *
            // scale + 1 boards. For scale 1 this is the 3x3 block centred on it. Only boards
            // wholly inside are returned, as clones.
            Rectangle searchRect = new Rectangle(selectedSb.X - (selectedSb.Width * scale), selectedSb.Y - (selectedSb.Height * scale),
                selectedSb.Width * (scale * 2 + 1), selectedSb.Height * (scale * 2 + 1));

            // Boards are read through the display's indexer for indexes 0 to ScannerCount - 1.
            for (int i = 0; i < scannerCount; i++)
            {
                ScanBoardRegionInfo tempSb = ledDisplayInfo[i];

                // The selected board is recognised by sender, port and connect index all being
                // equal. A difference in any one makes the board a candidate, even at the same
                // position.
                if ((tempSb.SenderIndex != selectedSb.SenderIndex || tempSb.PortIndex != selectedSb.PortIndex) ||
                    tempSb.ConnectIndex != selectedSb.ConnectIndex)
                {
                    Rectangle rect = new Rectangle(tempSb.X, tempSb.Y, tempSb.Width, tempSb.Height);

                    if (searchRect.Contains(rect))
                    {
                        nearSbList.Add((ScanBoardRegionInfo)tempSb.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// 查找当前选中单元板的周围单元板列表
        /// </summary>
        /// <param name="selectedSb"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static void FindNearModule(ScanBoardRegionInfo selectedSb, Rectangle selectedModRect, int scale, out List<Rectangle> nearModRectList)
        {
            // Always returns a list, empty when no neighbour fits.
            nearModRectList = new List<Rectangle>();
            int modWidth = selectedModRect.Width;
            int modHeight = selectedModRect.Height;
            // Same block as FindNearScanBd, measured in module sizes. Example: a 32x16 module at
            // (32,16) with scale 1 gives the search rectangle (0,0,96,48).
            Rectangle searchRect = new Rectangle(selectedModRect.X - (modWidth * scale), selectedModRect.Y - (modHeight * scale),
                modWidth * (scale * 2 + 1), modHeight * (scale * 2 + 1));
            int x = 0;
            int y = 0;

            // Walks the scan board's module grid with its origin at (0,0), so selectedModRect must
            // use the same board-local coordinates. Integer division leaves out partial modules at
            // the right or bottom edge.
            for (int h = 0; h < selectedSb.Height / modHeight; h++)
            {
                for (int w = 0; w < selectedSb.Width / modWidth; w++)
                {
                    x = w * modWidth;
                    y = h * modHeight;
                    Rectangle tempModRect = new Rectangle(x, y, modWidth, modHeight);
                    // The whole module must lie inside the search area; Equals drops the selected
                    // module itself.
                    if (searchRect.Contains(tempModRect) && !selectedModRect.Equals(tempModRect))
                    {
                        nearModRectList.Add(tempModRect);
                    }
                }
            }
        }

        /// <summary>
        /// net port valid type for time sequence.
        /// </summary>
        public enum ScrNetPortValidType
        {
            /// <summary>
            /// Results of CheckNetPortForScrCfg: Valid, sender taken as a redundancy slave, or the
            /// exact port already used.
            /// </summary>
            Valid = 0,
            SenderUsedAsRedu = 1,
            PortInUsed = 2,
        }

        /// <summary>
        /// check ply port is conflict or not.
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="reduInfoList"></param>
        /// <returns></returns>
        public static ScrNetPortValidType CheckNetPortForScrCfg(byte senderIndex, byte portIndex,
            List<SenderRedundancyInfo> reduInfoList, out SenderRedundancyInfo conflictingRedu)
        {
            // conflictingRedu names the redundancy entry that caused a non-Valid result, and stays
            // null when the port is valid.
            conflictingRedu = null;

            // No redundancy list means nothing can clash, so every sender and port is valid.
            if (null == reduInfoList)
            {
                return ScrNetPortValidType.Valid;
            }

            // Entries are checked in list order, and the first clash found is returned.
            for (int i = 0; i < reduInfoList.Count; i++)
            {
                SenderRedundancyInfo tempInfo = reduInfoList[i];

                // A sender that is the slave of a different master is reserved for redundancy and
                // cannot be given a screen port, whatever port is asked for.
                if ((tempInfo.SlaveSenderIndex == senderIndex) && (tempInfo.MasterSenderIndex != senderIndex))
                {
                    conflictingRedu = tempInfo;
                    return ScrNetPortValidType.SenderUsedAsRedu;
                }

                // Even when the sender is its own master, the exact slave port is already taken.
                if ((tempInfo.SlaveSenderIndex == senderIndex) && (tempInfo.SlavePortIndex == portIndex))
                {
                    conflictingRedu = tempInfo;
                    return ScrNetPortValidType.PortInUsed;
                }
            }

            return ScrNetPortValidType.Valid;
        }

        /// <summary>
        /// net port valid type for redundancy configure.
        /// </summary>
        public enum ReduNetPortValidType
        {
            /// <summary>
            /// Results of CheckNetPortForReduCfg: Valid, slave sender already driving a screen, or
            /// the slave port in use.
            /// </summary>
            Valid = 0,
            SenderUsedAsScr = 1,
            PortInUsed = 2,
        }

        /// <summary>
        /// check it's valid or not when edit redundancy configure.
        /// </summary>
        /// <param name="reduInfo"></param>
        /// <param name="ledInfoList"></param>
        /// <param name="screenIndex"></param>
        /// <returns></returns>
        public static ReduNetPortValidType CheckNetPortForReduCfg(SenderRedundancyInfo reduInfo,
            List<ILEDDisplayInfo> ledInfoList, out int screenIndex)
        {
            // screenIndex is the position in ledInfoList of the clashing screen. It is 0 on a
            // Valid result, which is also a real index, so read it only with a non-Valid result.
            screenIndex = 0;

            for (int i = 0; i < ledInfoList.Count; i++)
            {
                ILEDDisplayInfo ledInfo = ledInfoList[i];
                List<ScreenPortAddrInfo> scrPortAddrList;
                // Each screen reports the sender and port pairs it uses; these are compared with
                // the proposed slave.
                ledInfo.GetScreenPortAddrInfo(out scrPortAddrList);

                for (int j = 0; j < scrPortAddrList.Count; j++)
                {
                    ScreenPortAddrInfo tempInfo = scrPortAddrList[j];

                    // The proposed slave sender and port are already used by this screen.
                    if ((tempInfo.SenderIndex == reduInfo.SlaveSenderIndex) &&
                        (tempInfo.PortIndex == reduInfo.SlavePortIndex))
                    {
                        screenIndex = i;
                        return ReduNetPortValidType.PortInUsed;
                    }
                    else if ((tempInfo.SenderIndex != reduInfo.MasterSenderIndex) && (tempInfo.SenderIndex == reduInfo.SlaveSenderIndex))
                    {
                        // The slave sender drives this screen through another port and is not the
                        // master of the pair, so it cannot also act as slave. The first clash
                        // found is returned.
                        screenIndex = i;
                        return ReduNetPortValidType.SenderUsedAsScr;
                    }
                }
            }

            return ReduNetPortValidType.Valid;
        }

        /// <summary>
        /// check low delay port is valid or not.true is valid
        /// </summary>
        /// <param name="ledInfoList"></param>
        /// <returns></returns>
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList)
        {
            // Fails when any two port areas of the same screen share a left or right edge or
            // overlap horizontally. Areas on different screens are never compared, and vertical
            // position is ignored.
            for (int i = 0; i < ledInfoList.Count; i++)
            {
                ILEDDisplayInfo ledInfo = ledInfoList[i];
                List<ScreenPortAreaInfo> scrPortAreaList;
                ledInfo.GetScreenPortAreaInfo(out scrPortAreaList);

                for (int j = 0; j < scrPortAreaList.Count; j++)
                {
                    for (int k = 0; k < scrPortAreaList.Count; k++)
                    {
                        // A port area is not compared with itself.
                        if (k == j)
                        {
                            continue;
                        }
                        // Equal LoadMinX or equal LoadMaxX counts as a clash even when the areas
                        // only touch.
                        if (
                            scrPortAreaList[k].LoadMinX == scrPortAreaList[j].LoadMinX
                            || scrPortAreaList[k].LoadMaxX == scrPortAreaList[j].LoadMaxX 
                            )
                        {
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMaxX > scrPortAreaList[j].LoadMinX)
                        {
                            // Area k starts left of j and reaches past j's left edge. Example: k
                            // 0..100 and j 50..150 clash.
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX > scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMaxX)
                        {
                            // Area k starts inside j's span, e.g. j 0..100 and k 40..160.
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }

            // Every ordered pair is visited, so each clash is seen from both sides, and true means
            // no pair on any screen clashed.
            return true;
        }
        //deviceType ==5 l6138
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList,NSCardType deviceType)
        {
            // Applies the same pairwise horizontal clash rules as the single-argument overload to
            // each screen's port areas.
            for (int i = 0; i < ledInfoList.Count; i++)
            {
                ILEDDisplayInfo ledInfo = ledInfoList[i];
                List<ScreenPortAreaInfo> scrPortAreaList;
                ledInfo.GetScreenPortAreaInfo(out scrPortAreaList);

                for (int j = 0; j < scrPortAreaList.Count; j++)
                {
                    for (int k = 0; k < scrPortAreaList.Count; k++)
                    {
                        if (k == j)
                        {
                            continue;
                        }
                        if (
                            scrPortAreaList[k].LoadMinX == scrPortAreaList[j].LoadMinX
                            || scrPortAreaList[k].LoadMaxX == scrPortAreaList[j].LoadMaxX
                            )
                        {
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMaxX > scrPortAreaList[j].LoadMinX)
                        {
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX > scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMaxX)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same pairwise rule set again: shared edges, or any horizontal overlap between two port
        /// areas of one screen, return false.
        /// </summary>
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList,int senderIndex)
        {
            for (int i = 0; i < ledInfoList.Count; i++)
            {
                ILEDDisplayInfo ledInfo = ledInfoList[i];
                List<ScreenPortAreaInfo> scrPortAreaList;
                ledInfo.GetScreenPortAreaInfo(out scrPortAreaList);

                for (int j = 0; j < scrPortAreaList.Count; j++)
                {
                    for (int k = 0; k < scrPortAreaList.Count; k++)
                    {
                        if (k == j)
                        {
                            continue;
                        }
                        if (
                            scrPortAreaList[k].LoadMinX == scrPortAreaList[j].LoadMinX
                            || scrPortAreaList[k].LoadMaxX == scrPortAreaList[j].LoadMaxX
                            )
                        {
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMaxX > scrPortAreaList[j].LoadMinX)
                        {
                            return false;
                        }
                        else if (scrPortAreaList[k].LoadMinX > scrPortAreaList[j].LoadMinX && scrPortAreaList[k].LoadMinX < scrPortAreaList[j].LoadMaxX)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// 根据物理组数、逻辑组数、级联方式、模组行列数、数据组数、大屏数模式，获取物理组数、逻辑组数
        /// </summary>
        /// <param name="modCascadeType">级联方式</param>
        /// <param name="moduleCols">模组的Col</param>
        /// <param name="moduleRows">模组的Row</param>
        /// <param name="esDExtendMode">是否是扩展数据组</param>
        /// <param name="is64DataGroup">是否是64组数据</param>
        /// <param name="physicalDataGroup">物理组数</param>
        /// <param name="logicalDataGroup">逻辑组数</param>
        public static void GetPhyLogicalDataGroup(ModuleCascadeDiretion modCascadeType, int moduleCols, int moduleRows, int moduleDataGroup, bool isDExtend,
            bool is64DataGroup, bool isSymmetricalOutput, bool isTwentyDataGroup,
            ScreenDriveType scrDriveType, out int physicalDataGroup, out int logicalDataGroup)
        {
            // 横向
            if (modCascadeType == ModuleCascadeDiretion.LeftToRight||
              modCascadeType==ModuleCascadeDiretion.RightToLeft)
            {
                // Horizontal cascade: one set of data groups per module row, e.g. 4 rows * 2
                // groups gives 8 physical groups. CustomTransform then maps this count and the
                // mode flags to a logical count.
                physicalDataGroup = moduleRows * moduleDataGroup;
                //200px以上显示32组并口 8网口 ,200px及以下显示16组并口 4网口
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(physicalDataGroup, isDExtend, is64DataGroup,isSymmetricalOutput, isTwentyDataGroup, scrDriveType);
            }
            // 纵向
            else
            {
                // Vertical cascade: one set of data groups per module column.
                physicalDataGroup = moduleCols * moduleDataGroup;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(physicalDataGroup, isDExtend, is64DataGroup, isSymmetricalOutput, isTwentyDataGroup, scrDriveType);
            }
        }
        
        /// <summary>
        /// 计算物理组数、逻辑组数并保存，修改物理组数和级联方式后需要调用该方法
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="physicalDataGroup">物理组数</param>
        /// <param name="logicalDataGroup">逻辑组数</param>
        public static void GetPhyLogicalDataGroup(ScanBoardProperty scanBdProp, out int physicalDataGroup, out int logicalDataGroup)
        {
            ModuleCascadeDiretion modCascadeType = scanBdProp.ModCascadeType;
            // The door count multiplies the physical count; the logical count below is taken from
            // the whole board property instead.
            int cabinetDoorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            int moduleCols = scanBdProp.ModuleCols;
            int moduleRows = scanBdProp.ModuleRows;
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;

            // 横向
            if (modCascadeType==ModuleCascadeDiretion.LeftToRight||
              modCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                // e.g. 4 module rows, 2 groups per module and 2 doors give 16 physical groups.
                physicalDataGroup = moduleRows * moduleDataGroup * cabinetDoorCount;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
            // 纵向
            else
            {
                // Vertical cascade counts module columns instead of rows, again times groups per
                // module and doors.
                physicalDataGroup = moduleCols * moduleDataGroup * cabinetDoorCount;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
        }

        /// <summary>
        /// 计算物理组数、逻辑组数并保存，修改物理组数和级联方式后需要调用该方法
        /// </summary>
        /// <param name="scanBdProp"></param>
        public static void CalculateAllDataGroup(ScanBoardProperty scanBdProp)
        {
            ModuleCascadeDiretion modCascadeType = scanBdProp.ModCascadeType;
            int cabinetDoorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            int moduleCols = scanBdProp.ModuleCols;
            int moduleRows = scanBdProp.ModuleRows;
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            int physicalDataGroup = 0;

            // 横向
            if (modCascadeType == ModuleCascadeDiretion.LeftToRight||
              modCascadeType == ModuleCascadeDiretion.RightToLeft)
            {
                physicalDataGroup = moduleRows * moduleDataGroup * cabinetDoorCount;

                // Both physical fields get the same value before RealDataGroupToLogical runs on
                // this same object, so the board holds the new physical count when the logical
                // count is worked out.
                scanBdProp.PhysicalDataGroupNum = physicalDataGroup;
                scanBdProp.RealPhysicalGroupNum = physicalDataGroup;

                scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
            // 纵向
            else
            {
                physicalDataGroup = moduleCols * moduleDataGroup * cabinetDoorCount;

                // Vertical cascade stores module columns * groups per module * doors in both
                // physical fields.
                scanBdProp.PhysicalDataGroupNum = physicalDataGroup;
                scanBdProp.RealPhysicalGroupNum = physicalDataGroup;

                scanBdProp.LogicalDataGroupNum = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
        }

        /// <summary>
        /// 获取有效的控制器组数
        /// </summary>
        /// <param name="scanBdProp"></param>
        public static int GetEffectDataGroup(ScanBoardProperty scanBdProp)
        {
            // Drive types other than Common and Optical keep this default of 32.
            int effectiveDgNum = 32;

            if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common)
            {
                // Common drive: the first flag set wins, in this order: DExtend 32, twenty-group
                // 20, 24-group 24, 28-group 28, 64-group flag 40. The 24 flag is tested before the
                // 28 flag here, the reverse of GetMaxCabinetDataGroup.
                if (scanBdProp.IsDExtendMode)
                {
                    effectiveDgNum = 32;
                }
                else if (scanBdProp.TwentyDataGroupEnable)
                {
                    effectiveDgNum = 20;
                }
                else if (scanBdProp.Is24DataGroup)
                {
                    effectiveDgNum = 24;
                }
                else if (scanBdProp.Is28DataGroup)
                {
                    effectiveDgNum = 28;
                }
                else if (scanBdProp.Is64DataGroup)
                {
                    effectiveDgNum = 40;
                }
                else
                {
                    // With no mode flag set, up to 8 physical groups give 8 and anything more
                    // gives 16.
                    effectiveDgNum = (scanBdProp.PhysicalDataGroupNum <= 8) ? 8 : 16;
                }
            }
            else if (scanBdProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Optical)
            {
                // Optical drive: DExtend gives 128; otherwise the physical count rounds up to 16,
                // 32, 64 or 128. Example: 20 physical groups give 32.
                if (scanBdProp.IsDExtendMode)
                {
                    effectiveDgNum = 128;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 16)
                {
                    effectiveDgNum = 16;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 32 && scanBdProp.PhysicalDataGroupNum > 16)
                {
                    effectiveDgNum = 32;
                }
                else if (scanBdProp.PhysicalDataGroupNum <= 64 && scanBdProp.PhysicalDataGroupNum > 32)
                {
                    effectiveDgNum = 64;
                }
                else
                {
                    effectiveDgNum = 128;
                }
            }

            return effectiveDgNum;
        }

        /// <summary>
        /// 根据 每刷新点数获取扫描频率Hz
        /// </summary>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public static byte GetGrayScaleByGclkNumPerRef(int gclkNumPerRef)
        {
            // Any count not above 1024 falls through to this default of 10.
            byte grayScale = 10;

            // Maps clocks per refresh to a depth by powers of two: above 32768 gives 16, (16384,
            // 32768] gives 15, and so on down to (1024, 2048] giving 11. Example: 5000 lies in
            // (4096, 8192] and gives 13.
            if (gclkNumPerRef > 65536)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayScale = 11;
            }
            else
            {
                grayScale = 10;
            }

            return grayScale;
        }

        /// <summary>
        /// 根据 每刷新点数获取扫描频率Hz
        /// </summary>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public static byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 10;

            // Four chip types take their depth from RefNumPerVs and one register bit instead of
            // the clock count.
            if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252 
                || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159
                || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
            {
                // Reads the chip's second register mask through the factory for this board.
                var configBase = ChipRegistorConfigFactory.GetChipRegistorConfig(scanPop);
                byte[] reg2 = null;
                configBase.GetMaskSecondReg(out reg2);
                if (reg2 != null)
                {
                    // Bit 0x04 of byte 4 selects the halved count, so reg2 must have at least five
                    // bytes.
                    var regValue = (byte)(reg2[4] & 0x04);

                    var maxGammaValue = scanPop.RefNumPerVs;/*16bit*/

                    if (regValue == 0x04)
                    {
                        //10bit，显示了低10as位
                        maxGammaValue /= 2;
                    }

                    //gammaValue已经等于 refnumforvs*gclk了
                    var refreshNum = maxGammaValue * 60;

                    // Thresholds on count * 60: at least 3900 gives 15, 1920 gives 14, 960 gives
                    // 13, 480 gives 12, anything lower 11. Example: RefNumPerVs 40 with the bit
                    // set gives 20 * 60 = 1200, so 13.
                    if (refreshNum >= 3900)
                    {
                        grayScale = 15;
                    }
                    else if (refreshNum < 3900 && refreshNum >= 1920)
                    {
                        grayScale = 14;
                    }
                    else if (refreshNum < 1920 && refreshNum >= 960)
                    {
                        grayScale = 13;
                    }
                    else if (refreshNum < 960 && refreshNum >= 480)
                    {
                        grayScale = 12;
                    }
                    else
                    {
                        grayScale = 11;
                    }

                }
                else
                {
                    // No register data gives the lowest depth, 11.
                    grayScale = 11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
            {
                // Chip_MBI5253 uses the same thresholds. It halves the count first only when the
                // chip property is a Chip5253RGBExtendPropety with double refresh on; any other
                // property type skips the halving.
                var gammaValue = scanPop.RefNumPerVs;/*16bit*/

                if (scanPop.ChipPropey is Chip5253RGBExtendPropety && (scanPop.ChipPropey as Chip5253RGBExtendPropety).EnDoubleRefresh)
                {
                    //开倍频
                    gammaValue /= 2;
                }

                gammaValue *= 60;

                if (gammaValue >= 3900)
                {
                    grayScale = 15;
                }
                else if (gammaValue < 3900 && gammaValue >= 1920)
                {
                    grayScale = 14;
                }
                else if (gammaValue < 1920 && gammaValue >= 960)
                {
                    grayScale = 13;
                }
                else if (gammaValue < 960 && gammaValue >= 480)
                {
                    grayScale = 12;
                }
                else
                {
                    grayScale = 11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                var gammaValue = scanPop.RefNumPerVs;/*16bit*/

                // Chip_MBI5253B casts directly, so ChipPropey must be a Chip5253BRGBExtendPropety
                // or the cast throws.
                var is2RefResolution = ((Chip5253BRGBExtendPropety)scanPop.ChipPropey).EnDoubleRefresh;

                if (is2RefResolution)
                {
                    //开倍频
                    gammaValue /= 2;
                }

                // e.g. RefNumPerVs 70 with double refresh: 35 * 60 = 2100, at least 1920, so 14.
                gammaValue *= 60;

                if (gammaValue >= 3900)
                {
                    grayScale = 15;
                }
                else if (gammaValue < 3900 && gammaValue >= 1920)
                {
                    grayScale = 14;
                }
                else if (gammaValue < 1920 && gammaValue >= 960)
                {
                    grayScale = 13;
                }
                else if (gammaValue < 960 && gammaValue >= 480)
                {
                    grayScale = 12;
                }
                else
                {
                    grayScale = 11;
                }

            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
            {
                var gammaValue = scanPop.RefNumPerVs;/*16bit*/

                // Chip_MBI5359 halves only when the property is a Chip5359RGBExtendProperty with
                // double refresh on, then applies the same thresholds.
                if (scanPop.ChipPropey is Chip5359RGBExtendProperty && (scanPop.ChipPropey as Chip5359RGBExtendProperty).EnDoubleRefresh)
                {
                    //开倍频
                    gammaValue /= 2;
                }

                gammaValue *= 60;

                if (gammaValue >= 3900)
                {
                    grayScale = 15;
                }
                else if (gammaValue < 3900 && gammaValue >= 1920)
                {
                    grayScale = 14;
                }
                else if (gammaValue < 1920 && gammaValue >= 960)
                {
                    grayScale = 13;
                }
                else if (gammaValue < 960 && gammaValue >= 480)
                {
                    grayScale = 12;
                }
                else
                {
                    grayScale = 11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                // Chip_ICN2053 and Chip_ICN2050 use the generic table one clock lower, so boundary
                // values drop a step. Example: 4097 gives 12 here instead of 13.
                grayScale = GetGrayScaleByGclkNumPerRef(gclkNumPerRef - 1);
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
            {
                // Chip_MY9748 derives its depth from refresh count and chip settings; see
                // GetMY9748GrayScaleByGclkNumPerRef.
                grayScale = GetMY9748GrayScaleByGclkNumPerRef(scanPop);
            }
            else
            {
                // Every other chip uses the plain power-of-two table.
                grayScale = GetGrayScaleByGclkNumPerRef(gclkNumPerRef);
            }

            return grayScale;
        }

        /// <summary>
        /// Reads the register pair 0x3 / 0x7 back into a depth. Only the five pairs written by
        /// GetRegValueByGrayScaleForICND2055 are recognised; anything else returns 0.
        /// </summary>
        public static byte GetGrayScaleByGclkNumPerRefForICND2055(byte reg0x3, byte reg0x7)
        {
            byte grayScale = 12;
            // e.g. 0x3F with 0x20 reads as 13, and 0x3F with 0x40 as 14.
            if (reg0x3 == 0x1F && reg0x7 == 0x20)
            {
                grayScale = 12;
            }
            else if (reg0x3 == 0x3f && reg0x7 == 0x20)
            {
                grayScale = 13;
            }
            else if (reg0x3 == 0x3f && reg0x7 == 0x40)
            {
                grayScale = 14;
            }
            else if (reg0x3 == 0x7F && reg0x7 == 0x40)
            {
                grayScale = 15;
            }
            else if (reg0x3 == 0x7F && reg0x7 == 0x80)
            {
                grayScale = 16;
            }
            else
            {
                grayScale = 0;//无效
            }

            return grayScale;

        }

        /// <summary>
        /// Inverse of the reader above: depths 12 to 16 map to fixed register pairs. Any other
        /// depth writes the depth-12 pair, so reading it back gives 12, not the requested value.
        /// </summary>
        public static void GetRegValueByGrayScaleForICND2055(byte grayScale, ref byte reg0x3, ref byte reg0x7)
        {
            if (grayScale == 12)
            {
                reg0x3 = 0x1F;
                reg0x7 = 0x20;
            }
            else if (grayScale == 13)
            {
                reg0x3 = 0x3F;
                reg0x7 = 0x20;
            }
            else if (grayScale == 14)
            {
                reg0x3 = 0x3F;
                reg0x7 = 0x40;
            }
            else if (grayScale == 15)
            {
                reg0x3 = 0x7F;
                reg0x7 = 0x40;
            }
            else if (grayScale == 16)
            {
                reg0x3 = 0x7F;
                reg0x7 = 0x80;
            }
            else
            {
                //默认值12
                reg0x3 = 0x1F;
                reg0x7 = 0x20;
            }
        }

        public static byte GetMY9748GrayScaleByGclkNumPerRef(ScanBoardProperty scanPop)
        {
            // Returned unchanged as 12 when the board has no chip property.
            byte grayScale = 12;
            if (scanPop.ChipPropey != null)
            {
                float refNumForVy = scanPop.RefNumPerVs;
                int subField = 0;
                // SubFields 1, 2, 4 and 8 map to 0 to 3, their base-2 logarithm; any other value
                // counts as 0.
                switch (scanPop.SubFields)
                {
                    case 1:
                        subField = 0;
                        break;
                    case 2:
                        subField = 1;
                        break;
                    case 4:
                        subField = 2;
                        break;
                    case 8:
                        subField = 3;
                        break;
                    default:
                        break;
                }
                // depth = log2(RefNumPerVs) + 9 - subField, plus 1 with DummyGclkEn, plus
                // GrayscaleSelect; the byte cast truncates. Example: RefNumPerVs 10, SubFields 2,
                // no dummy, select 0 gives 3.32 + 8 = 11.32, so 11. ChipPropey must be a
                // Chip9748RGBVExtendPropey or the cast throws.
                grayScale = (byte)(Math.Log(refNumForVy, 2) + (9 - subField) + (((Chip9748RGBVExtendPropey)scanPop.ChipPropey).DummyGclkEn ? 1 : 0) + ((Chip9748RGBVExtendPropey)scanPop.ChipPropey).GrayscaleSelect);

                // The result is clamped into 12..16, so the example's 11 becomes 12.
                if (grayScale > 16)
                {
                    grayScale = 16;
                }
                if (grayScale < 12)
                {
                    grayScale = 12;
                }
            }

            return grayScale;
        }

        /// <summary>
        /// 获取新芯片的GCLK相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Fills in reduceX 0 and sets both isPWMModel and isGLCK to true.
            return GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, true,
                                       out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
        }

        /// <summary>
        /// 获取新芯片的GCLK相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan, bool gclkMutiRate)
        {
            // Like the overload above, except that gclkMutiRate is passed as isGLCK.
            return GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, gclkMutiRate,
                                       out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
        }

        /// <summary>
        /// 获取新芯片的GCLK相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX,
            bool isPWMModel, bool isGLCK,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Per-chip table of three counts per scan: total clocks sent (usually a power of two
            // plus a fixed overhead), valid clocks and bright clocks. partNumPerRef picks a row,
            // usually halving the count for each doubling of parts; for some chips the mode flags
            // pick among variants.
            if (chipType == ChipType.Chip_SUM2030 || chipType == ChipType.Chip_SUM2130 ||
                chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135 || chipType == ChipType.Chip_SUM2032)
            {
                // This chip group uses 1024 halved for each doubling of parts up to 8, plus 17
                // overhead clocks. Example: 3 parts take the up-to-4 row, giving 256 + 17 = 273.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 17;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 17;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 17;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else//8
                {
                    gclkNumPerScan = 128 + 17;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MY9268 || chipType == ChipType.Chip_MY9266 || chipType == ChipType.Chip_MY9366
                || chipType == ChipType.Chip_MY9269)
            {
                // Only two rows here: one part, or more than one. The valid count is twice the
                // bright count in both rows.
                if (partNumPerRef <= 1)
                {
                    //9366、9269采用2048个GCLK产生64组扫描
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 512;
                }
                else//若小于等于2，为SFR=128,每组1024GClk时钟  64组1024GClk
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5042 || chipType == ChipType.Chip_SM16136 ||
                chipType == ChipType.Chip_MY9262 || chipType == ChipType.Chip_MBI5030)
            {
                // A fixed 1024 for all three outputs, whatever the part count.
                gclkNumPerScan = 1024;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (chipType == ChipType.Chip_MY9263)
            {
                // Chip_MY9263 is fixed at 512 for all three outputs.
                gclkNumPerScan = 512;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (chipType == ChipType.Chip_SM16158)
            {
                // Chip_SM16158: valid is twice bright for 2 or 4 parts and four times bright
                // beyond that, e.g. 129/512/128 for 8 parts.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5051 || chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_MBI5053 || chipType == ChipType.Chip_MBI5152 ||
                chipType == ChipType.Chip_MBI5151)
            {
                // This group stops shrinking at 3 parts: 3 or more all use the 256 row, with valid
                // twice bright from 2 parts on.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 512;
                }
                else
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 256;
                }
            }
            else if (chipType == ChipType.Chip_MBI5050)
            {
                // Chip_MBI5050 has a single row, 1025/1024/1024.
                gclkNumPerScan = 1024 + 1;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (chipType == ChipType.Chip_TLC5958)
            {
                // Chip_TLC5958 depends on the two flags only, never on partNumPerRef. With both
                // flags equal the result is 257/260/256; PWM alone doubles total and valid to
                // 513/516; GCLK alone cuts them to 129/133. Bright stays 256 every time.
                if ((isPWMModel || isGLCK) == false || (isPWMModel && isGLCK))
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 260;
                    brightGclkNumPerScan = 256;

                }
                else if (isPWMModel && !isGLCK)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 516;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 133;
                    brightGclkNumPerScan = 256;
                }
            }
            else if (chipType == ChipType.Chip_TLC59581)
            {
                // Chip_TLC59581 with both flags off gives 257/260/256; PWM alone or GCLK alone
                // give 129/133/128; both give 65/69/64.
                if ((isPWMModel == false && isGLCK == false))
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 260;
                    brightGclkNumPerScan = 256;
                }
                else if ((isPWMModel == true && isGLCK == false))
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 133;
                    brightGclkNumPerScan = 128;
                }
                else if ((isPWMModel == true && isGLCK == true))
                {
                    gclkNumPerScan = 64 + 1;
                    validGclkNumPerScan = 64 + 5;
                    brightGclkNumPerScan = 64;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 133;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5153 || chipType == ChipType.Chip_MBI5252)
            {
                // Two and three parts share the 256 row here; four or more drop to 128.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 3)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICND2055 || chipType==ChipType.Chip_ICN2065 
                || chipType == ChipType.Chip_ICN2050)
            {
                // This chip group has 10 overhead clocks instead of 1. GetMaxGammaValue(ChipType,
                // int, int) removes those same 10 for these chips.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 10;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 10;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 10;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 10;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_SM16159 || chipType == ChipType.Chip_SM16169S)
            {
                // The two-part row gives 513 for valid and bright, not a power of two as in the
                // other rows.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 513;
                    brightGclkNumPerScan = 513;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5253 || chipType == ChipType.Chip_MBI5253B || chipType == ChipType.Chip_MBI5359)
            {
                // reduceX is reset to 0 for these chips, so the caller's value does not change the
                // totals below.
                reduceX = 0;
                // With neither flag, one part gives 513/512/512, two parts 129/128/128, and three
                // or more 128 without the extra clock.
                if (!isGLCK && !isPWMModel)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1 + reduceX;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = 128 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else if (isGLCK && !isPWMModel)
                {
                    // GCLK alone: 257 and 65 for one and two parts. From three parts the total is
                    // (128 + 0) / 2 = 64 while valid stays 128, twice the bright count.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 64 + 1 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = (128 + reduceX) / 2;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = (128 + reduceX) / 2;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 64;
                    }
                }
                else if (!isGLCK && isPWMModel)
                {
                    // PWM alone: 257/256 and 65/64 for one and two parts, then 64 with no extra
                    // clock.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 64 + 1 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = 64 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = 64 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }
                else//True
                {
                    // Both flags: 129/128 and 33/32, then a total of (64 + 0) / 2 = 32 with valid
                    // 64 and bright 32.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 32 + 1 + reduceX;
                        validGclkNumPerScan = 32;
                        brightGclkNumPerScan = 32;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = (64 + reduceX) / 2;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 32;
                    }
                    else
                    {
                        gclkNumPerScan = (64 + reduceX) / 2;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MBI5051B)
            {
                // Rows do not shrink steadily with parts: 2, 3 and 5 parts give 512; 4, 6 and 7
                // give 256; 8 or more give 128.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 3)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 5)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 6)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 7)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5353 || chipType == ChipType.Chip_MBI5354)
            {
                // Without PWM the count halves from 1024 per doubling of parts down to 128. PWM
                // mode halves every row again, down to 64.
                if (!isPWMModel)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 1024 + 1;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 512 + 1;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 256 + 1;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else//8
                    {
                        gclkNumPerScan = 128 + 1;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 128 + 1;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else//8
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }
            }
            // 明微4层
            else if (chipType == ChipType.Chip_MY9373)
            {
                // With GCLK the bright count is twice the valid count. Example: one part gives
                // total 513, valid 512, bright 1024. Rows step for 1, 2, 3 and 4 or more parts.
                if (isGLCK)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = 128 + 1;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 256;
                    }
                    else//4
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 128;
                    }
                }
                else
                {
                    // Without GCLK all three outputs share the same power of two, plus one
                    // overhead clock on the total.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = 128 + 1;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else//4
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }


            }
            else if (chipType == ChipType.Chip_MY9348)
            {
                // All three outputs are equal and carry no overhead clock. PWM mode halves them.
                // Example: 3 parts without PWM use the up-to-4 row, 128.
                if (isPWMModel == false)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 2 * 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 64;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MY9748)
            {
                // isPWMModel is forced to false for this chip, so the first table is what is used.
                isPWMModel = false;
                if (isPWMModel == false)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 2 * 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 64;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = validGclkNumPerScan =
                            brightGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_SM16359)
            {
                // The first row already covers 2 parts, so 1 and 2 parts both give 515, with 3
                // overhead clocks.
                if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 3;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 3;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 8)
                {
                    gclkNumPerScan = 128 + 3;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    gclkNumPerScan = 64 + 3;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                }
            }
            else if (chipType == ChipType.Chip_MBI5155)
            {
                // Same irregular row pattern as the Chip_MBI5051B branch: 3 and 5 parts give 512,
                // and 4, 6 and 7 give 256.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 3)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 5)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 6)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef <= 7)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            //降低频率VOD5153 ICND2163
            else if (chipType == ChipType.Chip_VOD5153 || chipType == ChipType.Chip_ICND2163)
            {
                // A fixed 74/64/64 whatever the part count, with the 10-clock overhead.
                gclkNumPerScan = 64 + 10;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            else
            {
                // Unlisted chips get 129/128/128 and the method returns false.
                gclkNumPerScan = 128 + 1;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;

                return false;
            }

            return true;
        }

        public static bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
          out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // 根据芯片类型和数据组控制行数计算实际扫描频率
            var chipType = scanBdProp.StandardLedModuleProp.DriverChipType;
            // SubFields serves as partNumPerRef for every branch here and for the fallback call.
            var partNumPerRef = scanBdProp.SubFields;

            if (chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135)
            {
                // ChipPropey must be a ChipSUM2033ExtendProperty for these chip types; any other
                // object makes this access throw.
                if ((scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).IsDoubleRate)
                {
                    // Double rate halves total and bright, while valid is twice the bright count.
                    // Example: one part gives 529/1024/512.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 17;
                        validGclkNumPerScan = 512 * 2;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 17;
                        validGclkNumPerScan = 256 * 2;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 128 + 17;
                        validGclkNumPerScan = 128 * 2;
                        brightGclkNumPerScan = 128;
                    }
                    else//8
                    {
                        gclkNumPerScan = 64 + 17;
                        validGclkNumPerScan = 64 * 2;
                        brightGclkNumPerScan = 64;
                    }
                }
                else
                {
                    // Without double rate the values equal this chip group's rows in the chip-type
                    // overload.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 1024 + 17;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 512 + 17;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 256 + 17;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else//8
                    {
                        gclkNumPerScan = 128 + 17;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }

                return true;
            }
            else if (chipType == ChipType.Chip_MBI5253)
            {
                // ReduceHighContrast is added straight onto the total clock count for this chip.
                var reduceX = scanBdProp.ReduceHighContrast;

                // ChipPropey must be a Chip5253RGBExtendPropety, or these casts throw.
                var is2RefResolution = ((Chip5253RGBExtendPropety)scanBdProp.ChipPropey).EnDoubleRefresh;
                var isGclkDouble = ((Chip5253RGBExtendPropety)scanBdProp.ChipPropey).EnGCLKMutiRate;
                var enShadeTransitOptimize = ((Chip5253RGBExtendPropety)scanBdProp.ChipPropey).EnShadeTransitOptimize;

                if (chipType == ChipType.Chip_MBI5253)
                {
                    // With shade transit optimisation off the overhead is 1 clock; with it on (the
                    // else part) it is 2. Parts 1 and 2 share the 512 row, and 3 or more share the
                    // 128 row.
                    if (!enShadeTransitOptimize)
                    {
                        if (!isGclkDouble && !is2RefResolution)
                        {
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = 512 + 1 + reduceX;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = 512 + 1 + reduceX;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = 128 + 1 + reduceX;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 128;
                            }
                            else
                            {
                                gclkNumPerScan = 128 + 1 + reduceX;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 128;
                            }
                        }
                        else if (isGclkDouble && !is2RefResolution)
                        {
                            // GCLK multi-rate halves the total, overhead and reduceX included, by
                            // integer division, e.g. (512 + 1 + 0) / 2 = 256. It also halves
                            // bright, while valid keeps the full 512.
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = (512 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = (512 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = (128 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 64;
                            }
                            else
                            {
                                gclkNumPerScan = (128 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 64;
                            }
                        }
                        else if (!isGclkDouble && is2RefResolution)
                        {
                            // Double refresh alone lowers the base to 256 for parts 1 to 2 and to
                            // 64 beyond, for all three outputs.
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = 256 + 1 + reduceX;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = 256 + 1 + reduceX;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = 64 + 1 + reduceX;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 64;
                            }
                            else
                            {
                                gclkNumPerScan = 64 + 1 + reduceX;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 64;
                            }
                        }
                        else
                        {
                            // Both options: base 256 or 64 and the total halved again, e.g. (256 +
                            // 1 + 0) / 2 = 128, with bright at half of valid.
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = (256 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 128;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = (256 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 128;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = (64 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 32;
                            }
                            else
                            {
                                gclkNumPerScan = (64 + 1 + reduceX) / 2;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 32;
                            }
                        }
                    }
                    else
                    {
                        // Same four combinations as above, with a 2-clock overhead.
                        if (!isGclkDouble && !is2RefResolution)
                        {
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = 512 + 2 + reduceX;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = 512 + 2 + reduceX;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = 128 + 2 + reduceX;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 128;
                            }
                            else
                            {
                                gclkNumPerScan = 128 + 2 + reduceX;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 128;
                            }
                        }
                        else if (isGclkDouble && !is2RefResolution)
                        {
                            if (partNumPerRef <= 1)
                            {
                                // e.g. reduceX 3: (512 + 2 + 3) / 2 = 258.
                                gclkNumPerScan = (512 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = (512 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = (128 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 64;
                            }
                            else
                            {
                                gclkNumPerScan = (128 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 64;
                            }
                        }
                        else if (!isGclkDouble && is2RefResolution)
                        {
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = 256 + 2 + reduceX;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = 256 + 2 + reduceX;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 256;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = 64 + 2 + reduceX;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 64;
                            }
                            else
                            {
                                gclkNumPerScan = 64 + 2 + reduceX;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 64;
                            }
                        }
                        else
                        {
                            if (partNumPerRef <= 1)
                            {
                                gclkNumPerScan = (256 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 128;
                            }
                            else if (partNumPerRef <= 2)
                            {
                                gclkNumPerScan = (256 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 128;
                            }
                            else if (partNumPerRef <= 3)
                            {
                                gclkNumPerScan = (64 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 32;
                            }
                            else
                            {
                                gclkNumPerScan = (64 + 2 + reduceX) / 2;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 32;
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    gclkNumPerScan = 0;
                    validGclkNumPerScan = 0;
                    brightGclkNumPerScan = 0;
                    return false;
                }
            }
            else if (chipType == ChipType.Chip_MBI5359)
            {
                // ChipPropey must be a Chip5359RGBExtendProperty here.
                var reduceX = scanBdProp.ReduceHighContrast;
                var is2RefResolution = ((Chip5359RGBExtendProperty)scanBdProp.ChipPropey).EnDoubleRefresh;

                // The chip-level depth is 16 - GrayDepth, e.g. GrayDepth 2 gives 14.
                var chipLevelGrayScale = 16 - scanBdProp.GrayDepth;

                if (chipType == ChipType.Chip_MBI5359)
                {
                    if (!is2RefResolution)
                    {
                        // Without double refresh, 13 or 14 give 512 and 15 or 16 give 1024, each
                        // plus 1 and reduceX. Any other depth gives 128.
                        switch (chipLevelGrayScale)
                        {
                            case 13:
                            case 14:
                                gclkNumPerScan = 512 + 1 + reduceX;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                                break;
                            case 15:
                            case 16:
                                gclkNumPerScan = 1024 + 1 + reduceX;
                                validGclkNumPerScan = 1024;
                                brightGclkNumPerScan = 1024;
                                break;
                            default:
                                gclkNumPerScan = 128 + 1 + reduceX;
                                validGclkNumPerScan = 128;
                                brightGclkNumPerScan = 128;
                                break;
                        }
                    }
                    else
                    {
                        // Double refresh halves each row: 256, 512 and 64.
                        switch (chipLevelGrayScale)
                        {
                            case 13:
                            case 14:
                                gclkNumPerScan = 256 + 1 + reduceX;
                                validGclkNumPerScan = 256;
                                brightGclkNumPerScan = 256;
                                break;
                            case 15:
                            case 16:
                                gclkNumPerScan = 512 + reduceX + 1;
                                validGclkNumPerScan = 512;
                                brightGclkNumPerScan = 512;
                                break;
                            default:
                                gclkNumPerScan = 64 + reduceX + 1;
                                validGclkNumPerScan = 64;
                                brightGclkNumPerScan = 64;
                                break;
                        }
                    }

                    return true;
                }
                else
                {
                    gclkNumPerScan = 0;
                    validGclkNumPerScan = 0;
                    brightGclkNumPerScan = 0;
                    return false;
                }
            }
            else
            {
                // Every other chip uses the chip-type table, with reduceX 0 and both flags true.
                return GetGclkInfoByPartNumPerRef(chipType, scanBdProp.SubFields, 0, true, true,
                                     out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            }


        }

        /// <summary>
        /// 获取新芯片的GCLK相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public static bool Get5253GclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX,
            bool isPWMModel, bool isGLCK, bool IsOpenLowAshCompensation,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // reduceX is reset to 0, so the results depend only on chip type, partNumPerRef and
            // isGLCK.
            reduceX = 0;

            if (chipType == ChipType.Chip_MBI5253)
            {
                // Without GCLK: 513/512 for one part, 257/256 for two, then 129/128 from three
                // parts.
                if (!isGLCK)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1 + reduceX;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else
                {
                    // With GCLK: 257/256 for one part, then 129/128 from two parts.
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }

            }
            else if (chipType == ChipType.Chip_MBI5253B)
            {
                // Chip_MBI5253B uses exactly the same table as Chip_MBI5253.
                if (!isGLCK)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 512 + 1 + reduceX;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 256 + 1 + reduceX;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 1 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
            }
            else
            {
                // Other chips get zeros and false.
                gclkNumPerScan = 0;
                validGclkNumPerScan = 0;
                brightGclkNumPerScan = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取新芯片的GCLK相关参数
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public static bool Get5359GclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX,
            bool isPWMModel, bool isGLCK, bool IsOpenLowAshCompensation,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (chipType == ChipType.Chip_MBI5359)
            {
                // Low-ash compensation on uses an overhead of 2 clocks, off uses 1; otherwise the
                // two halves are the same.
                if (IsOpenLowAshCompensation)
                {
                    // Neither flag: parts 1 and 2 use 512, and three or more use 128, for all
                    // three outputs.
                    if (!isGLCK && !isPWMModel)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 + 2;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                        else
                        {
                            gclkNumPerScan = 128 + 2;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                    }
                    else if (!isGLCK && isPWMModel)
                    {
                        // PWM alone: the total is half the base plus overhead, valid keeps the
                        // full base, bright is halved. Example: one part gives 258/512/256.
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 2 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 2 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 2 + 2;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 2 + 2;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else if (isGLCK && !isPWMModel)
                    {
                        // GCLK alone halves total and valid, and bright is the same half, e.g.
                        // 258/256/256 for one part.
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 2 + 2;
                            validGclkNumPerScan = 512 / 2;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 2 + 2;
                            validGclkNumPerScan = 512 / 2;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 2 + 2;
                            validGclkNumPerScan = 128 / 2;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 2 + 2;
                            validGclkNumPerScan = 128 / 2;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else//True
                    {
                        // Both: total is a quarter of the base, valid half and bright a quarter.
                        // Example: one part gives 130/256/128.
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 4 + 2;
                            validGclkNumPerScan = 512 / 4 * 2;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 4 + 2;
                            validGclkNumPerScan = 512 / 4 * 2;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 4 + 2;
                            validGclkNumPerScan = 128 / 4 * 2;
                            brightGclkNumPerScan = 32;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 4 + 2;
                            validGclkNumPerScan = 128 / 4 * 2;
                            brightGclkNumPerScan = 32;
                        }
                    }

                }
                else
                {
                    // Same four combinations with a 1-clock overhead, e.g. neither flag and one
                    // part gives 513/512/512.
                    if (!isGLCK && !isPWMModel)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                        else
                        {
                            gclkNumPerScan = 128 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                    }
                    else if (!isGLCK && isPWMModel)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 2 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 2 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 2 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 2 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else if (isGLCK && !isPWMModel)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 2 + 1;
                            validGclkNumPerScan = 512 / 2;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 2 + 1;
                            validGclkNumPerScan = 512 / 2;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 2 + 1;
                            validGclkNumPerScan = 128 / 2;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 2 + 1;
                            validGclkNumPerScan = 128 / 2;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else//True
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 / 4 + 1;
                            validGclkNumPerScan = 512 / 4 * 2;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 / 4 + 1;
                            validGclkNumPerScan = 512 / 4 * 2;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 / 4 + 1;
                            validGclkNumPerScan = 128 / 4 * 2;
                            brightGclkNumPerScan = 32;
                        }
                        else
                        {
                            gclkNumPerScan = 128 / 4 + 1;
                            validGclkNumPerScan = 128 / 4 * 2;
                            brightGclkNumPerScan = 32;
                        }
                    }

                }
            }
            else
            {
                // Only Chip_MBI5359 is handled; other chips get zeros and false.
                gclkNumPerScan = 0;
                validGclkNumPerScan = 0;
                brightGclkNumPerScan = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取硬件驱动类型
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns>硬件驱动类型值</returns>
        public static byte GetHWDriverFunction(ChipType chipType)
        {
            byte hwMasterFunctionRegVal = 0x00;
            // The switch works on the raw numeric value of ChipType, cast to OldChipType. Values
            // not listed return 0x00.
            switch ((OldChipType)(int)chipType)
            {
                case (OldChipType)2:
                case (OldChipType)5:
                case (OldChipType)12:
                case (OldChipType)26:
                case (OldChipType)27:
                case (OldChipType)37:
                case (OldChipType)38:
                case (OldChipType)40:
                case (OldChipType)52:
                case (OldChipType)53:
                case (OldChipType)55:
                case (OldChipType)56:
                case (OldChipType)75:
                    hwMasterFunctionRegVal = 0x0B;
                    break;
                case (OldChipType)6:
                case (OldChipType)21:
                case (OldChipType)22:
                case (OldChipType)23:
                case (OldChipType)29:
                case (OldChipType)32:
                case (OldChipType)33:
                case (OldChipType)41:
                case (OldChipType)43:
                case (OldChipType)46:
                case (OldChipType)51:
                case (OldChipType)61:
                case (OldChipType)63:
                case (OldChipType)64:
                case (OldChipType)77:
                case (OldChipType)79:
                case (OldChipType)81:
                case (OldChipType)110:
                case (OldChipType)114:
                case (OldChipType)117:
                case (OldChipType)118:
                case (OldChipType)119:
                case (OldChipType)147:
                case (OldChipType)163:
                    hwMasterFunctionRegVal = 0x03;
                    break;
                case (OldChipType)15:
                case (OldChipType)28:
                case (OldChipType)68:
                case (OldChipType)70:
                case (OldChipType)71:
                case (OldChipType)90:
                case (OldChipType)91:
                    hwMasterFunctionRegVal = 0x13;
                    break;
                case (OldChipType)144:
                case (OldChipType)169:
                    hwMasterFunctionRegVal = 0x40;
                    break;
                case (OldChipType)4:
                case (OldChipType)30:
                case (OldChipType)35:
                case (OldChipType)48:
                case (OldChipType)62:
                case (OldChipType)65:
                case (OldChipType)66:
                case (OldChipType)69:
                case (OldChipType)76:
                case (OldChipType)87:
                case (OldChipType)102:
                case (OldChipType)105:
                case (OldChipType)121:
                case (OldChipType)134:
                case (OldChipType)138:
                case (OldChipType)140:
                case (OldChipType)143:
                case (OldChipType)146:
                case (OldChipType)160:
                    hwMasterFunctionRegVal = 0x0F;
                    break;
                case (OldChipType)18:
                case (OldChipType)24:
                case (OldChipType)25:
                case (OldChipType)50:
                case (OldChipType)82:
                case (OldChipType)89:
                case (OldChipType)128:
                    hwMasterFunctionRegVal = 0x07;
                    break;
                // 特殊芯片
                case (OldChipType)19:
                case (OldChipType)107:
                case (OldChipType)153:
                case (OldChipType)178:
                    hwMasterFunctionRegVal = 0x23;
                    break;
                // 131 gives the same 0x0F as the group above but has its own case.
                case (OldChipType)131:
                    hwMasterFunctionRegVal = 0x0F;
                    break;
                case (OldChipType)139:
                case (OldChipType)156:
                    hwMasterFunctionRegVal = 0x10;
                    break;
                // Likewise 122 gives 0x03 on its own.
                case (OldChipType)122:
                    hwMasterFunctionRegVal = 0x03;
                    break;
                default:
                    hwMasterFunctionRegVal = 0x00;
                    break;
            }

            return hwMasterFunctionRegVal;
        }

        /// <summary>
        /// 旋转模组
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="rotateAngle"></param>
        public static LEDModuleProperty RotateLEDModule(LEDModuleProperty ledModule, RotateAngle rotateAngle)
        {
            // A new property is filled through CopyTo; the copy's layout fields and point table
            // are rotated and returned.
            LEDModuleProperty ledModuleProp = new LEDModuleProperty();

            ledModule.CopyTo(ledModuleProp);

            // No rotation returns the plain copy.
            if (rotateAngle == RotateAngle.Angle_NotRotate)
            {
                return ledModuleProp;
            }

            // 查找第一个包含组0的模组行或者模组列
            int findindex = 0;

            // Finds the data group placed in slot 0 of the order. If no entry is 0, index 0 is
            // used.
            for (int i = 0; i < ledModule.DataGroupSequence.Length; i++)
            {
                if (ledModule.DataGroupSequence[i] == 0)
                {
                    findindex = i;
                    break;
                }
            }

            // That group's row count is one side of the area the point table covers.
            int firstLineOrCol = ledModule.RowsCtrlByDataGroup[findindex];
            int serialSide = 0;
            int parallelSide = 0;

            // 判断模组级联方向
            if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
            {
                // Top-to-down serial data: the parallel side is the first group's rows and the
                // serial side is the module pixel width. Otherwise the first group's rows become
                // the serial side and the parallel side is the module pixel height.
                parallelSide = firstLineOrCol;
                serialSide = ledModule.ModulePixelCols;

            }
            else
            {
                serialSide = firstLineOrCol;
                parallelSide = ledModule.ModulePixelRows;
            }

            int count = 0;

            // Number of quarter turns applied to the copy's size, direction, scan code and
            // data-group arrays.
            switch (rotateAngle)
            {
                case RotateAngle.Angle_Rotate90:
                    count = 1;
                    break;
                case RotateAngle.Angle_Rotate180:
                    count = 2;
                    break;
                case RotateAngle.Angle_Rotate270:
                    count = 3;
                    break;
                case RotateAngle.Angle_NotRotate:
                    count = 4;
                    break;
            }

            for (int i = 0; i < count; i++)
            {
                RotateLEDModule90(ref ledModuleProp);
            }

            // 坐标点列表转换
            List<Point> srcPointList = new List<Point>();

            // Pairs are read from the original module's table, so every entry of the copy is
            // rewritten below. The table length must be even, or reading i + 1 throws.
            for (int i = 0; i < ledModule.PointTableData.Length; i += 2)
            {
                srcPointList.Add(new Point(ledModule.PointTableData[i], ledModule.PointTableData[i + 1]));
            }

            double radius = 0f;
            int moveX = 0;
            int moveY = 0;

            // Angles are negative multiples of 90 degrees. Each shift moves the rotated points
            // back into non-negative coordinates, using side - 1 so the far pixel lands on the
            // last index.
            switch (rotateAngle)
            {
                case RotateAngle.Angle_Rotate90:
                    radius = Math.PI / -2;
                    moveX = parallelSide - 1;
                    moveY = 0;
                    break;
                case RotateAngle.Angle_Rotate180:
                    radius = -Math.PI;
                    moveX = serialSide - 1;
                    moveY = parallelSide - 1;
                    break;
                case RotateAngle.Angle_Rotate270:
                    radius = Math.PI / 2 * -3;
                    moveX = 0;
                    moveY = serialSide - 1;
                    break;
                case RotateAngle.Angle_NotRotate:
                    radius = 0f;
                    break;
            }


            // 坐标点列表转换
            List<Point> desPointList = new List<Point>();

            for (int i = 0; i < srcPointList.Count; i++)
            {
                // Pairs with both coordinates 255 stay (255,255) and are not rotated; a pair with
                // only one 255 is rotated like any other.
                if (srcPointList[i].X == 255 && srcPointList[i].Y == 255)
                {
                    desPointList.Add(new Point(255, 255));
                }
                else
                {
                    Point newPoint = new Point();
                    // Rotation with rounding to remove floating error. For 90 degrees, cos is 0
                    // and sin -1, so newY = X and newX = -Y + moveX. Example: (x 2, y 0) with
                    // parallelSide 16 gives (15, 2).
                    newPoint.Y = (int)Math.Round(srcPointList[i].Y * Math.Cos(radius) - (srcPointList[i].X) * Math.Sin(radius));
                    newPoint.X = (int)Math.Round(srcPointList[i].Y * Math.Sin(radius) + (srcPointList[i].X) * Math.Cos(radius));
                    newPoint.X = newPoint.X + moveX;
                    newPoint.Y = newPoint.Y + moveY;
                    desPointList.Add(newPoint);
                }
            }

            // 拆分到数组
            for (int i = 0; i < desPointList.Count; i++)
            {
                // The byte casts wrap negative or large coordinates. The copy's table must be at
                // least as long as the source's.
                ledModuleProp.PointTableData[i * 2] = (byte)desPointList[i].X;
                ledModuleProp.PointTableData[i * 2 + 1] = (byte)desPointList[i].Y;
            }

            return ledModuleProp;
        }

        /// <summary>
        /// 旋转模组90度
        /// </summary>
        /// <param name="ledModule"></param>
        private static void RotateLEDModule90(ref LEDModuleProperty ledModule)
        {
            // A quarter turn swaps the module's pixel width and height.
            int tempModuleCol = ledModule.ModulePixelCols;
            ledModule.ModulePixelCols = ledModule.ModulePixelRows;
            ledModule.ModulePixelRows = tempModuleCol;

            int scanCount = (int)(ledModule.ScanType);

            // 水平级联，转换为垂直级联
            if (ledModule.DataDirectType == DataDirectionType.TopToDownSerial)
            {
                // Top-to-down becomes left-to-right, and the scan code's first scanCount entries
                // are reversed. Example: {0,1,2,3} becomes {3,2,1,0}. The data-group order and row
                // counts are reversed too.
                ledModule.DataDirectType = DataDirectionType.LeftToRightSerial;

                byte[] tempScanABCDCode = new byte[scanCount];

                for (int i = 0; i < scanCount; i++)
                {
                    tempScanABCDCode[i] = ledModule.ScanABCDCode[scanCount - i - 1];
                }

                Array.Copy(tempScanABCDCode, ledModule.ScanABCDCode, scanCount);
                // The temporary arrays are full MAX_MODULEDATAGROUP size, so copying them back
                // sets every entry beyond DataGroup to 0.
                byte[] tempDataGroupSequence = new byte[MaxValue.MAX_MODULEDATAGROUP];
                byte[] tempRowsCtrlByDataGroup = new byte[MaxValue.MAX_MODULEDATAGROUP];

                for (int i = 0; i < ledModule.DataGroup; i++)
                {
                    tempDataGroupSequence[i] = ledModule.DataGroupSequence[ledModule.DataGroup - i - 1];
                    tempRowsCtrlByDataGroup[i] = ledModule.RowsCtrlByDataGroup[ledModule.DataGroup - i - 1];
                }

                Array.Copy(tempDataGroupSequence, ledModule.DataGroupSequence, tempDataGroupSequence.Length);
                Array.Copy(tempRowsCtrlByDataGroup, ledModule.RowsCtrlByDataGroup, tempRowsCtrlByDataGroup.Length);
            }
            // 垂直级联，转换为水平级联
            else
            {
                // The other direction only changes the type; no arrays are reordered.
                ledModule.DataDirectType = DataDirectionType.TopToDownSerial;
            }
        }

        /// <summary>
        /// 旋转扫描板信息
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="rotateAngle"></param>
        public static ScanBoardProperty RotateScanBoardProp(ScanBoardProperty scanBdProp, RotateAngle rotateAngle)
        {
            // Works on a copy made through CopyTo. No rotation means zero steps, and the copy is
            // returned as it is.
            ScanBoardProperty newScanBdProp = new ScanBoardProperty();

            scanBdProp.CopyTo(newScanBdProp);

            int count = 0;

            switch (rotateAngle)
            {
                case RotateAngle.Angle_Rotate90:
                    count = 1;
                    break;
                case RotateAngle.Angle_Rotate180:
                    count = 2;
                    break;
                case RotateAngle.Angle_Rotate270:
                    count = 3;
                    break;
                case RotateAngle.Angle_NotRotate:
                    count = 0;
                    break;
            }

            // Each step turns the board a quarter and rotates its standard module.
            for (int i = 0; i < count; i++)
            {
                RotateScanBoardprop90(ref newScanBdProp);
            }

            return newScanBdProp;
        }

        /// <summary>
        /// 旋转模组90度
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="rotateAngle"></param>
        private static void RotateScanBoardprop90(ref ScanBoardProperty scanBdProp)
        {
            // 交换箱体的宽高
            int temp = scanBdProp.Width;
            scanBdProp.Width = scanBdProp.Height;
            scanBdProp.Height = temp;

            // 交换模组信息
            switch (scanBdProp.ModCascadeType)
            {
                // Cascade directions turn a quarter in a cycle: RightToLeft to UpToBottom,
                // UpToBottom to LeftToRight, LeftToRight to BottomToUp, BottomToUp to RightToLeft.
                case ModuleCascadeDiretion.RightToLeft:
                    scanBdProp.ModCascadeType = ModuleCascadeDiretion.UpToBottom;
                    break;
                case ModuleCascadeDiretion.LeftToRight:
                    scanBdProp.ModCascadeType = ModuleCascadeDiretion.BottomToUp;
                    break;
                case ModuleCascadeDiretion.BottomToUp:
                    scanBdProp.ModCascadeType = ModuleCascadeDiretion.RightToLeft;
                    break;
                case ModuleCascadeDiretion.UpToBottom:
                    scanBdProp.ModCascadeType = ModuleCascadeDiretion.LeftToRight;
                    break;
            }

            // The module is rotated through RotateLEDModule, and the result is copied back into
            // the board's own module property.
            RotateLEDModule(scanBdProp.StandardLedModuleProp, RotateAngle.Angle_Rotate90).CopyTo(scanBdProp.StandardLedModuleProp);
        }

        /// <summary>
        /// 旋转显示单元
        /// </summary>
        /// <param name="displayInfo"></param>
        /// <param name="graphicsDVIInfo"></param>
        /// <param name="rotateAngle"></param>
        public static List<ILEDDisplayInfo> RotateLEDDisplayInfo(List<ILEDDisplayInfo> displayInfoList, GraphicsDVIPortInfo graphicsDVIInfo, RotateAngle rotateAngle)
        {
            List<ILEDDisplayInfo> rtnDisplayInfoList = new List<ILEDDisplayInfo>();

            for (int i = 0; i < displayInfoList.Count; i++)
            {
                // An entry of an unknown display type comes back null and is still added, so the
                // result has as many entries as the input.
                ILEDDisplayInfo ledDisplayInfo = RotateOneDisplayInfo(displayInfoList[i], graphicsDVIInfo, rotateAngle);
                rtnDisplayInfoList.Add(ledDisplayInfo);
            }

            return rtnDisplayInfoList;
        }

        /// <summary>
        /// 旋转显示信息
        /// </summary>
        /// <param name="displayInfo"></param>
        /// <param name="graphicsDVIInfo"></param>
        /// <param name="rotateAngle"></param>
        private static ILEDDisplayInfo RotateOneDisplayInfo(ILEDDisplayInfo displayInfo, GraphicsDVIPortInfo graphicsDVIInfo, RotateAngle rotateAngle)
        {
            // Compensation for the board's own size. Rotating a board's top-left corner lands on a
            // different corner, so a width or height is subtracted to find the new top-left.
            int posXCompesition = 0;
            int posYCompesition = 0;

            // 老的模式
            if (displayInfo is SimpleLEDDisplayInfo)
            {
                // A simple display is turned into a standard one, with board rows and columns
                // swapped.
                SimpleLEDDisplayInfo srcInfo = displayInfo as SimpleLEDDisplayInfo;
                StandardLEDDisplayInfo destInfo = new StandardLEDDisplayInfo();
                destInfo.SetScreenSbColsAndRows(srcInfo.ScanBdRows, srcInfo.ScanBdCols);

                for (int i = 0; i < srcInfo.ScannerCount; i++)
                {
                    // 首先拷贝
                    srcInfo[i].CopyTo(destInfo[i]);

                    // 90 and 270 degrees swap each board's width and height; 180 keeps them.
                    switch (rotateAngle)
                    {
                        // Example, 90 degrees on a 1920x1080 graphics area: a 128x256 board at
                        // (0,0) rotates to (1920, 0). Taking off its height 256 gives X 1664, Y 0
                        // and size 256x128.
                        case RotateAngle.Angle_Rotate90:
                            posXCompesition = -srcInfo[i].Height;
                            posYCompesition = 0;

                            destInfo[i].Width = srcInfo[i].Height;
                            destInfo[i].Height = srcInfo[i].Width;

                            break;
                        case RotateAngle.Angle_Rotate180:
                            posXCompesition = -srcInfo[i].Width;
                            posYCompesition = -srcInfo[i].Height;
                            break;
                        case RotateAngle.Angle_Rotate270:
                            posXCompesition = 0;
                            posYCompesition = -srcInfo[i].Width;

                            destInfo[i].Width = srcInfo[i].Height;
                            destInfo[i].Height = srcInfo[i].Width;
                            break;
                    }

                    Point srcLocation = new Point(srcInfo[i].X, srcInfo[i].Y);
                    Point rotatedLocation = RotateTraslationScreenPoint(srcLocation, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);

                    // The ushort casts wrap any negative result.
                    destInfo[i].X = (ushort)(rotatedLocation.X + posXCompesition);
                    destInfo[i].Y = (ushort)(rotatedLocation.Y + posYCompesition);
                }

                return destInfo;
            }
            else if (displayInfo is StandardLEDDisplayInfo)
            {
                // Standard displays follow the same steps, reading ScanBoardRows and
                // ScanBoardCols.
                StandardLEDDisplayInfo srcInfo = displayInfo as StandardLEDDisplayInfo;
                StandardLEDDisplayInfo destInfo = new StandardLEDDisplayInfo();
                destInfo.SetScreenSbColsAndRows(srcInfo.ScanBoardRows, srcInfo.ScanBoardCols);

                for (int i = 0; i < srcInfo.ScannerCount; i++)
                {
                    // 首先拷贝
                    srcInfo[i].CopyTo(destInfo[i]);

                    switch (rotateAngle)
                    {
                        case RotateAngle.Angle_Rotate90:
                            posXCompesition = -srcInfo[i].Height;
                            posYCompesition = 0;

                            destInfo[i].Width = srcInfo[i].Height;
                            destInfo[i].Height = srcInfo[i].Width;

                            break;
                        case RotateAngle.Angle_Rotate180:
                            posXCompesition = -srcInfo[i].Width;
                            posYCompesition = -srcInfo[i].Height;
                            break;
                        case RotateAngle.Angle_Rotate270:
                            posXCompesition = 0;
                            posYCompesition = -srcInfo[i].Width;

                            destInfo[i].Width = srcInfo[i].Height;
                            destInfo[i].Height = srcInfo[i].Width;
                            break;
                    }

                    Point srcLocation = new Point(srcInfo[i].X, srcInfo[i].Y);
                    Point rotatedLocation = RotateTraslationScreenPoint(srcLocation, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);

                    destInfo[i].X = (ushort)(rotatedLocation.X + posXCompesition);
                    destInfo[i].Y = (ushort)(rotatedLocation.Y + posYCompesition);
                }

                return destInfo;
            }
            else if (displayInfo is ComplexLEDDisplayInfo)
            {
                // Complex displays copy each board into a new region object and append it, rather
                // than writing through an indexer.
                ComplexLEDDisplayInfo srcInfo = displayInfo as ComplexLEDDisplayInfo;
                ComplexLEDDisplayInfo destInfo = new ComplexLEDDisplayInfo();

                for (int i = 0; i < srcInfo.ScannerCount; i++)
                {
                    // 拷贝原来的值
                    ScanBoardRegionInfo tempScanRegionInfo = new ScanBoardRegionInfo();
                    srcInfo[i].CopyTo(tempScanRegionInfo);

                    switch (rotateAngle)
                    {
                        case RotateAngle.Angle_Rotate90:
                            posXCompesition = -srcInfo[i].Height;
                            posYCompesition = 0;

                            tempScanRegionInfo.Width = srcInfo[i].Height;
                            tempScanRegionInfo.Height = srcInfo[i].Width;

                            break;
                        case RotateAngle.Angle_Rotate180:
                            posXCompesition = -srcInfo[i].Width;
                            posYCompesition = -srcInfo[i].Height;
                            break;
                        case RotateAngle.Angle_Rotate270:
                            posXCompesition = 0;
                            posYCompesition = -srcInfo[i].Width;

                            tempScanRegionInfo.Width = srcInfo[i].Height;
                            tempScanRegionInfo.Height = srcInfo[i].Width;
                            break;
                    }

                    Point srcLocation = new Point(srcInfo[i].X, srcInfo[i].Y);
                    Point rotatedLocation = RotateTraslationScreenPoint(srcLocation, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);

                    tempScanRegionInfo.X = (ushort)(rotatedLocation.X + posXCompesition);
                    tempScanRegionInfo.Y = (ushort)(rotatedLocation.Y + posYCompesition);

                    destInfo.ScanBoardRegionInfoList.Add(tempScanRegionInfo);
                }
                return destInfo;
            }
            // Other display types give null.
            return null;
        }

        /// <summary>
        /// 获取旋转后，位置应偏移量
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="rotateAngle"></param>
        /// <returns></returns>
        public static Point RotateTraslationScreenPoint(Point originalPoint, int width, int height, RotateAngle rotateAngle)
        {
            // Rotates a point about the origin by a negative multiple of 90 degrees, then shifts
            // it back into the graphics area by the full width, height or both.
            double radius = 0f;
            int moveX = 0;
            int moveY = 0;

            switch (rotateAngle)
            {
                case RotateAngle.Angle_Rotate90:
                    radius = Math.PI / -2;
                    moveX = width;
                    moveY = 0;
                    break;
                case RotateAngle.Angle_Rotate180:
                    radius = -Math.PI;
                    moveX = width;
                    moveY = height;
                    break;
                case RotateAngle.Angle_Rotate270:
                    radius = Math.PI / 2 * -3;
                    moveX = 0;
                    moveY = height;
                    break;
                case RotateAngle.Angle_NotRotate:
                    radius = 0f;
                    break;
            }

            Point newPoint = new Point();
            // Example, 180 degrees in a 1920x1080 area: (100, 50) becomes (-100, -50), plus (1920,
            // 1080) gives (1820, 1030). The shift uses the full size, not size - 1, and
            // RotateOneDisplayInfo subtracts the board size to match.
            newPoint.Y = (int)Math.Round(originalPoint.Y * Math.Cos(radius) - (originalPoint.X) * Math.Sin(radius));
            newPoint.X = (int)Math.Round(originalPoint.Y * Math.Sin(radius) + (originalPoint.X) * Math.Cos(radius));
            newPoint.X = newPoint.X + moveX;
            newPoint.Y = newPoint.Y + moveY;

            return newPoint;
        }

        /// <summary>
        /// 获取当前斜率配置的实际值
        /// </summary>
        /// <param name="curRisingTime"></param>
        /// <returns></returns>
        public static float GetCurrentRisingTimeValue(ChipType chipType, ChipCfgCurrentRisingTime curRisingTime)
        {
            // Only Chip_SCL8060 has values here. Other chips, and settings not listed, return 0.
            float currentTime = 0f;

            if (chipType == ChipType.Chip_SCL8060)
            {
                switch (curRisingTime)
                {
                    case ChipCfgCurrentRisingTime.Time_20525ns:
                        currentTime = 20f;
                        break;
                    case ChipCfgCurrentRisingTime.Time_10525ns:
                        currentTime = 10f;
                        break;
                    case ChipCfgCurrentRisingTime.Time_7875ns:
                        currentTime = 7.5f;
                        break;
                    case ChipCfgCurrentRisingTime.Time_6525ns:
                        currentTime = 5f;
                        break;
                }
            }

            return currentTime;
        }

        /// <summary>
        /// 获取量程的值
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="curRange"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public static void GetCurrentRangeValue(ChipType chipType, ChipCfgCurrentRange curRange, out float min, out float max)
        {
            // Only Chip_SCL8060 ranges are known. Other chips or settings leave both limits at 0.
            min = 0f;
            max = 0f;

            if (chipType == ChipType.Chip_SCL8060)
            {
                switch (curRange)
                {
                    case ChipCfgCurrentRange.Range_low:
                        min = 0.5f;
                        max = 5f;
                        break;
                    case ChipCfgCurrentRange.Range_high:
                        min = 5f;
                        max = 30f;
                        break;
                }
            }
        }

        /// <summary>
        /// 计算移位单元的个数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        public static int CaculateShiftUnitNum(ScanBoardProperty _scanBdProperty)
        {
            LEDModuleProperty ledModuleProp = _scanBdProperty.StandardLedModuleProp;
            int shiftUnitNum = 0;

            // Irregular boards use the stored ShiftUnitNum; regular boards compute it.
            if (!_scanBdProperty.IsIrRegular)
            {
                int moduleCount = 0;

                // Module count along the chain: board width / module width for top-to-down data,
                // height / module height otherwise. Remainders are dropped.
                if (ledModuleProp.DataDirectType == DataDirectionType.TopToDownSerial)
                {
                    moduleCount = _scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                }
                else
                {
                    moduleCount = _scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                }

                // e.g. width 256, module width 64 and 512 table points give 4 * 512 = 2048.
                shiftUnitNum = moduleCount * ledModuleProp.TotalPointInTable;

                // 需要特殊转换

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Optical)
                {
                    // Optical drive multiplies by the serial colour count.
                    int produceSwitchColorCount = ledModuleProp.SerialColorNum;
                    shiftUnitNum *= produceSwitchColorCount;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output mode halves the count by integer division, so an odd
                    // count loses its remainder.
                    shiftUnitNum /= 2;
                }
            }
            else
            {
                shiftUnitNum = _scanBdProperty.ShiftUnitNum;
            }

            return shiftUnitNum;
        }

        /// <summary>
        /// 计算移位单元的个数
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                               DataDirectionType directionType,
                                               int cabinetRealWidth, int cabinetRealHeight)
        {
            // Same chain count as the board overload, without the optical and symmetrical
            // adjustments.
            int moduleCount = 0;
            if (directionType == DataDirectionType.TopToDownSerial)
            {
                moduleCount = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleCount = cabinetRealHeight / modHeight;
            }

            return moduleCount * modTotalPointInTable; ;
        }

        /// <summary>
        /// 计算移位单元的个数
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                               ModuleCascadeDiretion cscadeDiretion,
                                               int cabinetRealWidth, int cabinetRealHeight)
        {
            // This overload decides by cascade direction instead of data direction: horizontal
            // cascades divide the width, others the height.
            int moduleCount = 0;
            if (cscadeDiretion == ModuleCascadeDiretion.LeftToRight || cscadeDiretion == ModuleCascadeDiretion.RightToLeft)
            {
                moduleCount = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleCount = cabinetRealHeight / modHeight;
            }

            return moduleCount * modTotalPointInTable; ;
        }

        /// <summary>
        /// 计算模组级联时最大带载量
        /// </summary>
        /// <param name="maxLoadedPixels">单接口最大带载点数</param>
        /// <param name="modCascadeType">模组级联方式</param>
        /// <param name="mouduleRows">设置行数</param>
        /// <param name="maxArea">最大显示面积</param>
        /// <param name="maxWidth">返回宽度</param>
        /// <param name="maxHeight">返回高度</param>
        public static void CaculateMaxloadSize(int maxLoadedPixels, ScanBoardProperty scanBdProp, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            // The outputs stay 0 if anything below throws; the exception is only logged.
            maxWidth = 0;
            maxHeight = 0;
            maxShiftUnitNum = 0;

            try
            {
                ModuleCascadeDiretion modCascadeType = scanBdProp.ModCascadeType;

                // 横向
                if (modCascadeType == ModuleCascadeDiretion.LeftToRight||
                  modCascadeType==ModuleCascadeDiretion.RightToLeft)
                {
                    // Horizontal cascade: the width is then clamped so width * board height stays
                    // within maxArea. Example: area 100000, height 256 and width 500 give 100000 /
                    // 256 = 390.
                    GetHorizontalCascadeMaxLoad(scanBdProp, maxLoadedPixels, maxArea, out maxWidth, out maxHeight, out maxShiftUnitNum);

                    if (maxWidth * scanBdProp.Height > maxArea)
                    {
                        maxWidth = maxArea / scanBdProp.Height;
                    }
                }
                // 纵向 或者纵向镜像
                else
                {
                    // Vertical cascade: the height is clamped against the board width the same
                    // way.
                    GetVerticalCascadeMaxLoad(scanBdProp, maxLoadedPixels, maxArea, out maxWidth, out maxHeight, out maxShiftUnitNum);

                    if (scanBdProp.Width * maxHeight > maxArea)
                    {
                        maxHeight = maxArea / scanBdProp.Width;
                    }
                }
            }
            catch (Exception expection)
            {
                SystemLogCtrl.Error(expection.ToString());
            }
        }

        /// <summary>
        /// 横向级联，取得最大带载
        /// </summary>
        /// <param name="scanBdProp">扫描板信息</param>
        /// <param name="maxLoadedPixels">每个端口最大带载</param>
        /// <param name="maxArea">显示屏幕最大面积</param>
        /// <param name="maxWidth">计算出用于返回的屏幕最大宽度</param>
        /// <param name="maxHeight">计算出用于返回的屏幕最大高度</param>
        private static void GetHorizontalCascadeMaxLoad(ScanBoardProperty scanBdProp, int maxLoadedPixels, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            maxShiftUnitNum = 0;

            // 获取最大的组数，默认16
            int maxDataGroup = GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode, scanBdProp.Is64DataGroup,
                scanBdProp.TwentyDataGroupEnable, scanBdProp.Is24DataGroup, scanBdProp.Is28DataGroup,
                scanBdProp.StandardLedModuleProp.ScreenDriveType);         // 每个箱体最大组数

            // The board height in pixels, used to count how many modules stack along it.
            int cabinetRows = scanBdProp.Height;                                  // 模组行数
            int moduleScanMode = (int)scanBdProp.StandardLedModuleProp.ScanType;
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleCols = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleRows = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            int modulePoint = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            bool isSymmetricalOutPut = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType screenDriverType = scanBdProp.StandardLedModuleProp.ScreenDriveType;

            // Module chains that fit in the cabinet's group budget; with more than one door, the
            // budget is shared among doors. Example: 16 groups, 2 groups per module and 2 doors
            // give 16 / 4 = 4.
            int temp = maxDataGroup / moduleDataGroup;
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            if (doorCount != 1)
            {
                temp = (maxDataGroup / (doorCount * moduleDataGroup));
            }

            // Maximum height = module pixel rows times that count, e.g. 16 * 4 = 64.
            maxHeight = moduleRows * temp;                                  // 最大扫描板高度
            // Modules stacked in the board height, rounded up for a partial module.
            int moduleCount = cabinetRows / moduleRows;

            if ((cabinetRows % moduleRows) != 0)
            {
                moduleCount++;
            }
            // Parallel units, lifted to at least 4 for Common drive and to 8 or 16 for Optical
            // drive before the area division.
            int unitNumOfScanBoard = moduleCount * moduleDataGroup;

            // 数据组信息修正
            if (ScreenDriveType.Common == screenDriverType)
            {
                if (unitNumOfScanBoard < 4)
                {
                    unitNumOfScanBoard = 4;
                }
            }
            else if (ScreenDriveType.Optical == screenDriverType)
            {
                if (unitNumOfScanBoard <= 8)
                {
                    unitNumOfScanBoard = 8;
                }
                else if (unitNumOfScanBoard < 16)
                {
                    unitNumOfScanBoard = 16;
                }
            }

            // Area budget per scan per unit; the integer divisions truncate. Example: 1000000 / 16
            // / 8 = 7812.
            int maxRows = maxArea / moduleScanMode / unitNumOfScanBoard;            // 最大移位单元数

            var chipInfo = ChipDataMaker.GetChipInfo(scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.ConfigFileVersion.ChipLibVersion);

            // Operator precedence makes this (chipInfo present and IsLSChip) or Chip_GovernorLs.
            // Such chips get a fixed width of 4096, without door scaling.
            if (chipInfo != null && chipInfo.IsLSChip || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GovernorLs)
            {
                maxWidth = 4096;
            }
            else
            {
                // Width allowed by pixel load: points per port divided by points per module gives
                // the module count, times module width. Example: 650000 / 512 * 64 = 81250.
                maxWidth = (int)(maxLoadedPixels * 1.0f / modulePoint * moduleCols);       // 单端口最大带载

                // The smaller of the load and area limits wins. A non-positive result falls back
                // to 4096, and the width is then multiplied by the door count.
                maxWidth = Math.Min(maxRows, maxWidth);

                if (maxWidth <= 0)
                {
                    maxWidth = 4096;
                }

                maxWidth = maxWidth * doorCount;
            }
        }

        /// <summary>
        /// 纵向级联，取得最大带载
        /// </summary>
        /// <param name="scanBdProp">扫描板信息</param>
        /// <param name="maxLoadedPixels">每个端口最大带载</param>
        /// <param name="maxArea">显示屏幕最大面积</param>
        /// <param name="maxWidth">计算出用于返回的屏幕最大宽度</param>
        /// <param name="maxHeight">计算出用于返回的屏幕最大高度</param>
        private static void GetVerticalCascadeMaxLoad(ScanBoardProperty scanBdProp, int maxLoadedPixels, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            maxShiftUnitNum = 0;

            // 获取最大的组数
            int maxDataGroup = GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode, scanBdProp.Is64DataGroup,
                scanBdProp.TwentyDataGroupEnable, scanBdProp.Is24DataGroup, scanBdProp.Is28DataGroup,
                scanBdProp.StandardLedModuleProp.ScreenDriveType);         // 每个箱体最大组数

            int cabinetCols = scanBdProp.Width;                                   // 模组列数
            int moduleScanMode = (int)scanBdProp.StandardLedModuleProp.ScanType;
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleCols = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleRows = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            int modulePoint = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            bool isSymmetricalOutPut = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType screenDriverType = scanBdProp.StandardLedModuleProp.ScreenDriveType;

            int temp = maxDataGroup / moduleDataGroup;
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            if (doorCount != 1)
            {
                temp = (maxDataGroup / (doorCount * moduleDataGroup));
            }

            // Maximum width = module pixel columns times the chains that fit the group budget.
            maxWidth = moduleCols * temp;                                   // 最大扫描板宽度

            // Modules across the board width, rounded up for a partial module.
            int moduleCount = cabinetCols / moduleCols;

            if ((cabinetCols % moduleCols) != 0)
            {
                moduleCount++;
            }

            // Parallel units, with the same minimums as the horizontal case: 4 for Common, 8 or 16
            // for Optical.
            int unitNumOfScanBoard = moduleCount * moduleDataGroup;

            // 数据组信息修正
            if (ScreenDriveType.Common == screenDriverType)
            {
                if (unitNumOfScanBoard < 4)
                {
                    unitNumOfScanBoard = 4;
                }
            }
            else if (ScreenDriveType.Optical == screenDriverType)
            {
                if (unitNumOfScanBoard <= 8)
                {
                    unitNumOfScanBoard = 8;
                }
                else if (unitNumOfScanBoard < 16)
                {
                    unitNumOfScanBoard = 16;
                }
            }

            int maxRows = maxArea / moduleScanMode / unitNumOfScanBoard;            // 最大移位单元数

            // Height allowed by pixel load: modules that fit the point budget times module height,
            // then bounded by the area limit.
            maxHeight = (int)(maxLoadedPixels * 1.0f / modulePoint * moduleRows);
            maxHeight = Math.Min(maxRows, maxHeight);

            var chipInfo = ChipDataMaker.GetChipInfo(scanBdProp.StandardLedModuleProp.DriverChipType, scanBdProp.ConfigFileVersion.ChipLibVersion);

            // For LS chips this sets the width, not the height, to 4096; the height keeps its
            // computed value.
            if (chipInfo != null && chipInfo.IsLSChip || scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GovernorLs)
            {
                maxWidth = 4096;
            }

            // Symmetrical output doubles the height; otherwise it is multiplied by the door count.
            if (isSymmetricalOutPut)
            {
                maxHeight *= 2;
            }
            else if (doorCount == 4)
            {
                maxHeight *= doorCount;
            }
            else
            {
                maxHeight *= doorCount;
            }
        }

        /// <summary>
        /// 获取最大的箱体数据组 一般到40组时使用
        /// </summary>
        /// <param name="maxGroup"></param>
        /// <param name="cabinetModuleCol"></param>
        /// <returns></returns>
        public static int GetMaxCabinetDataGroup(bool isDextern, bool is64DataGroup, bool isTwentyDataGroup,
            bool is24DataGroup, bool is28DataGroup, ScreenDriveType screenDriveType)
        {
            // Default of 16, also used for drive types other than Common and Optical.
            int effectiveDgNum = 16;

            if (screenDriveType == ScreenDriveType.Common)
            {
                // Common drive: the first flag set wins, in this order: DExtend 32, twenty-group
                // 20, 28-group 28, 24-group 24, 64-group flag 40, otherwise 16.
                if (isDextern)
                {
                    effectiveDgNum = 32;
                }
                else if (isTwentyDataGroup)
                {
                    effectiveDgNum = 20;
                }
                else if (is28DataGroup)
                {
                    effectiveDgNum = 28;
                }
                else if (is24DataGroup)
                {
                    effectiveDgNum = 24;
                }
                else if (is64DataGroup)
                {
                    effectiveDgNum = 40;
                }
                else
                {
                    effectiveDgNum = 16;
                }
            }
            else if (screenDriveType == ScreenDriveType.Optical)
            {
                // Optical drive: 128 with DExtend, otherwise 64.
                if (isDextern)
                {
                    effectiveDgNum = 128;
                }
                else
                {
                    effectiveDgNum = 64;
                }
            }

            return effectiveDgNum;
        }

        /// <summary>
        /// 计算start_scan1和start_scan2
        /// </summary>
        public static void CalculateSatrtScan(ScanType scanType, out byte startScan1, out byte startScan2)
        {
            int validScanType = (int)scanType;
            // Scans split into groups of at most 16, so the group count is the scan count divided
            // by 16, rounded up.
            int grpCount = (int)(Math.Ceiling(validScanType / 16.0));
            // Unused slots are shared out over the groups, the first groups taking one extra.
            // Example: 40 scans give 3 groups and 8 unused slots, so valid per group is {13, 13,
            // 14}.
            int InvalidSFRNum = 16 * grpCount - validScanType;
            // Room for four groups, so the scan count must be at most 64.
            int[] validSFRPerGrp = { 0, 0, 0, 0 };

            for (int j = 0; j < grpCount; j++)
            {
                validSFRPerGrp[j] = 16 - ((InvalidSFRNum / grpCount) + ((j < (InvalidSFRNum % grpCount)) ? 1 : 0));
            }

            // start_scan1 is the last index of group 0 and start_scan2 the last of group 1: 12 and
            // 25 in the example. With 16 scans or fewer, group 1 has 0 entries and the two values
            // are equal.
            startScan1 = (byte)(validSFRPerGrp[0] - 1);
            startScan2 = (byte)(validSFRPerGrp[0] + validSFRPerGrp[1] - 1);
        }

        /// <summary>
        /// 根据亮度百分比计算出亮度上限值，用于ICN2032等芯片
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public static int GetMaxGammaValue(int refNumPerVs, int gclkNumPerScan, float brightPercent)
        {
            // Full scale is refreshes times clocks per scan. Example: 8 * 1034 = 8272, and a
            // brightness of 0.5 gives 4136.
            int maxGamma = refNumPerVs * gclkNumPerScan;
            // A brightness outside 0..1 falls back to full scale.
            if (brightPercent > 1 || brightPercent < 0)
            {
                brightPercent = 1.0f;
            }

            return (int)(maxGamma * brightPercent);
        }

        /// <summary>
        /// 根据亮度上限值计算出亮度百分比
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public static float GetBrightPrecent(int refNumPerVs, int gclkNumPerScan, int maxGammaValue)
        {
            int maxGamma = refNumPerVs * gclkNumPerScan;

            // Values above full scale are clamped so the fraction never exceeds 1.
            if (maxGammaValue > maxGamma)
            {
                maxGammaValue = maxGamma;
            }

            // e.g. 4136 / 8272 = 0.5.
            return maxGammaValue * 1.0f / maxGamma;
        }

        /// <summary>
        /// 根据亮度百分比计算出亮度上限值，用于ICN2032等芯片
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public static int GetMaxGammaValue(ChipType chipType, int refNumPerVs, int gclkNumPerScan, float brightPercent)
        {
            // Only Chip_ICN2053 and Chip_ICN2050 apply the percentage; other chips get full scale.
            int maxGamma = refNumPerVs * gclkNumPerScan;

            if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICN2050)
            {
                if (brightPercent > 1 || brightPercent < 0)
                {
                    brightPercent = 1.0f;
                }

                return (int)(maxGamma * brightPercent);
            }
            else
            {
                return maxGamma;
            }
        }

        /// <summary>
        /// 根据灯驱芯片和校正数据计算Gamma的最大亮度
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public static int GetMaxGammaValue(int refNumPerVs, int gclkNumPerScan)
        {
            // Counts below 10 are replaced by 128, so the result stays positive after the 10
            // overhead clocks are removed.
            if (gclkNumPerScan < 10)
            {
                gclkNumPerScan = 128;
            }

            // e.g. 8 refreshes and 1034 clocks give 8 * 1024 = 8192.
            return refNumPerVs * (gclkNumPerScan - 10);
        }

        /// <summary>
        /// 根据灯驱芯片和校正数据计算Gamma的最大亮度
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public static int GetMaxGammaValue(ChipType chipType, int refNumPerVs, int gclkNumPerScan)
        {
            // For the listed ICN chips, the 10 overhead clocks are removed when the count exceeds
            // 10.
            if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICN2050 || chipType == ChipType.Chip_ICND2153 || chipType == ChipType.Chip_ICND2150 || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_ICND2055 || chipType==ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICND2200)
            {
                if (gclkNumPerScan > 10)
                {
                    gclkNumPerScan = gclkNumPerScan - 10;
                }
            }

            // The product minus one, capped at 0xFFFF. Example: 64 * (1034 - 10) - 1 = 65535, and
            // larger products also give 65535.
            return (refNumPerVs * gclkNumPerScan - 1) > 0xFFFF ? 0xFFFF : (refNumPerVs * gclkNumPerScan - 1);
        }

        /// <summary>
        /// 获取亮度百分比
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <returns></returns>
        public static float GetBrightPrecent(int refNumPerVs, byte[] gammaTable)
        {
            int maxGamma = 65535;

            // With no table, full brightness is assumed.
            if (gammaTable == null)
            {
                return 1.0f;
            }

            try
            {
                // The table holds 16-bit values, low byte first. An odd length makes the loop read
                // past the end and throw, which the catch turns into 1.0; an empty table fails at
                // Max the same way.
                int[] gammaArr = new Int32[gammaTable.Length / 2];

                for (int i = 0, index = 0; i < gammaTable.Length; i = i + 2, index++)
                {
                    gammaArr[index] = gammaTable[i + 1] << 8 | gammaTable[i];
                }

                maxGamma = gammaArr.Max();
                // Fraction = largest entry * 512 / RefNumPerVs / 65535. Example: largest 32767
                // with RefNumPerVs 512 gives about 0.5.
                float brightPercent = maxGamma * 512 / 1.0f / refNumPerVs / 65535;

                // Fractions above 1 are capped at 1.
                if (brightPercent > 1)
                {
                    brightPercent = 1.0f;
                }
                return brightPercent;
            }
            catch (Exception e)
            {
                // Any exception is logged, and full brightness is returned.
                SystemLogCtrl.Error(e.ToString());

                return 1.0f;
            }
        }

        /// <summary>
        /// 获取最大Gamma值
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public static int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // A null board gives the full 16-bit maximum.
            if (null == scanBoardProp)
            {
                return 0xFFFF;
            }

            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055||
                scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                // Chip_ICND2055 and Chip_ICN2065 use GclkNumFor2055 with no overhead removed and
                // no cap.
                return scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumFor2055;
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2153
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2150
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                // These ICN chips remove the 10 overhead clocks from GclkNumPerScan, with no cap
                // at 0xFFFF.
                return scanBoardProp.RefNumPerVs * (scanBoardProp.GclkNumPerScan - 10);
            }
            else
            {
                return 0xFFFF;
            }
        }

        /// <summary>
        /// 计算逻辑件结果上限值
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="minOE"></param>
        /// <param name="grayRank"></param>
        /// <param name="factor"></param>
        /// <param name="highthreshold"></param>
        /// <param name="lowThreshold"></param>
        /// <returns></returns>
        public static ushort CaculateNoCorrectionThresholdNew(bool IsIsPWMChip, int minOE, int grayDepth, int factor, float maxOEThreshold, float minOEThreshold)
        {
            // Same three-band threshold rule as CaculateNoCorrectionThreshold, with the PWM
            // decision passed in as a flag instead of looked up by chip type.
            ushort maxThreshold = (ushort)(factor * Math.Pow(2, 2));

            int min = 100;

            if (!IsIsPWMChip)
            {
                min = minOE;

                //无校正上限 =  6.25% * 2^(16-灰度等级) * 分频系数
                if (min >= maxOEThreshold)
                {
                    // e.g. factor 1 and grayDepth 14 give 2^2 = 4.
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth));
                }
                else if (min >= minOEThreshold)
                {
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth) * (maxOEThreshold / min));
                }
                else
                {
                    maxThreshold = (ushort)(factor * Math.Pow(2, 16 - grayDepth) * (maxOEThreshold / minOEThreshold));
                }
            }

            return maxThreshold;
        }

        /// <summary>
        /// 获取异形屏箱体组数据
        /// </summary>
        /// <param name="irCabinetProp"></param>
        /// <returns></returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfo(IrRegularCabinetProperty irCabinetProp, int logicalGroupNum)
        {
            // A missing cabinet, an empty module list or a first module without group info returns
            // a single zero byte.
            if (irCabinetProp == null || (irCabinetProp.ModuleListInCabinet == null || irCabinetProp.ModuleListInCabinet.Count == 0)
                  || (irCabinetProp.ModuleListInCabinet[0].GroupInfoInCabinet == null || irCabinetProp.ModuleListInCabinet[0].GroupInfoInCabinet.Count == 0))
            {
                return new byte[1];
            }

            var list = new List<ModuleInfoInIrRegularCabinet>();

            try
            {
                // Builds one entry per (module, group) pair, each holding just that group, so
                // groups inside one module can be ordered separately.
                for (int i = 0; i < irCabinetProp.ModuleListInCabinet.Count; i++)
                {
                    for (int j = 0; j < irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        var groupInfoInModule = new List<ModuleDataGroupInCabinet>();

                        // Starts from the module's position in the cabinet.
                        ModuleDataGroupInCabinet mCabinet = new ModuleDataGroupInCabinet()
                        {
                            connectIndex = irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex,
                            groupIndex = irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex,
                            XInCabinet = irCabinetProp.ModuleListInCabinet[i].XInCabinet,
                            YInCabinet = irCabinetProp.ModuleListInCabinet[i].YInCabinet,
                        };
                        // Shifts the entry to where this group starts inside the module: down for
                        // top-to-down data, right otherwise. StartPositionOfDataGroup must have an
                        // entry for every group index j.
                        if (irCabinetProp.ModuleListInCabinet[i].ModuleProperty.DataDirectType == DataDirectionType.TopToDownSerial)
                        {
                            mCabinet.YInCabinet += irCabinetProp.ModuleListInCabinet[i].ModuleProperty.StartPositionOfDataGroup[j];
                        }
                        else
                        {
                            mCabinet.XInCabinet += irCabinetProp.ModuleListInCabinet[i].ModuleProperty.StartPositionOfDataGroup[j];
                        }
                        groupInfoInModule.Add(mCabinet);

                        // The module property is shared by reference, not cloned.
                        ModuleInfoInIrRegularCabinet temp2 = new ModuleInfoInIrRegularCabinet()
                        {
                            GroupInfoInCabinet = groupInfoInModule,
                            ModuleProperty = irCabinetProp.ModuleListInCabinet[i].ModuleProperty,
                            PixelColInCabinet = irCabinetProp.ModuleListInCabinet[i].PixelColInCabinet,
                            PixelRowInCabinet = irCabinetProp.ModuleListInCabinet[i].PixelRowInCabinet,
                            XInCabinet = mCabinet.XInCabinet,
                            YInCabinet = mCabinet.YInCabinet,
                        };
                        list.Add(temp2);
                    }
                }

                // Sorted by Y, then X, so groups are ranked top to bottom and left to right; equal
                // positions keep their build order.
                list = list.OrderBy(item => item.YInCabinet).ThenBy(item => item.XInCabinet).ToList();

                var realGroupList = new List<byte>();

                // The top-left entry's group comes first; with an empty sorted list, this indexing
                // throws and the catch returns null.
                realGroupList.Add((byte)list[0].GroupInfoInCabinet[0].groupIndex);

                // Then every other group index in sorted order, skipping repeats, gives the order
                // in which groups appear on the cabinet.
                for (int i = 0; i < list.Count; i++)
                {
                    for (int j = 0; j < list[i].GroupInfoInCabinet.Count; j++)
                    {
                        if (!realGroupList.Contains((byte)list[i].GroupInfoInCabinet[j].groupIndex))
                        {
                            realGroupList.Add((byte)list[i].GroupInfoInCabinet[j].groupIndex);
                        }
                    }
                }

                {
                    var tempLogicalGroupList = new List<byte>();
                    // The physical count is the largest group index plus one, bounded by the
                    // cabinet's PhysicalDataGroupNum.
                    var physicalDataGroupNum = realGroupList.Max() + 1;

                    var realdataGroupNum = Math.Min(physicalDataGroupNum, irCabinetProp.PhysicalDataGroupNum);

                    // For each physical group i, writes its rank in appearance order, or 0xFF when
                    // the group is not used. Example: appearance order {2,0,1} gives [1,2,0].
                    for (int i = 0; i < realdataGroupNum; i++)
                    {
                        if (realGroupList.Contains((byte)i))
                        {
                            tempLogicalGroupList.Add((byte)realGroupList.IndexOf((byte)i));
                        }
                        else
                        {
                            tempLogicalGroupList.Add(0xFF);
                        }
                    }

                    // Pads with 0xFF up to logicalGroupNum.
                    if (logicalGroupNum > realdataGroupNum)
                    {
                        for (int i = realdataGroupNum; i < logicalGroupNum; i++)
                        {
                            tempLogicalGroupList.Add(0xFF);
                        }
                    }

                    return tempLogicalGroupList.ToArray();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and null is returned, unlike the one-byte result for empty
                // input.
                SystemLogCtrl.Error(e.ToString());
                return null;
            }
        }


        /// <summary>
        /// 构建数据组交换表
        /// </summary>
        /// <param name="groupSwapInfo"></param>
        /// <param name="gridSize"></param>
        /// <returns></returns>
        private static byte[] BuildGroupSwapOperationList(byte[] groupSwapInfo, int gridSize)
        {
            // Inverts the swap table into 1-based positions: entry i holds one plus the first
            // index where value i appears, or i + 1 when i is absent. Example: swap {2,0,1} gives
            // {2,3,1}. groupSwapInfo must have at least gridSize entries.
            byte[] operationList = new byte[gridSize];
            for (int i = 0; i < gridSize; i++)
            {
                byte constant = (byte)(i + 1);
                for (int j = 0; j < gridSize; j++)
                {
                    if (groupSwapInfo[j] == i)
                    {
                        constant = (byte)(j + 1);
                        break;
                    }
                }
                operationList[i] = constant;
            }
            return operationList;
        }

        /// <summary>
        /// 填充数据组交换表 老箱体不规则
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cabRow"></param>
        /// <param name="cabCol"></param>
        /// <param name="phyRow"></param>
        /// <param name="phyCol"></param>
        /// <param name="operationList"></param>
        /// <param name="isHorizontal"></param>
        private static void FillGroupSwapGridInvertedNOfRegular(byte[,] grid, int cabRow, int cabCol, int phyRow, int phyCol,
            byte[] operationList, bool isHorizontal)
        {
            int operatingLoc = 0;
            // Horizontal cascades fill the grid column by column, top to bottom. The grid is
            // indexed [row, column].
            if (isHorizontal)
            {
                // When the physical rows fit, cell (j, i) takes operationList[i * cabRow + j]. The
                // first loop covers the physical rows and the second the remaining rows, so every
                // cell uses the same column-major index.
                if (phyRow <= cabRow)
                {
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = 0; j < phyRow; j++)
                        {
                            grid[j, i] = operationList[(i * cabRow) + j];
                        }
                    }

                    //补全不满的情况
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = phyRow; j < cabRow; j++)
                        {
                            grid[j, i] = operationList[(i * cabRow) + j];
                        }
                    }
                }
                else
                {
                    // Otherwise a running index walks the same column-major order.
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = 0; j < cabRow; j++)
                        {
                            grid[j, i] = operationList[operatingLoc++];
                        }
                    }
                }

            }
            else
            {
                // Vertical cascades fill row by row, cell (i, j) taking operationList[i * cabCol +
                // j]. operationList must hold at least cabRow * cabCol entries.
                if (phyCol <= cabCol)
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < phyCol; j++)
                        {
                            grid[i, j] = operationList[(i * cabCol) + j];
                        }
                    }

                    //补全不满的情况
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = phyCol; j < cabCol; j++)
                        {
                            grid[i, j] = operationList[(i * cabCol) + j];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            grid[i, j] = operationList[operatingLoc++];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 填充数据组交换表
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cabRow"></param>
        /// <param name="cabCol"></param>
        /// <param name="phyRow"></param>
        /// <param name="phyCol"></param>
        /// <param name="operationList"></param>
        /// <param name="isHorizontal"></param>
        private static void FillGroupSwapGridInvertedN(byte[,] grid, int cabRow, int cabCol, int phyRow, int phyCol,
            byte[] operationList, bool isHorizontal, bool isNewPaint)
        {
            int operatingLoc = 0;
            if (isHorizontal)
            {
                // With isNewPaint and the physical rows fitting, the physical rows of every column
                // are filled first, then the extra rows, using one running index. Example: 2
                // columns, 3 rows, 2 physical rows: (0,0), (1,0), (0,1), (1,1) take entries 1 to
                // 4, then (2,0) and (2,1) take 5 and 6.
                if (isNewPaint && phyRow <= cabRow)
                {
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = 0; j < phyRow; j++)
                        {
                            grid[j, i] = operationList[operatingLoc++];
                        }
                    }

                    //补全不满的情况
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = phyRow; j < cabRow; j++)
                        {
                            grid[j, i] = operationList[operatingLoc++];
                        }
                    }
                }
                else
                {
                    // Otherwise a plain column-major fill.
                    for (int i = 0; i < cabCol; i++)
                    {
                        for (int j = 0; j < cabRow; j++)
                        {
                            grid[j, i] = operationList[operatingLoc++];
                        }
                    }
                }
            }
            else
            {
                // The vertical case mirrors this: the physical columns of every row first, then
                // the extra columns.
                if (isNewPaint && phyCol <= cabCol)
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < phyCol; j++)
                        {
                            grid[i, j] = operationList[operatingLoc++];
                        }
                    }

                    //补全不满的情况
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = phyCol; j < cabCol; j++)
                        {
                            grid[i, j] = operationList[operatingLoc++];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            grid[i, j] = operationList[operatingLoc++];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 把构建好的网格按Z字形(行优先)转化为一维数组
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cabRow"></param>
        /// <param name="cabCol"></param>
        /// <param name="phyRow"></param>
        /// <param name="phyCol"></param>
        /// <param name="isHorizontal"></param>
        private static void FlattenGroupSwapGridZOrderRowMajor(byte[,] grid, int cabRow, int cabCol, int phyRow, int phyCol, bool isHorizontal,
            bool isNewPaint, byte[] zOrderPorts, int length)
        {
            // Writes at most length entries into zOrderPorts and stops as soon as it is full.
            int index = 0;
            if (isHorizontal)
            {
                // Physical rows are read first, then the remaining rows, each row left to right.
                if (isNewPaint && phyRow > 0 && phyRow <= cabRow)
                {
                    for (int i = 0; i < phyRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }

                    for (int i = phyRow; i < cabRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }
                }
            }
            else
            {
                // Vertical with new paint: the first phyCol columns of every row, row by row, then
                // the remaining columns. Example: 2 rows, 3 columns, phyCol 2 read (0,0), (0,1),
                // (1,0), (1,1), (0,2), (1,2).
                if (isNewPaint && phyCol > 0 && phyCol <= cabCol)
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < phyCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }

                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = phyCol; j < cabCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < cabRow; i++)
                    {
                        for (int j = 0; j < cabCol; j++)
                        {
                            if (index >= length)
                            {
                                return;
                            }

                            zOrderPorts[index++] = grid[i, j];
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Rewrites groupOutputInfo[1..] so each output group holds its position in the flattened
        /// grid built from the swap table. Byte 0 is not touched.
        /// </summary>
        private static void RebuildGroupOutputInfoByZIndexLookup(ScanBoardProperty scanBoard, byte[] groupOutputInfo, int count)
        {
            if (groupOutputInfo == null || count <= 0)
            {
                return;
            }

            // The door count splits groups into grid columns for horizontal cascades or rows for
            // vertical ones. Fewer than one door leaves the array unchanged.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBoard);
            if (doorCount < 1)
            {
                return;
            }

            int phyDataGroup = 0;
            int logicalDataGroup = 0;
            // The physical count comes from GetPhyLogicalDataGroup; its logical result is replaced
            // by GetEffectDataGroup's count.
            GetPhyLogicalDataGroup(scanBoard, out phyDataGroup, out logicalDataGroup);
            logicalDataGroup = GetEffectDataGroup(scanBoard);

            // The physical groups must split evenly among doors, or the array is left unchanged.
            if (logicalDataGroup <= 0 || phyDataGroup <= 0 || phyDataGroup % doorCount != 0)
            {
                return;
            }

            bool isHorizontal = scanBoard.ModCascadeType == ModuleCascadeDiretion.LeftToRight
                || scanBoard.ModCascadeType == ModuleCascadeDiretion.RightToLeft;


            // Horizontal: one column per door, with rows = groups per door. Example: 32 effective
            // groups, 2 doors and 16 physical groups give a 16x2 grid with 8 physical rows.
            int cabinetRows = logicalDataGroup / doorCount;
            int cabinetCols = doorCount;
            int phyRows = phyDataGroup / doorCount;
            int phyCols = doorCount;
            // Vertical transposes the grid: one row per door.
            if (!isHorizontal)
            {
                cabinetRows = doorCount;
                cabinetCols = logicalDataGroup / doorCount;
                phyRows = cabinetRows;
                phyCols = phyDataGroup / doorCount;
            }

            // The buffer must cover both the caller's count and every grid cell.
            int gridSize = Math.Max(count, cabinetCols * cabinetRows);
            int zIndexSize = Math.Max(count, logicalDataGroup);

            if (gridSize <= 0 || zIndexSize <= 0)
            {
                return;
            }

            bool isNewPaint = true;

            //注: 此处默认扫描方式设置是正确的，并且在新四扫描
            //逻辑：硬件新四扫描方式，扫面方向和箱体输出方向必须是一致的！

            //得到组交换列表
            byte[] groupSwapInfo = new byte[gridSize];

            // Uses the board's swap table when swapping is on. Otherwise it reads groupOutputInfo
            // from index 1, so that array needs at least gridSize + 1 bytes.
            if (scanBoard.GroupSwapEnable && scanBoard.GroupSwapInfo != null)
            {
                Array.Copy(scanBoard.GroupSwapInfo, 0, groupSwapInfo, 0, Math.Min(gridSize, scanBoard.GroupSwapInfo.Length));
            }
            else
            {
                Array.Copy(groupOutputInfo, 1, groupSwapInfo, 0, gridSize);
            }

            //得到Inverted-N排序的序列交换表
            //Inverted-N方式排列,process0x01为null值, operationList数组中每四个为一组，各自代表从上至下
            //排好的物理组在出厂配置表中的位置。
            byte[] operationList = BuildGroupSwapOperationList(groupSwapInfo, gridSize);

            //构建网格,grid保存构建好的端口交换网格 
            byte[,] grid = new byte[cabinetRows, cabinetCols];

            // Regular boards use the fixed index fill; irregular boards use the running-index fill
            // with isNewPaint on.
            if (!scanBoard.IsIrRegular)
            {
                FillGroupSwapGridInvertedNOfRegular(grid, cabinetRows, cabinetCols, phyRows, phyCols, operationList, isHorizontal);
            }
            else
            {
                FillGroupSwapGridInvertedN(grid, cabinetRows, cabinetCols, phyRows, phyCols, operationList, isHorizontal, isNewPaint);
            }

            // Entries past the grid stay 0, which never matches the 1-based group numbers searched
            // below.
            byte[] zOrderPorts = new byte[gridSize];
            FlattenGroupSwapGridZOrderRowMajor(grid, cabinetRows, cabinetCols, phyRows, phyCols, isHorizontal, isNewPaint, zOrderPorts, gridSize);

            //得到逻辑数据组的输出关系表
            //Z型表示，起始值为1，因为第一个byte保存扫描方式
            for (int outputGroup = 1; outputGroup <= zIndexSize; outputGroup++)
            {
                // For each 1-based output group, finds its first position in the flattened grid,
                // or 0xFF when it is absent.
                byte realIndex = 0xFF;
                for (int i = 0; i < zOrderPorts.Length; i++)
                {
                    if (zOrderPorts[i] == outputGroup)
                    {
                        realIndex = (byte)i;
                        break;
                    }
                }

                // groupOutputInfo must be longer than zIndexSize, because index zIndexSize itself
                // is written.
                groupOutputInfo[outputGroup] = realIndex;
            }
        }

        /// <summary>
        /// 根据数据组交换表获取箱体组数据
        /// </summary>
        /// <param name="irCabinetProp"></param>
        /// <returns></returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfoNew(ScanBoardProperty scanBoard)
        {
            try
            {
                // Irregular boards in Regular mode are passed to the cabinet-based builder, on a
                // clone of IrCabinetProp.
                if (scanBoard.IsIrRegular && scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Regular)
                {
                    return GetIrCabinetGroupDataOutputOnfo((IrRegularCabinetProperty)scanBoard.IrCabinetProp.Clone(), scanBoard.LogicalDataGroupNum);
                }



                //如果本组数据有交换信息，直接利用交换信息确定本层数据交换排序表，不需要通过即插即用信息确认
                bool isCommonIrRule = scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressiveAllReversal || scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressive || !scanBoard.IsIrRegular;
                // Regular boards and the two Z layer modes share the swap-table path; other
                // irregular modes return null.
                if (isCommonIrRule)
                {
                    // MAX_SCANNER_DATAGROUP + 1 bytes, all 0xFF. Byte 0 is set after the rebuild.
                    byte[] outputGroupMapArray = new byte[MaxValue.MAX_SCANNER_DATAGROUP + 1];
                    for (int i = 0; i < outputGroupMapArray.Length; i++)
                    {
                        outputGroupMapArray[i] = 0xff;
                    }

                    int logicalDataGroup = scanBoard.LogicalDataGroupNum;
                    //构成层间交换表
                    if (scanBoard.GroupSwapEnable && scanBoard.GroupSwapInfo != null)
                    {
                        // Entries from index 1 are seeded with the swap table, or with identity 0,
                        // 1, 2 and so on when swapping is off.
                        // RebuildGroupOutputInfoByZIndexLookup then overwrites them.
                        Array.Copy(scanBoard.GroupSwapInfo, 0, outputGroupMapArray, 1, Math.Min(logicalDataGroup, scanBoard.GroupSwapInfo.Length));
                    }
                    else
                    {
                        for (int i = 0; i < logicalDataGroup; i++) outputGroupMapArray[i + 1] = (byte)i;
                    }
                    RebuildGroupOutputInfoByZIndexLookup(scanBoard, outputGroupMapArray, logicalDataGroup);

                    // Byte 0 is written last, with 5, because the rebuild leaves it alone.
                    outputGroupMapArray[0] = 5;

                    return outputGroupMapArray;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name, and null is returned.
                Log.SystemLogCtrl.Error("GetIrCabinetGroupDataOutputOnfoNew ex:" + ex.ToString());
                return null;
            }
        }

        public static byte[] GetIrCabinetGroupDataOutputOnfo(ScanBoardProperty scanBoard)
        {
            try
            {
                // Irregular boards in Regular mode use the cabinet-based builder, as in the New
                // variant.
                if (scanBoard.IsIrRegular && scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Regular)
                {
                    return GetIrCabinetGroupDataOutputOnfo((IrRegularCabinetProperty)scanBoard.IrCabinetProp.Clone(), scanBoard.LogicalDataGroupNum);
                }

                //如果本组数据有交换信息，直接利用交换信息确定本层数据交换排序表，不需要通过即插即用信息确认
                if (scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressiveAllReversal || scanBoard.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressive)
                {
                    // When swapping is on, the Z layer modes return the board's own swap array,
                    // not a copy.
                    if (scanBoard.GroupSwapEnable)
                    {            //确保重连后参数可恢复
                        return scanBoard.GroupSwapInfo;
                    }
                    else
                    {
                        // Without swapping, the identity order 0 to LogicalDataGroupNum - 1 is
                        // returned.
                        var tempLogicalGroupList = new byte[scanBoard.LogicalDataGroupNum];
                        for (int i = 0; i < scanBoard.LogicalDataGroupNum; i++)
                        {
                            tempLogicalGroupList[i] = (byte)i;
                        }

                        return tempLogicalGroupList;
                    }
                }

                // Regular boards and other modes give null here, unlike the New variant.
                return null;
            }
            catch
            {
                // Any exception gives null, without logging.
                return null;
            }
        }

        /// <summary>
        /// 获取物理组的顺序
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="data"></param>
        public static bool GetRealPhysicalGroup(out List<byte> data, ScanBoardProperty scanBoardProp)
        {
            data = new List<byte>();

            Dictionary<int, int> tempList = new Dictionary<int, int>();

            try
            {
                // Regular boards leave data empty and still return true.
                if (scanBoardProp.IsIrRegular)
                {
                    // Z layer modes list 0 to LogicalDataGroupNum - 1.
                    if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressiveAllReversal || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.Z_LayerProgressive)
                    {
                        for (int i = 0; i < scanBoardProp.LogicalDataGroupNum; i++)
                        {
                            data.Add((byte)i);
                        }
                    }
                    else
                    {
                        // Other irregular modes collect each distinct group index from the
                        // cabinet's modules once; entries with groupIndex -1 are skipped.
                        for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                        {
                            for (int j = 0; j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                            {
                                //无法匹配的模组忽略
                                if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == -1)
                                {
                                    continue;
                                }

                                int tempGroupIndex = scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;

                                if (!tempList.ContainsKey(tempGroupIndex))
                                {
                                    tempList.Add(tempGroupIndex, tempGroupIndex);
                                }
                            }
                        }

                        foreach (KeyValuePair<int, int> kv in tempList)
                        {
                            data.Add((byte)kv.Value);
                        }
                    }
                }

                return true;
            }
            catch
            {
                // Any exception returns false, and data may then hold a partial list.
                return false;
            }
        }

        /// <summary>
        /// Record used while ordering irregular cabinet groups: one module's position in the
        /// cabinet, its pixel size, its property and the groups it holds.
        /// </summary>
        private class ModuleInfoInIrRegularCabinet : ICopy, ICloneable
        {
            public LEDModuleProperty ModuleProperty;

            public int XInCabinet;
            public int YInCabinet;
            public int PixelColInCabinet;
            public int PixelRowInCabinet;

            public List<ModuleDataGroupInCabinet> GroupInfoInCabinet = new List<ModuleDataGroupInCabinet>();

            /// <summary>
            /// Returns null when CopyTo fails, which here only needs a non-null object of this
            /// type.
            /// </summary>
            public object Clone()
            {
                ModuleInfoInIrRegularCabinet destObj = new ModuleInfoInIrRegularCabinet();

                if (!CopyTo(destObj))
                {
                    return null;
                }

                return destObj;
            }

            public bool CopyTo(object obj)
            {
                if (null == obj)
                {
                    return false;
                }

                if (!(obj is ModuleInfoInIrRegularCabinet))
                    return false;

                ModuleInfoInIrRegularCabinet destObj = (ModuleInfoInIrRegularCabinet)obj;

                // The module property is cloned and each group entry cloned, so the copy shares no
                // objects with the source. ModuleProperty must be non-null.
                destObj.ModuleProperty = (LEDModuleProperty)ModuleProperty.Clone();
                destObj.XInCabinet = XInCabinet;
                destObj.YInCabinet = YInCabinet;
                destObj.PixelColInCabinet = PixelColInCabinet;
                destObj.PixelRowInCabinet = PixelRowInCabinet;

                // The destination's list is cleared first, so its old entries are replaced, not
                // appended to.
                destObj.GroupInfoInCabinet.Clear();

                for (int i = 0; i < GroupInfoInCabinet.Count; i++)
                {
                    destObj.GroupInfoInCabinet.Add((ModuleDataGroupInCabinet)GroupInfoInCabinet[i].Clone());
                }

                return true;
            }
        }

        /// <summary>
        /// One data group of a module: connect index, group index and the group's position in the
        /// cabinet.
        /// </summary>
        private class ModuleDataGroupInCabinet : ICopy, ICloneable
        {
            public byte connectIndex;
            /// <summary>
            /// -1 marks a group with no match; GetRealPhysicalGroup skips such entries.
            /// </summary>
            public int groupIndex = -1;

            public int XInCabinet;
            public int YInCabinet;

            public object Clone()
            {
                ModuleDataGroupInCabinet destObj = new ModuleDataGroupInCabinet();

                if (!CopyTo(destObj))
                    return null;

                return destObj;
            }

            public bool CopyTo(object obj)
            {
                if (null == obj)
                    return false;

                if (!(obj is ModuleDataGroupInCabinet))
                    return false;

                ModuleDataGroupInCabinet destObj = (ModuleDataGroupInCabinet)obj;
                destObj.connectIndex = connectIndex;
                destObj.groupIndex = groupIndex;

                destObj.XInCabinet = XInCabinet;
                destObj.YInCabinet = YInCabinet;

                return true;
            }
        }
    }
}
