using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD855A的计算类：每扫GCLK数按芯片的灰度寄存器（0-3）与GCLK宽度选择（GCLK/Dll2/Dll4）查
    /// ChipCFD855ACore.GclkNumPerscanList，亮区GCLK数为512逐级减半（不含4个附加时钟）；灰度等级为
    /// 容纳每刷新GCLK数的2的幂次（11-16，同DP5125H等芯片）。
    /// </summary>
    public class ChipCFD855ACaculator : ICommonCaculator
    {
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            ChipCFD855ARGBVExtendProperty chip = scanBdProp.ChipPropey as ChipCFD855ARGBVExtendProperty ?? new ChipCFD855ARGBVExtendProperty();
            int depthSelect = chip.GrayDepth & 0x03;
            int widthSelect = Math.Min((int)chip.RedProperty.GclkSelection, 2);
            gclkNumPerScan = ChipCFD855ACore.GclkNumPerscanList.Find(t => t.Item1 == depthSelect && t.Item2 == widthSelect).Item3;
            brightGclkNumPerScan = (512 >> depthSelect) >> widthSelect;
            validGclkNumPerScan = brightGclkNumPerScan;
            return true;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayScale = 11;
            while (grayScale < 16 && gclkNumPerRef > (1 << grayScale))
            {
                grayScale++;
            }
            return grayScale;
        }
    }
}
