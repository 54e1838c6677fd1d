/*
 * Derives ICND2100 gray-scale and GCLK figures from a ScanBoardProperty, keeping no state between
 * calls. The gray level comes from a register configuration built with default per-colour
 * extension properties. One bit of its second mask register decides whether the reference count is
 * halved before it is scaled and bucketed into levels 11 to 15. The GCLK counts depend only on the
 * sub-field count, and the no-correction threshold depends only on its factor.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipICND2100Caculator:ICommonCaculator
    {
        /// <summary>
        /// 根据芯片的工作模式和当前屏参的扫描类型和静态、隔行等级联方式获取灰度
        /// </summary>
        /// <param name="scanPop"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // 11 is both the fallback when no mask comes back and the lowest bucket below.
            byte grayScale = 11;
            bool IsStarSwipPoint = scanPop.IsStarSwipPoint;
            bool IsClearGhost = scanPop.IsClearGhost;
            int subFields = scanPop.SubFields;
            ScanType scanType = scanPop.StandardLedModuleProp.ScanType;
            //构造一个默认的扩展属性
            ChipICND2100ExtendProperty redCurrent = new ChipICND2100ExtendProperty();
            // Fresh default extension properties are passed in, so colour settings held in
            // scanPop.ChipPropey do not influence the mask.
            ChipICND2100ExtendProperty greenCurrent = new ChipICND2100ExtendProperty();
            ChipICND2100ExtendProperty blueCurrent = new ChipICND2100ExtendProperty();
            ChipICND2100ExtendProperty vred = new ChipICND2100ExtendProperty();
            //构造一个寄存器计算对象
            ChipRegistorConfigBase regCfg = new ChipICND2100RegistorConfig(scanType,
                                                                            IsStarSwipPoint, 
                                                                            subFields,
                                                                            IsClearGhost,
                                                                            redCurrent,
                                                                            greenCurrent,
                                                                            blueCurrent,
                                                                            vred);
            byte[] maskBuffer = null;
            //获取第二级的掩码
            regCfg.GetMaskSecondReg(out maskBuffer);
            //获取不到数据，直接返回默认，11级灰度
            if (maskBuffer == null)
            {
                return grayScale;
            }
            else
            {
                // Bit 2 (mask 4) of byte 4 selects halving, so the returned buffer must hold at
                // least five bytes.
                byte currenSet = (byte)(maskBuffer[4] & 4);
                int gclk2WithXorGckl1 = scanPop.RefNumPerVs;
                //针对CNtek芯片1个gclk改质量为1/4,所以在做折算的时候，要将gclkpur降低一半
                gclk2WithXorGckl1 = currenSet == 4 ? gclk2WithXorGckl1 / 2 : gclk2WithXorGckl1;
                //当前扫速下一个gclk所占用的时间
                gclk2WithXorGckl1 *= 60;
                // Buckets on the scaled value: ≥3900 → 15, ≥1920 → 14, ≥960 → 13, ≥480 → 12,
                // otherwise 11. For example, RefNumPerVs 10 with the bit set gives 5 × 60 = 300 →
                // 11, and with the bit clear gives 600 → 12. Odd counts lose one when halved, so 7
                // becomes 3.
                if (gclk2WithXorGckl1 >= 3900)
                {
                    grayScale = 15;
                }
                else if (gclk2WithXorGckl1 < 3900 && gclk2WithXorGckl1 >= 1920)
                {
                    grayScale = 14; 
                }
                else if (gclk2WithXorGckl1 < 1920 && gclk2WithXorGckl1 >= 960)
                {
                    grayScale = 13; 
                }
                else if (gclk2WithXorGckl1 < 960 && gclk2WithXorGckl1 >= 480)
                {
                    grayScale = 12; 
                }
                else 
                {
                    grayScale = 11; 
                }
                return grayScale;
            }
        }

        /// <summary>
        /// ICND2100暂未用到，增益扩展芯片已经集成了动态帧，
        /// 为了统一方法不过多获取相关信息直接在子场划分时重新计算
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // GCLK counts fall as sub-fields rise: one or fewer gives 513/512, two or three give
            // 257/256, and four or more give 129/128. The total is one more than the valid and
            // bright counts, which are always equal. Zero or negative SubFields takes the first
            // branch.
            int SubFields = scanBdProp.SubFields;
            //1bit_data有效代表需要开灯的
            if (SubFields <= 1)
            {
                gclkNumPerScan = 513;       //缓冲区不够一位
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (SubFields <= 2)
            {
                gclkNumPerScan = 257;       //缓冲区不够一位
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else if (SubFields <= 3)
            {
                gclkNumPerScan = 257;       //缓冲区不够一位
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 129;      //缓冲区不够一位
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        /// <summary>
        /// 计算无校正阈值
        /// </summary>
        /// <returns></returns>
        public UInt16 CaculateNoCorrectionThreshold(int minOE, int grayDepth, int factor, float maxOEThreshold,
            float minOEThreshold)
        {
            // Only factor affects the result: it is multiplied by 4 and cast to UInt16, so a
            // factor of 100 gives 400.
            UInt16 prctData = (UInt16)(factor * Math.Pow(2, 2));//国产IC 
            return prctData;
        }

    }
}
