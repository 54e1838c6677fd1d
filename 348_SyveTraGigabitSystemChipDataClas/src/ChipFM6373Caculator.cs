using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373芯片参数计算类，by the rules of its sibling's calculator (ChipFM6373CCaculator, part 355):
    /// each sub-field gives 4 GCLKs a scan (at most 512), and the grey depth is the bit count of
    /// the refreshes times those GCLKs.
    /// </summary>
    public class ChipFM6373Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            int gclkPerScan = 256;
            ChipFM6373RGBVExtendProperty property = scanPop == null ? null : scanPop.ChipPropey as ChipFM6373RGBVExtendProperty;
            if (property != null)
            {
                gclkPerScan = property.SubField * 4;
            }

            int cell = scanPop == null ? 0 : scanPop.RefNumPerVs * gclkPerScan;
            byte grayScale = 11;
            while (grayScale < 16 && cell >= (1 << grayScale))
            {
                grayScale++;
            }
            return grayScale;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int subField = (scanBdProp.ChipPropey as ChipFM6373RGBVExtendProperty).SubField;
            gclkNumPerScan = subField > 128 ? 512 : subField * 4;
            validGclkNumPerScan = brightGclkNumPerScan = gclkNumPerScan * 2;
            return true;
        }
    }
}
