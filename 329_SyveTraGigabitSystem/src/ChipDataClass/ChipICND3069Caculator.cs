/*
 * Works out, for the ND3069 chip, a gray-scale bit depth from the product of sub-field count and
 * REF count per scan, and picks GCLK counts per scan from the board's sub-field setting.
 * GetGrayScaleByGclkNumPerRef also writes the resulting maximum gamma value back into the scan
 * board property, so calling it changes that object. Neither method reads its int argument or
 * keeps any state between calls.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3069Caculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            /*限制的ic资料：
             * 150222 ：亮度计算方法如下图，原因是活动扫描，亮度系数不能上来
             * 150408 ICND3069: 扩展参数中的0x09b 6-4  显示子场数 必须与0x09b 3-2  12604 LED驱动电路数  保持一致
             * 相同参数（屏参、子场等）的情况下，使用此IC时，随着显示灰度的增加，亮度会降低，需要调大亮度值才能保证和其他IC亮度值一样，但是9b 1-0 0：1bit 1:2bit最大可调到255，调到这个值时，不能改变灰度，所以为了达到客户的亮度需求，就不得不在9b 7-4显示子场数和9b 1-0显示灰度之间找出一个平衡，使亮度满足客户需求且不浪费灰度资源。
             * */
            int subFields = 256;
            // Both defaults of 256 stay in use when scanPop or its chip property is null or is not
            // the ND3069 extended type; 256 × 256 = 65536 is then clamped to 65535.
            int refNumPerScan = 256;
            if (scanPop != null && scanPop.ChipPropey != null)
            {
                var prop = scanPop.ChipPropey as ChipICND3069RGBVExtendProperty;
                if (prop != null)
                {
                    // The effective sub-field count is SubField times DisplayGrayQ, for example 8
                    // × 2 = 16.
                    subFields = prop.SubField * prop.DisplayGrayQ; //扩展参数中的0x09b 6-4  显示子场数 必须与0x09b 3-2  12604 LED驱动电路数  保持一致
                    refNumPerScan = prop.RefNumPerVs;
                }
            }
            // Example: 16 sub-fields × 64 REFs = 1024, which falls in the first band and gives 11
            // bits.
            int MaxGammaValue = subFields * refNumPerScan;
            // The clamp keeps the product below 65536, so the last band always catches the largest
            // value and returns 16.
            if (MaxGammaValue >= 65536)
            {
                MaxGammaValue = 65535;
            }
            if (scanPop !=null)
            {
                // The stored value is one less than the clamped product, e.g. 1024 becomes 1023;
                // nothing is stored when scanPop is null.
                scanPop.MaxGammaValue = MaxGammaValue - 1;  
            }
           
            byte ndecode = 12; //余量有
            // Each band doubles the range of the one before it, so the result is the bit count
            // that covers the value: 4096 gives 12 and 4097 gives 13. Zero and negative values
            // fall in the first band.
            if (MaxGammaValue <= 2048)
            {
                ndecode = 11;
            }
            else if (MaxGammaValue > 2048 && MaxGammaValue <= 4096)
            {
                ndecode = 12;
            }
            else if (MaxGammaValue > 4096 && MaxGammaValue <= 8192)
            {
                ndecode = 13;
            }
            else if (MaxGammaValue > 8192 && MaxGammaValue <= 16384)
            {
                ndecode = 14;
            }
            else if (MaxGammaValue > 16384 && MaxGammaValue <= 32768)
            {
                ndecode = 15;
            }
            else if (MaxGammaValue > 32768 && MaxGammaValue < 65536)
            {
                ndecode = 16;
            }
            return ndecode;

        }

        /// <summary>
        /// Each step of SubFields halves the counts: up to 1 gives 1034/1024, up to 2 gives
        /// 522/512, up to 4 gives 266/256, and anything larger gives 138/128. The total is always
        /// the valid count plus 10, bright always equals valid, and the method always returns true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
            int subFields = scanBdProp.SubFields;
            if (subFields <= 0x01)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (subFields <= 0x02)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subFields <= 0x04)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }
    }
}
