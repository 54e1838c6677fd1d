/*
 * Static helpers that turn LED module, cabinet and screen settings into the numbers the receiving
 * hardware needs: data-group offsets, cropped correction coefficients, per-scan-line point
 * coordinates and ABCD codes, per-chip GCLK counts and gray levels, rotated geometry, load limits,
 * gamma ceilings and group output orders. The scan-line path runs both ways.
 * NewScanABCDCodeToBytes turns a module's NewScanABCDCode into byte positions through
 * NewCaculateFirstPointPerScan. GetNewScanABCDCodeFromPointList turns positions back into a code
 * and stores it on the module. Rotation runs from cabinet to module: RotateScanBoardProp repeats
 * RotateScanBoardprop90, which calls RotateLEDModule, which repeats RotateLEDModule90. No state is
 * kept between calls; only the arguments are changed, plus error logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SyveTra.GigabitSystem.Models.ControlSystem;
using SyveTra.GigabitSystem.ProtocolEnum;
using Matrix.CommonClass.Enum;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件数据计算公共类
    /// </summary>
    public class CommonCaculator
    {
        /// <summary>
        /// 根据一组长宽及数据组信息计算每组模组数据数据组的起始地址
        /// </summary>
        /// <param name="maxDataGroup"></param>
        /// <param name="dataGroup"></param>
        /// <param name="DataGroupSequence"></param>
        /// <param name="RowsCtrlByDataGroup"></param>
        /// <param name="startPositionOfDataGroup"></param>
        /// <returns></returns>
        public static void CaculateSubPartStartPos(byte maxDataGroup, byte dataGroup, byte[] DataGroupSequence, byte[] RowsCtrlByDataGroup, out byte[] startPositionOfDataGroup)
        {
            // The output has one slot for each possible data group. Slots at index dataGroup and
            // above are never written and stay 0.
            startPositionOfDataGroup = new byte[maxDataGroup];
            // Holds rows per data group, indexed by the group's place in output order
            // (DataGroupSequence[i]) rather than by i, so the prefix sums below follow wiring
            // order. Every sequence value must be below maxDataGroup. A repeated value overwrites
            // the earlier row count.
            int[] list = new int[maxDataGroup];
            for (int i = 0; i < dataGroup; i++)
            {
                // DataGroupSequence[i] is group i's place in the output order;
                // RowsCtrlByDataGroup[i] is its row count.
                int dataGroupId = DataGroupSequence[i];
                list[dataGroupId] = RowsCtrlByDataGroup[i];
            }
            // Each group starts at the sum of the rows of all groups placed before it in the
            // order. Example: sequence [2,0,1] with rows [4,8,8] gives list [8,8,4]. Group 0 sits
            // at place 2 and starts at 8+8=16, group 1 starts at 0 and group 2 at 8, so the output
            // is [16,0,8].
            for (int i = 0; i < dataGroup; i++)
            {
                int startPos = 0;
                int targetOrder = DataGroupSequence[i];
                for (int j = 0; j < targetOrder; j++)
                {
                    startPos += (int)list[j];
                }
                // The byte cast keeps only the low 8 bits, so a start above 255 wraps; 256 becomes
                // 0.
                startPositionOfDataGroup[i] = (byte)startPos;
            }
        }

        /// <summary>
        /// 根据源校正系数坐标集合，计算校正系数
        /// </summary>
        /// <param name="dest">第一个是目标校正系数框选坐标集合，第二个是源校正系数框选坐标集合</param>
        /// <returns></returns>
        public static bool CaculateDestCoefs(WriteCoefficientInfo source, ref WriteCoefficientInfo dest)
        {
            // Dest must lie wholly inside source; Rectangle.Contains treats an equal rectangle as
            // contained. Otherwise false is returned and dest keeps its old coefficients.
            if (!source.areaRect.Contains(dest.areaRect))
                return false;
            // When the areas are identical, the coefficients are copied into a fresh array, so
            // later edits to dest.Coefficient do not reach the source array.
            if (source.areaRect.Equals(dest.areaRect))
            {
                ushort[] fill = new ushort[source.Coefficient.Length];
                Array.Copy(source.Coefficient, fill, fill.Length);
                dest.Coefficient = fill;
            }
            else
            {
                // Coefficients are stored row-major with 9 ushort values per pixel, so the cropped
                // buffer holds Width*Height*9 entries.
                ushort[] destCoef = new ushort[dest.areaRect.Width * dest.areaRect.Height * 9];
                int copyIndex = 0;
                for (int i = 0; i < dest.areaRect.Height; i++)
                {
                    // Gives the offset of dest's top-left corner inside the source area. It is the
                    // same for every row.
                    int col = dest.areaRect.X - source.areaRect.X;
                    int row = dest.areaRect.Y - source.areaRect.Y;
                    // Gives the start of the current dest row inside the source buffer. Example:
                    // source (0,0,4,3) and dest (1,1,2,2) put row 0 at ((1+0)*4+1)*9=45 and row 1
                    // at ((1+1)*4+1)*9=81, each copying 2*9=18 values. Array.Copy throws if the
                    // source buffer is shorter than its area implies.
                    int sourceCopyindex = ((row + i) * source.areaRect.Width + col) * 9;
                    // One dest row is Width pixels of 9 coefficients each.
                    int count = dest.areaRect.Width * 9;
                    Array.Copy(source.Coefficient, sourceCopyindex, destCoef, copyIndex, count);
                    // Dest rows are packed back to back with no gap, so the cursor only moves
                    // forward by one row length.
                    copyIndex += count;
                }
                dest.Coefficient = destCoef;
            }
            return true;
        }

        /// <summary>  
        /// 根据扫描模式和ABCD译码信息(从每行单元板右侧描述算起，比如，译码软件界面中的红色方框) 计算每行模组第一个点的坐标(以sc-2016为例)  
        /// </summary>  
        /// <param name="moduleColumns">模组列数</param>  
        /// <param name="moduleRow">模组行数</param> 
        /// <param name="scanType">扫描模式</param>  
        /// <param name="ABCDModule">译码信息</param>  
        /// <param name="firstPontPerScan">扫描列表</param> 
        /// <returns>bool 值</returns> 
        public static bool CaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan)
        {
            // The out list is null on every false return except one in the wide-scan branch, where
            // an empty list has already been created.
            firstPontPerScan = null;
            if (ledModule == null || ledModule.PointTableData == null) return false;
            List<byte[]> scanLines = new List<byte[]>();
            // Scan counts above 16 skip the scan-line tables. The points are assumed to lie on
            // consecutive rows (or columns) starting at the first valid point, one per scan line.
            if ((int)ledModule.ScanType > 16)
            {
                // The list is created before the first-point search, so a failure in that search
                // returns false with an empty list rather than null.
                firstPontPerScan = new List<Point>();
                int iFirstPoint = 0;
                bool findFirst = false;
                // PointTableData holds (x,y) byte pairs. A pair with 0xFF in either byte is
                // skipped. The first pair with both bytes valid becomes the module's first point,
                // and if none qualifies the method returns false.
                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                    {
                        findFirst = true;
                        iFirstPoint = i;
                        break;
                    }
                }
                if (findFirst == false)
                    return false;

                Point fPoint = new Point(ledModule.PointTableData[iFirstPoint * 2], ledModule.PointTableData[iFirstPoint * 2 + 1]);
                // A Reverse ABCD code steps the coordinate down and any other code steps it up.
                // Horizontal data moves along Y and vertical data along X. Example: ScanType 32,
                // first point (3,10), Reverse and Horizontal give (3,10),(3,9),… ending at
                // (3,-21); nothing is clamped.
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Reverse)
                {
                    if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X, fPoint.Y - i);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X - i, fPoint.Y);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X, fPoint.Y + i);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X + i, fPoint.Y);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                }
                return true;
            }
            // For 16 scan lines or fewer, the fixed scan-line tables are searched. A table
            // qualifies if its length equals the logical scan count or the ABCD code length, and
            // it contains each of the first logicalScan values of ScanABCDCode. The first table
            // that qualifies is used.
            CustomTransform.GetInherentScanLineList(ref scanLines);
            byte[] currentScanLine = null;
            int logicalScan = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
            for (int i = 0; i < scanLines.Count; i++)
            {
                if (scanLines[i].Length == logicalScan || scanLines[i].Length == ledModule.ScanABCDCode.Length)
                {
                    byte[] aScanLine = scanLines[i];
                    bool findScanLine = true;
                    // This is a membership test only, so order inside the table does not matter.
                    // ScanABCDCode must have at least logicalScan entries or the index throws.
                    for (int s = 0; s < logicalScan; s++)
                    {
                        bool isfind = false;
                        for (int k = 0; k < aScanLine.Length; k++)
                        {
                            if (aScanLine[k] == ledModule.ScanABCDCode[s])
                            {
                                isfind = true;
                                break;
                            }
                        }
                        if (!isfind)
                        {
                            findScanLine = false;
                            break;
                        }
                    }
                    if (findScanLine)
                    {
                        currentScanLine = scanLines[i];
                        break;
                    }
                }
            }

            // No table matched the ABCD code, so no coordinates can be derived and the out list
            // stays null.
            if (currentScanLine == null)
            {
                return false;
            }

            // An empty point table is rejected here. A table with no fully valid pair is rejected
            // after the search below.
            if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1) return false;
            byte firstPoint = ledModule.PointTableData[0];
            int iFirstPoint1 = 0;
            bool findFirst1 = false;
            for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
            {
                if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                {
                    findFirst1 = true;
                    iFirstPoint1 = i;
                    break;
                }
            }
            if (findFirst1 == false) return false;

            Point firstAbsolutePoint = new Point(ledModule.PointTableData[iFirstPoint1 * 2], ledModule.PointTableData[iFirstPoint1 * 2 + 1]);
            int[] scanlineWithoutLogical = new int[currentScanLine.Length];

            // The bias from CustomTransform is subtracted from every offset except the first,
            // which is pinned to 0.
            int lineBias = CustomTransform.GetLineBias(ledModule.ScanABCDCode, logicalScan);
            //将扫描行信息 从木马扫描模式区域移动到1、2、4、8、16扫描模式
            int index = 0;
            // Each table entry is taken in table order, and its position j in ScanABCDCode, minus
            // the bias, becomes that scan line's offset. Entries not found among the first
            // logicalScan codes add nothing, so later slots stay 0. Example with bias 0: table
            // [0,1,2,3] and code [2,3,0,1] give offsets [0,3,0,1], the first forced to 0.
            for (int i = 0; i < currentScanLine.Length; i++)
            {
                for (int j = 0; j < logicalScan; j++)
                {
                    if (currentScanLine[i] == ledModule.ScanABCDCode[j])
                    {
                        if (i == 0)
                        {
                            scanlineWithoutLogical[index++] = 0;
                        }
                        else
                        {
                            scanlineWithoutLogical[index++] = j - lineBias;
                        }
                        break;
                    }
                }
            }
            // The first valid table point comes first, followed by one point per remaining logical
            // line, moved by that line's offset along Y for horizontal data or X for vertical
            // data. Example: first point (5,2) with offsets [0,3,0,1] and Horizontal data gives
            // (5,2),(5,5),(5,2),(5,3).
            firstPontPerScan = new List<Point>();
            firstPontPerScan.Add(firstAbsolutePoint);
            for (int i = 1; i < logicalScan; i++)
            {
                Point fPointPerScan = new Point();
                if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X, firstAbsolutePoint.Y + scanlineWithoutLogical[i]);
                }
                else
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X + scanlineWithoutLogical[i], firstAbsolutePoint.Y);
                }
                firstPontPerScan.Add(fPointPerScan);
            }
            return true;
        }


        /// <summary>
        /// 2016新的ABCD信息计算每行模组第一个点的坐标(以sc-2016为例)
        /// </summary>
        /// <param name="moduleColumns">模组列数</param>
        /// <param name="moduleRow">模组行数</param>
        /// <param name="scanType">扫描模式</param>
        /// <param name="ABCDModule">译码信息</param>
        /// <param name="firstPontPerScan">扫描列表</param>
        /// <returns></returns>
        public static bool NewCaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan)
        {
            // Uses the same algorithm as CaculateFirstPointPerScan, with three differences: it is
            // driven by NewScanABCDCode, it searches the module scan-line tables and uses the
            // flagged GetLineBias, and it keeps the straight-line shortcut for scan counts above
            // 128 only.
            firstPontPerScan = null;

            if (ledModule == null || ledModule.PointTableData == null) return false;

            List<byte[]> scanLines = new List<byte[]>();

            // Above 128 scan lines no table is consulted. The points step by one row or column
            // from the first valid table point, downward for a Reverse code and upward otherwise.
            if ((int)ledModule.ScanType > 128)
            {
                firstPontPerScan = new List<Point>();

                int iFirstPoint = 0;
                bool findFirst = false;
                for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                {
                    if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                    {
                        findFirst = true;
                        iFirstPoint = i;
                        break;
                    }
                }
                if (findFirst == false)
                    return false;

                Point fPoint = new Point(ledModule.PointTableData[iFirstPoint * 2], ledModule.PointTableData[iFirstPoint * 2 + 1]);
                if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Reverse)
                {
                    if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X, fPoint.Y - i);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X - i, fPoint.Y);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                }
                else
                {
                    if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X, fPoint.Y + i);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (int)ledModule.ScanType; i++)
                        {
                            Point pointPerScan = new Point(fPoint.X + i, fPoint.Y);
                            firstPontPerScan.Add(pointPerScan);
                        }
                    }
                }
                return true;
            }
            // Tables come from GetModuleScanLineList. The first whose length equals the logical
            // scan count or NewScanABCDCode's length, and that contains each of the first
            // logicalScan code values, is used.
            CustomTransform.GetModuleScanLineList(ref scanLines);
            byte[] currentScanLine = null;
            int logicalScan = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType);
            for (int i = 0; i < scanLines.Count; i++)
            {
                if (scanLines[i].Length == logicalScan || scanLines[i].Length == ledModule.NewScanABCDCode.Length)
                {
                    byte[] aScanLine = scanLines[i];
                    bool findScanLine = true;
                    for (int s = 0; s < logicalScan; s++)
                    {
                        bool isfind = false;
                        for (int k = 0; k < aScanLine.Length; k++)
                        {
                            if (aScanLine[k] == ledModule.NewScanABCDCode[s])
                            {
                                isfind = true;
                                break;
                            }
                        }
                        if (!isfind)
                        {
                            findScanLine = false;
                            break;
                        }
                    }
                    if (findScanLine)
                    {
                        currentScanLine = scanLines[i];
                        break;
                    }
                }
            }

            // Returning false here leaves the out list null, which NewScanABCDCodeToBytes treats
            // as the signal to use default positions.
            if (currentScanLine == null)
            {
                return false;
            }

            if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1) return false;
            byte firstPoint = ledModule.PointTableData[0];
            int iFirstPoint1 = 0;
            bool findFirst1 = false;
            for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
            {
                if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                {
                    findFirst1 = true;
                    iFirstPoint1 = i;
                    break;
                }
            }
            if (findFirst1 == false) return false;

            Point firstAbsolutePoint = new Point(ledModule.PointTableData[iFirstPoint1 * 2], ledModule.PointTableData[iFirstPoint1 * 2 + 1]);
            int[] scanlineWithoutLogical = new int[currentScanLine.Length];

            // The boolean overload of GetLineBias goes with NewScanABCDCode. Its bias is
            // subtracted from every offset after the first.
            int lineBias = CustomTransform.GetLineBias(true, ledModule.NewScanABCDCode, logicalScan);
            //将扫描行信息 从木马扫描模式区域移动到1、2、4、8、16扫描模式
            int index = 0;
            // Offsets follow the matched table's order: each entry's index in NewScanABCDCode
            // minus the bias. The first entry is fixed at 0 and unmatched entries are skipped, as
            // in the older method.
            for (int i = 0; i < currentScanLine.Length; i++)
            {
                for (int j = 0; j < logicalScan; j++)
                {
                    if (currentScanLine[i] == ledModule.NewScanABCDCode[j])
                    {
                        if (i == 0)
                        {
                            scanlineWithoutLogical[index++] = 0;
                        }
                        else
                        {
                            scanlineWithoutLogical[index++] = j - lineBias;
                        }
                        break;
                    }
                }
            }
            // The first point plus one shifted point per remaining logical line.
            // NewScanABCDCodeToBytes then keeps only the Y (horizontal) or X (vertical) of each
            // point.
            firstPontPerScan = new List<Point>();
            firstPontPerScan.Add(firstAbsolutePoint);
            for (int i = 1; i < logicalScan; i++)
            {
                Point fPointPerScan = new Point();
                if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X, firstAbsolutePoint.Y + scanlineWithoutLogical[i]);
                }
                else
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X + scanlineWithoutLogical[i], firstAbsolutePoint.Y);
                }
                firstPontPerScan.Add(fPointPerScan);
            }
            return true;
        }


        /// <summary>
        /// 根据模组的起始位置信息计算出编网信息
        /// </summary>
        /// <param name="moduleProperty">模组属性</param>
        /// <param name="firstPointPosInScan">起始位置信息</param>
        /// <returns>按照从上到下，从左往右获取的编网信息，没有则为byte.MaxValue（目前参考以前的算法）</returns>
        public static byte[] GetNewScanABCDCodeFromPointList(LEDModuleProperty moduleProperty, byte[] firstPointPosInScan)
        {

            // Every early return hands back this array still zero-filled and leaves the module
            // untouched.
            byte[] arrABCD = new byte[MaxValue.MAX_SCAN_NEW];

            if ((firstPointPosInScan == null || moduleProperty == null || moduleProperty.PointTableData == null)
                || moduleProperty.PointTableData.Length < 1)
            {
                return arrABCD;
            }

            // CustomTransform decides whether the positions fit the module's ScanType. If they do
            // not, no code is derived.
            if (!CustomTransform.CheckMouduleInfoValid(firstPointPosInScan, moduleProperty.ScanType))
            {
                return arrABCD;
            }

            byte firstPoint = moduleProperty.PointTableData[0];
            int iFirstPoint = 0;
            bool findFirst = false;
            // Same first-point search as the point-list methods: the first (x,y) pair with neither
            // byte equal to 0xFF.
            for (int i = 0; i < moduleProperty.PointTableData.Length / 2; i++)
            {
                if (moduleProperty.PointTableData[i * 2] != 0xFF && moduleProperty.PointTableData[i * 2 + 1] != 0xFF)
                {
                    findFirst = true;
                    iFirstPoint = i;
                    break;
                }
            }
            if (findFirst == false)
                return arrABCD;

            Point firstPointPos = new Point(moduleProperty.PointTableData[iFirstPoint * 2], moduleProperty.PointTableData[iFirstPoint * 2 + 1]);

            //计算出在模组内部的第一点位置

            for (int i = 0; i < firstPointPosInScan.Length; i++)
            {
                // Positions are rewritten in the caller's own array. LineBias is removed and the
                // first point's Y (horizontal) or X (vertical) is added, which reverses the shift
                // applied in NewScanABCDCodeToBytes. Example: 2 with LineBias 1 and first Y 4
                // becomes 5. The byte cast wraps negative results.
                if (moduleProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    firstPointPosInScan[i] = (byte)(firstPointPosInScan[i] - moduleProperty.LineBias + firstPointPos.Y);
                }
                else
                {
                    firstPointPosInScan[i] = (byte)(firstPointPosInScan[i] - moduleProperty.LineBias + firstPointPos.X);
                }
            }


            List<byte[]> listNewScanLine = new List<byte[]>();

            // Up to 64 scan lines, the code is built from the module scan-line table of the
            // matching logical length. Above 64 it is a plain ascending or descending sequence.
            if ((int)moduleProperty.ScanType <= 64)
            {
                CustomTransform.GetModuleScanLineList(ref listNewScanLine);

                byte[] findScanLine = null;

                int scanLogicalNum = CustomTransform.RealScanModeToLogical((int)moduleProperty.ScanType);

                // There is no break, so if several tables share the length the last one wins. If
                // none matches, arrABCD stays zero-filled but is still stored on the module below.
                for (int i = 0; i < listNewScanLine.Count; i++)
                {
                    if (listNewScanLine[i].Length == scanLogicalNum)
                    {
                        findScanLine = listNewScanLine[i];
                    }
                }

                if (findScanLine != null)
                {
                    int scanNum = (int)moduleProperty.ScanType;

                    // scanContainer[k] will hold the rank of position k among the first scanNum
                    // positions, smallest first.
                    int[] scanContainer = new int[scanNum]; //扫描排序的容器

                    bool[] hasProcessedScan = new bool[scanNum];    //是否已经处理过

                    for (int i = 0; i < hasProcessedScan.Length; i++)
                    {
                        hasProcessedScan[i] = false;
                    }

                    bool oner = true;

                    int min = 0;
                    int minIndex = 0;
                    int minIndexInContainer = 0;

                    // Ranks are assigned by repeated minimum. Each pass takes the lowest
                    // unprocessed position and gives it the next rank; ties go to the lower index
                    // because the comparison is strict. Example: positions [7,5,6] give ranks
                    // [2,0,1]. The loop ends on the first pass that finds nothing unprocessed.
                    while (oner)
                    {
                        oner = false;
                        for (int i = 0; i < scanNum; i++)
                        {
                            if (!hasProcessedScan[i])
                            {
                                min = firstPointPosInScan[i];
                                oner = true;
                                minIndex = i;
                                break;
                            }
                        }
                        if (oner)
                        {
                            for (int i = 0; i < scanNum; i++)
                            {
                                if (!hasProcessedScan[i] && firstPointPosInScan[i] < min)
                                {
                                    min = firstPointPosInScan[i];
                                    minIndex = i;
                                }
                            }
                            scanContainer[minIndex] = minIndexInContainer;
                            hasProcessedScan[minIndex] = true;
                            minIndexInContainer++;
                        }
                    }

                    // The table is written out by rank: the i-th table entry lands in the slot
                    // given by position i's rank. With ranks [2,0,1] and table [t0,t1,t2], arrABCD
                    // begins [t1,t2,t0].
                    for (int i = 0; i < scanNum; i++)
                    {
                        arrABCD[scanContainer[i]] = findScanLine[i];
                    }


                }
            }
            else
            {

                // Fills the whole array, of length i. It is descending from i-1 to 0 when the
                // already rewritten positions read as Reverse, otherwise ascending from 0 to i-1.
                // Example for length 4: [3,2,1,0] or [0,1,2,3]. The sequence type is re-read for
                // each element, but the input does not change inside the loop.
                for (int i = arrABCD.Length, j = 0; j < i; j++)
                {
                    if (CustomTransform.GetScanSequenceType(firstPointPosInScan) == ScanSequenceType.Reverse)
                    {
                        arrABCD[j] = (byte)(i - j - 1);
                    }
                    else
                    {
                        arrABCD[j] = (byte)(j);
                    }
                }
            }

            if (arrABCD != null)
            {
                // arrABCD is never null here. A clone is stored, so the caller may change the
                // returned array without altering the module.
                moduleProperty.NewScanABCDCode = (byte[])arrABCD.Clone();
                return arrABCD;
            }
            return new byte[MaxValue.MAX_SCAN_NEW];
        }


        /// <summary>
        /// 判断软件上传上来的扫描顺序信息是否有效
        /// </summary>
        /// <param name="firstPointPosInScan">软件计算出的信息</param>
        /// <param name="scanType">扫描类型</param>
        /// <returns>是否有效</returns>
        public static bool FirstPointPosInScanIsValid(byte[] firstPointPosInScan, ScanType scanType)
        {
            // Valid means the first ScanType entries contain no 0xFF, no repeats, and together
            // form a run of consecutive integers in any order. Examples: [3,1,2] passes, [0,2,3]
            // fails on the gap, [1,1,2] fails on the repeat. Entries beyond ScanType are ignored,
            // and a ScanType of 0 passes.
            int scanNum = (int)scanType;

            // Null or short input fails before any indexing.
            if (firstPointPosInScan == null || firstPointPosInScan.Length < scanNum)
            {
                return false;
            }

            for (int i = 0; i < scanNum; i++)
            {
                if (firstPointPosInScan[i] == 0xFF || firstPointPosInScan[i] < 0)
                {
                    return false;
                }
            }

            // The pairwise duplicate check is needed because the gap test below allows a
            // difference of 0, so [1,1,2] would otherwise pass.
            for (int i = 0; i < scanNum - 1; i++)
            {
                for (int j = i + 1; j < scanNum; j++)
                {
                    if (firstPointPosInScan[i] == firstPointPosInScan[j])
                    {
                        return false;
                    }
                }
            }

            // Sorting works on a copy so the caller's order, which carries the scan sequence, is
            // kept.
            byte[] copyArr = new byte[scanNum];
            Array.Copy(firstPointPosInScan, copyArr, copyArr.Length);
            //排序

            for (int i = 0; i < scanNum; i++)
            {
                for (int j = i; j < scanNum; j++)
                {
                    if (copyArr[i] > copyArr[j])
                    {
                        byte tmp = copyArr[i];
                        copyArr[i] = copyArr[j];
                        copyArr[j] = tmp;
                    }
                }
            }

            // After the ascending sort, any step above 1 means a value is missing from the run.
            for (int i = 0; i < copyArr.Length - 1; i++)
            {
                if (copyArr[i + 1] - copyArr[i] > 1)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 将2016的扫描顺序计算为数据存储的数组
        /// </summary>
        /// <param name="moduleProperty">模组属性</param>
        /// <returns>byte[]</returns>
        public static byte[] NewScanABCDCodeToBytes(LEDModuleProperty moduleProperty)
        {
            // Converts NewScanABCDCode into one byte position per scan line, relative to the first
            // line and offset by LineBias. It falls back to DefaultPositionInfo when the code is
            // rejected or no point list comes back. moduleProperty must not be null.
            List<Point> pointList = new List<Point>();
            byte[] arrPositionInfo;

            if (CustomTransform.CheckMouduleInfoValid(moduleProperty.NewScanABCDCode, moduleProperty.ScanType))
            {
                arrPositionInfo = new byte[(int)moduleProperty.ScanType];
                //如果满足判断条件，由软件上传上来的扫描顺序计算得到像素位置

                NewCaculateFirstPointPerScan(moduleProperty, out pointList);

                // The fallback is chosen by a null list, not by the boolean result of
                // NewCaculateFirstPointPerScan.
                if (pointList == null)
                {
                    return DefaultPositionInfo(moduleProperty);
                }

                // Only as many points are copied as both sides have; any remaining slots stay 0.
                int length = Math.Min(arrPositionInfo.Length, pointList.Count);

                for (int i = 0; i < length; i++)
                {
                    if (moduleProperty.DataDirectType == DataDirectionType.Horizontal)
                    {
                        // Only the coordinate across scan lines is kept: Y for horizontal data, X
                        // for vertical, truncated to a byte.
                        arrPositionInfo[i] = (byte)pointList[i].Y;
                    }
                    else
                    {
                        arrPositionInfo[i] = (byte)pointList[i].X;
                    }
                }

                // The base is the first entry, which is the first point's coordinate and not
                // necessarily the smallest. Example: [10,12,11] with LineBias 1 becomes [1,3,2].
                // An entry below the base wraps through the byte cast: 9 with base 10 and LineBias
                // 0 becomes 255.
                byte minPosition = arrPositionInfo[0];

                for (int i = 0; i < arrPositionInfo.Length; i++)
                {
                    arrPositionInfo[i] = (byte)(arrPositionInfo[i] - minPosition + moduleProperty.LineBias);
                }
            }
            else
            {
                return DefaultPositionInfo(moduleProperty);
            }
            return arrPositionInfo;
        }


        /// <summary>
        /// 默认值
        /// </summary>
        /// <param name="moduleProperty">模组属性</param>
        /// <returns></returns>
        private static byte[] DefaultPositionInfo(LEDModuleProperty moduleProperty)
        {
            // One byte per scan line, zero-filled until set below.
            byte[] arrPositionInfo = new byte[(int)moduleProperty.ScanType];
            if (moduleProperty.DecType == DecodeType.Multiplex)
            {
                // Multiplex decoding repeats a fixed four-value pattern for each block of four
                // lines. When ScanType is not a multiple of four, the tail slots stay 0.
                for (int i = 0; i < (int)moduleProperty.ScanType / 4; i++)
                {
                    arrPositionInfo[i * 4] = 14;
                    arrPositionInfo[i * 4 + 1] = 13;
                    arrPositionInfo[i * 4 + 2] = 11;
                    arrPositionInfo[i * 4 + 3] = 7;
                }
            }
            else
            {
                // Any other decode type gets identity positions 0, 1, 2, and so on.
                for (int i = 0; i < (int)moduleProperty.ScanType; i++)
                {
                    arrPositionInfo[i] = (byte)(i);
                }
            }
            return arrPositionInfo;
        }

        /// <summary>  
        /// 根据扫描模式和ABCD译码信息(从每行单元板右侧描述算起，比如，译码软件界面中的红色方框) 计算每行模组第一个点的坐标(以sc-2016为例)  
        /// </summary>  
        /// <param name="moduleColumns">模组列数</param>  
        /// <param name="moduleRow">模组行数</param> 
        /// <param name="scanType">扫描模式</param>  
        /// <param name="ABCDModule">译码信息</param>  
        /// <param name="firstPontPerScan">扫描列表</param> 
        /// <returns>bool 值</returns> 
        public static bool CaculateFirstPointPerScan(LEDModuleProperty ledModule, out List<Point> firstPontPerScan, bool IsSc660, byte[] scanlines)
        {
            // Adds a flag and an external code array. When the flag is set and ScanType exceeds
            // 16, the table search runs on scanlines instead of ScanABCDCode, with the flagged
            // table list, logical conversion and bias. Otherwise it follows the two-argument
            // overload.
            firstPontPerScan = null;
            if (ledModule == null || ledModule.PointTableData == null) return false;
            List<byte[]> scanLines = new List<byte[]>();
            if ((int)ledModule.ScanType > 16)
            {
                // In this branch scanlines must be non-null and hold at least logicalScan1
                // entries. They replace ScanABCDCode in both the table match and the offset
                // lookup.
                if (IsSc660)
                {
                    CustomTransform.GetInherentScanLineList(ref scanLines, IsSc660);
                    byte[] currentScanLine1 = null;
                    int logicalScan1 = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
                    for (int i = 0; i < scanLines.Count; i++)
                    {
                        if (scanLines[i].Length == logicalScan1 || scanLines[i].Length == scanlines.Length)
                        {
                            byte[] aScanLine = scanLines[i];
                            bool findScanLine = true;
                            for (int s = 0; s < logicalScan1; s++)
                            {
                                bool isfind = false;
                                for (int k = 0; k < aScanLine.Length; k++)
                                {
                                    if (aScanLine[k] == scanlines[s])
                                    {
                                        isfind = true;
                                        break;
                                    }
                                }
                                if (!isfind)
                                {
                                    findScanLine = false;
                                    break;
                                }
                            }
                            if (findScanLine)
                            {
                                currentScanLine1 = scanLines[i];
                                break;
                            }
                        }
                    }

                    if (currentScanLine1 == null)
                    {
                        return false;
                    }

                    if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1) return false;
                    byte firstPoint1 = ledModule.PointTableData[0];
                    int iFirstPoint11 = 0;
                    bool findFirst11 = false;
                    for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                    {
                        if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                        {
                            findFirst11 = true;
                            iFirstPoint11 = i;
                            break;
                        }
                    }
                    if (findFirst11 == false) return false;

                    Point firstAbsolutePoint1 = new Point(ledModule.PointTableData[iFirstPoint11 * 2], ledModule.PointTableData[iFirstPoint11 * 2 + 1]);
                    int[] scanlineWithoutLogical = new int[currentScanLine1.Length];

                    // The bias comes from the three-argument GetLineBias with its flag set, and is
                    // applied to every offset after the first.
                    int lineBias = CustomTransform.GetLineBias(scanlines, logicalScan1, true);
                    //将扫描行信息 从木马扫描模式区域移动到1、2、4、8、16扫描模式
                    int index = 0;
                    for (int i = 0; i < currentScanLine1.Length; i++)
                    {
                        for (int j = 0; j < logicalScan1; j++)
                        {
                            if (currentScanLine1[i] == scanlines[j])
                            {
                                if (i == 0)
                                {
                                    scanlineWithoutLogical[index++] = 0;
                                }
                                else
                                {
                                    scanlineWithoutLogical[index++] = j - lineBias;
                                }
                                break;
                            }
                        }
                    }
                    firstPontPerScan = new List<Point>();
                    firstPontPerScan.Add(firstAbsolutePoint1);
                    for (int i = 1; i < logicalScan1; i++)
                    {
                        Point fPointPerScan = new Point();
                        if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                        {
                            fPointPerScan = new Point(firstAbsolutePoint1.X, firstAbsolutePoint1.Y + scanlineWithoutLogical[i]);
                        }
                        else
                        {
                            fPointPerScan = new Point(firstAbsolutePoint1.X + scanlineWithoutLogical[i], firstAbsolutePoint1.Y);
                        }
                        firstPontPerScan.Add(fPointPerScan);
                    }
                }
                else
                {
                    // Without the flag, scan counts above 16 use the straight-line fill. The step
                    // direction is chosen from ScanABCDCode exactly as in the two-argument
                    // overload.
                    firstPontPerScan = new List<Point>();
                    int iFirstPoint = 0;
                    bool findFirst = false;
                    for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
                    {
                        if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                        {
                            findFirst = true;
                            iFirstPoint = i;
                            break;
                        }
                    }
                    if (findFirst == false)
                        return false;

                    Point fPoint = new Point(ledModule.PointTableData[iFirstPoint * 2], ledModule.PointTableData[iFirstPoint * 2 + 1]);
                    if (CustomTransform.GetScanSequenceType(ledModule.ScanABCDCode) == ScanSequenceType.Reverse)
                    {
                        if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                        {
                            for (int i = 0; i < (int)ledModule.ScanType; i++)
                            {
                                Point pointPerScan = new Point(fPoint.X, fPoint.Y - i);
                                firstPontPerScan.Add(pointPerScan);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < (int)ledModule.ScanType; i++)
                            {
                                Point pointPerScan = new Point(fPoint.X - i, fPoint.Y);
                                firstPontPerScan.Add(pointPerScan);
                            }
                        }
                    }
                    else
                    {
                        if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                        {
                            for (int i = 0; i < (int)ledModule.ScanType; i++)
                            {
                                Point pointPerScan = new Point(fPoint.X, fPoint.Y + i);
                                firstPontPerScan.Add(pointPerScan);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < (int)ledModule.ScanType; i++)
                            {
                                Point pointPerScan = new Point(fPoint.X + i, fPoint.Y);
                                firstPontPerScan.Add(pointPerScan);
                            }
                        }
                    }
                }
                return true;
            }
            // Up to 16 lines, the table list is always fetched with the flag off, while the
            // logical conversion below still receives IsSc660.
            CustomTransform.GetInherentScanLineList(ref scanLines, false);
            byte[] currentScanLine = null;
            int logicalScan = CustomTransform.RealScanModeToLogical((int)ledModule.ScanType, IsSc660);
            for (int i = 0; i < scanLines.Count; i++)
            {
                if (scanLines[i].Length == logicalScan || scanLines[i].Length == ledModule.ScanABCDCode.Length)
                {
                    byte[] aScanLine = scanLines[i];
                    bool findScanLine = true;
                    for (int s = 0; s < logicalScan; s++)
                    {
                        bool isfind = false;
                        for (int k = 0; k < aScanLine.Length; k++)
                        {
                            if (aScanLine[k] == ledModule.ScanABCDCode[s])
                            {
                                isfind = true;
                                break;
                            }
                        }
                        if (!isfind)
                        {
                            findScanLine = false;
                            break;
                        }
                    }
                    if (findScanLine)
                    {
                        currentScanLine = scanLines[i];
                        break;
                    }
                }
            }

            if (currentScanLine == null)
            {
                return false;
            }

            if (ledModule.PointTableData == null || ledModule.PointTableData.Length < 1) return false;
            byte firstPoint = ledModule.PointTableData[0];
            int iFirstPoint1 = 0;
            bool findFirst1 = false;
            for (int i = 0; i < ledModule.PointTableData.Length / 2; i++)
            {
                if (ledModule.PointTableData[i * 2] != 0xFF && ledModule.PointTableData[i * 2 + 1] != 0xFF)
                {
                    findFirst1 = true;
                    iFirstPoint1 = i;
                    break;
                }
            }
            if (findFirst1 == false) return false;

            Point firstAbsolutePoint = new Point(ledModule.PointTableData[iFirstPoint1 * 2], ledModule.PointTableData[iFirstPoint1 * 2 + 1]);
            int[] scanlineWithoutLogical0 = new int[currentScanLine.Length];

            // This path uses ScanABCDCode with the bias flag off. The offset and point building
            // below repeat the two-argument overload.
            int lineBias0 = CustomTransform.GetLineBias(ledModule.ScanABCDCode, logicalScan, false);
            //将扫描行信息 从木马扫描模式区域移动到1、2、4、8、16扫描模式
            int index0 = 0;
            for (int i = 0; i < currentScanLine.Length; i++)
            {
                for (int j = 0; j < logicalScan; j++)
                {
                    if (currentScanLine[i] == ledModule.ScanABCDCode[j])
                    {
                        if (i == 0)
                        {
                            scanlineWithoutLogical0[index0++] = 0;
                        }
                        else
                        {
                            scanlineWithoutLogical0[index0++] = j - lineBias0;
                        }
                        break;
                    }
                }
            }
            firstPontPerScan = new List<Point>();
            firstPontPerScan.Add(firstAbsolutePoint);
            for (int i = 1; i < logicalScan; i++)
            {
                Point fPointPerScan = new Point();
                if (ledModule.DataDirectType == DataDirectionType.Horizontal)
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X, firstAbsolutePoint.Y + scanlineWithoutLogical0[i]);
                }
                else
                {
                    fPointPerScan = new Point(firstAbsolutePoint.X + scanlineWithoutLogical0[i], firstAbsolutePoint.Y);
                }
                firstPontPerScan.Add(fPointPerScan);
            }
            return true;
        }


        /// <summary>
        /// 真实扫描行数化为逻辑行数
        /// </summary>
        /// <param name="realScanMode">真实扫描行数</param>
        /// <returns>转换后的扫描行数</returns>
        public static int RealScanModeToLogical(int realScanMode, bool isSc6660)
        {
            // With the flag set, the real count passes through unchanged.
            if (isSc6660)
            {
                return realScanMode;
            }
            // Otherwise the count is rounded up to the next of 1, 2, 4, 8 or 16: 3 gives 4, 6
            // gives 8, 12 gives 16. A count of 0, a negative count or a count above 16 gives 0.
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
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// 计算各框图截取索引
        /// </summary>
        /// <param name="sbSize">框图大小</param>
        /// <param name="cutRect">通道截取范围</param>
        /// <param name="pointBytes">单个点字节数</param>
        /// <param name="cutMapAddrIndex">定位索引</param>
        /// <param name="cutLengthList">长度信息</param>
        /// <returns>定位索引</returns>
        public static bool CaculateCutMapAddrIndex(Size sbSize, Rectangle cutRect, int pointBytes, out List<CutMapInfo> cutMapInfoList)
        {
            // Produces byte offsets into a row-major buffer of sbSize.Width pixels per row and
            // pointBytes per pixel. The method always returns true.
            cutMapInfoList = new List<CutMapInfo>();

            // A cut as wide as the board is one contiguous block, and the offset ignores
            // cutRect.X. Example: width 100, cut (0,10,100,5) and 3 bytes per point give offset
            // 3000 and length 1500.
            if (cutRect.Width == sbSize.Width)
            {
                int cutAddrIndex = cutRect.Y * cutRect.Width * pointBytes;
                int cutLen = cutRect.Height * cutRect.Width * pointBytes;
                cutMapInfoList.Add(new CutMapInfo(cutAddrIndex, cutLen));
            }
            else
            {
                // A narrower cut gives one entry per row. Example: width 100, cut (20,10,30,2) and
                // 3 bytes per point give (3060,90) and (3360,90). A height of 0 leaves the list
                // empty.
                for (int i = 0; i < cutRect.Height; i++)
                {
                    int sbRow = cutRect.Y + i;

                    int cutAddrIndex = (sbRow * sbSize.Width + cutRect.X) * pointBytes;
                    int cutLen = cutRect.Width * pointBytes;
                    cutMapInfoList.Add(new CutMapInfo(cutAddrIndex, cutLen));
                }
            }
            return true;
        }


        /// <summary>  
        /// 计算模组黑阙非校正门限值
        /// </summary>  
        /// <param name="minOE">系统扫描设定的倍频</param>
        /// <param name="grayDepth">屏幕灰度等级</param>
        /// <param name="factor">门限值系数</param>
        /// <param name="maxOEThreshold">最大倍频临界值</param>
        /// <param name="minOEThreshold">最小倍频临界值</param>
        /// <returns>黑缺非校正门限值</returns> 
        public static ushort CaculateNoCorrectionThreshold(ChipType chipType, int minOE, int grayDepth, int factor, float maxOEThreshold, float minOEThreshold)
        {
            // PWM driver chips keep this fixed factor*4; other chips replace it below.
            ushort result = (ushort)(factor * Math.Pow(2, 2));
            int refMin = 100;  //设置最大倍频的倍数

            // For non-PWM chips the base is factor*2^(16-grayDepth), scaled up by
            // maxOEThreshold/minOE as minOE drops, with the scale capped at
            // maxOEThreshold/minOEThreshold. Example: factor 2 and grayDepth 14 give base 8. With
            // thresholds 100 and 20, that gives 8 at minOE 100, 16 at minOE 50, and 40 for any
            // minOE below 20.
            if (!ChipInherentProperty.IsPWMChip(chipType))
            {
                refMin = minOE;
                // The thresholds are truncated to int for the comparisons but used as floats in
                // the ratios. The ushort cast truncates the result.
                if (refMin >= (int)maxOEThreshold)
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)));
                }
                else if (refMin >= (int)minOEThreshold)
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)) * (maxOEThreshold / refMin));
                }
                else
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)) * (maxOEThreshold / minOEThreshold));
                }
            }
            return result;
        }


        /// <summary>
        /// 获取框图附近的框图
        /// </summary> 
        /// <param name="selectedSb">选择的scanbd</param>
        /// <param name="scale">缩放倍数</param>
        /// <param name="nearSbList">得的附近的scanbd</param>
        public static void FindNearScanBd(ScanBoardRegionInfo selectedSb, ILEDDisplayInfo ledDisplayInfo, int scale, out List<ScanBoardRegionInfo> nearSbList)
        {
            nearSbList = new List<ScanBoardRegionInfo>();

            int scanBdNum = ledDisplayInfo.ScannerCount;
            // The area is (2*scale+1) boards on each side, centred on the selected board.
            Rectangle selectRect = new Rectangle(selectedSb.X - selectedSb.Width * scale, selectedSb.Y - selectedSb.Height * scale,
                                                        selectedSb.Width * (scale * 2 + 1), selectedSb.Height * (scale * 2 + 1));

            for (int i = 0; i < scanBdNum; i++)
            {
                // The display indexer gives boards 0 through ScannerCount-1.
                ScanBoardRegionInfo currentSb = ledDisplayInfo[i];

                // The selected board is skipped by its sender, port and connect indices rather
                // than by reference, so a copy of it is skipped too.
                if (currentSb.SenderIndex == selectedSb.SenderIndex
                    && currentSb.PortIndex == selectedSb.PortIndex
                    && currentSb.ConnectIndex == selectedSb.ConnectIndex)
                {
                    continue;
                }

                Rectangle cadidateRect = new Rectangle(currentSb.X, currentSb.Y, currentSb.Width, currentSb.Height);

                // Only boards wholly inside the area qualify; a board that merely overlaps its
                // edge is left out. Example: a 64x64 board at (128,128) with scale 1 gives the
                // area (64,64,192,192), which holds the 3x3 block of equal boards around it.
                if (selectRect.Contains(cadidateRect))
                {
                    // Clones are returned, so callers may edit them without changing the display.
                    nearSbList.Add((ScanBoardRegionInfo)currentSb.Clone());
                }
            }
        }

        /// <summary>
        /// 获取框图附近的模组
        /// </summary> 
        /// <param name="selectedSb">选择的scanbd</param>
        /// <param name="scale">缩放倍数</param>
        /// <param name="nearSbList">得的附近的模组</param>
        public static void FindNearModule(ScanBoardRegionInfo selectedSb, Rectangle selectedModRect, int scale, out  List<Rectangle> nearModRectList)
        {
            nearModRectList = new List<Rectangle>();

            // Neighbours are assumed to have the selected module's size.
            int moduleWidth = selectedModRect.Width;
            int moduleHeight = selectedModRect.Height;
            //选择的模组区域
            Rectangle selectRect = new Rectangle(selectedModRect.X - moduleWidth * scale, selectedModRect.Y - moduleHeight * scale,
                                                        moduleWidth * (scale * 2 + 1), moduleHeight * (scale * 2 + 1));
            int scanBdWidth = selectedSb.Width;
            int scanBdHeight = selectedSb.Height;
            int x = 0;
            int y = 0;

            // Modules are laid out from the board's own origin (0,0) in a grid of whole modules,
            // and selectedSb supplies only the board size. A partial module at the right or bottom
            // edge is not considered. Example: a 128x128 board with 32x32 modules, selected
            // (32,32,32,32) and scale 1, gives the eight modules around it.
            for (int row = 0; row < scanBdHeight / moduleHeight; row++)
            {
                for (int col = 0; col < scanBdWidth / moduleWidth; col++)
                {
                    x = col * moduleWidth;
                    y = row * moduleHeight;
                    Rectangle currentModRect = new Rectangle(x, y, moduleWidth, moduleHeight);
                    // Equals drops the selected module itself; Contains drops partly covered
                    // modules.
                    if (selectRect.Contains(currentModRect) && !selectedModRect.Equals(currentModRect))
                    {
                        nearModRectList.Add(currentModRect);
                    }
                }
            }
        }

        /// <summary>
        /// 检查网口是否可以用来发送数据给接收卡(判断依据是:如果scanner属于冗余，则发送卡不能用该网口)
        /// </summary>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="portIndex">网口序号</param>
        /// <param name="reduInfoList">冗余列表</param>
        /// <returns>是否可选用</returns>
        public static ScrNetPortValidType CheckNetPortForScrCfg(byte senderIndex, byte portIndex, List<SenderRedundancyInfo> reduInfoList, out SenderRedundancyInfo conflictingRedu)
        {
            conflictingRedu = null;

            // No redundancy list means nothing can conflict.
            if (reduInfoList == null)
            {
                return ScrNetPortValidType.Valid;
            }

            // Entries are checked in list order, and the first conflict is returned together with
            // its entry.
            for (int k = 0; k < reduInfoList.Count; k++)
            {
                SenderRedundancyInfo temp = reduInfoList[k];
                // A sender that is some entry's slave but not also its master cannot be used at
                // all, whatever the port. Example: an entry with master 0 and slave 1 makes sender
                // 1 return SenderUsedAsRedu on any port.
                if (temp.SlaveSenderIndex == senderIndex && temp.MasterSenderIndex != senderIndex)
                {
                    conflictingRedu = temp;
                    return ScrNetPortValidType.SenderUsedAsRedu;
                }
                else if (temp.SlaveSenderIndex == senderIndex && temp.SlavePortIndex == portIndex)
                {
                    // Reached only when the entry's slave and master are the same sender, and the
                    // asked port equals the slave port. Example: entry master 1, slave 1, port 2
                    // makes sender 1 port 2 conflict, while port 3 moves on to the next entry.
                    conflictingRedu = temp;
                    return ScrNetPortValidType.PortInUsed;
                }
            }
            return ScrNetPortValidType.Valid;
        }


        /// <summary>
        /// 检查网口是否可以用来发送数据给接收卡(判断依据是:1.网口已经被使用，则不能重复使用。2.如果使用了发送卡但不为其主卡，则不能用作发送数据)
        /// </summary>
        /// <param name="reduInfo">冗余信息</param>
        /// <param name="ledInfoList">显示屏</param>
        /// <param name="screenIndex">显示屏序号</param>
        /// <returns>是否可选用</returns>
        public static ReduNetPortValidType CheckNetPortForReduCfg(SenderRedundancyInfo reduInfo, List<ILEDDisplayInfo> ledInfoList, out int screenIndex)
        {
            // screenIndex is 0 on Valid as well, so it identifies a screen only when a conflict is
            // reported.
            screenIndex = 0;
            for (int k = 0; k < ledInfoList.Count; k++)
            {
                ILEDDisplayInfo tempPtr = ledInfoList[k];

                List<ScreenPortAddrInfo> portAddrList;
                // Each screen reports its sender/port assignments. ledInfoList must not be null.
                tempPtr.GetScreenPortAddrInfo(out portAddrList);

                for (int i = 0; i < portAddrList.Count; ++i)
                {
                    ScreenPortAddrInfo portAddr = portAddrList[i];
                    // An exact match on the slave's sender and port means that port already feeds
                    // a screen.
                    if (portAddr.SenderIndex == reduInfo.SlaveSenderIndex && portAddr.PortIndex == reduInfo.SlavePortIndex)
                    {
                        screenIndex = k;
                        return ReduNetPortValidType.PortInUsed;
                    }
                    else if (portAddr.SenderIndex != reduInfo.MasterSenderIndex && portAddr.SenderIndex == reduInfo.SlaveSenderIndex)
                    {
                        // Otherwise, a slave sender still feeding any screen port conflicts unless
                        // it is also the master sender. The first screen in list order with a
                        // conflict decides the result.
                        screenIndex = k;
                        return ReduNetPortValidType.SenderUsedAsScr;
                    }
                }
            }
            return ReduNetPortValidType.Valid;
        }

        /// <summary>  
        /// 检查网口是否是低延时有效端口  
        /// </summary> 
        /// <param name="ledInfoList">屏幕信息</param>
        /// <returns>bool</returns> 
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList)
        {
            // Passes only if, within each screen, no two port areas share a LoadMinX or a LoadMaxX
            // and no two horizontal ranges overlap. Areas that only touch pass: [0,100] and
            // [100,200] raise no hit, while [0,100] and [50,150] fail. Y is not compared, areas on
            // different screens are never compared, and an empty list passes.
            for (int k = 0; k < ledInfoList.Count; k++)
            {
                ILEDDisplayInfo tempPtr = ledInfoList[k];

                List<ScreenPortAreaInfo> areaInfoList;
                tempPtr.GetScreenPortAreaInfo(out areaInfoList);

                for (int x = 0; x < areaInfoList.Count; ++x)
                {
                    for (int y = 0; y < areaInfoList.Count; y++)
                    {
                        if (x != y)
                        {
                            // Matching left or right edges fail at once.
                            if (areaInfoList[y].LoadMinX == areaInfoList[x].LoadMinX || areaInfoList[y].LoadMaxX == areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                            // Both orders of each pair reach these tests, so together they catch
                            // an overlap from either side.
                            if (areaInfoList[y].LoadMinX < areaInfoList[x].LoadMinX && areaInfoList[y].LoadMaxX > areaInfoList[x].LoadMinX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX > areaInfoList[x].LoadMinX && areaInfoList[y].LoadMinX < areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                            // Every pair of areas is compared.
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查网口是否是低延时有效端口  
        /// </summary>
        /// <param name="ledInfoList">屏幕信息</param>
        /// <param name="senderLowDelayList">低延时网口信息</param>
        /// <returns>bool</returns>
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList, List<SenderLowDelayValid> senderLowDelayList)
        {
            // Applies the same per-screen X-range test as the single-argument overload.
            for (int k = 0; k < ledInfoList.Count; k++)
            {
                ILEDDisplayInfo tempPtr = ledInfoList[k];

                List<ScreenPortAreaInfo> areaInfoList;
                tempPtr.GetScreenPortAreaInfo(out areaInfoList);

                for (int x = 0; x < areaInfoList.Count; ++x)
                {
                    for (int y = 0; y < areaInfoList.Count; y++)
                    {
                        if (x != y)
                        {
                            if (areaInfoList[y].LoadMinX == areaInfoList[x].LoadMinX || areaInfoList[y].LoadMaxX == areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX < areaInfoList[x].LoadMinX && areaInfoList[y].LoadMaxX > areaInfoList[x].LoadMinX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX > areaInfoList[x].LoadMinX && areaInfoList[y].LoadMinX < areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 检查指定的发送卡是否是低延时有效端口
        /// </summary>
        /// <param name="ledInfoList">显示屏信息</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <returns>是否有效</returns>
        public static bool CheckLowDelayPort(List<ILEDDisplayInfo> ledInfoList, int senderIndex)
        {
            // Applies the same per-screen X-range test as the single-argument overload.
            for (int k = 0; k < ledInfoList.Count; k++)
            {
                ILEDDisplayInfo tempPtr = ledInfoList[k];

                List<ScreenPortAreaInfo> areaInfoList;
                tempPtr.GetScreenPortAreaInfo(out areaInfoList);

                for (int x = 0; x < areaInfoList.Count; ++x)
                {
                    for (int y = 0; y < areaInfoList.Count; y++)
                    {
                        if (x != y)
                        {
                            if (areaInfoList[y].LoadMinX == areaInfoList[x].LoadMinX || areaInfoList[y].LoadMaxX == areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX < areaInfoList[x].LoadMinX && areaInfoList[y].LoadMaxX > areaInfoList[x].LoadMinX)
                            {
                                return false;
                            }
                            if (areaInfoList[y].LoadMinX > areaInfoList[x].LoadMinX && areaInfoList[y].LoadMinX < areaInfoList[x].LoadMaxX)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// 计算物理组数和逻辑组数
        /// </summary>
        /// <param name="scanBdProp">框图属性</param>
        /// <param name="physicalDataGroup">物理组数</param>
        /// <param name="logicalDataGroup">逻辑组数</param>
        public static void GetPhyLogicalDataGroup(ModuleCascadeDiretion modCascadeType, int moduleCols, int moduleRows, int moduleDataGroup,
                                           bool isDExtend, bool is64DataGroup, bool isSymmetricalOutput, bool isTwentyDataGroup, ScreenDriveType scrDriveType,
                                           out int physicalDataGroup, out int logicalDataGroup)
        {
            // H and T cascades count groups down the module rows; other cascades count across the
            // columns. Example: H with 4 module rows of 2 groups each gives 8 physical groups. The
            // logical count comes from CustomTransform with the mode flags.
            if (modCascadeType == ModuleCascadeDiretion.H || modCascadeType == ModuleCascadeDiretion.T)
            {
                physicalDataGroup = moduleRows * moduleDataGroup;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(physicalDataGroup, isDExtend, is64DataGroup, isSymmetricalOutput, isTwentyDataGroup, scrDriveType);
            }
            else
            {
                physicalDataGroup = moduleCols * moduleDataGroup;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(physicalDataGroup, isDExtend, is64DataGroup, isSymmetricalOutput, isTwentyDataGroup, scrDriveType);
            }
        }


        /// <summary>
        /// 计算物理组数和逻辑组数
        /// </summary>
        /// <param name="scanBdProp">框图属性</param>
        /// <param name="physicalDataGroup">物理组数</param>
        /// <param name="logicalDataGroup">逻辑组数</param>
        public static void GetPhyLogicalDataGroup(ScanBoardProperty scanBdProp, out int physicalDataGroup, out int logicalDataGroup)
        {
            // This overload reads every value from the board and also multiplies by the board's
            // door count from CustomTransform.
            ModuleCascadeDiretion modCascadeType = scanBdProp.ModCascadeType;
            int doorNumber = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            int moduleCols = scanBdProp.ModuleCols;
            int moduleRows = scanBdProp.ModuleRows;
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            bool isDExtend = scanBdProp.IsDExtendMode;
            bool is64DataGroup = scanBdProp.Is64DataGroup;
            bool isSymmetricalOutput = scanBdProp.IsSymmetricalOutputMode;
            bool isTwentyDataGroup = scanBdProp.TwentyDataGroupEnable;
            ScreenDriveType scrDriveType = scanBdProp.StandardLedModuleProp.ScreenDriveType;

            if (modCascadeType == ModuleCascadeDiretion.H || modCascadeType == ModuleCascadeDiretion.T)
            {
                // Example: 4 rows, 2 groups per module and 2 doors give 16. The logical count is
                // taken straight from the board property.
                physicalDataGroup = moduleRows * moduleDataGroup * doorNumber;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
            else
            {
                physicalDataGroup = moduleCols * moduleDataGroup * doorNumber;
                logicalDataGroup = CustomTransform.RealDataGroupToLogical(scanBdProp);
            }
        }


        /// <summary>
        /// 通过n次GCLK计算出灰度
        /// </summary>
        /// <param name="gclkNumPerRef">n次GCLK数</param>
        /// <returns>灰度</returns>
        public static byte GetGrayScaleByGclkNumPerRef(int gclkNumPerRef)
        {
            // The branches amount to ceil(log2(n)) clamped to 10 through 16, with each boundary
            // belonging to the lower level. 5000 gives 13, 4096 gives 12, 4097 gives 13, 1024 or
            // less gives 10, and anything above 32768 gives 16.
            byte grayScale = 10;

            if (gclkNumPerRef > 65536)
            {
                grayScale = (byte)16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayScale = (byte)16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayScale = (byte)15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayScale = (byte)14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayScale = (byte)13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayScale = (byte)12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayScale = (byte)11;
            }
            else
            {
                grayScale = (byte)10;
            }
            return grayScale;
        }


        /// <summary>
        /// 通过n次GCLK计算出灰度
        /// </summary>
        /// <param name="scanPop">框体属性对象</param>
        /// <param name="gclkNumPerRef">n次GCLK数</param>
        /// <returns>灰度</returns>
        public static byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Chooses the rule by driver chip. Several chips derive gray depth from RefNumPerVs,
            // ICN2053/2050 and MY9748 use their own conversions, and all other chips use the plain
            // GCLK-count rule.
            byte grayScale = 10;

            if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16159 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16169S)
            {
                // The mask register shadow comes from the per-chip config produced by the factory.
                // When the array is not null, its byte 4 must exist.
                ChipRegistorConfigBase chipBase = ChipRegistorConfigFactory.GetChipRegistorConfig(scanPop);

                byte[] oldRegShadowData = null;
                chipBase.GetMaskSecondReg(out oldRegShadowData);

                if (oldRegShadowData != null)
                {
                    // Bit 0x04 of that byte halves RefNumPerVs before scaling. Example:
                    // RefNumPerVs 40 with the bit set gives 20*60=1200, which falls in the
                    // 960–1919 band and yields 13.
                    byte chipMode = (byte)(oldRegShadowData[4] & 0x04);
                    int refNumPerVs = scanPop.RefNumPerVs;

                    if (chipMode == 0x04)      //1:1/2 Scan Mode 芯片1/2扫描口屏
                    {
                        refNumPerVs /= 2;
                    }

                    refNumPerVs *= 60;

                    // Bands on RefNumPerVs*60: 3900 and up gives 15, 1920 and up 14, 960 and up
                    // 13, 480 and up 12, below 480 gives 11.
                    if (refNumPerVs >= 3900)
                    {
                        grayScale = (byte)15;
                    }
                    else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
                    {
                        grayScale = (byte)14;
                    }
                    else if (refNumPerVs < 1920 && refNumPerVs >= 960)
                    {
                        grayScale = (byte)13;
                    }
                    else if (refNumPerVs < 960 && refNumPerVs >= 480)
                    {
                        grayScale = (byte)12;
                    }
                    else
                    {
                        grayScale = (byte)11;
                    }
                }
                else
                {
                    // Without shadow data the level falls back to 11.
                    grayScale = (byte)11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253)
            {
                int refNumPerVs = scanPop.RefNumPerVs;

                // Double refresh halves the count only when ChipPropey is the 5253 extended type;
                // the type test keeps any other property object from being cast.
                if (scanPop.ChipPropey is Chip5253RGBExtendPropety && (scanPop.ChipPropey as Chip5253RGBExtendPropety).EnDoubleRefresh)
                {
                    refNumPerVs = refNumPerVs / 2;
                }

                refNumPerVs *= 60;

                if (refNumPerVs >= 3900)
                {
                    grayScale = (byte)15;
                }
                else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
                {
                    grayScale = (byte)14;
                }
                else if (refNumPerVs < 1920 && refNumPerVs >= 960)
                {
                    grayScale = (byte)13;
                }
                else if (refNumPerVs < 960 && refNumPerVs >= 480)
                {
                    grayScale = (byte)12;
                }
                else
                {
                    grayScale = (byte)11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5253B)
            {
                int refNumPerVs = scanPop.RefNumPerVs;
                // This is a direct cast, so ChipPropey must be the 5253B extended type or an
                // InvalidCastException is thrown. A null ChipPropey throws on the property read
                // instead.
                Chip5253BRGBExtendPropety property = (Chip5253BRGBExtendPropety)scanPop.ChipPropey;
                if (property.EnDoubleRefresh)
                {
                    refNumPerVs /= 2;
                }

                refNumPerVs *= 60;

                if (refNumPerVs >= 3900)
                {
                    grayScale = (byte)15;
                }
                else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
                {
                    grayScale = (byte)14;
                }
                else if (refNumPerVs < 1920 && refNumPerVs >= 960)
                {
                    grayScale = (byte)13;
                }
                else if (refNumPerVs < 960 && refNumPerVs >= 480)
                {
                    grayScale = (byte)12;
                }
                else
                {
                    grayScale = (byte)11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
            {
                int refNumPerVs = scanPop.RefNumPerVs;

                // Same guarded halving as the MBI5253 branch, then the same bands.
                if (scanPop.ChipPropey is Chip5359RGBExtendProperty && (scanPop.ChipPropey as Chip5359RGBExtendProperty).EnDoubleRefresh)
                {
                    refNumPerVs = refNumPerVs / 2;
                }

                refNumPerVs *= 60;

                if (refNumPerVs >= 3900)
                {
                    grayScale = (byte)15;
                }
                else if (refNumPerVs < 3900 && refNumPerVs >= 1920)
                {
                    grayScale = (byte)14;
                }
                else if (refNumPerVs < 1920 && refNumPerVs >= 960)
                {
                    grayScale = (byte)13;
                }
                else if (refNumPerVs < 960 && refNumPerVs >= 480)
                {
                    grayScale = (byte)12;
                }
                else
                {
                    grayScale = (byte)11;
                }
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                // One is subtracted first, so a count just above a power of two lands on the lower
                // level: 4097 becomes 4096 and gives 12.
                grayScale = GetGrayScaleByGclkNumPerRef(gclkNumPerRef - 1);
            }
            else if (scanPop.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9748)
            {
                // MY9748 does not use gclkNumPerRef; it works from the board settings alone.
                grayScale = GetMY9748GrayScaleByGclkNumPerRef(scanPop);
            }
            else
            {
                grayScale = GetGrayScaleByGclkNumPerRef(gclkNumPerRef);
            }
            return grayScale;
        }

        /// <summary>
        /// 通过n次GCLK计算出灰度
        /// </summary>
        public static byte GetGrayScaleByGclkNumPerRefForICND2055(byte reg0x3, byte reg0x7)
        {
            // Only five register pairs are recognised, mapping to levels 12 through 16. Any other
            // pair gives 0, not the initial 12. GetRegValueByGrayScaleForICND2055 is the inverse.
            byte grayScale = 12;

            if (reg0x3 == 31 && reg0x7 == 32)
            {
                grayScale = 12;
            }
            else if (reg0x3 == 63 && reg0x7 == 32)
            {
                grayScale = 13;
            }
            else if (reg0x3 == 63 && reg0x7 == 64)
            {
                grayScale = 14;
            }
            else if (reg0x3 == 127 && reg0x7 == 64)
            {
                grayScale = 15;
            }
            else if (reg0x3 == 127 && reg0x7 == 128)
            {
                grayScale = 16;
            }
            else
            {
                grayScale = 0;
            }
            return grayScale;
        }

        public static void GetRegValueByGrayScaleForICND2055(byte grayScale, ref byte reg0x3, ref byte reg0x7)
        {
            // Inverse of GetGrayScaleByGclkNumPerRefForICND2055 for levels 12 through 16. Any
            // other level writes the pair for 12, so a round trip of 11 comes back as 12.
            if (grayScale == 12)
            {
                reg0x3 = 31;
                reg0x7 = 32;
            }
            else if (grayScale == 13)
            {
                reg0x3 = 63;
                reg0x7 = 32;
            }
            else if (grayScale == 14)
            {
                reg0x3 = 63;
                reg0x7 = 64;
            }
            else if (grayScale == 15)
            {
                reg0x3 = 127;
                reg0x7 = 64;
            }
            else if (grayScale == 16)
            {
                reg0x3 = 127;
                reg0x7 = 128;
            }
            else
            {
                reg0x3 = 31;
                reg0x7 = 32;
            }
        }

        /// <summary>
        /// 通过n次GCLK计算出灰度
        /// </summary>
        /// <param name="scanPop"></param>
        /// <returns>灰度等级</returns>
        public static byte GetMY9748GrayScaleByGclkNumPerRef(ScanBoardProperty scanPop)
        {
            byte grayScale = 12;

            // Without chip properties the level stays 12.
            if (scanPop.ChipPropey != null)
            {
                float refGCLKNum = (float)scanPop.RefNumPerVs;
                int subFlag = 0;
                // subFlag is log2 of SubFields for 1, 2, 4 or 8; any other value leaves it 0.
                switch (scanPop.SubFields)
                {
                    case 1:
                        subFlag = 0; break;

                    case 2:
                        subFlag = 1; break;

                    case 4:
                        subFlag = 2; break;

                    case 8:
                        subFlag = 3; break;
                }

                // The level is log2(RefNumPerVs) + 9 − subFlag, plus 1 if dummy GCLK is on, plus
                // GrayscaleSelect, truncated. ChipPropey must be the MY9748 extended type for
                // these casts. Example: RefNumPerVs 16, SubFields 1, dummy off and select 1 give
                // 4+9+0+1=14.
                grayScale = (byte)(Math.Log(refGCLKNum, 2) + (9 - subFlag) + (((Chip9748RGBVExtendPropey)scanPop.ChipPropey).DummyGclkEn ? 1 : 0)
                    + ((Chip9748RGBVExtendPropey)scanPop.ChipPropey).GrayscaleSelect);

                // The result is clamped to 12 through 16. For example, RefNumPerVs 8, SubFields 4,
                // dummy on and select 0 give 3+7+1=11, which is raised to 12.
                if (grayScale > 16)
                {
                    grayScale = 16;
                }
                else if (grayScale < 12)
                {
                    grayScale = 12;
                }
            }
            return grayScale;
        }

        /// <summary>
        /// 通过分区数计算芯片GCLK
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="partNumPerRef">分区数</param>
        /// <param name="gclkNumPerScan">输出GCLK数</param>
        /// <param name="validGclkNumPerScan">输出有效GCLK数</param>
        /// <param name="brightGclkNumPerScan">输出从DCLK开始算200个时钟后的GCLK数</param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Defaults: no extra clocks, with PWM mode and multi-rate GCLK both on.
            return GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, true, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
        }

        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan, bool gclkMutiRate)
        {
            // As above, but the caller supplies the multi-rate GCLK flag.
            return GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, gclkMutiRate, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
        }

        /// <summary>
        /// 通过分区数计算芯片GCLK
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="partNumPerRef">分区数</param>
        /// <param name="reduceX">附加值</param>
        /// <param name="isPWMModel">是否是PWM芯片</param>
        /// <param name="isGLCK">是否MULTIRATIO</param>
        /// <param name="gclkNumPerScan">输出GCLK数</param>
        /// <param name="validGclkNumPerScan">输出有效GCLK数</param>
        /// <param name="brightGclkNumPerScan">输出从DCLK开始算200个时钟后的GCLK数</param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX, bool isPWMModel, bool isGLCK, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Returns the per-scan total GCLK count, valid count and bright count for a chip and
            // partition count. Many branches halve the counts as partitions rise, with total =
            // valid plus a small fixed overhead. partNumPerRef of 0 or less takes the first tier.
            // For this SUM family the overhead is 17: 1 partition gives 1041/1024/1024, 3 give
            // 273/256/256, 5 or more 145/128/128.
            if (chipType == ChipType.Chip_SUM2030 || chipType == ChipType.Chip_SUM2130
                || chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135
                || chipType == ChipType.Chip_SUM2032)
            {
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 1024 + 1 + 16;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 1024;
                }
                else if (partNumPerRef <= 2)
                {
                    gclkNumPerScan = 512 + 1 + 16;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef <= 4)
                {
                    gclkNumPerScan = 256 + 1 + 16;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1 + 16;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MY9268 || chipType == ChipType.Chip_MY9266
                || chipType == ChipType.Chip_MY9366 || chipType == ChipType.Chip_MY9269)
            {
                // These chips report valid as twice bright, with total = bright plus 1. There are
                // only two tiers: 1 partition, or more.
                if (partNumPerRef <= 1)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 1024;
                    brightGclkNumPerScan = 512;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5042 || chipType == ChipType.Chip_SM16136 || chipType == ChipType.Chip_MY9262 || chipType == ChipType.Chip_MBI5030)
            {
                // Fixed at 1024 for all three counts, whatever the partition count.
                gclkNumPerScan = 1024;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (chipType == ChipType.Chip_MY9263)
            {
                // Fixed at 512 for all three counts.
                gclkNumPerScan = 512;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (chipType == ChipType.Chip_SM16158)
            {
                if (partNumPerRef <= 1)
                {
                    // Total is bright plus 1. Valid stays 1024 at two partitions and drops to 512
                    // from three on.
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
            else if (chipType == ChipType.Chip_MBI5051 || chipType == ChipType.Chip_MBI5052 || chipType == ChipType.Chip_MBI5053
                || chipType == ChipType.Chip_MBI5152 || chipType == ChipType.Chip_MBI5151)
            {
                // Three tiers: 1, 2, then 3 or more. From two partitions on, valid lags one tier
                // behind total.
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
                // Fixed at 1025/1024/1024.
                gclkNumPerScan = 1024 + 1;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (chipType == ChipType.Chip_TLC5958)
            {
                // TLC5958 does not use the partition count and picks by the two flags. Both flags
                // equal gives 257/260/256, PWM only gives 513/516/256, multi-rate only gives
                // 129/133/256. Bright is 256 in every case.
                if ((isPWMModel == true && isGLCK == true) || (isPWMModel == false && isGLCK == false))
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256 + 4;
                    brightGclkNumPerScan = 256;
                }
                else if (isPWMModel == true && isGLCK == false)
                {
                    gclkNumPerScan = 512 + 1;
                    validGclkNumPerScan = 512 + 4;
                    brightGclkNumPerScan = 256;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128 + 5;
                    brightGclkNumPerScan = 256;
                }
            }
            else if (chipType == ChipType.Chip_TLC59581)
            {
                // TLC59581 also does not use the partition count. Both flags off gives
                // 257/260/256, both on gives 65/69/64, and multi-rate alone matches PWM alone at
                // 129/133/128.
                if (isPWMModel == false && isGLCK == false)
                {
                    gclkNumPerScan = 256 + 1;
                    validGclkNumPerScan = 256 + 4;
                    brightGclkNumPerScan = 256;
                }
                else if (isPWMModel == true && isGLCK == false)
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128 + 5;
                    brightGclkNumPerScan = 128;
                }
                else if (isPWMModel == true && isGLCK == true)
                {
                    gclkNumPerScan = 64 + 1;
                    validGclkNumPerScan = 64 + 5;
                    brightGclkNumPerScan = 64;
                }
                else
                {
                    gclkNumPerScan = 128 + 1;
                    validGclkNumPerScan = 128 + 5;
                    brightGclkNumPerScan = 128;
                }
            }
            else if (chipType == ChipType.Chip_MBI5153 || chipType == ChipType.Chip_MBI5252)
            {
                // Three partitions share the two-partition values; four or more give 129/128/128.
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
            else if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065 || chipType == ChipType.Chip_ICN2050)
            {
                // ICN-family chips carry an overhead of 10 clocks, which GetMaxGammaValue
                // subtracts again for these chips. Example: 3 partitions give 266/256/256.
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
                // At two partitions, valid and bright are 513, one above the pattern of the other
                // tiers.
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
            else if (chipType == ChipType.Chip_MBI5253 || chipType == ChipType.Chip_MBI5253B
                || chipType == ChipType.Chip_MBI5359)
            {
                // reduceX is overwritten with 0, so the caller's value has no effect for these
                // chips.
                reduceX = 0;

                // Four flag combinations. With GCLK multi-rate on, the total for 3 or more
                // partitions is halved by integer division, e.g. (128+0)/2=64, while valid stays
                // 128 and bright becomes 64.
                if (isGLCK == false && isPWMModel == false)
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
                        gclkNumPerScan = 128 + 0 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 0 + reduceX;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                else if (isGLCK == true && isPWMModel == false)
                {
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
                        gclkNumPerScan = (128 + 0 + reduceX) / 2;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = (128 + 0 + reduceX) / 2;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 64;
                    }
                }
                else if (isGLCK == false && isPWMModel == true)
                {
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
                        gclkNumPerScan = 64 + 0 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = 64 + 0 + reduceX;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }
                else // (isGLCK == true && isPWMModel == true)
                {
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
                        gclkNumPerScan = (64 + 0 + reduceX) / 2;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 32;
                    }
                    else
                    {
                        gclkNumPerScan = (64 + 0 + reduceX) / 2;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MBI5051B)
            {
                // Not monotonic in partitions: 1 gives 1024, 2–3 give 512, 4 gives 256, 5 gives
                // 512 again, 6–7 give 256, 8 or more give 128. Total is the value plus 1
                // throughout.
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
                // Without PWM the tiers are 1024, 512, 256 and 128 for 1, 2, up to 4 and more
                // partitions. PWM halves each tier.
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
                    else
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
                    else
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MY9373)
            {
                // Multi-rate GCLK makes bright twice valid. Total is valid plus 1 in both cases,
                // with tiers at 1, 2, 3 and more partitions.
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
                    else
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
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
                    else if (partNumPerRef <= 3)
                    {
                        gclkNumPerScan = 128 + 1;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 64 + 1;
                        validGclkNumPerScan = 64;
                        brightGclkNumPerScan = 64;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MY9348)
            {
                if (!isPWMModel)
                {
                    if (partNumPerRef <= 1)
                    {
                        // All three counts are equal here, with no overhead clock.
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 64;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_MY9748)
            {
                // isPWMModel is set to false before the test, so MY9748 always follows the
                // 512/256/128/64 ladder by partitions, whatever flag the caller passed.
                isPWMModel = false;
                if (!isPWMModel)
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 64;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 128;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 64;
                    }
                    else
                    {
                        gclkNumPerScan = brightGclkNumPerScan = validGclkNumPerScan = 32;
                    }
                }
            }
            else if (chipType == ChipType.Chip_SM16359)
            {
                // Overhead of 3 clocks, with tiers at up to 2, up to 4, up to 8 and more
                // partitions.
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
                // Same non-monotonic ladder as MBI5051B.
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
            else if (chipType == ChipType.Chip_VOD5153 || chipType == ChipType.Chip_ICND2163)
            {
                // Fixed at 74/64/64, with the 10-clock overhead.
                gclkNumPerScan = 64 + 10;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;

            }
            else
            {
                // Unrecognised chips still get usable 129/128/128 outputs, but the false return
                // tells the caller the chip is not in the table.
                gclkNumPerScan = 128 + 1;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
                return false;
            }
            return true;
        }


        /// <summary>
        /// 通过分区数计算芯片GCLK
        /// </summary>
        /// <param name="scanBdProp">归属的扫描框体</param>
        /// <param name="gclkNumPerScan">输出GCLK数</param>
        /// <param name="validGclkNumPerScan">输出有效GCLK数</param>
        /// <param name="brightGclkNumPerScan">输出从DCLK开始算200个时钟后的GCLK数</param>
        /// <returns></returns>
        public static bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Reads the chip and partition count from the board. SUM2033-type chips, MBI5253 and
            // MBI5359 get board-specific rules; every other chip goes to the general table with
            // PWM and multi-rate both on.
            ChipType chipType = scanBdProp.StandardLedModuleProp.DriverChipType;
            int partNumPerRef = scanBdProp.SubFields;

            if (chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131
                || chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135)
            {
                // ChipPropey must be ChipSUM2033ExtendProperty here; otherwise the as-cast yields
                // null and reading IsDoubleRate throws.
                if ((scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).IsDoubleRate)
                {
                    if (partNumPerRef <= 1)
                    {
                        // Double rate halves total and bright but keeps valid at the single-rate
                        // size. For 1 partition that is 529/1024/512, against 1041/1024/1024
                        // without double rate.
                        gclkNumPerScan = 512 + 1 + 16;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 256 + 1 + 16;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 256;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 128 + 1 + 16;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 128;
                    }
                    else
                    {
                        gclkNumPerScan = 64 + 1 + 16;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 64;
                    }
                }
                else
                {
                    if (partNumPerRef <= 1)
                    {
                        gclkNumPerScan = 1024 + 1 + 16;
                        validGclkNumPerScan = 1024;
                        brightGclkNumPerScan = 1024;
                    }
                    else if (partNumPerRef <= 2)
                    {
                        gclkNumPerScan = 512 + 1 + 16;
                        validGclkNumPerScan = 512;
                        brightGclkNumPerScan = 512;
                    }
                    else if (partNumPerRef <= 4)
                    {
                        gclkNumPerScan = 256 + 1 + 16;
                        validGclkNumPerScan = 256;
                        brightGclkNumPerScan = 256;
                    }
                    else
                    {
                        gclkNumPerScan = 128 + 1 + 16;
                        validGclkNumPerScan = 128;
                        brightGclkNumPerScan = 128;
                    }
                }
                return true;
            }
            else if (chipType == ChipType.Chip_MBI5253)
            {
                // ReduceHighContrast is added to each total. ChipPropey must be the 5253 extended
                // type for the three flag reads.
                int reduceX = scanBdProp.ReduceHighContrast;
                bool isDoubleRate = (scanBdProp.ChipPropey as Chip5253RGBExtendPropety).EnDoubleRefresh;
                bool IsGCLKMutiRate = (scanBdProp.ChipPropey as Chip5253RGBExtendPropety).EnGCLKMutiRate;
                bool IsOpenLowAshCompensation = (scanBdProp.ChipPropey as Chip5253RGBExtendPropety).EnShadeTransitOptimize;
                if (chipType == ChipType.Chip_MBI5253)
                {
                    // Without low-gray compensation the overhead is 1 clock; with it, 2. One and
                    // two partitions share values, as do three and more.
                    if (IsOpenLowAshCompensation == false)
                    {
                        if (IsGCLKMutiRate == false && isDoubleRate == false)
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
                        else if (IsGCLKMutiRate == true && isDoubleRate == false)
                        {
                            if (partNumPerRef <= 1)
                            {
                                // Multi-rate halves the total, by integer division, and halves
                                // bright. Example: reduceX 4 and 1 partition give (512+1+4)/2=258,
                                // valid 512, bright 256.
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
                        else if (IsGCLKMutiRate == false && isDoubleRate == true)
                        {
                            // Double refresh halves valid, bright and the base of the total:
                            // 257+reduceX/256/256 for up to two partitions, 65+reduceX/64/64
                            // above.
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
                        else // (IsGCLKMutiRate == true && isDoubleRate == true)
                        {
                            // With both flags, double refresh halves the base and multi-rate
                            // halves total and bright again. Example: reduceX 0 and 3 partitions
                            // give 32/64/32.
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
                        // The compensation branch has the same structure with an overhead of 2.
                        // For example, no flags and 1 partition give 514+reduceX/512/512.
                        if (IsGCLKMutiRate == false && isDoubleRate == false)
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
                        else if (IsGCLKMutiRate == true && isDoubleRate == false)
                        {
                            if (partNumPerRef <= 1)
                            {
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
                        else if (IsGCLKMutiRate == false && isDoubleRate == true)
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
                        else // (IsGCLKMutiRate == true && isDoubleRate == true)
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
                // ChipPropey must be the 5359 extended type. This chip is sized by grayDepth = 16
                // − GrayDepth rather than by partition count.
                int reduceX = scanBdProp.ReduceHighContrast;
                bool isDoubleRate = (scanBdProp.ChipPropey as Chip5359RGBExtendProperty).EnDoubleRefresh;
                int grayDepth = 16 - scanBdProp.GrayDepth;
                if (chipType == ChipType.Chip_MBI5359)
                {
                    if (isDoubleRate == false)
                    {
                        // Depth 13–14 gives the 512 tier, 15–16 the 1024 tier, and anything else
                        // 128. Example: GrayDepth 1 gives depth 15 and 1025+reduceX/1024/1024.
                        // Double refresh halves each tier.
                        switch (grayDepth)
                        {
                            case 13:
                            case 14:
                                {
                                    gclkNumPerScan = 512 + 1 + reduceX;
                                    validGclkNumPerScan = 512;
                                    brightGclkNumPerScan = 512;
                                    break;
                                }
                            case 15:
                            case 16:
                                {
                                    gclkNumPerScan = 1024 + 1 + reduceX;
                                    validGclkNumPerScan = 1024;
                                    brightGclkNumPerScan = 1024;
                                    break;
                                }
                            default:
                                {
                                    gclkNumPerScan = 128 + 1 + reduceX;
                                    validGclkNumPerScan = 128;
                                    brightGclkNumPerScan = 128;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (grayDepth)
                        {
                            case 13:
                            case 14:
                                {
                                    gclkNumPerScan = 256 + 1 + reduceX;
                                    validGclkNumPerScan = 256;
                                    brightGclkNumPerScan = 256;
                                    break;
                                }
                            case 15:
                            case 16:
                                {
                                    gclkNumPerScan = 512 + 1 + reduceX;
                                    validGclkNumPerScan = 512;
                                    brightGclkNumPerScan = 512;
                                    break;
                                }
                            default:
                                {
                                    gclkNumPerScan = 64 + 1 + reduceX;
                                    validGclkNumPerScan = 64;
                                    brightGclkNumPerScan = 64;
                                    break;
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
            else
            {
                // The remaining chips, including MBI5253B and the SUM chips not listed above, use
                // the general table with PWM and multi-rate on.
                return GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, true, true, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            }
        }


        public static bool Get5253GclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX, bool isPWMModel, bool isGLCK,bool IsOpenLowAshCompensation, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // reduceX is overwritten with 0 at once, so each total is its base plus 1. MBI5253 and
            // MBI5253B share one table. Without multi-rate it gives 513/512/512, 257/256/256 and
            // 129/128/128 for 1, 2 and more partitions. With multi-rate it gives 257/256/256 at 1
            // partition and 129/128/128 above.
            reduceX = 0;
            if (chipType == ChipType.Chip_MBI5253)
            {
                
                if (isGLCK == false )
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
            else if (chipType == ChipType.Chip_MBI5253B)
            {
                if (isGLCK == false)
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
        
        
        public static bool Get5359GclkInfoByPartNumPerRef(ChipType chipType, int partNumPerRef, int reduceX, bool isPWMModel, bool isGLCK, bool IsOpenLowAshCompensation, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // MBI5359 only. The overhead is 2 with compensation and 1 without. One and two
            // partitions share values, as do three and more. With PWM, valid is double bright;
            // multi-rate halves the tier. Example: compensation, PWM, no multi-rate and 1
            // partition give 258/512/256.
            if (chipType == ChipType.Chip_MBI5359)
            {
                if (IsOpenLowAshCompensation == true)
                {
                    if (isGLCK == false && isPWMModel == false)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 512 + 2 ;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 512 + 2 ;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 512;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 128 + 2 ;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                        else
                        {
                            gclkNumPerScan = 128 + 2 ;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 128;
                        }
                    }
                    else if (isGLCK == false && isPWMModel == true)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 256 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 256 + 2;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 64 + 2 ;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 64 + 2;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else if (isGLCK == true && isPWMModel == false)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 256 + 2;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 256 + 2;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 64 + 2 ;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 64 + 2;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else // (isGLCK == true && isPWMModel == true)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 128 + 2;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 128 + 2;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 32 + 2 ;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 32;
                        }
                        else
                        {
                            gclkNumPerScan = 32 + 2;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 32;
                        }
                    }
                }
                else
                {
                    if (isGLCK == false && isPWMModel == false)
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
                    else if (isGLCK == false && isPWMModel == true)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 256 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 256 + 1;
                            validGclkNumPerScan = 512;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 64 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 64 + 1;
                            validGclkNumPerScan = 128;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else if (isGLCK == true && isPWMModel == false)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 256 + 1;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 256 + 1;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 256;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 64 + 1;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 64;
                        }
                        else
                        {
                            gclkNumPerScan = 64 + 1;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 64;
                        }
                    }
                    else // (isGLCK == true && isPWMModel == true)
                    {
                        if (partNumPerRef <= 1)
                        {
                            gclkNumPerScan = 128 + 1;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 2)
                        {
                            gclkNumPerScan = 128 + 1;
                            validGclkNumPerScan = 256;
                            brightGclkNumPerScan = 128;
                        }
                        else if (partNumPerRef <= 3)
                        {
                            gclkNumPerScan = 32 + 1;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 32;
                        }
                        else
                        {
                            gclkNumPerScan = 32 + 1;
                            validGclkNumPerScan = 64;
                            brightGclkNumPerScan = 32;
                        }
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
        /// 根据浏览器传进的芯片类型为接收卡设置驱动函数
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <returns>对应的接收卡驱动函数</returns>
        public static byte GetHWDriverFunction(ChipType chipType)
        {
            // The switch is on the enum's integer value, so renumbering ChipType members changes
            // the mapping. Any value not listed gets driver function 0.
            byte driverFuncType = 0;
            switch ((int)chipType)
            {
                case 2:
                case 5:
                case 12:
                case 26:
                case 27:
                case 37:
                case 38:
                case 40:
                case 52:
                case 53:
                case 55:
                case 56:
                case 75:
                    {
                        driverFuncType = 11;
                        break;
                    }

                case 6:
                case 21:
                case 22:
                case 23:
                case 29:
                case 32:
                case 33:
                case 41:
                case 43:
                case 46:
                case 51:
                case 61:
                case 63:
                case 64:
                case 77:
                case 79:
                case 81:
                case 110:
                case 114:
                case 117:
                case 118:
                case 119:
                case 147:
                case 163:
                    {
                        driverFuncType = 3;
                        break;
                    }

                case 15:
                case 28:
                case 68:
                case 70:
                case 71:
                case 90:
                case 91:
                    {
                        driverFuncType = 19;
                        break;
                    }

                case 144:
                case 169:
                    {
                        driverFuncType = 64;
                        break;
                    }

                case 4:
                case 30:
                case 35:
                case 48:
                case 62:
                case 65:
                case 66:
                case 69:
                case 76:
                case 87:
                case 102:
                case 105:
                case 121:
                case 134:
                case 138:
                case 140:
                case 143:
                case 146:
                case 160:
                    {
                        driverFuncType = 15;
                        break;
                    }

                case 18:
                case 24:
                case 25:
                case 50:
                case 82:
                case 89:
                case 128:
                    {
                        driverFuncType = 7;
                        break;
                    }

                case 19:
                case 107:
                case 153:
                case 178:
                    {
                        driverFuncType = 35;
                        break;
                    }

                // A separate case that reuses a code already given to a larger group above; 122
                // below does the same with 3.
                case 131:
                    {
                        driverFuncType = 15;
                        break;
                    }

                case 139:
                case 156:
                    {
                        driverFuncType = 16;
                        break;
                    }

                case 122:
                    {
                        driverFuncType = 3;
                        break;
                    }

                default:
                    {
                        driverFuncType = 0;
                        break;
                    }
            }
            return driverFuncType;
        }

        #region LED模组相关

        /// <summary>
        /// 逆时针旋转0°、90°、180°、270°后LED模组坐标点信息
        /// </summary>
        /// <param name="ledModule">LED模组信息</param>
        /// <returns>旋转后模组坐标信息</returns>
        public static LEDModuleProperty RotateLEDModule(LEDModuleProperty ledModule, RotateAngle rotateAngle)
        {
            // Works on a copy, so the module passed in is not changed. Its point table is read
            // below as the unrotated source.
            LEDModuleProperty ledModuleClone = new LEDModuleProperty();
            ledModule.CopyTo(ledModuleClone);

            // Three_RotateAngle_E means no turn, so the copy is returned unchanged.
            if (rotateAngle == RotateAngle.Three_RotateAngle_E)
            {
                return ledModuleClone;
            }

            int firstDataGroupRow = 0;

            // Finds the first index whose sequence value is 0. If there is none, index 0 is used.
            for (int i = 0; i < ledModule.DataGroupSequence.Length; i++)
            {
                if (ledModule.DataGroupSequence[i] == 0)
                {
                    firstDataGroupRow = i;
                    break;
                }
            }

            // RowsCtrlByDataGroup shares its index with DataGroupSequence. This row count is taken
            // as the module's span across scan lines.
            int scanLines = ledModule.RowsCtrlByDataGroup[firstDataGroupRow];

            int moduleWidth = 0;
            int moduleHeight = 0;

            // Across the data direction the module size is that span; along it, the full pixel
            // count. These sizes give the shifts that bring rotated points back to non-negative
            // coordinates.
            if (ledModule.DataDirectType == DataDirectionType.Horizontal)
            {
                moduleHeight = scanLines;
                moduleWidth = ledModule.ModulePixelCols;
            }
            else
            {
                moduleWidth = scanLines;
                moduleHeight = ledModule.ModulePixelRows;
            }

            int ninetieTimes = 0;

            // Zero, One and Two mean one, two and three quarter turns of the module settings.
            switch (rotateAngle)
            {
                case RotateAngle.Zero_RotateAngle_E:
                    ninetieTimes = 1;
                    break;
                case RotateAngle.One_RotateAngle_E:
                    ninetieTimes = 2;
                    break;
                case RotateAngle.Two_RotateAngle_E:
                    ninetieTimes = 3;
                    break;
                case RotateAngle.Three_RotateAngle_E:
                    ninetieTimes = 4;
                    break;
                default:
                    break;
            }

            // Each call swaps rows and columns and toggles the data direction. The point table is
            // rebuilt separately below.
            for (int i = 0; i < ninetieTimes; i++)
            {
                RotateLEDModule90(ref ledModuleClone);
            }

            List<Point> firstPointList = new List<Point>();

            // The point table is read as (x,y) byte pairs from the original, unrotated module.
            for (int i = 0; i < ledModule.PointTableData.Length; i += 2)
            {
                firstPointList.Add(new Point(ledModule.PointTableData[i], ledModule.PointTableData[i + 1]));
            }

            double angle = 0;
            int xMove = 0;
            int yMove = 0;

            // Rotates by −90°, −180° or −270° and then shifts. For −90°, newX = (moduleHeight−1) −
            // y and newY = x; with moduleHeight 8, (2,5) becomes (2,2) and (0,0) becomes (7,0).
            // For −180°, newX = (moduleWidth−1) − x and newY = (moduleHeight−1) − y. For −270°,
            // newX = y and newY = (moduleWidth−1) − x.
            switch (rotateAngle)
            {
                case RotateAngle.Zero_RotateAngle_E:
                    angle = -0.5 * Math.PI;
                    xMove = moduleHeight - 1;
                    yMove = 0;
                    break;
                case RotateAngle.One_RotateAngle_E:
                    angle = -Math.PI;
                    xMove = moduleWidth - 1;
                    yMove = moduleHeight - 1;
                    break;
                case RotateAngle.Two_RotateAngle_E:
                    angle = -1.5 * Math.PI;
                    xMove = 0;
                    yMove = moduleWidth - 1;
                    break;
                case RotateAngle.Three_RotateAngle_E:
                    angle = -0 * Math.PI;
                    break;
                default:
                    break;
            }

            List<Point> newPointList = new List<Point>();

            for (int i = 0; i < firstPointList.Count; i++)
            {
                // Only a pair with both bytes 0xFF is kept as an empty marker. A pair with just
                // one 0xFF byte is rotated like any other point.
                if (firstPointList[i].X == 0xFF && firstPointList[i].Y == 0xFF)
                {
                    newPointList.Add(new Point(255, 255));
                }
                else
                {
                    Point newPoint = new Point();
                    // Math.Round removes the tiny floating-point residue that Math.Cos and
                    // Math.Sin leave at these angles.
                    newPoint.Y = (int)Math.Round((firstPointList[i].Y * Math.Cos(angle) - firstPointList[i].X * Math.Sin(angle)));
                    newPoint.X = (int)Math.Round((firstPointList[i].Y * Math.Sin(angle) + firstPointList[i].X * Math.Cos(angle)));
                    newPoint.X += xMove;
                    newPoint.Y += yMove;
                    newPointList.Add(newPoint);
                }
            }

            // Written back over the clone's table by index. The byte casts wrap any negative
            // coordinate.
            for (int i = 0; i < newPointList.Count; i++)
            {
                ledModuleClone.PointTableData[i * 2] = (byte)newPointList[i].X;
                ledModuleClone.PointTableData[i * 2 + 1] = (byte)newPointList[i].Y;
            }
            return ledModuleClone;
        }


        /// <summary>
        /// 逆时针旋转90度后LED模组被分成的4个模组属性
        /// </summary>
        /// <param name="ledModule">LED模组信息</param>
        /// <returns>逆时针旋转90度后LED模组信息</returns>
        private static void RotateLEDModule90(ref LEDModuleProperty ledModule)
        {
            // One quarter turn of the module settings, changed in place on the object passed in.
            int temp = ledModule.ModulePixelCols;

            ledModule.ModulePixelCols = ledModule.ModulePixelRows;

            ledModule.ModulePixelRows = temp;

            int scanlineCount = (int)ledModule.ScanType;

            // Horizontal becomes vertical, with the first ScanType ABCD entries reversed and the
            // first DataGroup entries of DataGroupSequence and RowsCtrlByDataGroup reversed;
            // [0,1,2] becomes [2,1,0]. Vertical becomes horizontal with no reordering, so two
            // turns restore the original order.
            if (ledModule.DataDirectType == DataDirectionType.Horizontal)
            {
                ledModule.DataDirectType = DataDirectionType.Vertical;

                byte[] tmpNewABCD = new byte[scanlineCount];

                for (int i = 0; i < scanlineCount; i++)
                {
                    tmpNewABCD[i] = ledModule.ScanABCDCode[scanlineCount - i - 1];
                }

                Array.Copy(tmpNewABCD, ledModule.ScanABCDCode, scanlineCount);

                // The temporary arrays are MAX_MODULEDATAGROUP long and copied in full, so entries
                // past DataGroup become 0. The module's arrays must be at least that long.
                byte[] tmpPoints = new byte[MaxValue.MAX_MODULEDATAGROUP];
                byte[] tmpRows = new byte[MaxValue.MAX_MODULEDATAGROUP];

                for (int i = 0; i < ledModule.DataGroup; i++)
                {
                    tmpPoints[i] = ledModule.DataGroupSequence[ledModule.DataGroup - i - 1];
                    tmpRows[i] = ledModule.RowsCtrlByDataGroup[ledModule.DataGroup - i - 1];
                }

                Array.Copy(tmpPoints, ledModule.DataGroupSequence, tmpPoints.Length);

                Array.Copy(tmpRows, ledModule.RowsCtrlByDataGroup, tmpRows.Length);
            }
            else
            {
                ledModule.DataDirectType = DataDirectionType.Horizontal;
            }
        }

        #endregion


        #region 框体相关

        /// <summary>
        /// 逆时针旋转0°、90°、180°、270°后框体属性
        /// </summary>
        /// <param name="scanBdProp">扫描框体属性</param>
        /// <returns>旋转后扫描框体属性</returns>
        public static ScanBoardProperty RotateScanBoardProp(ScanBoardProperty scanBdProp, RotateAngle rotateAngle)
        {
            // Returns a rotated copy. Three_RotateAngle_E gives zero quarter turns and the copy
            // unchanged.
            ScanBoardProperty scanBdPropClone = new ScanBoardProperty();
            scanBdProp.CopyTo(scanBdPropClone);
            int ninetyTimes = 0;
            switch (rotateAngle)
            {
                case RotateAngle.Zero_RotateAngle_E:
                    ninetyTimes = 1;
                    break;
                case RotateAngle.One_RotateAngle_E:
                    ninetyTimes = 2;
                    break;
                case RotateAngle.Two_RotateAngle_E:
                    ninetyTimes = 3;
                    break;
                case RotateAngle.Three_RotateAngle_E:
                    ninetyTimes = 0;
                    break;
                default:
                    break;
            }

            for (int i = 0; i < ninetyTimes; i++)
            {
                RotateScanBoardprop90(ref scanBdPropClone);
            }

            return scanBdPropClone;
        }


        /// <summary>
        /// 逆时针旋转90°后扫描框体的属性
        /// </summary>
        /// <param name="scanBdProp">扫描框体属性</param>
        /// <returns>逆时针旋转90°后属性</returns>
        private static void RotateScanBoardprop90(ref ScanBoardProperty scanBdProp)
        {
            int temp = scanBdProp.Width;
            scanBdProp.Width = scanBdProp.Height;
            scanBdProp.Height = temp;

            // The cascade direction cycles V → H → I → T → V, so four turns bring it back.
            switch (scanBdProp.ModCascadeType)
            {
                case ModuleCascadeDiretion.V: scanBdProp.ModCascadeType = ModuleCascadeDiretion.H; break;
                case ModuleCascadeDiretion.H: scanBdProp.ModCascadeType = ModuleCascadeDiretion.I; break;
                case ModuleCascadeDiretion.T: scanBdProp.ModCascadeType = ModuleCascadeDiretion.V; break;
                case ModuleCascadeDiretion.I: scanBdProp.ModCascadeType = ModuleCascadeDiretion.T; break;
            }

            // The standard module is turned one quarter through RotateLEDModule and copied back
            // into the same module object the board holds.
            RotateLEDModule(scanBdProp.StandardLedModuleProp, RotateAngle.Zero_RotateAngle_E).CopyTo(scanBdProp.StandardLedModuleProp);
        }

        #endregion


        #region 逆时针48个角度对geometryInfo相关

        /// <summary>
        /// 逆时针转gradient个角度后的显示屏真实分布信息
        /// </summary>
        /// <param name="displayInfoList">显示屏真实分布信息</param>
        /// <param name="graphicsDVIInfo">DVI逻辑区域信息</param>
        /// <param name="gradient">角度</param>
        /// <returns>转90度后</returns>
        public static List<ILEDDisplayInfo> RotateLEDDisplayInfo(List<ILEDDisplayInfo> displayInfoList, GraphicsDVIPortInfo graphicsDVIInfo, RotateAngle rotateAngle)
        {
            // Produces one rotated screen per input, in the same order. A screen of an unhandled
            // type yields a null entry.
            List<ILEDDisplayInfo> rotateDisplayInfoList = new List<ILEDDisplayInfo>();
            for (int i = 0; i < displayInfoList.Count; i++)
            {
                ILEDDisplayInfo rotatedDisplayInfo = RotateOneDisplayInfo(displayInfoList[i], graphicsDVIInfo, rotateAngle);
                rotateDisplayInfoList.Add(rotatedDisplayInfo);
            }
            return rotateDisplayInfoList;
        }


        /// <summary>
        /// 一个显示屏真实信息旋转90度
        /// </summary>
        /// <param name="displayInfo">一个显示屏真实信息</param>
        /// <param name="graphicsDVIInfo">DVI逻辑区域信息</param>
        /// <returns>旋转90度后</returns>
        private static ILEDDisplayInfo RotateOneDisplayInfo(ILEDDisplayInfo displayInfo, GraphicsDVIPortInfo graphicsDVIInfo, RotateAngle rotateAngle)
        {
            // These shifts move a board's rotated top-left corner to the new top-left of its
            // rotated rectangle. They stay 0 for Three_RotateAngle_E.
            int xChange = 0;
            int yChange = 0;
            // A simple screen is rebuilt as a StandardLEDDisplayInfo, so the returned type differs
            // from the input type.
            if (displayInfo is SimpleLEDDisplayInfo)
            {
                SimpleLEDDisplayInfo displayInfoClone = displayInfo as SimpleLEDDisplayInfo;
                StandardLEDDisplayInfo newSimpleDispay = new StandardLEDDisplayInfo();

                //旋转后需要交换长宽过来赋值
                newSimpleDispay.SetScreenSbColsAndRows(displayInfoClone.ScanBdRows, displayInfoClone.ScanBdCols);
                for (int i = 0; i < displayInfoClone.ScannerCount; i++)
                {
                    displayInfoClone[i].CopyTo(newSimpleDispay[i]);
                    // Quarter and three-quarter turns swap board width and height; a half turn
                    // keeps them. Example, quarter turn on a 1920-wide area: a 100x50 board at
                    // (0,0) has its corner mapped to (1920,0), then moves left by its old height
                    // 50 to (1870,0), with size 50x100.
                    switch (rotateAngle)
                    {
                        case RotateAngle.Zero_RotateAngle_E:
                            xChange = -displayInfoClone[i].Height;
                            yChange = 0;
                            newSimpleDispay[i].Width = displayInfoClone[i].Height;
                            newSimpleDispay[i].Height = displayInfoClone[i].Width;
                            break;
                        case RotateAngle.One_RotateAngle_E:
                            xChange = -displayInfoClone[i].Width;
                            yChange = -displayInfoClone[i].Height;

                            break;
                        case RotateAngle.Two_RotateAngle_E:
                            xChange = 0;
                            yChange = -displayInfoClone[i].Width;
                            newSimpleDispay[i].Width = displayInfoClone[i].Height;
                            newSimpleDispay[i].Height = displayInfoClone[i].Width;
                            break;
                    }
                    Point originalPoint = new Point(displayInfoClone[i].X, displayInfoClone[i].Y);
                    Point newLocation = RotateTraslationScreenPoint(originalPoint, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);
                    // Stored as ushort, so the shifted coordinates must end up within 0 to 65535.
                    newSimpleDispay[i].X = (ushort)(newLocation.X + xChange);
                    newSimpleDispay[i].Y = (ushort)(newLocation.Y + yChange);
                }
                return newSimpleDispay as ILEDDisplayInfo;
            }
            else if (displayInfo is StandardLEDDisplayInfo)
            {
                // Same per-board mapping as the simple case, keeping the standard type and a grid
                // with rows and columns swapped.
                StandardLEDDisplayInfo displayInfoClone = displayInfo as StandardLEDDisplayInfo;
                StandardLEDDisplayInfo newStandardDispay = new StandardLEDDisplayInfo();

                //旋转后需要交换长宽过来赋值
                newStandardDispay.SetScreenSbColsAndRows(displayInfoClone.ScanBoardRows, displayInfoClone.ScanBoardCols);
                for (int i = 0; i < displayInfoClone.ScannerCount; i++)
                {
                    displayInfoClone[i].CopyTo(newStandardDispay[i]);
                    switch (rotateAngle)
                    {
                        case RotateAngle.Zero_RotateAngle_E:
                            xChange = -displayInfoClone[i].Height;
                            yChange = 0;
                            newStandardDispay[i].Width = displayInfoClone[i].Height;
                            newStandardDispay[i].Height = displayInfoClone[i].Width;
                            break;
                        case RotateAngle.One_RotateAngle_E:
                            xChange = -displayInfoClone[i].Width;
                            yChange = -displayInfoClone[i].Height;

                            break;
                        case RotateAngle.Two_RotateAngle_E:
                            xChange = 0;
                            yChange = -displayInfoClone[i].Width;
                            newStandardDispay[i].Width = displayInfoClone[i].Height;
                            newStandardDispay[i].Height = displayInfoClone[i].Width;
                            break;
                    }
                    Point originalPoint = new Point(displayInfoClone[i].X, displayInfoClone[i].Y);
                    Point newLocation = RotateTraslationScreenPoint(originalPoint, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);
                    newStandardDispay[i].X = (ushort)(newLocation.X + xChange);
                    newStandardDispay[i].Y = (ushort)(newLocation.Y + yChange);
                }
                return newStandardDispay as ILEDDisplayInfo;
            }
            else if (displayInfo is ComplexLEDDisplayInfo)
            {
                // Boards are appended to a new list rather than copied into existing slots, since
                // a complex screen has no fixed grid to resize.
                ComplexLEDDisplayInfo displayInfoClone = displayInfo as ComplexLEDDisplayInfo;
                ComplexLEDDisplayInfo newComplexeLedDispay = new ComplexLEDDisplayInfo();

                for (int i = 0; i < displayInfoClone.ScannerCount; i++)
                {
                    ScanBoardRegionInfo newScanbd = new ScanBoardRegionInfo();
                    displayInfoClone[i].CopyTo(newScanbd);
                    switch (rotateAngle)
                    {
                        case RotateAngle.Zero_RotateAngle_E:
                            xChange = -displayInfoClone[i].Height;
                            yChange = 0;
                            newScanbd.Width = displayInfoClone[i].Height;
                            newScanbd.Height = displayInfoClone[i].Width;
                            break;
                        case RotateAngle.One_RotateAngle_E:
                            xChange = -displayInfoClone[i].Width;
                            yChange = -displayInfoClone[i].Height;

                            break;
                        case RotateAngle.Two_RotateAngle_E:
                            xChange = 0;
                            yChange = -displayInfoClone[i].Width;
                            newScanbd.Width = displayInfoClone[i].Height;
                            newScanbd.Height = displayInfoClone[i].Width;
                            break;
                    }
                    Point originalPoint = new Point(displayInfoClone[i].X, displayInfoClone[i].Y);
                    Point newLocation = RotateTraslationScreenPoint(originalPoint, graphicsDVIInfo.GraphicsWidth, graphicsDVIInfo.GraphicsHeight, rotateAngle);
                    newScanbd.X = (ushort)(newLocation.X + xChange);
                    newScanbd.Y = (ushort)(newLocation.Y + yChange);
                    newComplexeLedDispay.ScanBoardRegionInfoList.Add(newScanbd);
                }
                return newComplexeLedDispay;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 逆时针旋90度后, 坐标经过2次变换后的坐标
        /// </summary>
        /// <param name="originalPoint">原始坐标</param>
        /// <returns>经过2次变换后的坐标</returns>
        public static Point RotateTraslationScreenPoint(Point originalPoint, int width, int height, RotateAngle rotateAngle)
        {
            // Turns a point about the origin, then shifts it back into a width x height area.
            // Quarter turn: (x,y) → (width−y, x). Half turn: (width−x, height−y). Three-quarter
            // turn: (y, height−x). Three_RotateAngle_E or any other value leaves the point
            // unchanged. Example, width 1920: (10,20) → (1900,10).
            double angle = 0;
            int xMove = 0;
            int yMove = 0;

            switch (rotateAngle)
            {
                case RotateAngle.Zero_RotateAngle_E:
                    angle = -0.5 * Math.PI;
                    xMove = width;
                    yMove = 0;
                    break;
                case RotateAngle.One_RotateAngle_E:
                    angle = -Math.PI;
                    xMove = width;
                    yMove = height;
                    break;
                case RotateAngle.Two_RotateAngle_E:
                    angle = -1.5 * Math.PI;
                    xMove = 0;
                    yMove = height;
                    break;
                case RotateAngle.Three_RotateAngle_E:
                    angle = -0 * Math.PI;
                    break;
                default:
                    break;
            }

            Point newPoint = new Point();

            newPoint.Y = (int)Math.Round((originalPoint.Y * Math.Cos(angle) - originalPoint.X * Math.Sin(angle)));
            newPoint.X = (int)Math.Round((originalPoint.Y * Math.Sin(angle) + originalPoint.X * Math.Cos(angle)));
            newPoint.X += xMove;
            newPoint.Y += yMove;

            return newPoint;
        }

        #endregion


        /// <summary>
        /// 电流上升时间使用的量化方法
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="curRisingTime"></param>
        /// <returns></returns>
        public static float GetCurrentRisingTimeValue(ChipType chipType, ChipCfgCurrentRisingTime curRisingTime)
        {
            // Only SCL8060 has a mapping, in nanoseconds. Any other chip, or an unlisted setting,
            // returns 0.
            float value = 0;
            if (chipType == ChipType.Chip_SCL8060)
            {
                switch (curRisingTime)
                {
                    case ChipCfgCurrentRisingTime._20ns:
                        value = 20;
                        break;
                    case ChipCfgCurrentRisingTime._10ns:
                        value = 10;
                        break;
                    case ChipCfgCurrentRisingTime._7_5ns:
                        value = 7.5f;
                        break;
                    case ChipCfgCurrentRisingTime._5ns:
                        value = 5;
                        break;
                    default:
                        break;
                }
            }
            return value;
        }


        /// <summary>
        /// 电流范围使用的量化方法
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="curRange"></param>
        /// <returns></returns>
        public static void GetCurrentRangeValue(ChipType chipType, ChipCfgCurrentRange curRange, out float min, out float max)
        {
            // Gives the range in mA. Both ends stay 0 for any chip other than SCL8060 or for an
            // unlisted setting.
            min = 0;
            max = 0;
            if (chipType == ChipType.Chip_SCL8060)
            {
                switch (curRange)
                {
                    case ChipCfgCurrentRange._0_5mA_5mA:
                        {
                            min = 0.5f;
                            max = 5;
                            break;
                        }
                    case ChipCfgCurrentRange._5mA_30mA:
                        {
                            min = 5;
                            max = 30;
                            break;
                        }
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// 计算移位的个数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="totalPointInTable">模组有效点个数</param>
        /// <param name="shiftUnitNum">移位个数</param>
        /// <returns></returns>
        public static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Whole modules along the data direction times points per module; a partial module is
            // dropped. Example: a cabinet 256 wide with modules 64 wide and 512 points each gives
            // 4*512=2048. A zero module size throws.
            int modNum = 0;

            if (directionType == DataDirectionType.Horizontal)
            {
                modNum = cabinetRealWidth / modWidth;
            }
            else
            {
                modNum = cabinetRealHeight / modHeight;
            }
            return modNum * modTotalPointInTable;
        }


        /// <summary>
        /// 计算移位的个数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="totalPointInTable">模组有效点个数</param>
        /// <param name="shiftUnitNum">移位个数</param>
        /// <returns></returns>
        public static int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, ModuleCascadeDiretion cscadeDiretion, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNum = 0;

            // H and T cascades count along the width; other cascades count along the height.
            if (cscadeDiretion == ModuleCascadeDiretion.H || cscadeDiretion == ModuleCascadeDiretion.T)
            {
                modNum = cabinetRealWidth / modWidth;
            }
            else
            {
                modNum = cabinetRealHeight / modHeight;
            }
            return modNum * modTotalPointInTable;
        }


        /// <summary>
        /// 计算经受能力（scanbd装载数据源的最大负重值（最大屏幕范围））
        /// </summary>
        /// <param name="maxLoadedPixels">扫描板装载的最大点数</param>
        /// <param name="scanBdProp"></param>
        /// <param name="maxWidth">扫描板装载的的最大宽</param>
        /// <param name="maxHeight">扫描板装载的的最大高</param>
        /// <param name="maxShiftUnitNum">扫描板装载的最大移位个数</param>
        public static void CaculateMaxloadSize(int maxLoadedPixels, ScanBoardProperty scanBdProp,
                                    int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            // The outputs start at 0 and stay 0 if an exception is logged below.
            maxWidth = 0;
            maxHeight = 0;
            maxShiftUnitNum = 0;
            try
            {
                ModuleCascadeDiretion modCascadeType = scanBdProp.ModCascadeType;

                if (modCascadeType == ModuleCascadeDiretion.H || modCascadeType == ModuleCascadeDiretion.T)
                {
                    GetHorizontalCascadeMaxLoad(scanBdProp, maxLoadedPixels, maxArea, out maxWidth, out maxHeight, out maxShiftUnitNum);

                    // Caps the width so that width times board height fits maxArea. Example: width
                    // 2000, height 256 and maxArea 262144 give 262144/256=1024.
                    if (maxWidth * scanBdProp.Height > maxArea)
                    {
                        maxWidth = maxArea / scanBdProp.Height;
                    }
                }

                else
                {
                    GetVerticalCascadeMaxLoad(scanBdProp, maxLoadedPixels, maxArea, out maxWidth, out maxHeight, out maxShiftUnitNum);

                    // Applies the same cap to the height against the board width.
                    if (scanBdProp.Width * maxHeight > maxArea)
                    {
                        maxHeight = maxArea / scanBdProp.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }


        /// <summary>
        /// 计算本扫描板的水平级联最大屏幕长、高及移位个数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="sbMaxLoad">经受能力</param>
        /// <param name="loadRange">扫描板装载的最大点数</param>
        /// <param name="maxWidth">扫描板装载的的最大宽</param>
        /// <param name="maxHeight">扫描板装载的的最大高</param>
        /// <param name="maxShiftUnitNum">扫描板装载的最大移位个数</param>
        /// <param name="maxArea">DaTa数据显示区域的最大面积</param>
        private static void GetHorizontalCascadeMaxLoad(ScanBoardProperty scanBdProp,
                                        int maxLoadedPixels, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            // Always returned as 0.
            maxShiftUnitNum = 0;

            int maxModuleDataGroup = GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode,
                                                scanBdProp.Is64DataGroup, scanBdProp.TwentyDataGroupEnable, scanBdProp.Is24DataGroup, scanBdProp.Is28DataGroup, scanBdProp.StandardLedModuleProp.ScreenDriveType);

            //扫描板输出的有效数据组数                            
            int subDataGroup = scanBdProp.Height;

            int scanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
            //scanBdProp.StandardLedModuleProp里面的模组可能都是框体里面的模组
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleWidth = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleHeight = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            int moduleTotalPointInTable = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            bool isSymOutput = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType driveType = scanBdProp.StandardLedModuleProp.ScreenDriveType;

            int doorNumber = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            // Modules stacked per scan = cabinet group limit divided by groups per module, split
            // across doors first when there are several. Example: limit 16, 2 groups per module
            // and 1 door give 8, so 16-pixel-high modules allow maxHeight 128.
            int singleScanLine = maxModuleDataGroup / moduleDataGroup;//单行扫描
            if (doorNumber != 1)
            {
                singleScanLine = (maxModuleDataGroup / doorNumber) / moduleDataGroup;//门数不为1，则单行扫描将
            }

            maxHeight = moduleHeight * singleScanLine;//数据组===物理组数
            // Board height in whole modules, rounded up: 40 pixels of 16-pixel modules count as 3.
            int scanBdRowNum = subDataGroup / moduleHeight;

            if (subDataGroup % moduleHeight != 0)
            {
                scanBdRowNum++;
            }

            //扫描板长的模组数量个数
            int colNum = scanBdRowNum * moduleDataGroup;

            // Normal scan raises the group count to at least 4. WilddogScan rounds it up to 8 or
            // 16 and leaves counts above 16 as they are.
            if (driveType == ScreenDriveType.Normalscan)
            {
                if (colNum < 4)
                {
                    colNum = 4;
                }
            }
            else if (driveType == ScreenDriveType.WilddogScan)
            {
                if (colNum <= 8)
                {
                    colNum = 8;
                }
                else if (colNum <= 16)
                {
                    colNum = 16;
                }
            }
            // The width allowed by the area limit for that many groups and scan lines.
            int maxCols = maxArea / scanType / colNum;
            if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153)
            {
                // VOD5153 gets a fixed 4096 with no door multiplication.
                maxWidth = 4096;
            }
            else
            {
                // The width allowed by pixel capacity: maxLoadedPixels divided by points per
                // module, times module width, computed in float and truncated. Example: 65536
                // pixels, 512 points per module and width 32 give 4096. With maxArea 1048576, 16
                // scan lines and 8 groups, maxCols is 8192, so 4096 is kept. A non-positive result
                // falls back to 4096 before the door multiply.
                maxWidth = (int)(maxLoadedPixels * 1.0f / moduleTotalPointInTable * moduleWidth);
                maxWidth = Math.Min(maxCols, maxWidth);

                if (maxWidth <= 0)
                {
                    maxWidth = 4096;
                }
                maxWidth = maxWidth * doorNumber;
            }
        }


        /// <summary>
        /// 计算本扫描板的垂直级联最大屏幕长、高及移位个数
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="sbMaxLoad">经受能力</param>
        /// <param name="loadRange">扫描板装载的最大点数</param>
        /// <param name="maxWidth">扫描板装载的的最大宽</param>
        /// <param name="maxHeight">扫描板装载的的最大高</param>
        /// <param name="maxShiftUnitNum">扫描板装载的最大移位个数</param>
        /// <param name="maxArea">DaTa数据显示区域的最大面积</param>
        private static void GetVerticalCascadeMaxLoad(ScanBoardProperty scanBdProp,
                                        int maxLoadedPixels, int maxArea, out int maxWidth, out int maxHeight, out int maxShiftUnitNum)
        {
            // Mirror of the horizontal case with width and height swapped; maxShiftUnitNum is
            // always 0.
            maxShiftUnitNum = 0;

            int maxModuleDataGroup = GetMaxCabinetDataGroup(scanBdProp.IsDExtendMode,
                                                                scanBdProp.Is64DataGroup, scanBdProp.TwentyDataGroupEnable, scanBdProp.Is24DataGroup, scanBdProp.Is28DataGroup, scanBdProp.StandardLedModuleProp.ScreenDriveType);

            //扫描板输出的有效数据组数                            
            int subDataGroup = scanBdProp.Width;

            int scanType = (int)scanBdProp.StandardLedModuleProp.ScanType;
            //scanBdProp.StandardLedModuleProp里面的模组可能都是框体里面的模组
            int moduleDataGroup = scanBdProp.StandardLedModuleProp.DataGroup;
            int moduleWidth = scanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleHeight = scanBdProp.StandardLedModuleProp.ModulePixelRows;
            int moduleTotalPointInTable = scanBdProp.StandardLedModuleProp.TotalPointInTable;
            bool isSymOutput = scanBdProp.IsSymmetricalOutputMode;
            ScreenDriveType driveType = scanBdProp.StandardLedModuleProp.ScreenDriveType;

            int doorNumber = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            int singleScanLine = maxModuleDataGroup / moduleDataGroup;//单行扫描
            if (doorNumber != 1)
            {
                singleScanLine = (maxModuleDataGroup / doorNumber) / moduleDataGroup;//门数不为1，则单行扫描将
            }

            // Example: limit 16, 2 groups per module, 1 door and 16-pixel-wide modules give
            // maxWidth 128.
            maxWidth = moduleWidth * singleScanLine;
            int scanBdColNum = subDataGroup / moduleWidth;

            if (subDataGroup % moduleWidth != 0)
            {
                scanBdColNum++;
            }
            //扫描板长的模组数量个数
            int eachRowModNum = scanBdColNum * moduleDataGroup;

            if (driveType == ScreenDriveType.Normalscan)
            {
                if (eachRowModNum < 4)
                {
                    eachRowModNum = 4;
                }
            }
            else if (driveType == ScreenDriveType.WilddogScan)
            {
                if (eachRowModNum <= 8)
                {
                    eachRowModNum = 8;
                }
                else if (eachRowModNum <= 16)
                {
                    eachRowModNum = 16;
                }
            }

            int maxCols = maxArea / scanType / eachRowModNum;

            // The height allowed by pixel capacity, then limited by the area bound.
            maxHeight = (int)(maxLoadedPixels * 1.0f / moduleTotalPointInTable * moduleHeight);
            maxHeight = Math.Min(maxCols, maxHeight);
            // Symmetric output doubles the height; otherwise it is multiplied by the door count.
            if (isSymOutput)
            {
                //双面输出需要将宽度翻倍
                maxHeight = maxHeight * 2;
            }
            else
            {
                if (doorNumber == 4)
                {
                    maxHeight = maxHeight * doorNumber;
                }
                else
                {
                    maxHeight = maxHeight * doorNumber;
                }
            }
        }


        /// <summary>
        /// 获取一个数据焰火瓣柜最大可以承载的数据组数
        /// </summary>
        /// <param name="isDextern">是否是D区扩展模式</param>
        /// <param name="is64DataGroup">是否是64组模组</param>
        /// <returns>最大数据组</returns>
        public static int GetMaxCabinetDataGroup(bool isDextern, bool is64DataGroup, bool isTwentyDataGroup, bool is24DataGroup, bool is28DataGroup, ScreenDriveType screenDriveType)
        {
            // For normal scan, D-extend takes precedence with 32, then 20, 28, 24 and 64 in that
            // order, else 16. For WilddogScan it is 128 with D-extend and 64 without. Any other
            // drive type gets 16.
            int value = 16;

            if (screenDriveType == ScreenDriveType.Normalscan)
            {
                if (isDextern)
                {
                    value = 32;
                }
                else
                {
                    if (isTwentyDataGroup)
                    {
                        value = 20;
                    }
                    else if (is28DataGroup)
                    {
                        value = 28;
                    }
                    else if (is24DataGroup)
                    {
                        value = 24;
                    }
                    else if (is64DataGroup)
                    {
                        value = 64;
                    }
                    else
                    {
                        value = 16;
                    }
                }
            }
            else if (screenDriveType == ScreenDriveType.WilddogScan)
            {
                if (isDextern)
                {
                    value = 128;
                }
                else
                {
                    value = 64;
                }
            }
            return value;
        }


        /// <summary>
        /// 计算起始行
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="startScan1">当扫描模式为木马74的时候需要</param>
        /// <param name="startScan2">当扫描模式为木马74的时候需要</param>
        public static void CalculateSatrtScan(ScanType scanType, out byte startScan1, out byte startScan2)
        {
            // Splits the scan lines into ceil(n/16) segments of up to 16, spreading the shortfall
            // evenly. startScan1 is the last line of the first segment and startScan2 the last
            // line of the second. Example: 21 lines give shortfall 11, segments 10 and 11, outputs
            // 9 and 20. For 16 or fewer lines the second segment is 0, so startScan2 equals
            // startScan1.
            int scanNum = (int)scanType;          //每组数据组的行数

            // Number of 16-line segments, rounded up. More than 64 lines would need more than the
            // four slots in the array below.
            int temp = (int)Math.Ceiling(scanNum / 16.0);
            int jj = (temp * 16 - scanNum);       //余数
            int[] startScanNum = new int[4];       //存储计算出来的每一段的起始行

            for (int i = 0; i < temp; i++)
            {
                // Each segment is 16 minus its share of the shortfall jj. The first jj % temp
                // segments give up one extra line.
                startScanNum[i] = (16 - (jj / temp + (i < jj % temp ? 1 : 0)));
            }

            // With 0 scan lines both segments are 0, and the byte cast makes startScan1 255.
            startScan1 = (byte)(startScanNum[0] - 1);
            startScan2 = (byte)(startScanNum[0] + startScanNum[1] - 1);
        }


        /// <summary>
        /// 通过显示刷新率和一个数据组数据输出时间计算理论最大多重亮度数据值
        /// </summary>
        /// <param name="refNumPerVs">显示刷新率</param>
        /// <param name="brightGclkNumPerScan">实际最大多重亮度数据值</param>
        /// <param name="scanSequece">扫描效果参数</param>
        /// <returns>理论上计算出来的最大多重亮度数据值</returns>
        public static int GetMaxGammaValue(int refNumPerVs, int gclkNumPerScan, float brightPercent)
        {
            // Frame clock count = refreshes per frame times GCLKs per scan, scaled below by the
            // bright percentage.
            int scanFrameClkNum = refNumPerVs * gclkNumPerScan;//一帧总数从此来
            // The test reads the truncated integer part, so only values of 2 or more, or −1 or
            // less, are replaced by 1. Example: 60 refreshes, 260 GCLKs and 0.8 give
            // (int)(15600*0.8)=12480.
            if ((int)brightPercent > 1 || (int)brightPercent < 0)
            {
                brightPercent = 1;
            }
            return (int)(scanFrameClkNum * brightPercent);
        }


        /// <summary>
        /// 通过亮度值及GCLK_PER_SCAN计算亮度比例
        /// </summary>
        /// <param name="refNumPerVs">GCLK/ +REF  </param>
        /// <param name="gclkNumPerScan">GCLK/ PER SCAN </param>
        /// <param name="maxGammaValue">最大亮度值 </param>
        /// <returns>亮度显示比例 </returns>
        public static float GetBrightPrecent(int refNumPerVs, int gclkNumPerScan, int maxGammaValue)
        {
            // Inverse of the percentage scaling: maxGammaValue divided by the frame clock count,
            // capped at 1. Example: 12480 of 15600 gives 0.8.
            int scanFrameClkNum = refNumPerVs * gclkNumPerScan;//一帧总数从此来

            if (maxGammaValue > scanFrameClkNum)
            {
                maxGammaValue = scanFrameClkNum;
            }

            float brightPercent = ((float)maxGammaValue / (float)scanFrameClkNum);

            return brightPercent;
        }


        /// <summary>
        /// 通过显示刷新率和一个数据组数据输出时间计算理论最大多重亮度数据值
        /// </summary>
        /// <param name="refNumPerVs">GCLK/ +REF </param>
        /// <param name="scanSequece">扫描效果参数</param>
        /// <param name="brightPercent">亮度显示比例</param>         
        /// <param name="brightGclkPerScan">实际GCLK数量</param>
        /// <returns></returns>
        public static int GetMaxGammaValue(ChipType chipType, int refNumPerVs, int gclkNumPerScan, float brightPercent)
        {
            // Only ICN2053 and ICN2050 apply the percentage, with the same integer-part test.
            // Every other chip gets the full frame count.
            int scanFrameClkNum = refNumPerVs * gclkNumPerScan;//一帧总数从此来

            if (chipType == ChipType.Chip_ICN2053 || chipType == ChipType.Chip_ICN2050)
            {
                if ((int)brightPercent > 1 || (int)brightPercent < 0)
                {
                    brightPercent = 1;
                }
                return (int)(scanFrameClkNum * brightPercent);
            }
            return scanFrameClkNum;
        }


        /// <summary>
        /// 通过显示刷新率和一个数据组数据输出时间计算最大多重亮度数据值
        /// </summary>
        /// <param name="refNumPerVs">显示刷新率</param>
        /// <param name="moduleBrightPercent">模组亮度比例</param>
        /// <returns>最大多重亮度数据值</returns>
        public static int GetMaxGammaValue(int refNumPerVs, int gclkNumPerScan)
        {
            // A count below 10 is replaced with 128 before the 10-clock overhead is removed.
            // Example: 60 refreshes with 138 GCLKs give 60*128=7680.
            if (gclkNumPerScan < 10)
            {
                gclkNumPerScan = 128;
            }

            return refNumPerVs * (gclkNumPerScan - 10);
        }


        /// <summary>
        /// 通过显示刷新率和一个数据组数据输出时间计算最大多重亮度数据值
        /// </summary>
        /// <param name="refNumPerVs">GCLK/ +REF</param>
        /// <param name="gclkNumPerScan">INE/PER SCAN</param>
        /// <returns>最大多重亮度数据值</returns>
        public static int GetMaxGammaValue(ChipType chipType, int refNumPerVs, int gclkNumPerScan)
        {
            // The listed ICN and ICND chips drop the 10-clock overhead added by
            // GetGclkInfoByPartNumPerRef, but only when the count exceeds 10. Other chips use the
            // count as is.
            if (chipType == ChipType.Chip_ICN2053
                || chipType == ChipType.Chip_ICN2050
                || chipType == ChipType.Chip_ICND2153
                || chipType == ChipType.Chip_ICND2150
                || chipType == ChipType.Chip_ICND2163
                || chipType == ChipType.Chip_ICND2055
                || chipType == ChipType.Chip_ICN2065
                || chipType == ChipType.Chip_ICND2200)
            {
                if (gclkNumPerScan > 10)
                {
                    gclkNumPerScan -= 10;
                }
            }

            return refNumPerVs * gclkNumPerScan;
        }


        /// <summary>
        /// 根据对应的亮度曲线表，计算最大亮度值
        /// </summary>
        /// <param name="refNumPerVs">显示刷新率</param>
        /// <param name="moduleBrightPercent">模组亮度比例</param>
        /// <returns>亮度显示比例</returns>
        public static float GetBrightPrecent(int refNumPerVs, byte[] gammaTable)
        {
            // A missing table means full brightness.
            int maxGamma = 65535;
            if (gammaTable == null)
            {
                return 1;
            }
            try
            {
                // The table is read as 16-bit values, low byte first. An odd length or an empty
                // table throws inside the try and ends in the catch, which returns 1.
                int[] gamma = new int[gammaTable.Length / 2];
                for (int i = 0, j = 0; i < gammaTable.Length; i++, j++)
                {
                    gamma[j] = (gammaTable[i + 1] << 8) | gammaTable[i];
                    i++;
                }
                maxGamma = gamma.Max();
                // Peak gamma times 512 over refreshes, as a share of 65535. Example: peak 32768
                // with RefNumPerVs 512 gives about 0.5. Only results of 2 or more are clipped to 1
                // by the integer-part test.
                float brightPrecent = (maxGamma * 512.0f / refNumPerVs) / 65535f;
                if ((int)brightPrecent > 1)
                {
                    brightPrecent = 1;
                }

                return brightPrecent;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return 1;
            }
        }


        /// <summary>
        /// 获取屏幕的最大亮度显示值
        /// </summary>
        /// <param name="scanBoardProp">框体属性</param>
        /// <returns>最大亮度显示值</returns>
        public static int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Without a board the full 16-bit range is used.
            if (scanBoardProp == null)
            {
                return 65535;
            }

            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                // ICND2055 and ICN2065 use the board's dedicated GCLK count, with no overhead
                // subtracted.
                return scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumFor2055;
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2153
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2150
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163
                || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                // The other ICN/ICND chips subtract the 10-clock overhead from GclkNumPerScan.
                return scanBoardProp.RefNumPerVs * (scanBoardProp.GclkNumPerScan - 10);
            }
            else
            {
                return 65535;
            }
        }


        /// <summary>
        /// 计算黑缺非校正门限值
        /// </summary>  
        /// <param name="minOE"></param>
        /// <param name="grayDepth"></param>
        /// <param name="factor"></param>
        /// <param name="maxOEThreshold"></param>
        /// <param name="minOEThreshold"></param>
        /// <returns>黑缺非校正门限值</returns> 
        public static ushort CaculateNoCorrectionThresholdNew(bool IsIsPWMChip, int minOE, int grayDepth, int factor, float maxOEThreshold, float minOEThreshold)
        {
            // Same formula as CaculateNoCorrectionThreshold, with the PWM decision passed in
            // rather than looked up from a chip type.
            ushort result = (ushort)(factor * Math.Pow(2, 2));
            int refMin = 100;  //设置最大倍频的倍数
            if (IsIsPWMChip == false)
            {
                refMin = minOE;
                if (refMin >= (int)maxOEThreshold)
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)));
                }
                else if (refMin >= (int)minOEThreshold)
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)) * (maxOEThreshold / refMin));
                }
                else
                {
                    result = (ushort)(factor * Math.Pow(2, (16 - grayDepth)) * (maxOEThreshold / minOEThreshold));
                }
            }
            return result;
        }

        #region IR区域相关


        //////////////////////////////////IR相关/////////////////////////////////



        /// <summary>
        /// 根据指定的需求计算曼哈顿端口编号
        /// </summary>
        /// <param name="irCabinetProp">框体属性</param>
        /// <param name="logicalGroupNum">逻辑组数</param>
        /// <returns>曼哈顿端口</returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfo(IrRegularCabinetProperty irCabinetProp, int logicalGroupNum)
        {
            // Missing modules or group data give a one-byte zero array rather than null; null is
            // kept for exceptions.
            if (irCabinetProp == null || irCabinetProp.ModuleListInCabinet == null ||
                irCabinetProp.ModuleListInCabinet.Count == 0 || irCabinetProp.ModuleListInCabinet[0].GroupInfoInCabinet == null || irCabinetProp.ModuleListInCabinet[0].GroupInfoInCabinet.Count == 0)
            {
                return new byte[1];
            }
            List<ModuleInfoInIrRegularCabinet> moduleInfoInCabinetList = new List<ModuleInfoInIrRegularCabinet>();
            try
            {
                #region 第一步
                // Each data group of each module becomes its own entry, placed at the module's
                // cabinet position shifted by the group's start offset along Y (horizontal data)
                // or X (vertical). StartPositionOfDataGroup must have an entry for each group
                // index j.
                for (int i = 0; i < irCabinetProp.ModuleListInCabinet.Count; i++)
                {
                    for (int j = 0; j < irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        List<ModuleDataGroupInCabinet> subGroupInfo = new List<ModuleDataGroupInCabinet>();
                        ModuleDataGroupInCabinet subGroup = new ModuleDataGroupInCabinet
                        {
                            connectIndex = irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex,
                            groupIndex = irCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex,
                            XInCabinet = irCabinetProp.ModuleListInCabinet[i].XInCabinet,
                            YInCabinet = irCabinetProp.ModuleListInCabinet[i].YInCabinet,
                        };
                        if (irCabinetProp.ModuleListInCabinet[i].ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                        {
                            subGroup.YInCabinet += irCabinetProp.ModuleListInCabinet[i].ModuleProperty.StartPositionOfDataGroup[j];
                        }
                        else
                        {
                            subGroup.XInCabinet += irCabinetProp.ModuleListInCabinet[i].ModuleProperty.StartPositionOfDataGroup[j];
                        }
                        subGroupInfo.Add(subGroup);
                        ModuleInfoInIrRegularCabinet moduleInfo = new ModuleInfoInIrRegularCabinet
                        {
                            GroupInfoInCabinet = subGroupInfo,
                            ModuleProperty = irCabinetProp.ModuleListInCabinet[i].ModuleProperty,
                            PixelColInCabinet = irCabinetProp.ModuleListInCabinet[i].PixelColInCabinet,
                            PixelRowInCabinet = irCabinetProp.ModuleListInCabinet[i].PixelRowInCabinet,
                            XInCabinet = subGroup.XInCabinet,
                            YInCabinet = subGroup.YInCabinet,
                        };
                        moduleInfoInCabinetList.Add(moduleInfo);
                    }
                }
                #endregion

                #region 按照Y排序
                // Exchange sort by Y, ascending. Entries with equal Y may change their relative
                // order.
                for (int i = 0; i < moduleInfoInCabinetList.Count; i++)
                {
                    for (int j = i + 1; j < moduleInfoInCabinetList.Count; j++)
                    {
                        if (moduleInfoInCabinetList[j].YInCabinet < moduleInfoInCabinetList[i].YInCabinet)
                        {
                            ModuleInfoInIrRegularCabinet tmp = moduleInfoInCabinetList[j];
                            moduleInfoInCabinetList[j] = moduleInfoInCabinetList[i];
                            moduleInfoInCabinetList[i] = tmp;
                        }
                    }
                }
                #endregion

                #region 按照X排序
                int recordi = 0;
                int recordj = 0;
                // Each run of equal Y is then sorted by X. A run ends where the next Y is larger
                // or at the end of the list. Example: Y values [0,0,5,5] sort indices 0–1, then
                // 2–3. Because the list is already sorted by Y, the result reads top to bottom,
                // left to right.
                for (int i = 0; i < moduleInfoInCabinetList.Count - 1; i++)
                {
                    if (moduleInfoInCabinetList[i + 1].YInCabinet > moduleInfoInCabinetList[i].YInCabinet || i == moduleInfoInCabinetList.Count - 2)
                    {
                        recordi = moduleInfoInCabinetList[i + 1].YInCabinet > moduleInfoInCabinetList[i].YInCabinet ? i : i + 1;
                        for (int j = recordj; j < recordi + 1; j++)
                        {
                            for (int k = j; k < recordi + 1; k++)
                            {
                                if (moduleInfoInCabinetList[k].XInCabinet < moduleInfoInCabinetList[j].XInCabinet)
                                {
                                    ModuleInfoInIrRegularCabinet tmp = moduleInfoInCabinetList[k];
                                    moduleInfoInCabinetList[k] = moduleInfoInCabinetList[j];
                                    moduleInfoInCabinetList[j] = tmp;
                                }
                            }
                        }
                        i = recordi;
                        recordj = recordi + 1;
                    }
                }
                #endregion

                #region 第三步
                // Collects distinct group indices in that reading order; the first entry's group
                // seeds the list. A groupIndex of −1 becomes 255 through the byte cast.
                List<byte> groupIndexInList = new List<byte>();
                groupIndexInList.Add((byte)moduleInfoInCabinetList[0].GroupInfoInCabinet[0].groupIndex);

                for (int i = 0; i < moduleInfoInCabinetList.Count; i++)
                {

                    for (int j = 0; j < moduleInfoInCabinetList[i].GroupInfoInCabinet.Count; j++)
                    {
                        if (!groupIndexInList.Contains((byte)moduleInfoInCabinetList[i].GroupInfoInCabinet[j].groupIndex))
                        {
                            groupIndexInList.Add((byte)moduleInfoInCabinetList[i].GroupInfoInCabinet[j].groupIndex);
                        }
                    }
                }

                List<byte> irGroupIndex = new List<byte>();

                // For each physical group number below both the largest index seen plus one and
                // PhysicalDataGroupNum, the output is its position in reading order, or 0xFF if no
                // module uses it. Example: reading order [2,0,1] gives [1,2,0].
                int maxGroupIndex = groupIndexInList.Max() + 1;

                int lastIndex = Math.Min(maxGroupIndex, irCabinetProp.PhysicalDataGroupNum);

                for (int i = 0; i < lastIndex; i++)
                {
                    if (groupIndexInList.Contains((byte)i))
                    {
                        irGroupIndex.Add((byte)groupIndexInList.IndexOf((byte)i));
                    }
                    else
                    {
                        //未用的以0xFF表示
                        irGroupIndex.Add(byte.MaxValue);
                    }
                }

                //末尾加上无效组
                if (logicalGroupNum > lastIndex)
                {
                    // Pads with 0xFF up to logicalGroupNum; [1,2,0] with 4 logical groups becomes
                    // [1,2,0,255].
                    for (int i = lastIndex; i < logicalGroupNum; i++)
                    {
                        irGroupIndex.Add(byte.MaxValue);
                    }
                }
                return irGroupIndex.ToArray();
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is logged and null is returned.
                SystemLogCtrl.Error(ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// 根据指定的需求计算曼哈顿端口编号
        /// </summary>
        /// <param name="irCabinetProp">框体属性</param>
        /// <param name="logicalGroupNum">逻辑组数</param>
        /// <returns>曼哈顿端口</returns>
        public static byte[] GetIrCabinetGroupDataOutputOnfo(ScanBoardProperty scanBoard)
        {
            // Irregular cabinets with connect type are computed from a clone of IrCabinetProp and
            // the board's logical group count.
            if (scanBoard.IsIrRegular && scanBoard.CommonIrCabinetMode == CommonIrCabinetType.CommonIrWithConnectType)
            {
                return GetIrCabinetGroupDataOutputOnfo((IrRegularCabinetProperty)scanBoard.IrCabinetProp.Clone(), scanBoard.LogicalDataGroupNum);
            }
            else if (scanBoard.CommonIrCabinetMode == CommonIrCabinetType.NormalIrCabinet || scanBoard.CommonIrCabinetMode == CommonIrCabinetType.CommonConfIrCabinet)
            {
                // Normal and common-config cabinets return the swap table when swapping is on,
                // otherwise the identity order 0 to N−1. Other modes give null.
                if (scanBoard.GroupSwapEnable == true)
                {
                    return scanBoard.GroupSwapInfo;
                }
                else
                {
                    byte[] result = new byte[scanBoard.LogicalDataGroupNum];
                    for (int i = 0; i < scanBoard.LogicalDataGroupNum; i++)
                    {
                        result[i] = (byte)i;
                    }
                    return result;
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据框体属性获取物理组数
        /// </summary>
        /// <param name="scanBoardProp">框体属性</param>
        /// <returns>物力组数</returns>
        public static bool GetRealPhysicalGroup(out List<byte> data, ScanBoardProperty scanBoardProp)
        {
            // data stays empty, and true is returned, for boards that are not irregular.
            data = new List<byte>();

            Dictionary<int, int> existGroupDic = new Dictionary<int, int>();

            try
            {
                if (scanBoardProp.IsIrRegular == true)
                {
                    if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonConfIrCabinet || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.NormalIrCabinet)
                    {
                        // These irregular modes report every logical group from 0 to N−1.
                        for (int i = 0; i < scanBoardProp.LogicalDataGroupNum; i++)
                        {
                            data.Add((byte)i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                        {
                            for (int j = 0; j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                            {
                                // Unassigned groups (−1) are skipped, and each remaining index is
                                // kept once.
                                if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == -1)
                                {
                                    continue;
                                }
                                int groupNumber = scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                                if (!existGroupDic.ContainsKey(groupNumber))
                                {
                                    existGroupDic.Add(groupNumber, groupNumber);
                                }
                            }
                        }

                        // The order follows Dictionary enumeration, which the library does not
                        // specify, so callers should not rely on any order.
                        foreach (var v in existGroupDic)
                        {
                            data.Add((byte)v.Value);
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Any exception gives false, and data may already hold some entries.
                return false;
            }
        }


        /// <summary>
        /// 计算网口是否可用为显示屏发送数据
        /// </summary>
        public enum ScrNetPortValidType
        {
            /// <summary>
            /// Results of CheckNetPortForScrCfg. SenderUsedAsRedu means the sender is a redundancy
            /// slave without also being that entry's master. PortInUsed means the asked port is
            /// that entry's slave port.
            /// </summary>
            Valid = 0,              //有效
            SenderUsedAsRedu = 1,   //发送卡被用作冗余发送卡
            PortInUsed = 2          //网口已经被占用
        }
        #endregion

        /// <summary>
        /// 计算网口是否可用为显示屏发送数据
        /// </summary>
        public enum ReduNetPortValidType
        {
            /// <summary>
            /// Results of CheckNetPortForReduCfg. SenderUsedAsScr is returned when the slave sender
            /// already drives a screen port and is not the master sender.
            /// </summary>
            Valid = 0,      //有效
            SenderUsedAsScr = 1,   //发送卡被用作冗余发送卡
            PortInUsed = 2,   //网口已经被占用
        }

        /// <summary>
        /// DataGroup的连接信息
        /// </summary>
        private class ModuleDataGroupInCabinet : ICopy, ICloneable
        {
            /// <summary>
            /// Position and indices of one data group inside an irregular cabinet; groupIndex −1
            /// marks it unassigned.
            /// </summary>
            public byte connectIndex;
            public int XInCabinet = 0;
            public int YInCabinet = 0;
            public int groupIndex = -1;

            public object Clone()
            {
                // Clone returns null only if CopyTo rejects the target, which a fresh instance of
                // this type never does.
                ModuleDataGroupInCabinet clone = new ModuleDataGroupInCabinet();
                if (CopyTo(clone) == false)
                {
                    return null;
                }
                return clone;
            }

            public bool CopyTo(object obj)
            {
                // Copies all four fields onto another instance. A null target or a target of
                // another type gives false, with nothing changed.
                if (obj == null)
                {
                    return false;
                }
                if (!(obj is ModuleDataGroupInCabinet))
                {
                    return false;
                }

                ModuleDataGroupInCabinet instance = (ModuleDataGroupInCabinet)obj;

                instance.connectIndex = connectIndex;
                instance.groupIndex = groupIndex;
                instance.XInCabinet = XInCabinet;
                instance.YInCabinet = YInCabinet;

                return true;
            }
        }


        /// <summary>
        /// 每个Module的连接信息
        /// </summary>
        private class ModuleInfoInIrRegularCabinet : ICopy, ICloneable
        {
            /// <summary>
            /// Module entry used for cabinet sorting. GetIrCabinetGroupDataOutputOnfo creates each
            /// one with a single group in this list.
            /// </summary>
            public List<ModuleDataGroupInCabinet> GroupInfoInCabinet = new List<ModuleDataGroupInCabinet>();
            public LEDModuleProperty ModuleProperty;
            public int XInCabinet = 0;
            public int YInCabinet = 0;
            public int PixelColInCabinet = 0;
            public int PixelRowInCabinet = 0;
            public object Clone()
            {
                ModuleInfoInIrRegularCabinet clone = new ModuleInfoInIrRegularCabinet();
                if (CopyTo(clone) == false)
                {
                    return null;
                }
                return clone;
            }

            public bool CopyTo(object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                if (!(obj is ModuleInfoInIrRegularCabinet))
                {
                    return false;
                }
                ModuleInfoInIrRegularCabinet instance = (ModuleInfoInIrRegularCabinet)obj;
                // Deep copy: the module property is cloned, so a null ModuleProperty throws, and
                // each group entry is cloned into the cleared target list.
                instance.ModuleProperty = (LEDModuleProperty)ModuleProperty.Clone();
                instance.XInCabinet = XInCabinet;
                instance.YInCabinet = YInCabinet;
                instance.PixelColInCabinet = PixelColInCabinet;
                instance.PixelRowInCabinet = PixelRowInCabinet;
                instance.GroupInfoInCabinet.Clear();
                for (int i = 0; i < GroupInfoInCabinet.Count; i++)
                {
                    instance.GroupInfoInCabinet.Add((ModuleDataGroupInCabinet)GroupInfoInCabinet[i].Clone());
                }
                return true;
            }
        }
    }
}
