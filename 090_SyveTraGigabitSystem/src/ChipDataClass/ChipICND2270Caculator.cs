/*
 * Derives chip-specific timing figures from scan board settings. It picks a gray depth from a GCLK
 * count, picks fixed GCLK counts per scan from the sub-field count, and counts the shift units one
 * board drives. The three methods keep no state and do not call each other; callers pass the board
 * property on every call.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2270Caculator : ICommonCaculator
    {
        #region ICommonCaculator 成员

        /// <summary>
        /// Picks the smallest bit depth whose power of two covers maxValue, for example 5000 gives
        /// 13 and 16384 gives 14. Any value up to 4096, including zero or a negative count, gives
        /// 12.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            int gclkNum = maxValue;
            byte grayScale = 13;
            if (gclkNum <= 4096)
            {
                grayScale = 12;
            }
            else if (gclkNum > 4096 && gclkNum <= 8192)
            {
                grayScale = 13;
            }
            else if (gclkNum > 8192 && gclkNum <= 16384)
            {
                grayScale = 14;
            }
            else if (gclkNum > 16384 && gclkNum <= 32768)
            {
                grayScale = 15;
            }
            else if (gclkNum > 32768 && gclkNum <= 65536)
            {
                grayScale = 16;
            }
            return grayScale;
        }

        /// <summary>
        /// The valid and bright counts are 1024 divided by the sub-field count, and the total adds
        /// three more: 2 gives 512/515, 4 gives 256/259 and 8 gives 128/131. A null property or any
        /// other sub-field count falls back to 64/67. The method returns true on every path.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProperty != null)
            {
                if (scanBdProperty.SubFields == 2)
                {
                    gclkNumPerScan = 515;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (scanBdProperty.SubFields == 4)
                {
                    gclkNumPerScan = 259;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (scanBdProperty.SubFields == 8)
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
                gclkNumPerScan = 67; //64+3
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            return true;
        }

        /// <summary>
        /// 计算单元数
        /// </summary>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int num = 0;
            LEDModuleProperty property = scanBdProperty.StandardLedModuleProp;
            // Irregular boards skip the calculation and use the unit count already stored on the
            // board; scanBdProperty and its module property are dereferenced, so neither may be
            // null.
            if (!scanBdProperty.IsIrRegular)
            {
                int moduleCount = 0;
                if (property.DataDirectType == DataDirectionType.Horizontal)
                {
                    // Integer division drops a partial module. For example, a width of 256 with
                    // 64-column modules gives 4 modules.
                    moduleCount = scanBdProperty.Width / property.ModulePixelCols;
                }
                else
                {
                    moduleCount = scanBdProperty.Height / property.ModulePixelRows;
                }
                // Continuing the example, 4 modules with 128 points per table give 512 units. A
                // Common drive with 3 serial colours triples that to 1536, and symmetrical output
                // halves it to 768.
                num = moduleCount * property.TotalPointInTable;
                if (property.ScreenDriveType == ScreenDriveType.Common)
                {
                    num = property.SerialColorNum * num;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    num /= 2;
                }
            }
            else
            {
                num = scanBdProperty.ShiftUnitNum;
            }
            return num;
        }
        #endregion
    }
}
