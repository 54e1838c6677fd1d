/*
 * Derives TL3102UD timing figures from scan board settings: a gray depth from the gclk count per
 * reference row, a per-scan gclk count from the chip's segment mode, shift units from cabinet and
 * module size, and a driver chip count. The methods keep no state. ChipTL3102UDScannerCapability
 * calls the shift-unit, gclk and gray methods, in that order, while it recomputes timing.
 * GetICNumber reuses CaculateShiftUnitNum for regular boards.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TL3102UD 通用计算.
    /// </summary>
    public class ChipTL3102UDCaculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每参考行的gclk数得到灰度.
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每参考行的gclk数</param>
        /// <returns>灰度</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale;
            // Each threshold is a power of two, so every doubling of the count above 1024 adds one
            // level. For example, 7710 lies between 4096 and 8192 and gives 13. Any count up to
            // 1024, including zero or a negative value, gives 10.
            if (gclkNumPerRef > 32768)
            {
                grayScale = 16;
            }
            else if (gclkNumPerRef > 16384)
            {
                grayScale = 15;
            }
            else if (gclkNumPerRef > 8192)
            {
                grayScale = 14;
            }
            else if (gclkNumPerRef > 4096)
            {
                grayScale = 13;
            }
            else if (gclkNumPerRef > 2048)
            {
                grayScale = 12;
            }
            else if (gclkNumPerRef > 1024)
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
        /// 根据分段模式得到每行扫描的gclk信息.
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">每行扫描的gclk数</param>
        /// <param name="validGclkNumPerScan">有效gclk数</param>
        /// <param name="brightGclkNumPerScan">点亮gclk数</param>
        /// <returns>是true，否false.</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Segment mode 2 is used when there is no board or chip property, which yields 129.
            ushort partNumPerRef = 2;
            if (scanBdProp != null && scanBdProp.ChipPropey != null)
            {
                ChipTL3102UDRGBVExtendProperty chipProperty = scanBdProp.ChipPropey as ChipTL3102UDRGBVExtendProperty;
                partNumPerRef = chipProperty.PatrNumPerRef;
            }

            int gclkNum;
            // Mode n, from 0 to 4, maps to 2^(9-n)+1 gclks, so lower modes give longer scans; any
            // other value falls back to the mode-2 count.
            switch (partNumPerRef)
            {
                case 4:
                    gclkNum = 33;
                    break;
                case 3:
                    gclkNum = 65;
                    break;
                case 2:
                    gclkNum = 129;
                    break;
                case 1:
                    gclkNum = 257;
                    break;
                case 0:
                    gclkNum = 513;
                    break;
                default:
                    gclkNum = 129;
                    break;
            }

            // The total, valid and lit counts are the same for this chip, and the method always
            // returns true.
            gclkNumPerScan = gclkNum;
            brightGclkNumPerScan = gclkNum;
            validGclkNumPerScan = gclkNum;
            return true;
        }

        /// <summary>
        /// 计算移位unit数.
        /// </summary>
        /// <param name="modWidth">模组宽度</param>
        /// <param name="modHeight">模组高度</param>
        /// <param name="modTotalPointInTable">模组走线表总点数</param>
        /// <param name="directionType">数据走向</param>
        /// <param name="cabinetRealWidth">箱体实际宽度</param>
        /// <param name="cabinetRealHeight">箱体实际高度</param>
        /// <returns>移位unit数</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int moduleCount;
            // Only modules laid end to end along the data direction are counted. Integer division
            // drops a partial module, and a zero module width or height throws
            // DivideByZeroException. Example: horizontal data, a cabinet 256 wide, modules 64 wide
            // and 512 points per table give 4 × 512 = 2048.
            if (directionType == DataDirectionType.Horizontal)
            {
                moduleCount = cabinetRealWidth / modWidth;
            }
            else
            {
                moduleCount = cabinetRealHeight / modHeight;
            }

            return moduleCount * modTotalPointInTable;
        }

        /// <summary>
        /// 获取芯片个数（每颗芯片20点）.
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>芯片个数</returns>
        public int GetICNumber(ScanBoardProperty scanBdProperty)
        {
            int pointNum;
            LEDModuleProperty standardModProp = scanBdProperty.StandardLedModuleProp;
            // Irregular boards supply their per-driver point count directly instead of deriving it
            // from module geometry.
            if (!scanBdProperty.IsIrRegular)
            {
                pointNum = CaculateShiftUnitNum(standardModProp.ModulePixelCols, standardModProp.ModulePixelRows,
                    standardModProp.TotalPointInTable, standardModProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
            }
            else
            {
                pointNum = scanBdProperty.PointNumberPerDriver;
            }

            // Rounds up to whole chips of 20 points: 2048 points give 102 remainder 8, so 103
            // chips.
            return pointNum % 20 == 0 ? pointNum / 20 : pointNum / 20 + 1;
        }
    }
}
