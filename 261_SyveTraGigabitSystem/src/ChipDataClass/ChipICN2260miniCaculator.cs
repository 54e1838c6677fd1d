/*
 * Derives 2260mini timing figures from scan board settings. These are a gray-scale bit depth from
 * a per-refresh count, fixed total, valid and bright gclk counts per scan chosen by the sub-field
 * count, and the shift unit count for a board. For an irregular board, the shift calculation also
 * writes ShiftNum on the board's ChipICN2260miniRGBVExtendProperty, which ToArray later sends as
 * two bytes. The methods keep no state of their own.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipICN2260miniCaculator
    /// </summary>
    public class ChipICN2260miniCaculator : ICommonCaculator
    {
    /// <summary>
    ///To get GrayScale ByGclkNumPerRef
    ///</summary>
    ///<param name="maxValue">maxValue</param>
    ///<param name="scanPop">ScanBoardProperty</param>
    /// <returns>grayScale</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            // Each band ends on a power of two and includes that end: 4096 or less gives 12, 5000
            // gives 13, and 65536 gives 16. Values above 65536 match no branch and keep the
            // starting 13. scanPop is not read.
            var grayNumPerGclk = maxValue;
            //增强
            byte grayScale = 13;
            if (grayNumPerGclk <= 4096)
            {
                grayScale = 12;
            }
            else if (grayNumPerGclk > 4096 && grayNumPerGclk <= 8192)
            {
                grayScale = 13;
            }
            else if (grayNumPerGclk > 8192 && grayNumPerGclk <= 16384)
            {
                grayScale = 14;
            }
            else if (grayNumPerGclk > 16384 && grayNumPerGclk <= 32768)
            {
                grayScale = 15;
            }
            else if (grayNumPerGclk > 32768 && grayNumPerGclk <= 65536)
            {
                grayScale = 16;
            }
            return grayScale;
        }

        /// <summary>
        ///GetGclkInfoByPartNumPerRef
        ///</summary>
        ///<param name="scanBdProperty">ScanBoardProperty</param>
        ///<param name="gclkNumPerScan">gclkNumPerScan</param>
        ///<param name="validGclkNumPerScan">validGclkNumPerScan</param>
        ///<param name="brightGclkNumPerScan">brightGclkNumPerScan</param>
        /// <returns>true/false</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
            if (scanBdProperty != null)
            {
                // The sub-field value is cut to a byte. In each named branch, the valid count
                // times the sub-field count is 1024 (512 x 2, 256 x 4, 128 x 8), and the total is
                // the valid count plus 3. Any other value, including 1, takes the 67/64 branch,
                // the same values a null property gets. The method returns true in every case.
                var sub = (byte)scanBdProperty.SubFields;
                if (sub == 2)
                {
                    gclkNumPerScan = 515;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (sub == 4)
                {
                    gclkNumPerScan = 259;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (sub == 8)
                {
                    gclkNumPerScan = 131;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    gclkNumPerScan = 67;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                }
            }
            else
            {
                gclkNumPerScan = 67;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            return true;
        }

        /// <summary>
        /// 计算左移单元规则
        /// </summary>
        /// <param name="scanBdProperty">ShiftUnitNum</param>
        /// <returns>ShiftUnitNum</returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int shiftUnitNum = 0;
            // scanBdProperty and its StandardLedModuleProp are dereferenced with no null check, so
            // callers must pass a board that has both.
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;

            if (!scanBdProperty.IsIrRegular)
            {
                // A regular board counts how many modules fit along the data direction, using
                // integer division. A width of 256 with 64-column modules gives 4, and a width of
                // 250 would give 3.
                int modeNum = 0;
                if (ledModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    modeNum = scanBdProperty.Width / ledModuleProperty.ModulePixelCols;
                }
                else
                {
                    modeNum = scanBdProperty.Height / ledModuleProperty.ModulePixelRows;
                }

                // Worked example: 4 modules with 1024 points in the table give 4096. Symmetrical
                // output then halves that to 2048, after the MCS1903 colour multiplier if one
                // applies.
                shiftUnitNum = modeNum * ledModuleProperty.TotalPointInTable;
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.MCS1903)
                {
                    shiftUnitNum = ledModuleProperty.SerialColorNum * shiftUnitNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    shiftUnitNum /= 2;
                }
            }
            else
            {
                // An irregular board keeps its stored shift unit count and sets ShiftNum to 40 x
                // 16 x module pixel rows, so 32 rows give 20480.
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
                (scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ShiftNum = 40 * scanBdProperty.StandardLedModuleProp.ModulePixelRows * 16;
            }

            return shiftUnitNum;
        }
    }
}
