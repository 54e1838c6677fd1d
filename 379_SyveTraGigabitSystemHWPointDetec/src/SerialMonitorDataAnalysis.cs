/*
 * Decodes monitor-mode detection readback for serial LED modules into lists of failing red, green,
 * blue and fourth-colour points. CaculateRectLineData slices the raw buffer into one byte row per
 * logical group and scan line and appends the rows to scanBdParams.ScanBdLineDataList.
 * GetRectErrorPointInfo then walks those rows bit by bit. It maps each cleared bit to a board
 * coordinate through ScanBdRunLineList and the base class's CalculatePointOffset, and sorts the
 * point by colour slot. The read-length and group-count overrides supply the sizing arithmetic to
 * the base class.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    class SerialMonitorDataAnalysis : MonitorDataAnalysisBase, IDetectPointDataAnalysis
    {
        public int GetReadDataLength(DetectPointPerformer.ScanBdParams scanBdParams)
        {
            return MarkReadDataLength(scanBdParams);
        }
         
        public override int CalculateReadLen(int oneReadLen, int scanCount, int dataGroupCount)
        {
            // The byte count is the product of the three factors, e.g. 16 bytes × 8 scans × 4
            // groups = 512.
            return oneReadLen * scanCount * dataGroupCount;
        }

        public override int GetOneGroupModCount(int shiftNum, int totalPoint)
        {
            // There are two integer divisions, so remainders are dropped. For example, shiftNum
            // 192 and totalPoint 16 give 192/3 = 64, then 64/16 = 4.
            return shiftNum / 3 / totalPoint;
        }

        /// <summary>
        /// Reads the rows already stored in scanBdParams.ScanBdLineDataList, not the data argument.
        /// The list must first be filled, as CaculateRectLineData does.
        /// </summary>
        public RectAllErrorPointInfo GetRectErrorPointInfo(byte[] data, DetectPointPerformer.ScanBdParams scanBdParams)
        {
           
            int lineCount = scanBdParams.ScanBdLineDataList.Count;
            int shiftUnitNum = scanBdParams.ScanBdProp.ShiftUnitNum;
            byte[] serialRGBCode = scanBdParams.ScanBdProp.StandardLedModuleProp.SerialRGBCode;
            
            int dataGroup = scanBdParams.ScanBdProp.PhysicalDataGroupNum;
            bool isSymmetryOutput = scanBdParams.ScanBdProp.IsSymmetricalOutputMode;
            // In symmetrical output mode, the logical group count replaces the physical one for
            // the offset calculation.
            if (isSymmetryOutput)
            {
                dataGroup = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            }

            int doorCount = SyveTra.GigabitSystem.Common.CustomTransform.GetDoorCountFromScanBdInfo(scanBdParams.ScanBdProp);
            // When monitor RGB is enabled, its code overrides the module's serial RGB order.
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                serialRGBCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }

            // The defaults assume the order red, green, blue, fourth. The loop records the
            // position of each code value, and any value other than 0, 1 or 2 counts as the fourth
            // colour. If a value repeats, its last position wins.
            int redIndex = 0;
            int greenIndex = 1;
            int blueIndex = 2;
            int vredIndex = 3;
            for (int i = 0; i < serialRGBCode.Length; i++)
            {
                if (serialRGBCode[i] == 0)
                {
                    redIndex = i;
                }
                else if (serialRGBCode[i] == 1)
                {
                    greenIndex = i;
                }
                else if (serialRGBCode[i] == 2)
                {
                    blueIndex = i;
                }
                else
                {
                    vredIndex = i;
                }
            }

            List<Point> redPointList = new List<Point>();
            List<Point> greenPointList = new List<Point>();
            List<Point> bluePointList = new List<Point>();
            List<Point> vredPointList = new List<Point>();
            // Only 3 or 4 colours are accepted; any other SerialColorNum falls back to 3.
            int colorCount = 3;
            if (scanBdParams.ScanBdProp.StandardLedModuleProp.SerialColorNum == 3 || scanBdParams.ScanBdProp.StandardLedModuleProp.SerialColorNum == 4)
            {
                colorCount = scanBdParams.ScanBdProp.StandardLedModuleProp.SerialColorNum;
            }
            for (int i = 0; i < lineCount; i++)
            {
                DetectPointPerformer.LineData oneLineData = scanBdParams.ScanBdLineDataList[i];
                // Each shift unit is one bit, and consecutive groups of colorCount bits form one
                // point. For example, with colorCount 3, j = 7 reads bit 7 of byte 0, which
                // belongs to point 2 (7/3) and colour slot 1 (7%3).
                for (int j = 0; j < shiftUnitNum; j++)
                {
                    int tmpJ = j / colorCount;
                    int tmpIndex = j % colorCount;
                    byte tmpData = oneLineData.DetectData[j / 8];
                    byte tmpValue = (byte)((tmpData >> (j % 8)) & 0x01);
                    // Only a cleared bit produces a point; set bits are skipped.
                    if (tmpValue == 0) //彩灯
                    {
                        // ScanBdRunLineList needs at least shiftUnitNum/colorCount entries, or the
                        // indexer throws ArgumentOutOfRangeException.
                        Point point = scanBdParams.ScanBdRunLineList[tmpJ];
                        // An entry with 255 on either axis is left out of every list.
                        if (point.X == 255 || point.Y == 255)
                        {
                            continue;
                        }
                        point = CalculatePointOffset(point, doorCount, oneLineData, dataGroup, scanBdParams.ScanBdProp);
                        // After offsetting, points outside the board's Width × Height rectangle
                        // are dropped. The Region is disposed on each pass.
                        Rectangle rect = new Rectangle(0, 0, scanBdParams.ScanBdProp.Width, scanBdParams.ScanBdProp.Height);
                        using (Region region = new Region(rect))
                        {
                            if (!region.IsVisible(point))
                            {
                                continue;
                            }
                        }
                        if (tmpIndex == redIndex)
                        {
                            redPointList.Add(point);
                        }
                        else if (tmpIndex == greenIndex)
                        {
                            greenPointList.Add(point);
                        }
                        else if (tmpIndex == blueIndex)
                        {
                            // Blue failures are kept only when blue detection is requested.
                            if (scanBdParams.IsDetectBlue == true)
                            {
                                bluePointList.Add(point);
                            }
                        }
                        else
                        {
                            // The remaining slot is recorded only for four-colour modules that
                            // have IsSupportRedB set. Otherwise a cleared bit in this slot is
                            // discarded.
                            if (colorCount == 4)
                            {
                                //免高压需求第四位由fpga产生，可能存在误判，不做判定
                                if (scanBdParams.IsSupportRedB == true)
                                {
                                    vredPointList.Add(point);
                                }

                            }
                        }
                    }
                }
            }

            // The total pixel count passed along is the board's Width × Height.
            RectAllErrorPointInfo rectAllErrorPointInfo = new RectAllErrorPointInfo(redPointList, greenPointList, bluePointList,vredPointList,scanBdParams.ScanBdProp.Width * scanBdParams.ScanBdProp.Height,scanBdParams.IsSupportRedB);
            return rectAllErrorPointInfo;
        }

        /// <summary>
        /// Returns true in every case. A buffer shorter than dataGroup × scanType × shiftLen bytes
        /// makes Array.Copy throw. New rows are appended, so any rows already in the list stay.
        /// </summary>
        public bool CaculateRectLineData(byte[] data, ref DetectPointPerformer.ScanBdParams scanBdParams)
        {
            int shiftNum = scanBdParams.ScanBdProp.ShiftUnitNum;
            int dataGroup = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            int scanType = (int)(scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType);
            // Row length is the bit count rounded up to whole bytes, then up to a multiple of 4.
            // For example, 100 units give 12 bytes, plus 1 for the remainder makes 13, which
            // rounds up to 16.
            int shiftLen = shiftNum / 8;
            int shiftMode = shiftNum % 8;
            if (shiftMode != 0)
            {
                shiftLen++;
            }
            if (shiftLen % 4 != 0)
            {
                shiftLen = (shiftLen / 4 + 1) * 4;
            }
            for (int i = 0; i < dataGroup; i++)
            {
                for (int j = 0; j < scanType; j++)
                {
                    // Rows are stored group-major: group i, scan j starts at byte (i × scanType +
                    // j) × shiftLen.
                    int groupOffset = i * scanType * shiftLen;
                    int scanOffset = j * shiftLen;
                    int offSet = groupOffset + scanOffset;
                    byte[] oneGroupScanLineData = new byte[shiftLen];
                    Array.Copy(data, offSet, oneGroupScanLineData, 0, shiftLen);
                    DetectPointPerformer.LineData tmpLineData = new DetectPointPerformer.LineData();
                    int groupIndex = i;
                    // With a swap table, the row is labelled with the group k whose table entry
                    // equals i, which is the inverse mapping. If several entries match, the last
                    // wins; if none match, the forward entry stays. For example, table {1,2,0}
                    // labels i = 0 as group 2. The monitor swap takes precedence over the general
                    // group swap.
                    if (scanBdParams.ScanBdProp.MonitorGroupSwapEnable)
                    {
                        groupIndex = scanBdParams.ScanBdProp.MonitorGroupSwapInfo[i];
                        for (int k = 0; k < dataGroup; k++)
                        {
                            if (scanBdParams.ScanBdProp.MonitorGroupSwapInfo[k] == i)
                            {
                                groupIndex = k;
                            }
                        }
                    }
                    else if(scanBdParams.ScanBdProp.GroupSwapEnable)
                    {
                        groupIndex = scanBdParams.ScanBdProp.GroupSwapInfo[i];
                        for (int k = 0; k < dataGroup; k++)
                        {
                            if (scanBdParams.ScanBdProp.GroupSwapInfo[k] == i)
                            {
                                groupIndex = k;
                            }
                        }
                    }
                    tmpLineData.GroupIndex = groupIndex;
                    tmpLineData.ScanIndex = j;
                    // Scan index and line index are the same value here.
                    tmpLineData.LineIndex = j;
                    tmpLineData.IsGetData = true;
                    tmpLineData.DetectData = oneGroupScanLineData;
                    scanBdParams.ScanBdLineDataList.Add(tmpLineData);
                }
            }
            return true;
        }

        public int GetWaitDetectCompleteTime(ScanType scanType)
        {
            // The result is 80 × 64 × the enum's numeric value; for example, a value of 16 gives
            // 81920.
            return 80 * (int)scanType * 64;
        } 
    }
}
