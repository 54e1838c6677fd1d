/*
 * Computes GCLK counts for the HX8128 chip. GetGclkNumPerScan caches the board's extended chip
 * property in a field and derives the count per scan from gray depth and that property's timing
 * values, while GetGclkInfoByPartNumPerRef splits a fixed 1024 GCLKs evenly across subfields.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8128Caculator : ICommonCaculator
    {
        ///  <summary>
        /// 根据Part号分块计算GCLK数 HX8128的GCLK计算不同与其他芯片，GCLK直接除于分屏数
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp,
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int partNum = scanBdProp.SubFields;
            // Integer division: 4 subfields give 256 each, 3 give 341, and 0 throws
            // DivideByZeroException.
            gclkNumPerScan = 1024 / partNum;
            validGclkNumPerScan = 1024 / partNum;
            brightGclkNumPerScan = 1024 / partNum;
            return true;
        }
        public int GetGclkNumPerScan(ScanBoardProperty scanBdProp)
        {
            if (scanBdProp != null)
            {
                ChipHX8128RGBVExtendProperty CurExtendProp = scanBdProp.ChipPropey as ChipHX8128RGBVExtendProperty;
                if (CurExtendProp != null)
                {
                    // A null board or another property type keeps whatever extendProp held from an
                    // earlier call, or the default instance.
                    extendProp = CurExtendProp;
                }
            }
            int ratio = 64;
            // Gray depth 13 to 16 maps to 64, 128, 256 and 512; any other depth keeps 64.
            switch (scanBdProp != null ? scanBdProp.GrayDepth : 0)
            {
                case 13:
                    ratio = 64;
                    break;
                case 14:
                    ratio = 128;
                    break;
                case 15:
                    ratio = 256;
                    break;
                case 16:
                    ratio = 512;
                    break;
            }
            float CurPNRatio = extendProp.P / (float)extendProp.M / extendProp.N; // P多路复用后的时钟延迟为P/M/N
            // The summed timing terms are divided by P/M/N and truncated to int.
            return (int)((12 + extendProp.RedProperty.CouplingBeginTime + extendProp.RedProperty.FirstLineDarkTime +
                          (ratio) / (extendProp.SubField + 1) + extendProp.RedProperty.VaniaBeginTime) / CurPNRatio);
        }
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // The GCLK count is ignored; the board's gray depth is returned as is.
            return scanPop.GrayDepth;
        }
        private ChipHX8128RGBVExtendProperty extendProp = new ChipHX8128RGBVExtendProperty();
    }
}
