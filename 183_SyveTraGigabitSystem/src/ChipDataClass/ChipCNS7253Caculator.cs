using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7253芯片参数计算类。
    /// PLACEHOLDER: the tree gives no GCLK table for this chip; the counts and grey depths are those
    /// of its sibling's calculator (ChipCNS7153Caculator, part 043): reference point 1 is 1024 GCLKs
    /// divided by the sub-field count plus 10 dummy GCLKs, the middle and last reference points
    /// the 1024 / sub-field count valid GCLKs.
    /// </summary>
    public class ChipCNS7253Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据行反馈周期内GCLK数量获取灰度等级（10..16位）
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 10;
            while (grayScale < 16 && (1 << grayScale) < gclkNumPerRef)
            {
                grayScale++;
            }
            return grayScale;
        }

        /// <summary>
        /// 获取参考点1（含DUMMY GCLK）、参考点N及最后参考点的GCLK长度
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNum = 1;
            if (scanBdProperty != null && scanBdProperty.SubFields > 1)
            {
                partNum = scanBdProperty.SubFields <= 2 ? 2 : (scanBdProperty.SubFields <= 4 ? 4 : 8);
            }

            validGclkNumPerScan = 1024 / partNum;
            brightGclkNumPerScan = validGclkNumPerScan;
            gclkNumPerScan = validGclkNumPerScan + 10;
            return true;
        }

        /// <summary>
        /// 获取每次shift的灯珠个数
        /// </summary>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            if (scanBdProperty.IsIrRegular)
            {
                return scanBdProperty.ShiftUnitNum;
            }

            LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;
            int moduleNum = module.DataDirectType == DataDirectionType.Horizontal
                ? scanBdProperty.Width / module.ModulePixelCols
                : scanBdProperty.Height / module.ModulePixelRows;
            int shiftNum = moduleNum * module.TotalPointInTable;

            // 串行驱动时，shift的灯珠个数应该整体*串数
            if (module.ScreenDriveType == ScreenDriveType.Serial)
            {
                shiftNum = module.SerialColorNum * shiftNum;
            }
            return shiftNum;
        }
    }
}
