/*
 * Turns the raw bitmaps of a light point check into per-pixel fault flags for the red A, green,
 * blue and red B channels. It also expands a module-level routing table of X,Y byte pairs into a
 * whole-board point sequence by repeating it across the modules in cascade order. Decoding maps
 * each bit through a table of coordinate pairs and merges bits that land on the same coordinate
 * into one DetectPointInfo. The routing expansion has two public overloads that feed one private
 * worker.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System.Collections.Generic;
using SyveTra.GigabitSystem.DataClass;
using System.Drawing;
using SyveTra.GigabitSystem.SystemLogCtrl;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// All members are static and share no state, so they can be called in any order.
    /// </summary>
    public class PointDetectCaculator
    {
        /// <summary>
        /// 灯点检数据解析
        /// </summary>
        /// <param name="scanCount">扫描数</param>
        /// <param name="dataGroup">数据组数</param>
        /// <param name="socketCount">插座数</param>
        /// <param name="rgbCode">颜色编码</param>
        /// <param name="scanBoardRunLineTable">扫描板走线表</param>
        /// <param name="shiftLen">移位长度</param>
        /// <param name="lineData">点检数据</param>
        /// <param name="reverseData">解析后的点检结果</param>
        /// <returns></returns>
        public static bool PointDetectDataReverse(int scanCount, int dataGroup, int socketCount, byte rgbCode, byte[] scanBoardRunLineTable, int shiftLen, byte[,] lineData, out List<DetectPointInfo> reverseData)
        {
            // The list is assigned before any validation, so a false return still gives an empty
            // list rather than null.
            reverseData = new List<DetectPointInfo>();

            int portPerUnitPointNums = socketCount * dataGroup;
            int remainder = (shiftLen * scanCount) % 8;
            // The number of bits per port is rounded up to whole bytes: shiftLen 17 and scanCount
            // 5 give 85 bits, remainder 5, so 11 bytes.
            int byteCount = remainder == 0 ? (shiftLen * scanCount) / 8 : (shiftLen * scanCount) / 8 + 1;
            // This is the number of coordinate entries the table must hold, each as two bytes, X
            // then Y, hence the check against pointCount * 2.
            int pointCount = shiftLen * scanCount * dataGroup;

            if (lineData.GetLength(0) < portPerUnitPointNums)
            {
                return false;
            }

            // A two-dimensional array has one column count for all rows, so this test gives the
            // same answer on every pass.
            for (int portPerUnit = 0; portPerUnit < portPerUnitPointNums; portPerUnit++)
            {
                if (lineData.GetLength(1) < byteCount)
                {
                    return false;
                }
            }

            if (scanBoardRunLineTable.Length != pointCount * 2)
            {
                return false;
            }

            // rgbCode holds four 2-bit fields, each shifted down to its 0-3 value, for red A, green,
            // blue and red B.
            byte redACode = (byte)(rgbCode & 0x03);
            byte greenCode = (byte)((rgbCode >> 2) & 0x03);
            byte blueCode = (byte)((rgbCode >> 4) & 0x03);
            byte redBCode = (byte)((rgbCode >> 6) & 0x03);

            for (int portPerUnit = 0; portPerUnit < portPerUnitPointNums; portPerUnit++)
            {
                // Ports are grouped in fours. unitIndex picks the group, and portPerUnit % 4 below
                // picks the colour channel.
                int unitIndex = portPerUnit / 4;
                for (int pointIndex = 0; pointIndex < shiftLen * scanCount; pointIndex++)
                {
                    // Bits are read least significant first: pointIndex 10 reads byte 1, bit 2.
                    byte currentData = lineData[portPerUnit, pointIndex / 8];
                    byte bit = (byte)(pointIndex % 8);
                    // Example: socketCount 4 and dataGroup 2 give 8 ports. Port 5 at pointIndex 3
                    // has unitIndex 1, so mPosition is (8 / 4 * 3 + 1) * 2 = 14, with X at index
                    // 14 and Y at 15.
                    int mPosition = (portPerUnitPointNums / 4 * pointIndex + unitIndex) * 2;
                    int combineX = scanBoardRunLineTable[mPosition];
                    int combineY = scanBoardRunLineTable[mPosition + 1];

                    // Bits from different ports that map to one coordinate share one entry, so its
                    // four colour flags are filled by different ports. The search is linear over
                    // the entries built so far, and the list keeps the order in which coordinates
                    // first appear.
                    DetectPointInfo matchedResult = reverseData.Find(listData =>
                    {
                        if (listData.Location.X == combineX && listData.Location.Y == combineY)
                        {
                            return true;
                        }
                        return false;
                    });

                    if (matchedResult == null)
                    {
                        matchedResult = new DetectPointInfo();
                        matchedResult.Location = new Point(combineX, combineY);
                        reverseData.Add(matchedResult);
                    }

                    //判断灯是红A，绿，蓝，还是红B
                    bool isFault = false;
                    // A set bit marks a fault. A clear bit writes false, replacing any value an
                    // earlier bit gave the same colour at that coordinate.
                    byte isFaultIdentify = (byte)((currentData >> bit) & 0x01);
                    if (isFaultIdentify != 0)
                    {
                        isFault = true;
                    }

                    // The first field that matches the port's position in its unit picks the colour,
                    // checked in the order red A, green, blue, and anything left is red B.
                    if (portPerUnit % 4 == redACode)
                    {
                        matchedResult.IsRedAPointFault = isFault;
                    }
                    else if (portPerUnit % 4 == greenCode)
                    {
                        matchedResult.IsGreenPointFault = isFault;
                    }
                    else if (portPerUnit % 4 == blueCode)
                    {
                        matchedResult.IsBluePointFault = isFault;
                    }
                    else
                    {
                        matchedResult.IsRedBPointFault = isFault;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 将mod级的行数据转换为物理端口上的扫描板数据
        /// </summary>
        /// <param name="modRunLine">mod级的行数据</param>
        /// <param name="modCols">列mod数量</param>
        /// <param name="modRows">行mod数量</param>
        /// <param name="modWidth">mod单元宽度</param>
        /// <param name="modeHeight">mod单元高度</param>
        /// <param name="modCascade">mod级联方向</param>
        /// <param name="scanRunLine">物理端口上的扫描板数据</param>
        /// <returns></returns>
        public static bool ModRunLineToScanRunLine(byte[] modRunLine, int modCols, int modRows, int modWidth, int modeHeight, ModuleCascadeDiretion modCascade, out List<Point> scanRunLine)
        {
            // Passes a door count of 1 to the private worker.
            return ModRunLineToScanRunLine(modRunLine,modCols, modRows, modWidth, modeHeight, modCascade,1, out scanRunLine);
        }


        /// <summary>
        /// 将mod级的行数据转换为物理端口上的扫描板数据
        /// </summary>
        /// <param name="modRunLine">mod级的行数据</param>
        /// <param name="scanBdProp">扫描板属性信息</param>
        /// <param name="scanRunLine">物理端口上的扫描板数据</param>
        /// <returns></returns>
        public static bool ModRunLineToScanRunLine(byte[] modRunLine, ScanBoardProperty scanBdProp, out List<Point> scanRunLine)
        {
            // The door count comes from CustomTransform. The module counts and pixel size come
            // from the board property and its standard module.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);

            return ModRunLineToScanRunLine(modRunLine, scanBdProp.ModuleCols, scanBdProp.ModuleRows, scanBdProp.StandardLedModuleProp.ModulePixelCols, scanBdProp.StandardLedModuleProp.ModulePixelRows,
                scanBdProp.ModCascadeType, doorCount, out scanRunLine);
        }

        /// <summary>
        /// 将mod级的行数据转换为物理端口上的扫描板数据
        /// </summary>
        /// <param name="modRunLine">mod级的行数据</param>
        /// <param name="modCols">列mod数量</param>
        /// <param name="modRows">行mod数量</param>
        /// <param name="modWidth">mod单元宽度</param>
        /// <param name="modeHeight">mod单元高度</param>
        /// <param name="modCascade">mod级联方向</param>
        /// <param name="doorCount">门数</param>
        /// <param name="scanRunLine">物理端口上的扫描板数据</param>
        /// <returns></returns>
        private static bool ModRunLineToScanRunLine(byte[] modRunLine, int modCols, int modRows, int modWidth, int modeHeight, ModuleCascadeDiretion modCascade,int doorCount, out List<Point> scanRunLine)
        {
            // modRunLine is read as X,Y byte pairs, and a trailing odd byte is ignored by the
            // Length / 2 bound. Each module copy adds every pair once, so the list ends with
            // modCols or modRows times Length / 2 points.
            scanRunLine = new List<Point>();
            switch (modCascade)
            {
                case ModuleCascadeDiretion.LeftToRight:
                    // Columns run from 0 upward, each copy shifted in X by its column times
                    // modWidth. With modWidth 32 and 3 columns, pair (5,7) becomes (5,7), (37,7)
                    // and (69,7).
                    int nRowDoorWidth = modCols;
                    for (int i = 0; i < nRowDoorWidth; i++)
                    {
                        int nCoordAddValue = i * modWidth;
                        for (int j = 0; j < modRunLine.Length / 2; j++)
                        {
                            Point currentPollPoint = new Point(modRunLine[j * 2] + nCoordAddValue, modRunLine[j * 2 + 1]);
                            scanRunLine.Add(currentPollPoint);
                        }
                    }

                    break;

                case ModuleCascadeDiretion.RightToLeft:
                    int nRowDoorWidth_RightToLeft = modCols;
                    // Same shift as left to right but starting from the last column, so pair (5,7)
                    // yields (69,7), (37,7) and then (5,7).
                    for (int j = (nRowDoorWidth_RightToLeft - 1); j >= 0; j--)
                    {
                        int nCoordAddValue = j * modWidth;
                        for (int i = 0; i < modRunLine.Length / 2; i++)
                        {
                            Point currentPollPoint = new Point(modRunLine[i * 2] + nCoordAddValue, modRunLine[i * 2 + 1]);
                            scanRunLine.Add(currentPollPoint);
                        }
                    }

                    break;

                case ModuleCascadeDiretion.TopTobottom:
                    int nLineDoorHeight_TopTobottom = modRows; //模块行数
                    // Modules are output from row 0 upward, and each is shifted in
                    // Y by row times modeHeight.
                    for (int j = 0; j < nLineDoorHeight_TopTobottom; j++)
                    {
                        int nCoordAddValue = j * modeHeight;
                        for (int i = 0; i < modRunLine.Length / 2; i++)
                        {
                            // Only Y is offset in vertical cascades; X stays as given in the
                            // module table.
                            Point currentPollPoint = new Point(modRunLine[i * 2], modRunLine[i * 2 + 1] + nCoordAddValue);
                            scanRunLine.Add(currentPollPoint);
                        }
                    }
                    break;

                case ModuleCascadeDiretion.BottomToTop:
                    int nLineDoorHeight_BottomToTop = modRows; //模块行数
                    // Rows are output from the last row index down to 0, with the Y offset shrinking
                    // by modeHeight each time.
                    for (int j = (nLineDoorHeight_BottomToTop - 1); j >= 0; j--)
                    {
                        int nCoordAddValue = j * modeHeight;
                        for (int i = 0; i < modRunLine.Length / 2; i++)
                        {
                            // With modeHeight 16 and 2 rows, pair (5,7) yields (5,23) before
                            // (5,7).
                            Point currentPollPoint = new Point(modRunLine[i * 2], modRunLine[i * 2 + 1] + nCoordAddValue);
                            scanRunLine.Add(currentPollPoint);
                        }
                    }
                    break;
            }

            // Returns true for every cascade value. A value matching none of the four cases leaves
            // scanRunLine empty.
            return true;
        }
    }
}
