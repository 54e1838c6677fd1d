using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6353芯片参数计算类。
    /// PLACEHOLDER: the tree gives no GCLK table for this chip; the counts follow its FM6356
    /// sibling (017, which ChipType calls the FM6353 with other transfer clocks): 1024 valid GCLKs
    /// per scan divided by the sub-field count, plus 10 dummy GCLKs, and the grey depth that fits
    /// the GCLKs per refresh.
    /// </summary>
    public class ChipFM6353Caculator : ICommonCaculator
    {
        private const int VALID_GCLK_NUM_PER_SCAN = 1024;

        private const int DUMMY_GCLK_NUM_PER_SCAN = 10;

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            return CustomTransform.CaculateShiftUnitNum(modWidth, modHeight, modTotalPointInTable, directionType, cabinetRealWidth, cabinetRealHeight);
        }

        /// <summary>
        /// 根据每刷新的GCLK个数获取灰度等级：能容纳该GCLK个数的最小位数，限于10..16位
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

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNum = 1;
            if (scanBdProp != null && scanBdProp.SubFields > 1)
            {
                partNum = scanBdProp.SubFields;
            }

            validGclkNumPerScan = VALID_GCLK_NUM_PER_SCAN / partNum;
            brightGclkNumPerScan = validGclkNumPerScan;
            gclkNumPerScan = validGclkNumPerScan + DUMMY_GCLK_NUM_PER_SCAN;
            return true;
        }
    }
}
