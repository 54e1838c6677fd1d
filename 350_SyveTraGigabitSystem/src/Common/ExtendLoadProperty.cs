/*
 * Builds the extended-load buffer: 2048 bytes split into four 512-byte blocks, one per rotation of
 * 0, 90, 180 and 270 degrees. GetExtendLoadData takes pixel rectangles for each data-group segment
 * from one of two sources: an irregular cabinet's module list, or the regular scan-board geometry
 * divided by door count. For each angle it merges segments that share a group index and rotates
 * them inside the cabinet box. It then checks that they form a full grid and serialises row count,
 * column count and heights with DataGroupLayoutRotationResult.ToArray. GetGroupSwapExtendLoadData
 * skips the analysis and fills a uniform grid from sizes the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Common
{
    // @brief 扩展带载属性类
    public class ExtendLoadProperty
    {
        /// <summary>
        ///     单个旋转角扩带载数据块长度
        /// </summary>
        private const int ExtendLoadRotationBlockLength = 512;

        /// <summary>
        ///     四个旋转角扩带载数据总长度
        /// </summary>
        private const int ExtendLoadCabinetTotalBytes = 2048;

        /// <summary>
        ///     扩带载布局旋转计算结果(四旋转角共用同一结构，含网格字段)
        /// </summary>
        [Serializable]
        public class DataGroupLayoutRotationResult
        {
            /// <summary>
            ///     旋转角 0、90、180、270
            /// </summary>
            public int RotationDegrees { get; set; }

            /// <summary>
            ///     是否为有效布局(布局为有效布局方可下发扩带载)
            /// </summary>
            public bool IsValid { get; set; }

            /// <summary>
            ///     无效原因
            /// </summary>
            public string InvalidReason { get; set; }

            /// <summary>
            ///     扩帯载行高
            /// </summary>
            public int MaxGroupHeight { get; set; }

            /// <summary>
            ///     行数
            /// </summary>
            public int RowCount { get; set; }

            /// <summary>
            ///     列数
            /// </summary>
            public int ColCount { get; set; }

            /// <summary>
            ///     每行高度
            /// </summary>
            public List<int> RowHeightsTopToBottom { get; set; }

            /// <summary>
            ///     排序下来的数据组索引
            /// </summary>
            public List<int> SortedGroupIndices { get; set; }

            /// <summary>
            ///     构造函数
            /// </summary>
            public DataGroupLayoutRotationResult()
            {
                // Both lists start empty rather than null. This includes results built by
                // InvalidDataGroupLayoutRotationResult through an object initializer, so ToArray's
                // null branch is only reached if a caller assigns null.
                RowHeightsTopToBottom = new List<int>();
                SortedGroupIndices = new List<int>();
            }

            /// <summary>
            ///     数组化扩带载分析数据
            ///     [0] : 头帧为 0x05    
            ///     [1] : 为0x05有效，否则无效
            ///     [2] : 列数
            ///     [3] : 行数
            ///     [4] : 扩带载行高低8bit      
            ///     [5] : 扩帯载行高高8bit
            ///     [6] : 行    0
            ///           行高低8bit
            ///           行高高8bit
            ///     [8] : 行    1
            ///           行高低8bit
            ///           行高高8bit
            ///           ..........
            ///
            /// </summary>
            /// <returns>返回结构化扩带载分析数据</returns>
            public byte[] ToArray()
            {
                // The block starts zeroed and byte 0 is always 0x05, so an invalid or empty result
                // still produces a 512-byte block with only the header set.
                byte[] data = new byte[ExtendLoadRotationBlockLength];
                data[0] = 0x05;
                // With no height list there is nothing to serialise, so byte 1 stays 0 and the
                // block reads as invalid.
                if (null == RowHeightsTopToBottom)
                {
                    return data;
                }

                // Only a valid layout sets byte 1 to 0x05; an invalid layout leaves bytes 1 to 511
                // at zero.
                if (IsValid)
                {
                    data[1] = 0x05;
                    // The casts keep only the low 8 bits, so a column or row count above 255 wraps
                    // (256 becomes 0).
                    data[2] = (byte)ColCount;
                    data[3] = (byte)RowCount;
                    // The height is stored little-endian: 300 (0x012C) is written as 0x2C in byte
                    // 4 and 0x01 in byte 5.
                    data[4] = (byte)(MaxGroupHeight & 0xFF);
                    data[5] = (byte)((MaxGroupHeight >> 8) & 0xFF);
                    // Header bytes 0 to 5 leave 506 bytes, and 253 two-byte entries fill them
                    // exactly (6 + 2 × 253 = 512). Any heights past the 253rd are dropped.
                    const int maxRowHeightEntries = 253;
                    int rowHeightCountToWrite = Math.Min(maxRowHeightEntries, RowHeightsTopToBottom.Count);
                    for (int i = 0; i < rowHeightCountToWrite; i++)
                    {
                        // Entry i is little-endian at offsets 6 + 2i and 7 + 2i: entry 0 uses
                        // bytes 6 and 7, and entry 1 uses bytes 8 and 9.
                        data[6 + 2 * i + 0] = (byte)((RowHeightsTopToBottom[i] >> 0) & 0xFF);
                        data[6 + 2 * i + 1] = (byte)((RowHeightsTopToBottom[i] >> 8) & 0xFF);
                    }
                }

                return data;
            }
        }

        /// <summary>
        /// 三开/四开时按物理数据组数修正各旋转角的行列数与行高，并置为有效布局。
        /// </summary>
        private static void ApplyPhysicalDataGroupNumForMultiDoor(
            ScanBoardProperty scan,
            int doorCount,
            DataGroupLayoutRotationResult res)
        {
            // A zero or negative physical group count leaves the analysed result exactly as it
            // was.
            int phys = scan.PhysicalDataGroupNum;
            if (phys <= 0) return;

            // The module's DataGroup is a divisor below, so a missing module or a non-positive
            // group count also leaves the result untouched.
            LEDModuleProperty led = scan.StandardLedModuleProp;
            if (led == null || led.DataGroup <= 0) return;

            int cabRows, cabCols, unitRow, unitCol;
            // For horizontal cascade, the door count sets the cabinet rows and phys / doorCount
            // sets the columns; vertical cascade swaps them. For example, phys 12 and 3 doors
            // gives 3 rows × 4 columns horizontally, or 4 rows × 3 columns vertically.
            if (scan.ModCascadeType == ModuleCascadeDiretion.MCD_HORISONTAL_SERPENT
                || scan.ModCascadeType == ModuleCascadeDiretion.MCD_HORISONTAL_PARALL)
            {
                unitRow = led.ModulePixelRows / led.DataGroup;
                unitCol = scan.Width / doorCount;
                cabRows = doorCount;
                cabCols = phys / doorCount;
            }
            else
            {
                unitRow = scan.Height / doorCount;
                unitCol = led.ModulePixelCols / led.DataGroup;
                cabCols = doorCount;
                cabRows = phys / doorCount;
            }

            // At 0 and 180 degrees RowCount takes cabCols and ColCount takes cabRows; 90 and 270
            // assign them the other way round.
            bool transposedForRotation = (res.RotationDegrees == 90 || res.RotationDegrees == 270);
            res.RowCount = transposedForRotation ? cabRows : cabCols;
            res.ColCount = transposedForRotation ? cabCols : cabRows;

            // The unit size is only a fallback height. If it is not positive, the method returns
            // with the new row and column counts but leaves heights, IsValid and InvalidReason as
            // they were.
            int unitForRotated = transposedForRotation ? unitCol : unitRow;
            if (unitForRotated <= 0) return;

            // The fill height is the larger of the analysed MaxGroupHeight (or the unit size when
            // that is 0) and the tallest existing entry. A failed analysis has MaxGroupHeight 0
            // and an empty list, so it falls back to the unit size.
            int rowHeightForUnit = (res.MaxGroupHeight > 0) ? res.MaxGroupHeight : unitForRotated;
            if (res.RowHeightsTopToBottom != null && res.RowHeightsTopToBottom.Count > 0)
                rowHeightForUnit = Math.Max(rowHeightForUnit, res.RowHeightsTopToBottom.Max());

            // The list is padded with the fill height or trimmed to exactly phys entries. For
            // example, an empty list with phys 12 and unit 16 becomes twelve entries of 16.
            // Padding extends the result's own list; trimming replaces it with a copy.
            var heights = res.RowHeightsTopToBottom ?? new List<int>();
            while (heights.Count < phys)
                heights.Add(rowHeightForUnit);
            if (heights.Count > phys)
                heights = heights.GetRange(0, phys);
            res.RowHeightsTopToBottom = heights;

            // The result is forced valid here, even when the grid analysis for this angle had
            // failed, because the physical group count now defines the layout.
            res.MaxGroupHeight = heights.Max();
            res.IsValid = true;
            res.InvalidReason = null;
        }

        /// <summary>
        /// The result carries only the angle, the flag and the reason; its lists are empty, so
        /// ToArray writes just the 0x05 header.
        /// </summary>
        private static DataGroupLayoutRotationResult InvalidDataGroupLayoutRotationResult(int rotationDegrees, string reason)
        {
            return new DataGroupLayoutRotationResult
            {
                RotationDegrees = rotationDegrees,
                IsValid = false,
                InvalidReason = reason
            };
        }

        /// <summary>
        ///     旋转角对应的扩带载数据块偏移
        /// </summary>
        private static int GetRotationBlockOffset(int rotationDegrees)
        {
            // The angles map to offsets 90 → 512, 180 → 1024 and 270 → 1536. Zero and any angle
            // not listed fall to offset 0 and would overwrite the 0-degree block.
            switch (rotationDegrees)
            {
                case 90:
                    return ExtendLoadRotationBlockLength;
                case 180:
                    return 2 * ExtendLoadRotationBlockLength;
                case 270:
                    return 3 * ExtendLoadRotationBlockLength;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 从箱体内任意模块取 DataDirectType。默认返回 255 不参与简单抽行修正。
        /// </summary>
        private static DataDirectionType GetIrCabinetModuleDataDirectType(IrRegularCabinetProperty cabinet)
        {
            // The first module whose direction is not the 255 sentinel decides for the whole
            // cabinet. A null cabinet, a null module list, or all-sentinel modules return 255, and
            // the caller treats that as "no correction".
            if (cabinet?.ModuleListInCabinet == null)
                return (DataDirectionType)255;
            foreach (var mic in cabinet.ModuleListInCabinet)
            {
                if (mic?.ModuleProperty != null && (int)mic.ModuleProperty.DataDirectType != 255)
                    return mic.ModuleProperty.DataDirectType;
            }
            return (DataDirectionType)255;
        }

        /// <summary>
        /// 简单抽行(PumpModel==1 且 pumpGroupsLines 非空)：将被抽掉的行/列从数据组片段中剔除。
        /// 横向数据按抽行 Y 坐标减少片段高度；竖向数据(DataDirectType==1)按抽行 X 坐标减少片段宽度。
        /// </summary>
        private static bool TryApplySimplePumpToPartRects(
            IrRegularCabinetProperty cabinet,
            List<DataGroupPartRect> parts,
            out string error)
        {
            // Returning true with no error means "nothing to do"; the parts are left unchanged.
            // Only false aborts the analysis for this angle.
            error = null;
            if (cabinet == null || parts == null || parts.Count == 0)
                return true;

            // Only pump model 1 is corrected here; model 2 is rejected earlier for every angle in
            // AnalyzeDataGroupCabinetLayoutForAllRotations.
            if (cabinet.PumpModel != 1)
                return true;

            byte[] ps = cabinet.pumpGroupsLines;
            if (ps == null || ps.Length < 2)
                return true;
            // Coordinates come in byte pairs, so an odd length cannot be parsed and fails the
            // whole angle.
            if ((ps.Length & 1) != 0)
            {
                error = "简单抽行 pumpGroupsLines 长度应为偶数（每行坐标 2 字节）";
                return false;
            }

            // Each pair is a big-endian 16-bit coordinate: bytes 0x01, 0x02 give 258. The set
            // drops repeated coordinates, so a removed line is counted only once per part.
            var pumpCoords = new HashSet<int>();
            for (int i = 0; i + 1 < ps.Length; i += 2)
                pumpCoords.Add((int)(((uint)ps[i] << 8) | ps[i + 1]));
            if (pumpCoords.Count == 0)
                return true;

            // Any direction other than Horizontal or Vertical, including the 255 sentinel, skips
            // the correction and still reports success.
            DataDirectionType dd = GetIrCabinetModuleDataDirectType(cabinet);
            if (dd != DataDirectionType.Horizontal && dd != DataDirectionType.Vertical)
                return true;

            for (int pi = 0; pi < parts.Count; pi++)
            {
                DataGroupPartRect p = parts[pi];
                int removed = 0;
                if (dd == DataDirectionType.Horizontal)
                {
                    // Pump Y values inside the half-open span [Y, Y+H) are counted. For a part
                    // with Y=16 and H=16, the coordinates {18, 20, 40} remove 2 lines, giving
                    // H=14. The part's Y is not moved, and later parts are not shifted up.
                    foreach (int py in pumpCoords)
                    {
                        if (p.Y <= py && py < p.Y + p.H)
                            removed++;
                    }
                    int newH = p.H - removed;
                    if (newH <= 0)
                    {
                        error = string.Format("简单抽行后数据组 {0} 片段(connect={1}) 高度无效(h={2})", p.GroupIndex, p.ConnectIndex, newH);
                        return false;
                    }
                    p.H = newH;
                }
                else
                {
                    // This is the vertical counterpart: pump X values in [X, X+W) shrink the
                    // width, and X stays fixed.
                    foreach (int px in pumpCoords)
                    {
                        if (p.X <= px && px < p.X + p.W)
                            removed++;
                    }
                    int newW = p.W - removed;
                    if (newW <= 0)
                    {
                        error = string.Format("简单抽行后数据组 {0} 片段(connect={1}) 宽度无效(w={2})", p.GroupIndex, p.ConnectIndex, newW);
                        return false;
                    }
                    p.W = newW;
                }
                // DataGroupPartRect is a struct, so the edited copy must be written back into the
                // list or the change is lost.
                parts[pi] = p;
            }

            return true;
        }

        /// <summary>
        /// 简单抽行：箱体外接矩形应等于抽行后片段的包络，否则解析会误报箱体宽高无效。
        /// </summary>
        private static void ApplySimplePumpCabinetSize(
            IrRegularCabinetProperty cabinet,
            int minCabX,
            int minCabY,
            ref int cabW,
            ref int cabH,
            List<DataGroupPartRect> parts)
        {
            // Runs only for pump model 1 with at least one part. Otherwise cabW and cabH keep the
            // module bounding-box values from GetCabinetBounds.
            if (cabinet == null || cabinet.PumpModel != 1 || parts == null || parts.Count == 0)
                return;
            int maxR = int.MinValue;
            int maxB = int.MinValue;
            foreach (DataGroupPartRect p in parts)
            {
                maxR = Math.Max(maxR, p.X + p.W);
                maxB = Math.Max(maxB, p.Y + p.H);
            }
            // The new size runs from the original top-left corner to the furthest right and bottom
            // edges of the shrunk parts, and is never below 1. For example, minCabX 0 with a
            // rightmost edge of 60 gives cabW 60.
            cabW = Math.Max(1, maxR - minCabX);
            cabH = Math.Max(1, maxB - minCabY);
        }

        /// <summary>
        ///     分析异型带载布局旋转结果
        /// </summary>
        private static DataGroupLayoutRotationResult TryAnalyzeDataGroupLayoutForRotation(IrRegularCabinetProperty cabinet, int rotationDegrees)
        {
            // Runs once per angle and rebuilds the parts from scratch each time, so the pump
            // correction never accumulates across angles.
            if (cabinet == null || cabinet.ModuleListInCabinet == null || cabinet.ModuleListInCabinet.Count == 0)
            {
                return InvalidDataGroupLayoutRotationResult(
                    rotationDegrees,
                    cabinet == null ? "箱体参数为空" : "灯板列表为空");
            }

            // The cabinet box is the union of all module rectangles; the checks above guarantee
            // GetCabinetBounds has at least one module to read.
            GetCabinetBounds(cabinet, out int minCabX, out int minCabY, out int cabW, out int cabH);
            if (cabW <= 0 || cabH <= 0)
            {
                return InvalidDataGroupLayoutRotationResult(rotationDegrees, "箱体宽高无效");
            }

            if (!TryBuildDataGroupPartRects(cabinet, out List<DataGroupPartRect> parts, out string error))
            {
                return InvalidDataGroupLayoutRotationResult(rotationDegrees, error);
            }

            // The pump correction must come before ApplySimplePumpCabinetSize, because the new
            // cabinet size is the envelope of the already shrunk parts.
            if (!TryApplySimplePumpToPartRects(cabinet, parts, out error))
            {
                return InvalidDataGroupLayoutRotationResult(rotationDegrees, error);
            }

            ApplySimplePumpCabinetSize(cabinet, minCabX, minCabY, ref cabW, ref cabH, parts);
            if (cabW <= 0 || cabH <= 0)
            {
                return InvalidDataGroupLayoutRotationResult(rotationDegrees, "简单抽行后箱体有效宽高无效");
            }

            // The cabinet's min corner is passed on so that part coordinates can be made relative
            // to the box before rotating.
            return TryAnalyzeDataGroupLayoutFromParts(parts, minCabX, minCabY, cabW, cabH, rotationDegrees);
        }

        /// <summary>
        ///     合并数据组片段，按旋转角旋转后校验网格布局，得到该旋转角的扩带载结果
        /// </summary>
        private static DataGroupLayoutRotationResult TryAnalyzeDataGroupLayoutFromParts(
            List<DataGroupPartRect> parts,
            int minCabX,
            int minCabY,
            int cabW,
            int cabH,
            int rotationDegrees)
        {
            // Every early return keeps the requested angle, so the caller can still place the
            // invalid block at the right offset.
            var res = new DataGroupLayoutRotationResult { RotationDegrees = rotationDegrees };
            if (parts == null || parts.Count == 0)
            {
                res.IsValid = false;
                res.InvalidReason = "数据组片段为空";
                return res;
            }

            if (cabW <= 0 || cabH <= 0)
            {
                res.IsValid = false;
                res.InvalidReason = "箱体宽高无效";
                return res;
            }

            // Merging fails if a group's segments have gaps in their connect indices or are not
            // edge-adjacent, and that message becomes the invalid reason.
            if (!TryMergeCascadeGroups(parts, out List<MergedDataGroupRect> merged, out string mergeError))
            {
                res.IsValid = false;
                res.InvalidReason = mergeError;
                return res;
            }

            // Rotation also swaps the box size for 90 and 270 degrees, so the grid check uses the
            // rotated boxW and boxH, not cabW and cabH.
            NormalizeAndRotateMerged(
                merged,
                new CabinetPixelBounds(minCabX, minCabY, cabW, cabH),
                rotationDegrees,
                out List<MergedDataGroupRect> rotated,
                out int boxW,
                out int boxH);

            // A layout is valid only if the rotated groups tile a complete rows × columns grid
            // with uniform row heights and column widths.
            if (!TryValidateGridLayout(
                    rotated,
                    boxW,
                    boxH,
                    out GridLayoutValidationResult layout))
            {
                res.IsValid = false;
                res.InvalidReason = layout.Error;
                return res;
            }

            // The heights list comes from the grid check in column-major order, which is the order
            // ToArray serialises.
            res.IsValid = true;
            res.MaxGroupHeight = layout.MaxGroupHeight;
            res.RowCount = layout.RowCount;
            res.ColCount = layout.ColCount;
            res.RowHeightsTopToBottom = layout.GroupHeightsTopToBottom;
            res.SortedGroupIndices = layout.SortedGroupIndices;
            return res;
        }

        /// <summary>
        ///     常规箱体的简易重载(ScanBoardInfo)
        /// </summary>
        public static byte[] GetGroupSwapExtendLoadData(ScanBoardProperty scan, int physicalNum, int oneGroupWidth, int oneGroupHeight, int cabRow, int cabCol)
        {
            // A zero physical count or a null scan board returns the 2048-byte buffer with only
            // byte 0 set.
            byte[] data = new byte[ExtendLoadCabinetTotalBytes];
            data[0] = 0x05;
            if (physicalNum == 0 || scan == null)
            {
                return data;
            }
            // The door count only matters below, where three doors invalidate every rotation
            // except 0 degrees.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scan);

            // At 0 and 180 degrees rows use the group height and the cabRow × cabCol grid. At 90
            // and 270 degrees the width becomes the row height and rows and columns swap.
            var results = new[]
            {
                new DataGroupLayoutRotationResult
                {
                    RotationDegrees = 0,
                    IsValid = true,
                    MaxGroupHeight = oneGroupHeight,
                    RowCount = cabRow,
                    ColCount = cabCol,
                    RowHeightsTopToBottom = new List<int>()
                },
                new DataGroupLayoutRotationResult
                {
                    RotationDegrees = 90,
                    IsValid = true,
                    MaxGroupHeight = oneGroupWidth,
                    RowCount = cabCol,
                    ColCount = cabRow,
                    RowHeightsTopToBottom = new List<int>()
                },
                new DataGroupLayoutRotationResult
                {
                    RotationDegrees = 180,
                    IsValid = true,
                    MaxGroupHeight = oneGroupHeight,
                    RowCount = cabRow,
                    ColCount = cabCol,
                    RowHeightsTopToBottom = new List<int>()
                },
                new DataGroupLayoutRotationResult
                {
                    RotationDegrees = 270,
                    IsValid = true,
                    MaxGroupHeight = oneGroupWidth,
                    RowCount = cabCol,
                    ColCount = cabRow,
                    RowHeightsTopToBottom = new List<int>()
                }
            };

            // Each rotation gets physicalNum identical height entries. A negative count adds none
            // but still writes valid headers.
            for (int i = 0; i < physicalNum; i++)
            {
                results[0].RowHeightsTopToBottom.Add(oneGroupHeight);
                results[1].RowHeightsTopToBottom.Add(oneGroupWidth);
                results[2].RowHeightsTopToBottom.Add(oneGroupHeight);
                results[3].RowHeightsTopToBottom.Add(oneGroupWidth);
            }

            for (int i = 0; i < results.Length; i++)
            {
                int rot = results[i].RotationDegrees;
                // With three doors the 90, 180 and 270 degree results are replaced by invalid
                // ones, so those blocks hold only the 0x05 header.
                if (doorCount == 3 && (rot == 90 || rot == 180 || rot == 270))
                    results[i] = InvalidDataGroupLayoutRotationResult(rot, "三开情况下，90 180 270不支持扩带载");

                // Each block is copied to its own offset, so the four blocks together fill the
                // 2048-byte buffer.
                results[i].ToArray().CopyTo(data, GetRotationBlockOffset(rot));
            }
            return data;
        }
        
        /// <summary>
        ///     获取异型带载数据的统一接口
        /// </summary>
        /// <param name="scan">异型带载图像化数据</param>
        /// <returns>返回数组化异型带载数据</returns>
        public static byte[] GetExtendLoadData(ScanBoardProperty scan)
        {
            // The start time is only used for the elapsed-time log line at the end.
            DateTime time1 = DateTime.Now;
            // With a null scan board the returned buffer has byte 0 set and all four blocks
            // otherwise empty.
            byte[] data = new byte[ExtendLoadCabinetTotalBytes];
            data[0] = 0x05;
            if (scan == null)
            {
                return data;
            }
            List<DataGroupLayoutRotationResult> allRotationResults = null;
            // Irregular cabinets of the Ir0 common mode are analysed from their module list. Every
            // other scan board, including irregular ones of other modes, goes through the regular
            // door-and-cascade geometry.
            if (scan.IsIrRegular && scan.CommonIrCabinetMode == CommonIrCabinetType.Ir0CommonIrCabinet)
            {
                // 箱体内均摊异形灯板，采用箱体内拆解的异形逻辑分析
                allRotationResults = AnalyzeDataGroupCabinetLayoutForAllRotations(scan.IrCabinetProp);
            }
            else
            {
                // 对开/三开/四开一般箱体 等 异形带载的数量、数据组、级联方向可用图像化数据布局推算
                allRotationResults = AnalyzeDataGroupCabinetLayoutForAllRotations(scan);
            }

            // Each result is serialised into the block its angle selects. Both analysis paths
            // return one result per angle, so all four blocks are written.
            foreach (DataGroupLayoutRotationResult layout in allRotationResults)
            {
                layout.ToArray().CopyTo(data, GetRotationBlockOffset(layout.RotationDegrees));
            }
            double totalMs = (DateTime.Now - time1).TotalMilliseconds;
            // The elapsed time is logged through SystemLogCtrl.Error, so it appears at error level
            // on every call.
            SystemLogCtrl.Error(string.Format("计算扩展带载 GetExtendLoadData 耗时：{0:F2} ms", totalMs));
            return data;
        }

        /// <summary>
        ///     异型带载的布局分析(四个旋转角的布局结果都算)
        /// </summary>
        private static List<DataGroupLayoutRotationResult> AnalyzeDataGroupCabinetLayoutForAllRotations(IrRegularCabinetProperty cabinet)
        {
            // The four angles are always analysed in the same order and each yields one result.
            int[] angles = { 0, 90, 180, 270 };
            var all = new List<DataGroupLayoutRotationResult>(angles.Length);
            // Pump model 2 is not analysed; all four blocks are marked invalid with the same
            // reason.
            if (cabinet != null && cabinet.PumpModel == 2)
            {
                foreach (int rot in angles)
                {
                    all.Add(InvalidDataGroupLayoutRotationResult(rot, "高级抽行不支持扩展带载布局分析"));
                }
                return all;
            }

            // 异型机型非拆块，识图分析
            foreach (int rot in angles)
            {
                // A null cabinet reaches here and comes back as an invalid result for each angle,
                // so the list always has four entries.
                all.Add(TryAnalyzeDataGroupLayoutForRotation(cabinet, rot));
            }

            return all;
        }

        /// <summary>
        ///     常规箱体的布局分析(四个旋转角的布局结果都算)；三开及以上按物理数据组数修正
        /// </summary>
        private static List<DataGroupLayoutRotationResult> AnalyzeDataGroupCabinetLayoutForAllRotations(ScanBoardProperty scan)
        {
            // Same four angles as the irregular overload, so the caller can treat both lists the
            // same way.
            int[] angles = { 0, 90, 180, 270 };
            var all = new List<DataGroupLayoutRotationResult>(angles.Length);
            // The parts are built once and shared by all four angles; the analysis only reads
            // them.
            if (!TryBuildRegularScanBoardPartRects(
                    scan,
                    out List<DataGroupPartRect> parts,
                    out int minCabX,
                    out int minCabY,
                    out int cabW,
                    out int cabH,
                    out string error))
            {
                // If the geometry cannot be built, every angle carries the same error.
                foreach (int rot in angles)
                {
                    all.Add(InvalidDataGroupLayoutRotationResult(rot, error));
                }
                return all;
            }

            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scan);
            foreach (int rot in angles)
            {
                DataGroupLayoutRotationResult res = TryAnalyzeDataGroupLayoutFromParts(parts, minCabX, minCabY, cabW, cabH, rot);
                // For three or more doors, the physical group count overrides the analysed counts
                // and heights, and forces each angle valid.
                if (doorCount >= 3)
                {
                    ApplyPhysicalDataGroupNumForMultiDoor(scan, doorCount, res);
                }
                all.Add(res);
            }

            return all;
        }

        /// <summary>
        /// 从 ScanBoardInfo 构造与异型路径对齐的数据组分片（像素坐标为箱体全局、未做地图 y 翻转）。
        ///
        /// 对开/三开/四开：
        ///   1) 先把数据组按门数拆到不同区域 — 数据组（几门就完成几个区域的划分）；
        ///   2) 再把数据组拆成不同的片段 — 级联方向。
        /// 其中门数 doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scan)；当 doorCount&lt;=1 时退化为单门布局。
        /// </summary>
        private static bool TryBuildRegularScanBoardPartRects(
            ScanBoardProperty scan,
            out List<DataGroupPartRect> parts,
            out int minCabX,
            out int minCabY,
            out int cabW,
            out int cabH,
            out string error)
        {
            // The list and the out values are set before any check, so an early return leaves an
            // empty list and a zero-sized cabinet.
            parts = new List<DataGroupPartRect>();
            // TryAnalyzeDataGroupLayoutFromParts 要求 cabW/cabH > 0；早退时须保持默认 0

            minCabX = 0;
            minCabY = 0;
            error = null;
            cabW = 0;
            cabH = 0;

            if (scan == null)
            {
                error = "ScanBoardProperty 为空";
                return false;
            }

            // Irregular Ir0 cabinets are refused here; they must use the module-list overload.
            if (scan.IsIrRegular && scan.CommonIrCabinetMode == CommonIrCabinetType.Ir0CommonIrCabinet)
            {
                error = "当前重载仅支持常规箱体(IsIrRegular=false)，异型请使用 IrRegularCabinetProperty 重载";
                return false;
            }

            if (scan.StandardLedModuleProp == null)
            {
                error = "灯板属性(StandardLedModuleProp)为空";
                return false;
            }

            // 箱体宽高一律来自 ScanBoardInfo.Width/Height
            cabW = scan.Width;
            cabH = scan.Height;

            int pcol = scan.StandardLedModuleProp.ModulePixelCols;
            int prow = scan.StandardLedModuleProp.ModulePixelRows;

            if (pcol <= 0 || prow <= 0)
            {
                error = "灯板 ModulePixelCols/ModulePixelRows 无效";
                return false;
            }

            // The cabinet must hold a whole number of modules in each direction. For example,
            // width 320 with 64-pixel modules gives 5 module columns.
            if (cabW <= 0 || cabH <= 0 || (cabW % pcol != 0 || cabH % prow != 0))
            {
                error = "箱体宽高与灯板像素尺寸不能整除或宽高无效";
                return false;
            }

            int numColInCabinet = cabW / pcol;
            int numRowInCabinet = cabH / prow;

            // DataGroup is the number of sub groups per module and also the stride in the
            // group-index formulas below.
            int dataGroup = scan.StandardLedModuleProp.DataGroup;
            if (dataGroup <= 0)
            {
                error = "灯板 DataGroup 无效";
                return false;
            }

            // The door count decides how module columns (horizontal cascade) or module rows
            // (vertical cascade) are divided between doors.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scan);
            if (doorCount <= 0)
            {
                error = "对开/三开/四开门数无效";
                return false;
            }

            // Only the four cascade modes below are supported; any other value fails before any
            // parts are built.
            ModuleCascadeDiretion cascade = scan.ModCascadeType;
            if (cascade != ModuleCascadeDiretion.MCD_HORISONTAL_PARALL
                && cascade != ModuleCascadeDiretion.MCD_HORISONTAL_SERPENT
                && cascade != ModuleCascadeDiretion.MCD_VERTICAL_PARALL
                && cascade != ModuleCascadeDiretion.MCD_VERTICAL_SERPENT)
            {
                error = "不支持的灯板级联方向(ModCascadeType)";
                return false;
            }
            // All modules share the standard module, so the sub-group start positions are computed
            // once and reused for every module position.
            CustomTransform.CaculateModuleSubPartStartPos(
                (byte)dataGroup,
                scan.StandardLedModuleProp.DataGroupSequence,
                scan.StandardLedModuleProp.RowsCtrlByDataGroup,
                out byte[] subGroupStartPos);

            // One module descriptor is reused. Its X and Y are overwritten before each
            // TryGetSubGroupPixelRect call, which reads them at once.
            var mod = new IrRegularCabinetProperty.ModuleInIrRegularCabinet
            {
                ModuleProperty = scan.StandardLedModuleProp,
                PixelColInCabinet = pcol,
                PixelRowInCabinet = prow
            };

            // 先把数据组按门数拆到不同区域 — 数据组
            if (cascade == ModuleCascadeDiretion.MCD_HORISONTAL_PARALL ||
                cascade == ModuleCascadeDiretion.MCD_HORISONTAL_SERPENT)
            {
                // Module columns must split evenly between doors, so each door's data groups cover
                // the same number of columns.
                if (numColInCabinet % doorCount != 0)
                {
                    error = string.Format(
                        "水平级联下灯板列数 {0} 不能整除门数 {1}", numColInCabinet, doorCount);
                    return false;
                }

                // This is the number of module columns each door's data groups cross; each column
                // is one cascade segment.
                int colsPerDataGroup = numColInCabinet / doorCount;
                int unitGroupsPerCabinetSide = dataGroup * numRowInCabinet;

                for (int doorIndex = 0; doorIndex < doorCount; doorIndex++)
                {
                    for (int cabinetStackedRow = 0; cabinetStackedRow < numRowInCabinet; cabinetStackedRow++)
                    {
                        for (int groupInModule = 0; groupInModule < dataGroup; groupInModule++)
                        {
                            // Indices run door first, then module row, then sub group. With 2
                            // groups and 3 module rows there are 6 groups per door, so door 1, row
                            // 2, group 1 gets 6 + 4 + 1 = 11.
                            int dataGroupIndex = doorIndex * unitGroupsPerCabinetSide
                                + cabinetStackedRow * dataGroup
                                + groupInModule;

                            for (int colInModule = 0; colInModule < colsPerDataGroup; colInModule++)
                            {
                                // PARALL walks the door's columns left to right and SERPENT walks
                                // them right to left. For example, with 4 columns per door, door 1
                                // gives columns 4 to 7 or 7 to 4. colInModule becomes the
                                // ConnectIndex, so segment 0 is the first in that walk.
                                int colInCabinet = cascade == ModuleCascadeDiretion.MCD_HORISONTAL_PARALL
                                    ? doorIndex * colsPerDataGroup + colInModule
                                    : (doorIndex + 1) * colsPerDataGroup - 1 - colInModule;

                                mod.XInCabinet = colInCabinet * pcol;
                                mod.YInCabinet = cabinetStackedRow * prow;

                                if (!TryGetSubGroupPixelRect(mod, groupInModule, dataGroup,
                                        subGroupStartPos, out SubGroupPixelRect rect, out error))
                                {
                                    return false;
                                }

                                parts.Add(new DataGroupPartRect
                                {
                                    GroupIndex = dataGroupIndex,
                                    ConnectIndex = colInModule,
                                    X = rect.X,
                                    Y = rect.Y,
                                    W = rect.W,
                                    H = rect.H
                                });
                            }
                        }
                    }
                }
            }
            else
            {
                // This is the vertical counterpart: module rows must split evenly between doors.
                if (numRowInCabinet % doorCount != 0)
                {
                    error = string.Format(
                        "垂直级联下灯板行数 {0} 不能整除门数 {1}", numRowInCabinet, doorCount);
                    return false;
                }

                int rowsPerDataGroup = numRowInCabinet / doorCount;
                // Each door holds DataGroup groups per module column; this stride separates door
                // blocks in the index.
                int unitGroupsPerCabinetSide = dataGroup * numColInCabinet;

                for (int doorIndex = 0; doorIndex < doorCount; doorIndex++)
                {
                    for (int col = 0; col < numColInCabinet; col++)
                    {
                        for (int groupInModule = 0; groupInModule < dataGroup; groupInModule++)
                        {
                            int dataGroupIndex = doorIndex * unitGroupsPerCabinetSide
                                + col * dataGroup
                                + groupInModule;

                            for (int rowSegment = 0; rowSegment < rowsPerDataGroup; rowSegment++)
                            {
                                // VERTICAL_SERPENT walks the door's rows top to bottom and other
                                // vertical modes walk bottom to top. rowSegment becomes the
                                // ConnectIndex.
                                int rowInCabinet = cascade == ModuleCascadeDiretion.MCD_VERTICAL_SERPENT
                                    ? doorIndex * rowsPerDataGroup + rowSegment
                                    : (doorIndex + 1) * rowsPerDataGroup - 1 - rowSegment;

                                mod.XInCabinet = col * pcol;
                                mod.YInCabinet = rowInCabinet * prow;

                                if (!TryGetSubGroupPixelRect(mod, groupInModule, dataGroup,
                                        subGroupStartPos, out SubGroupPixelRect rect, out error))
                                {
                                    return false;
                                }

                                parts.Add(new DataGroupPartRect
                                {
                                    GroupIndex = dataGroupIndex,
                                    ConnectIndex = rowSegment,
                                    X = rect.X,
                                    Y = rect.Y,
                                    W = rect.W,
                                    H = rect.H
                                });
                            }
                        }
                    }
                }
            }

            if (parts.Count == 0)
            {
                error = "未能生成任何数据组矩形";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The result is the bounding box of every module rectangle. It reads the first module
        /// without checking, so callers must ensure the list is non-empty.
        /// </summary>
        private static void GetCabinetBounds(
            IrRegularCabinetProperty cabinet,
            out int minX,
            out int minY,
            out int width,
            out int height)
        {
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> mics = cabinet.ModuleListInCabinet;
            minX = mics[0].XInCabinet;
            int maxR = mics[0].XInCabinet + mics[0].PixelColInCabinet;
            minY = mics[0].YInCabinet;
            int maxB = mics[0].YInCabinet + mics[0].PixelRowInCabinet;
            for (int i = 1; i < mics.Count; i++)
            {
                IrRegularCabinetProperty.ModuleInIrRegularCabinet m = mics[i];
                minX = Math.Min(minX, m.XInCabinet);
                maxR = Math.Max(maxR, m.XInCabinet + m.PixelColInCabinet);
                minY = Math.Min(minY, m.YInCabinet);
                maxB = Math.Max(maxB, m.YInCabinet + m.PixelRowInCabinet);
            }

            width = maxR - minX;
            height = maxB - minY;
        }

        /// <summary>
        /// Produces one part per sub group that has a non-negative group index, using
        /// cabinet-global pixel coordinates and each sub group's connectIndex.
        /// </summary>
        private static bool TryBuildDataGroupPartRects(
            IrRegularCabinetProperty cabinet,
            out List<DataGroupPartRect> parts,
            out string error)
        {
            parts = new List<DataGroupPartRect>();
            error = null;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> mics = cabinet.ModuleListInCabinet;
            for (int mi = 0; mi < mics.Count; mi++)
            {
                IrRegularCabinetProperty.ModuleInIrRegularCabinet mic = mics[mi];
                // A module with no group entries adds no parts.
                int n = mic.GroupInfoInCabinet.Count;
                if (n <= 0)
                    continue;

                // Start positions are computed for this module's own sub-group count n, with its
                // own sequence and row-control settings.
                cabinet.CaculateSubPartStartPos(
                    (byte)MaxValue.MAX_SUBFIELDPART_COUNT,
                    (byte)n,
                    mic.ModuleProperty.DataGroupSequence,
                    mic.ModuleProperty.RowsCtrlByDataGroup,
                    out byte[] subGroupStartPos);

                for (int j = 0; j < n; j++)
                {
                    // A negative group index is skipped, but j still advances, so the remaining
                    // sub groups keep their positions within the module.
                    int groupIndex = mic.GroupInfoInCabinet[j].groupIndex;
                    if (groupIndex < 0)
                        continue;

                    if (!TryGetSubGroupPixelRect(mic, j, n, subGroupStartPos, out SubGroupPixelRect rect, out error))
                    {
                        return false;
                    }

                    parts.Add(new DataGroupPartRect
                    {
                        GroupIndex = groupIndex,
                        ConnectIndex = mic.GroupInfoInCabinet[j].connectIndex,
                        X = rect.X,
                        Y = rect.Y,
                        W = rect.W,
                        H = rect.H
                    });
                }
            }

            // If every sub group was skipped or empty, there is nothing to lay out and the angle
            // is invalid.
            if (parts.Count == 0)
            {
                error = "没有有效的数据组(groupIndex>=0)";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The start-position table gives each sub group's pixel offset inside the module. A sub
        /// group spans up to the next start, and the last one runs to the module edge. For example,
        /// starts {0, 8, 16, 24} in a 32-row module make sub 1 start at Y+8 with H 8, and sub 3
        /// have H 32 − 24 = 8.
        /// </summary>
        private static bool TryGetSubGroupPixelRect(
            IrRegularCabinetProperty.ModuleInIrRegularCabinet mod,
            int subIndex,
            int subCount,
            byte[] subGroupStartPos,
            out SubGroupPixelRect rect,
            out string error)
        {
            error = null;
            rect = default;

            // The index must lie within [0, subCount) so that the subIndex and subIndex + 1
            // lookups below stay inside the sub groups described.
            if (subGroupStartPos == null || subIndex < 0 || subIndex >= subCount)
            {
                error = "子组起始位置无效";
                return false;
            }

            // Horizontal modules split along rows; any other direction is treated as a split along
            // columns.
            if (mod.ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
            {
                rect.X = mod.XInCabinet;
                rect.Y = mod.YInCabinet + subGroupStartPos[subIndex];
                rect.W = mod.PixelColInCabinet;
                rect.H = subIndex + 1 < subCount
                    ? subGroupStartPos[subIndex + 1] - subGroupStartPos[subIndex]
                    : mod.PixelRowInCabinet - subGroupStartPos[subIndex];
            }
            else
            {
                rect.X = mod.XInCabinet + subGroupStartPos[subIndex];
                rect.Y = mod.YInCabinet;
                rect.W = subIndex + 1 < subCount
                    ? subGroupStartPos[subIndex + 1] - subGroupStartPos[subIndex]
                    : mod.PixelColInCabinet - subGroupStartPos[subIndex];
                rect.H = mod.PixelRowInCabinet;
            }

            // A zero or negative size (start positions out of order, or a start past the module
            // edge) rejects the sub group.
            if (rect.W <= 0 || rect.H <= 0)
            {
                error = string.Format("灯板子组像素宽高无效 (w={0},h={1})", rect.W, rect.H);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Two rectangles are adjacent when they share a vertical or horizontal edge of positive
        /// length; corner contact does not count. For example, (0,0,16,8) and (16,4,16,8) share a
        /// 4-pixel edge and are adjacent.
        /// </summary>
        private static bool ArePixelRectsEdgeAdjacent(DataGroupPartRect a, DataGroupPartRect b)
        {
            if (a.X + a.W == b.X || b.X + b.W == a.X)
            {
                int overlapY = Math.Min(a.Y + a.H, b.Y + b.H) - Math.Max(a.Y, b.Y);
                return overlapY > 0;
            }

            if (a.Y + a.H == b.Y || b.Y + b.H == a.Y)
            {
                int overlapX = Math.Min(a.X + a.W, b.X + b.W) - Math.Max(a.X, b.X);
                return overlapX > 0;
            }

            return false;
        }

        /// <summary>
        ///     将同一 <see cref="DataGroupPartRect.GroupIndex" /> 的级联片段合并为一个槽位。
        ///     要求该槽位内 connectIndex 恰好为 0..k-1，且相邻段共享正长度的公共边；
        ///     合并后的矩形为各片段的外接矩形。
        /// </summary>
        private static bool TryMergeCascadeGroups(
            List<DataGroupPartRect> parts,
            out List<MergedDataGroupRect> merged,
            out string error)
        {
            merged = new List<MergedDataGroupRect>();
            error = null;
            // Groups are processed in ascending index order, so the merged list is ordered by
            // group index.
            var byGroup = parts.GroupBy(p => p.GroupIndex).OrderBy(x => x.Key).ToList();
            foreach (var g in byGroup)
            {
                List<DataGroupPartRect> seg = g.OrderBy(p => p.ConnectIndex).ToList();
                for (int i = 0; i < seg.Count; i++)
                {
                    // Sorted connect indices must equal 0, 1, 2 and so on; a gap or a repeat both
                    // fail. For example, {0, 0, 1} fails at position 1.
                    if (seg[i].ConnectIndex != i)
                    {
                        error = string.Format(
                            "数据组 {0} 的级联序号不连续(期望 connectIndex 从 0 连续递增，当前存在 {1})",
                            g.Key, seg[i].ConnectIndex);
                        return false;
                    }
                }

                // Only consecutive segments in cascade order must touch; segments further apart
                // are not compared.
                for (int i = 0; i + 1 < seg.Count; i++)
                {
                    if (!ArePixelRectsEdgeAdjacent(seg[i], seg[i + 1]))
                    {
                        error = string.Format(
                            "数据组 {0} 中级联序号 {1} 与 {2} 的灯板区域不相邻",
                            g.Key, seg[i].ConnectIndex, seg[i + 1].ConnectIndex);
                        return false;
                    }
                }

                // The merged rectangle is the bounding box of all segments. For example, segments
                // (0,0,16,8) and (16,0,16,8) merge to (0,0,32,8).
                int minX = seg.Min(p => p.X);
                int minY = seg.Min(p => p.Y);
                int maxR = seg.Max(p => p.X + p.W);
                int maxB = seg.Max(p => p.Y + p.H);
                merged.Add(new MergedDataGroupRect
                {
                    GroupIndex = g.Key,
                    X = minX,
                    Y = minY,
                    W = maxR - minX,
                    H = maxB - minY
                });
            }

            return true;
        }

        /// <summary>
        /// Holds the cabinet's top-left pixel and size, used to make coordinates relative to the
        /// box before rotating.
        /// </summary>
        private readonly struct CabinetPixelBounds
        {
            public readonly int MinCabX;
            public readonly int MinCabY;
            public readonly int CabW;
            public readonly int CabH;

            public CabinetPixelBounds(int minCabX, int minCabY, int cabW, int cabH)
            {
                MinCabX = minCabX;
                MinCabY = minCabY;
                CabW = cabW;
                CabH = cabH;
            }
        }

        /// <summary>扩帯载网格/行高/列宽推导结果（供「是否下发」逻辑使用）。</summary>
        private sealed class GridLayoutValidationResult
        {
            /// <summary>
            /// The heights and group indices are filled in column-major order; Error is set only
            /// when validation fails.
            /// </summary>
            public List<int> GroupHeightsTopToBottom { get; set; } = new List<int>();
            public List<int> SortedGroupIndices { get; set; } = new List<int>();
            public int MaxGroupHeight { get; set; }
            public int RowCount { get; set; }
            public int ColCount { get; set; }
            public string Error { get; set; }
        }

        private static void NormalizeAndRotateMerged(
            List<MergedDataGroupRect> merged,
            CabinetPixelBounds cab,
            int rotationDegrees,
            out List<MergedDataGroupRect> result,
            out int outW,
            out int outH)
        {
            // outW and outH end up as the rotated box size; the dummy full-cabinet rectangle is
            // rotated only to get them, and its position is discarded.
            result = new List<MergedDataGroupRect>(merged.Count);
            outW = cab.CabW;
            outH = cab.CabH;

            int ox = 0;
            int oy = 0;
            int ow = cab.CabW;
            int oh = cab.CabH;
            ApplyRotationChain(ref ox, ref oy, ref ow, ref oh, ref outW, ref outH, rotationDegrees);

            foreach (MergedDataGroupRect m in merged)
            {
                // Coordinates are shifted so the cabinet's top-left corner becomes (0,0) before
                // rotating.
                int x = m.X - cab.MinCabX;
                int y = m.Y - cab.MinCabY;
                int w = m.W;
                int h = m.H;
                // A fresh copy of the box size is used for every rectangle, because
                // ApplyRotationChain swaps W and H on each step.
                int Wp = cab.CabW;
                int Hp = cab.CabH;
                ApplyRotationChain(ref x, ref y, ref w, ref h, ref Wp, ref Hp, rotationDegrees);
                result.Add(new MergedDataGroupRect { GroupIndex = m.GroupIndex, X = x, Y = y, W = w, H = h });
            }
        }

        /// <summary>
        /// Each step is a quarter turn in y-down pixel space that moves the top edge to the right
        /// edge. The angle is normalised to 0–359 and divided by 90, so −90 gives 3 steps and 45
        /// gives 0. Example with box W=100, H=50 and rect (10,5,20,10): one step gives x = 50 − 5 −
        /// 10 = 35, y = 10, w = 10, h = 20, and the box becomes 50 × 100.
        /// </summary>
        private static void ApplyRotationChain(
            ref int x,
            ref int y,
            ref int w,
            ref int h,
            ref int W,
            ref int H,
            int totalDeg)
        {
            int steps = ((totalDeg % 360) + 360) % 360 / 90;
            for (int s = 0; s < steps; s++)
            {
                int nx = H - y - h;
                int ny = x;
                int nw = h;
                int nh = w;
                int nW = H;
                int nH = W;
                x = nx;
                y = ny;
                w = nw;
                h = nh;
                W = nW;
                H = nH;
            }
        }

        private static bool TryValidateGridLayout(
            List<MergedDataGroupRect> cells,
            int boxW,
            int boxH,
            out GridLayoutValidationResult layout)
        {
            layout = new GridLayoutValidationResult();
            if (cells.Count == 0)
            {
                layout.Error = "合并后数据组为空";
                return false;
            }

            foreach (MergedDataGroupRect c in cells)
            {
                // Every rectangle must lie fully inside the rotated box and have a positive size.
                if (c.X < 0 || c.Y < 0 || c.W <= 0 || c.H <= 0 || c.X + c.W > boxW || c.Y + c.H > boxH)
                {
                    layout.Error = string.Format(
                        "数据组 {0} 越出旋转后箱体范围 (0,0,{1},{2})", c.GroupIndex, boxW, boxH);
                    return false;
                }
            }

            // Rows and columns are defined by distinct top-left Y and X values, not by sizes.
            List<MergedDataGroupRect> sortedCells = cells.OrderBy(c => c.Y).ThenBy(c => c.X).ToList();
            List<int> uniqueYs = sortedCells.Select(c => c.Y).Distinct().OrderBy(y => y).ToList();
            List<int> uniqueXs = sortedCells.Select(c => c.X).Distinct().OrderBy(x => x).ToList();
            layout.RowCount = uniqueYs.Count;
            layout.ColCount = uniqueXs.Count;

            // The cell count must equal rows × columns. For example, 6 cells with Y in {0, 16} and
            // X in {0, 32, 64} make a 2 × 3 grid; a seventh cell breaks it.
            if (layout.RowCount * layout.ColCount != cells.Count)
            {
                layout.Error = string.Format(
                    "数据组数量 {0} 与行列积 {1}×{2} 不一致，无法构成完整网格",
                    cells.Count, layout.RowCount, layout.ColCount);
                return false;
            }

            // Each (Y, X) position may hold only one group; the map is reused below to read cells
            // in grid order.
            var atGrid = new Dictionary<Tuple<int, int>, MergedDataGroupRect>();
            foreach (MergedDataGroupRect c in cells)
            {
                var key = Tuple.Create(c.Y, c.X);
                if (atGrid.ContainsKey(key))
                {
                    layout.Error = string.Format("位置 (Y={0},X={1}) 存在多个数据组", c.Y, c.X);
                    return false;
                }

                atGrid[key] = c;
            }

            // Every row must have one cell per column, and all cells in a row must share a height.
            foreach (int y in uniqueYs)
            {
                var rowCells = cells.Where(c => c.Y == y).OrderBy(c => c.X).ToList();
                if (rowCells.Count != layout.ColCount)
                {
                    layout.Error = string.Format(
                        "行 Y={0} 上数据组个数 {1} 与列数 {2} 不一致",
                        y, rowCells.Count, layout.ColCount);
                    return false;
                }

                int th = rowCells[0].H;
                foreach (MergedDataGroupRect rc in rowCells)
                {
                    if (rc.H != th)
                    {
                        layout.Error = string.Format("同一行(Y={0})数据组高度不一致", y);
                        return false;
                    }
                }
            }

            // Every column must have one cell per row, and all cells in a column must share a
            // width.
            foreach (int x in uniqueXs)
            {
                var colCells = cells.Where(c => c.X == x).OrderBy(c => c.Y).ToList();
                if (colCells.Count != layout.RowCount)
                {
                    layout.Error = string.Format(
                        "列 X={0} 上数据组个数 {1} 与行数 {2} 不一致",
                        x, colCells.Count, layout.RowCount);
                    return false;
                }

                int tw = colCells[0].W;
                foreach (MergedDataGroupRect cc in colCells)
                {
                    if (cc.W != tw)
                    {
                        layout.Error = string.Format("同一列(X={0})数据组宽度不一致", x);
                        return false;
                    }
                }
            }

            // MaxGroupHeight is the tallest row; ToArray writes it into header bytes 4 and 5.
            layout.MaxGroupHeight = cells.Max(c => c.H);

            // Cells are read column by column, left to right, and top to bottom within each
            // column. For a 2 × 3 grid the order is (col 0, row 0), (col 0, row 1), (col 1, row
            // 0), and so on, giving rows × columns entries.
            foreach (int x in uniqueXs)
            {
                foreach (int y in uniqueYs)
                {
                    var k = Tuple.Create(y, x);
                    if (!atGrid.TryGetValue(k, out MergedDataGroupRect cell))
                    {
                        layout.Error = string.Format("网格缺空: 行Y={0} 列X={1} 无数据组", y, x);
                        return false;
                    }

                    layout.SortedGroupIndices.Add(cell.GroupIndex);
                    layout.GroupHeightsTopToBottom.Add(cell.H);
                }
            }

            return true;
        }

        /// <summary>
        /// A data group after its segments are merged into one bounding rectangle; rotation
        /// rewrites its X, Y, W and H.
        /// </summary>
        private struct MergedDataGroupRect
        {
            public int GroupIndex;
            public int X;
            public int Y;
            public int W;
            public int H;
        }

        /// <summary>
        /// One segment of a data group in cabinet-global pixels. ConnectIndex is its position in
        /// the cascade and must run 0..k−1 within a group.
        /// </summary>
        private struct DataGroupPartRect
        {
            public int GroupIndex;
            public int ConnectIndex;
            public int X;
            public int Y;
            public int W;
            public int H;
        }

        /// <summary>
        /// A sub group's pixel rectangle inside the cabinet, before it is tagged with group and
        /// connect indices.
        /// </summary>
        private struct SubGroupPixelRect
        {
            public int X;
            public int Y;
            public int W;
            public int H;
        }
    }
}
