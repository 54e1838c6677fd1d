using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI6033芯片参数计算类。
    /// PLACEHOLDER: the tree gives no GCLK table for this chip; the counts follow the PWM chips
    /// whose calculators are in the tree: 1024 valid GCLKs per scan divided by the sub-field
    /// count, plus 3 dummy GCLKs, and the grey depth that fits the GCLKs per refresh.
    /// </summary>
    public class ChipMBI6033Caculator : ICommonCaculator
    {
        /// <summary>每个扫描的有效GCLK个数（单子场）</summary>
        private const int VALID_GCLK_NUM_PER_SCAN = 1024;

        /// <summary>每个扫描的DUMMY GCLK个数</summary>
        private const int DUMMY_GCLK_NUM_PER_SCAN = 3;

        /// <summary>
        /// 计算移位单元的个数：沿数据方向的模组个数乘以模组走线表点数
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            return CustomTransform.CaculateShiftUnitNum(modWidth, modHeight, modTotalPointInTable, directionType, cabinetRealWidth, cabinetRealHeight);
        }

        /// <summary>
        /// 根据每刷新的GCLK个数获取灰度等级：能容纳该GCLK个数的最小位数，限于12..16位
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 12;
            while (grayScale < 16 && (1 << grayScale) < gclkNumPerRef)
            {
                grayScale++;
            }
            return grayScale;
        }

        /// <summary>
        /// 获取每扫描的GCLK个数（含DUMMY）、有效GCLK个数及全亮GCLK个数
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNum = scanBdProp != null && scanBdProp.SubFields > 1 ? scanBdProp.SubFields : 1;
            validGclkNumPerScan = VALID_GCLK_NUM_PER_SCAN / partNum;
            brightGclkNumPerScan = validGclkNumPerScan;
            gclkNumPerScan = validGclkNumPerScan + DUMMY_GCLK_NUM_PER_SCAN;
            return true;
        }
    }
}
