/*
 * Implements the ICommonCaculator rules for the ICN2260 chip. It picks a grey-scale bit depth from
 * a GCLK count and fixed GCLK counts per scan from the sub-field count, and it works out the
 * number of shift units per sub-field. The methods keep no state, so one instance can be shared
 * and called in any order. ChipICN2260ScannerCapability calls all three while it updates a
 * ScanBoardProperty, and it feeds its own computed GCLK-per-refresh value into the bit-depth
 * method.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2260计算器
    /// </summary>
    public class ChipICN2260Caculator : ICommonCaculator
    {
        /// <summary>
        /// Only maxValue decides the result, and each bracket doubles the upper bound: 4096 gives
        /// 12, 4097 gives 13 and 32768 gives 15. Zero and negative values fall in the first bracket
        /// and give 12.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            int clkdate = maxValue;
            // The branches below cover every int value, so this starting 13 is always replaced
            // before the return.
            byte result = 13;
            // Picks the smallest bit depth whose range covers maxValue: 5000 gives 13. Above 65536
            // the depth is 16.
            if (clkdate <= 4096)
            {
                result = 12;
            }
            else if (clkdate > 4096 && clkdate <= 8192)
            {
                result = 13;
            }
            else if (clkdate > 8192 && clkdate <= 16384)
            {
                result = 14;
            }
            else if (clkdate > 16384 && clkdate <= 32768)
            {
                result = 15;
            }
            else if (clkdate > 32768)
            {
                result = 16;
            }

            return result;
        }
        /// <summary>
        /// 得到GCLK内部计数信息
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性属性</param>
        /// <param name="gclkNumPerScan">输出参数，一个扫描周期的GCLK数</param>
        /// <param name="validGclkNumPerScan">输出参数，实际有效的GCLK数</param>
        /// <param name="brightGclkNumPerScan">输出参数，显示GCLK数</param>
        /// <returns>成功返回true, 失败返回false</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // A null property shares the 64-clock setting with any sub-field count other than 2, 4
            // or 8, such as 1 or 16. The method returns true in every case.
            if (null != scanBdProperty)
            {
                byte subFields = (byte)scanBdProperty.SubFields;
                if (2 == subFields)
                {
                    // Valid and bright counts are equal, and their product with the sub-field
                    // count stays at 1024 (2 x 512, 4 x 256, 8 x 128). The total adds three clocks
                    // on top, giving 515 here.
                    gclkNumPerScan = 512 + 1 + 1 + 1;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (4 == subFields)
                {
                    gclkNumPerScan = 256 + 1 + 1 + 1;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (8 == subFields)
                {
                    gclkNumPerScan = 128 + 1 + 1 + 1;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    gclkNumPerScan = 64 + 1 + 1 + 1;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                }
            }
            else
            {
                gclkNumPerScan = 64 + 1 + 1 + 1;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            return true;
        }

        /// <summary>
        /// 计算ICN2260 shift_unit_num
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            // scanBdProperty must not be null, because its module property is read before any
            // branch.
            int shiftUnitNum = 0;
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // Regular layouts derive the count from the board size. Irregular layouts return the
            // ShiftUnitNum already stored on the property unchanged.
            if (!scanBdProperty.IsIrRegular)
            {
                /*
                 * ICN2260不考虑内外扫描，定尾扫描的情况
                 */
                int columnNumByScanType = 0;
                // Horizontal data counts columns by width; all other directions use height
                // over module rows, so a zero module size throws.
                if (ledModuleProp.DataDirectType == DataDirectionType.HorDirLeftToRight || ledModuleProp.DataDirectType == DataDirectionType.HorDirRightToLeft)
                    columnNumByScanType = scanBdProperty.Width / ledModuleProp.ModulePixelCols;
                else
                    columnNumByScanType = scanBdProperty.Height / ledModuleProp.ModulePixelRows;
                // Example: a board 128 pixels wide with 32-column modules gives 4 columns, and
                // with 16 points in the table that makes 64 shift units.
                shiftUnitNum = columnNumByScanType * ledModuleProp.TotalPointInTable;
                // Reverse RGB data sends the whole plane of each colour in turn, so the count is
                // multiplied by the serial colour number: 64 with 3 colours becomes 192.
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.ReverseRGBData)
                {
                    //通过视频卡生成16位+rgb数据
                    shiftUnitNum = ledModuleProp.SerialColorNum * shiftUnitNum;//所有的B数据，所有的G数据....
                }
                //对称输出模式行数减半
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // This is integer division, so an odd count drops its remainder: 193 becomes
                    // 96.
                    shiftUnitNum /= 2;
                }
            }
            else
            {
                shiftUnitNum = scanBdProperty.ShiftUnitNum;
            }
            return shiftUnitNum;
        }
    }
}
