/*
 * Implements ICommonCaculator for this chip. GetGrayScaleByGclkNumPerRef maps a per-refresh GCLK
 * count to a gray level from 9 to 16, using power-of-two steps above 1024.
 * GetGclkInfoByPartNumPerRef reports fixed per-scan GCLK counts. When the module's driver chip is
 * CHIP8080, it also copies the module scan type into the chip extension object.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSCL8080Caculator : ICommonCaculator
    {
        /// <summary>
        /// 根据每场Gclk时钟数获取灰度等级
        /// </summary>
        /// <param name="scanPop">扫描板属性</param>
        /// <param name="gclkNumPerRef">每场Gclk时钟数</param>
        /// <returns>灰度等级</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            byte grayLevel = 10;
            // Each step down halves the threshold. Above 65536 gives 16, 32769 to 65536 gives 15,
            // and so on down to 1025 to 2048 giving 10. A count of 1024 or less, including zero
            // and negative values, gives 9. Example: 5000 lies between 4097 and 8192 and gives 12.
            // The initial value of 10 is always overwritten.
            if (gclkNumPerRef > (1024 << 6))
            {
                grayLevel = 16;
            }
            else if ((gclkNumPerRef <= (1024 << 6)) && (gclkNumPerRef > (1024 << 5)))
            {
                grayLevel = 15;
            }
            else if ((gclkNumPerRef <= (1024 << 5)) && (gclkNumPerRef > (1024 << 4)))
            {
                grayLevel = 14;
            }
            else if ((gclkNumPerRef <= (1024 << 4)) && (gclkNumPerRef > (1024 << 3)))
            {
                grayLevel = 13;
            }
            else if ((gclkNumPerRef <= (1024 << 3)) && (gclkNumPerRef > (1024 << 2)))
            {
                grayLevel = 12;
            }
            else if ((gclkNumPerRef <= (1024 << 2)) && (gclkNumPerRef > (1024 << 1)))
            {
                grayLevel = 11;
            }
            else if ((gclkNumPerRef <= (1024 << 1)) && (gclkNumPerRef > 1024))
            {
                grayLevel = 10;
            }
            else
            {
                grayLevel = 9;
            }
            return grayLevel;
        }


        /// <summary>
        /// 获取每行扫描的Gclk时钟信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性信息</param>
        /// <param name="gclkNumPerScan">每行扫描Gclk时钟数</param>
        /// <param name="validGclkNumPerScan">每行扫描有效Gclk时钟数</param>
        /// <param name="brightGclkNumPerScan">每行扫描点亮Gclk时钟数</param>
        /// <returns>成功标识</returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // This is a direct cast, so a ChipPropey of another type throws InvalidCastException.
            // A null ChipPropey throws NullReferenceException only when the CHIP8080 branch
            // dereferences it.
            ChipSCL8080RGBVExtendProperty scl8080property = (ChipSCL8080RGBVExtendProperty)scanBdProp.ChipPropey;
            if (scanBdProp.StandardLedModuleProp.DriverChipType == ChipType.CHIP8080)
            {
                scl8080property.ScanType = (byte)scanBdProp.StandardLedModuleProp.ScanType;

            }
            // The per-scan counts are fixed at 515 total, 512 valid and 512 lit, whatever
            // scanBdProp holds.
            gclkNumPerScan = 515;
            validGclkNumPerScan = 512;
            brightGclkNumPerScan = 512;
            return true;
        }

    }
}
