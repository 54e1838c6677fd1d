/*
 * Holds HX8864 timing arithmetic for the scan board. The subfield count selects a halving tier of
 * GCLK counts per scan: 1025, 513, 257 or 129, with one fewer counted as valid. The calculator
 * also derives a gray-scale code from the brightness GCLK total and computes shift units per
 * subfield. The class keeps no state, and each method reads only its arguments.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8864芯片内部计算器
    /// </summary>
    public class ChipHX8864Caculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// 根据每场刷新次数获取GCLK相关的信息
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="gclkNumPerScan">返回每次扫描GCLK数量</param>
        /// <param name="validGclkNumPerScan">返回有效GCLK数量</param>
        /// <param name="brightGclkNumPerScan">返回参与计算亮度GCLK数量</param>
        /// <returns>获取成功、失败</returns>
        public bool GetGclkInfoByPartNumPerRef
            (ScanBoardProperty scanBdProp, 
            out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // The tiers are: 1 or fewer subfields (including 0 and negatives), exactly 2, 3 to 4,
            // and 5 or more. In each tier the total is one more than the valid and brightness
            // counts, so 3 subfields give 257, 256 and 256.
            int subFields = scanBdProp.SubFields;//分场数量

            //计算分场数量区分不同的扫描值
            if (subFields <= 1)
            {
                gclkNumPerScan = 1025;//gclk个数，决定电流的有效沿个数，译码方式会影响
                validGclkNumPerScan = 1024;//有效gclk个数，因3-8译码，会固定少一个或者多个电流有效沿
                brightGclkNumPerScan = 1024;//参与亮度计算gclk个数,控制亮度寄存器是否使用
            }
            else if (subFields <= 2)
            {
                gclkNumPerScan = 513;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (subFields <= 4)
            {
                gclkNumPerScan = 257;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 129;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }

        /// <summary>
        /// 根据每场刷新次数获取每场gclk的相关信息
        /// </summary>
        /// <param name="sub">子场数量</param>
        /// <returns>每场的gclk数量</returns>
        public int GetGclkNumPerScan(int sub)
        {
            // This uses the same tiers as GetGclkInfoByPartNumPerRef but returns only the total.
            // The branches cover every integer, so the initial 1 is never returned.
            int gclkNumPerScan  =1;
            if (sub <= 1)
            {
                gclkNumPerScan = 1025;//gclk个数，决定电流的有效沿个数，译码方式会影响
            }
            else if (sub <= 2)
            {
                gclkNumPerScan = 513;
            }
            else if (sub <= 4)
            {
                gclkNumPerScan = 257;
               
            }
            else
            {
                gclkNumPerScan = 129;
            }
            return gclkNumPerScan;
            
        }

        /// <summary>
        /// 根据每场刷新次数获取有效gclk数量
        /// </summary>
        /// <param name="sub">子场数量</param>
        /// <returns>返回有效gclk数量</returns>
        public int GetValidGclkNunPerScan(int sub)
        {
            // This uses the same tiers, and each result is one less than GetGclkNumPerScan for the
            // same input.
            int validGclkNumPerScan = 1;
            if (sub <= 1)
            {
                validGclkNumPerScan = 1024;//有效gclk个数，因3-8译码，会固定少一个或者多个电流有效沿
            }
            else if (sub <= 2)
            {
                validGclkNumPerScan = 512;
            }
            else if (sub <= 4)
            {
                validGclkNumPerScan = 256;
            }
            else
            {
                validGclkNumPerScan = 128;
            }
            return validGclkNumPerScan;

            
        }

        /// <summary>
        /// 根据gclk数量获取灰度等级(SW)
        /// </summary>
        /// <param name="scanPop">屏体属性</param>
        /// <param name="gclkNumPerRef">每场gclk个数</param>
        /// <returns>灰度等级SW</returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop,int gclkNumPerRef)
        {
            // The expression evaluates as (1024 / SubFields) x RefNumPerVs with integer division,
            // and SubFields of 0 throws DivideByZeroException. For example, 1 subfield and 3
            // refreshes give 3072, which yields SW 13. Two subfields and 32 refreshes give 16384,
            // which yields 14.
            int value = 1024 /scanPop.SubFields*scanPop.RefNumPerVs;//参与计算亮度gclk数量
            byte SW = 14;
            if (value <= 8192)
            {
                SW = 13;
            }
            else if (value > 8192 && value <= 16384)
            {
                SW = 14;
            }
            else if (value > 16384 && value <= 32768)
            {
                SW = 15;
            }
            else if (value > 32768)
            {
                SW = 16;
            }
            return SW;
        }

        /// <summary>
        /// 从扫描板属性获取一个子场内的shift数量
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <returns>返回当前扫描板属性里面一个子场内需要shift数量</returns>
        public int GetShiftNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            int shiftNum = 0;

            LEDModuleProperty modProp = scanBdProperty.StandardLedModuleProp;

            //单场的扫描类型
            if (!scanBdProperty.IsIrRegular)
            {
                int pixelNumPerDataGroup = 0;
                if (modProp.DataDirectType == DataDirectionType.Horizontal)
                {
                    pixelNumPerDataGroup = scanBdProperty.Width / modProp.ModulePixelCols;
                }
                else
                {
                    pixelNumPerDataGroup = scanBdProperty.Height / modProp.ModulePixelRows;
                }

                shiftNum = pixelNumPerDataGroup * modProp.TotalPointInTable;
                if (modProp.ScreenDriveType == ScreenDriveType.SPIMode)
                {
                    int count = modProp.SerialColorNum;
                    shiftNum = count * shiftNum;
                }
            }
            else        //不规则扫描类型
            {
                // Irregular scanning returns the ShiftUnitNum already stored rather than
                // recomputing it.
                shiftNum = scanBdProperty.ShiftUnitNum;
            }

            return shiftNum;
        }
    }
}
