/*
 * Converts scan-board detection data into per-pixel fault records, and expands a single module's
 * run-line into a whole scan board's run-line. PointDetectDataReverse reads one fault bit per
 * socket and shift step from a packed byte matrix, finds the pixel for that bit through an (x, y)
 * byte-pair table, and merges the results into one DetectPointInfo per coordinate.
 * ModRunLineToScanRunLine builds that kind of coordinate order by repeating a module's (x, y)
 * pairs once per module, offset along the cascade direction. Both return results through out
 * parameters.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class PointDetectCaculator
    {
        /// <summary>
        /// Returns false without filling reverseData when the input sizes do not match. On success,
        /// each distinct (x, y) in the table gets one DetectPointInfo whose colour flags come from
        /// the sockets that map to it.
        /// </summary>
        public static bool PointDetectDataReverse(int scanCount, int dataGroup, int socketCount, byte rgbCode, byte[] scanBoardRunLineTable, int shiftLen, byte[,] lineData, out List<DetectPointInfo> reverseData)
        {
            reverseData = new List<DetectPointInfo>();

            int totalSocketCount = socketCount * dataGroup;
            int remain = (shiftLen * scanCount) % 8;
            // Each socket row holds shiftLen * scanCount bits packed eight per byte, so the byte
            // count rounds up: 3 * 5 = 15 bits needs 2 bytes.
            int lineDataRowCount = (remain == 0) ? (shiftLen * scanCount) / 8 : (shiftLen * scanCount) / 8 + 1;

            int lineCount = shiftLen * scanCount * dataGroup;

            // The checks must pass before indexing, or lineData[i, k / 8] or the table lookups
            // would go out of range.
            if (lineData.GetLength(0) < totalSocketCount)
            {
                return false;
            }

            for (int i = 0; i < totalSocketCount; i++)
            {
                if (lineData.GetLength(1) < lineDataRowCount)
                {
                    return false;
                }
            }

            // The table holds one x byte and one y byte per line, so its length must be exactly
            // twice lineCount.
            if (scanBoardRunLineTable.Length != lineCount * 2)
            {
                return false;
            }
         
            // rgbCode packs two-bit fields, each shifted down to its 0-3 value: bits 0-1 red, 2-3
            // green, 4-5 blue, 6-7 reserved.
            byte rCode = (byte)(rgbCode & 0x03);
            byte gCode = (byte)((rgbCode >> 2) & 0x03);
            byte bCode = (byte)((rgbCode >> 4) & 0x03);
            byte reservCode = (byte)(rgbCode & 0xc0);
            for (int i = 0; i < totalSocketCount; i++)
            {
                // Sockets are handled in groups of four (j = i / 4), one per colour channel. Bits
                // are read least significant first within each byte.
                for (int j = i / 4, k = 0; k < shiftLen * scanCount; k++)
                {
                    byte data = lineData[i, k / 8];
                    byte index = (byte)(k % 8);
                    // Table entries are ordered by bit step k, then by socket group j. With
                    // totalSocketCount = 8, socket 5 (j = 1) at k = 3 gives position (2 * 3 + 1) *
                    // 2 = 14, so x = table[14] and y = table[15], and its bit is bit 3 of
                    // lineData[5, 0].
                    int position = (((totalSocketCount / 4) * k) + j) * 2;
                    int x = scanBoardRunLineTable[position];
                    int y = scanBoardRunLineTable[position + 1];

                    // A linear search merges the sockets of one group that land on the same pixel
                    // into a single record. If a coordinate comes back for the same colour, the
                    // later bit overwrites the earlier flag.
                    DetectPointInfo detectPoint = reverseData.Find(listData => 
                    {
                        if (listData.Location.X == x && listData.Location.Y == y)
                        {
                            return true;
                        }

                        return false;
                    });

                    if (detectPoint == null)
                    {
                        detectPoint = new DetectPointInfo();
                        detectPoint.Location = new Point(x, y);
                        reverseData.Add(detectPoint);
                    }

                    bool isPointFault = false;
                    byte flag = (byte)((data >> index) & 0x01);
                    if (flag != 0)
                    {
                        isPointFault = true;
                    }                
                    // The first field equal to the socket's position among its four decides the
                    // colour. A socket matching none is stored as the second red.
                    if (i % 4 == rCode) 
                    {
                        detectPoint.IsRedAPointFault = isPointFault;
                    }
                    else if (i % 4 == gCode)  
                    {
                        detectPoint.IsGreenPointFault = isPointFault;
                    }
                    else if (i % 4 == bCode) 
                    {
                        detectPoint.IsBluePointFault = isPointFault;
                    }
                    else
                    {
                        detectPoint.IsRedBPointFault = isPointFault;
                    } 
                }
            }

            return true;
        }

        #region 模组连接转换为扫描板连接
        /// <summary>
        /// Public overload for a plain module grid. It passes a door count of 1 to the private
        /// worker.
        /// </summary>
        public static bool ModRunLineToScanRunLine(byte[] modRunLine, int modCols, int modRows, int modWidth, int modeHeight, ModuleCascadeDiretion modCascade, out List<Point> scanRunLine)
        {
            return ModRunLineToScanRunLine(modRunLine, modCols, modRows, modWidth, modeHeight, modCascade, 1, out scanRunLine); 
        }

        /// <summary>
        /// Takes the grid size, module pixel size and cascade direction from the scan board's
        /// properties, and gets the door count through CustomTransform.
        /// </summary>
        public static bool ModRunLineToScanRunLine(byte[] modRunLine, ScanBoardProperty scanBdProp, out List<Point> scanRunLine)
        {
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdProp);
            return ModRunLineToScanRunLine(modRunLine, scanBdProp.ModuleCols, scanBdProp.ModuleRows, scanBdProp.StandardLedModuleProp.ModulePixelCols, scanBdProp.StandardLedModuleProp.ModulePixelRows, scanBdProp.ModCascadeType, doorCount, out scanRunLine); 
        }

        /// <summary>
        /// modRunLine holds (x, y) byte pairs for one module. Integer division by two skips a
        /// trailing odd byte. Every case returns true, and an unknown direction leaves the list
        /// empty.
        /// </summary>
        private static bool ModRunLineToScanRunLine(byte[] modRunLine, int modCols, int modRows, int modWidth, int modeHeight, ModuleCascadeDiretion modCascade, int doorCount, out List<Point> scanRunLine)
        {
            scanRunLine = new List<Point>();
            switch (modCascade)
            {
                case ModuleCascadeDiretion.LeftToRight:
                    // Horizontal cascades use only modCols, and modRows is not read. For example,
                    // pairs {0,0, 1,0} with modCols 2 and modWidth 16 give (0,0), (1,0), (16,0),
                    // (17,0).
                    for (int cols = modCols, preColIndex = 0; preColIndex < cols; preColIndex++)
                    {
                        int x = preColIndex * modWidth;
                        for (int i = 0; i < modRunLine.Length / 2; i++)
                        {
                            Point modLocation = new Point(modRunLine[i * 2] + x, modRunLine[i * 2 + 1]);
                            scanRunLine.Add(modLocation);
                        }   
                    }
                    break;
                case ModuleCascadeDiretion.RightToLeft:
                    int w = modCols;
                    // Walks the same columns from the rightmost module, so the far-right module's
                    // points come first in the list.
                    for (int col = w - 1; col >= 0; col--)
                    {
                        int x = col * modWidth;
                        for (int i = 0; i < modRunLine.Length / 2; i++)
                        {
                            Point modLocation = new Point(modRunLine[i * 2] + x, modRunLine[i * 2 + 1]);
                            scanRunLine.Add(modLocation);
                        }   
                    }
                    break;
                // Vertical cascades shift only y by row * modeHeight, and modCols is not read.
                // This case starts from the bottom row.
                case ModuleCascadeDiretion.BottomToUp:
                    for (int i = modRows - 1; i >= 0; i--)
                    {
                        int y = i * modeHeight;
                        for (int j = 0; j < modRunLine.Length / 2; j++)
                        {
                            Point modLocation = new Point(modRunLine[j * 2], modRunLine[j * 2 + 1] + y);
                            scanRunLine.Add(modLocation);
                        }
                    }
                    break;
                case ModuleCascadeDiretion.UpToBottom:
                    for (int i = 0; i < modRows; i++)
                    {
                        int y = i * modeHeight;
                        for (int j = 0; j < modRunLine.Length / 2; j++)
                        {
                            Point modLocation = new Point(modRunLine[j * 2], modRunLine[j * 2 + 1] + y);
                            scanRunLine.Add(modLocation);
                        }
                    }
                    break;
                // An unrecognised direction adds nothing, yet the method still reports success.
                default:
                    break;
            }

            return true;
        }     
        #endregion 
    }

     
}
