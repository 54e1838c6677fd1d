/*
 * Maps DP5125H timing inputs to gray-scale and clock figures. Two static helpers work from the OE
 * tables that OEFileCreator serves: one searches for the gray level and mode whose sub-field count
 * per reference equals a given count, and the other returns that count for a given level, mode and
 * realize type. A static formula derives a per-line count from clock, shift-register count, scan
 * count and frame rate. The two instance methods, used through ICommonCaculator, map sub-field
 * counts and GCLK totals onto fixed power-of-two tiers and keep no state.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP5125HCaculator : ICommonCaculator
    {
        /// <summary>
        /// Margin of 50/1000 = 0.05 that GetPatrNumPerRef subtracts from 1000 / vsFreq before
        /// dividing by the clock terms.
        /// </summary>
        public static float SUBDIFF = (float)50 / 1000;

        /// <summary>
        /// 根据参考点内子场数得到灰度等级和灰度模式
        /// </summary>
        /// <param name="subFieldNumPerRef">参考点内子场数</param>
        /// <param name="grayBits">灰度等级</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns></returns>
        public static bool GetGrayScaleAndMode(int subFieldNumPerRef,out byte grayBits,out GrayModeType grayMode)
        {
            // These defaults are what the caller gets alongside false when no combination matches.
            grayBits = GlobalDefaultValue.InitialGrayScale;
            grayMode = GrayModeType.Smooth;

            // The search order sets priority: lower gray levels are tried first, then modes 0, 1
            // and 2 in turn within each level, and PWM before constant current. When several
            // combinations share a sub-field count, the first one found is returned.
            for (byte i = GlobalDefaultValue.MinGrayScale; i <= GlobalDefaultValue.MaxGrayScale; i++)
            {
                for (byte j = 0; j < 3; j++)
                {
                    GrayModeType currGrayMode = (GrayModeType)j;
                    if (subFieldNumPerRef == OEFileCreator.GetSubFieldNumPerRef(i, currGrayMode,GrayRealizeType.PWM,LowGrayQueryMode.SmoothLevel1))
                    {
                        grayBits = i;
                        grayMode = currGrayMode;
                        return true;
                    }
                    // PWM模式获取的红右的点内时间偏小
                    if (subFieldNumPerRef == OEFileCreator.GetSubFieldNumPerRef(i, currGrayMode, GrayRealizeType.ConstantCurrent, LowGrayQueryMode.SmoothLevel1))
                    {
                        grayBits = i;
                        grayMode = currGrayMode;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 根据（DCLK * 单位周期 * 8 * （移位寄存器组数目 + 4））* 2 * 逻辑行扫描数得到每个逻辑行的周场时间T1
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="scanCount"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUniNum"></param>
        /// <returns></returns>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // 根据恒流IC驱动时序说明书的公式
            return (int)(((1000 / vsFreq - SUBDIFF) * 1000000 / (dclkUnitCycle * 8 * (shiftUniNum + 4))  - 1) /
                (scanCount * 2));
        }

        /// <summary>
        /// 根据PWM点内时间模式
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <param name="realizeMode"></param>
        /// <param name="queryMode"></param>
        /// <param name="discItemList"></param>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode, List<Files.OEDiscriptionItem> discItemList)
        {
            int sub = 0;
            // Only the Crama realize type reads discItemList; every other type is answered from
            // the OE file tables, so the list is not consulted for them.
            if (realizeMode != GrayRealizeType.Crama)
            {
                sub = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem newdiscItemList;
                // Looks up the description item that matches the realize type, the gray level
                // narrowed to a byte and the mode, then reads its total sub-field count.
                FindOEDiscriptionItemParams parm = new FindOEDiscriptionItemParams(realizeMode,
                                                                                    (byte)grayScale,
                                                                                    grayMode);
                OEFileCreator.GetSpecifyDiscriptionItem(discItemList,
                                                        parm,
                                                        out newdiscItemList);
                sub = newdiscItemList.TotalSubFieldsNum;
            }
            return sub;
        }

        /// <summary>
        /// Tiers by SubFields: 1 or fewer gives 1024 valid and bright clocks, 2 gives 512, 3 to 4
        /// give 256, and more than 4 gives 128. The total per scan is the valid count plus 10, so
        /// SubFields = 3 yields 266, 256 and 256. It returns true on every path.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
           int sub = scanBdProp.SubFields;

            if (sub <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (sub <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (sub <= 4)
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

        /// <summary>
        /// Picks the smallest bit depth whose power of two covers the count: up to 2048 gives 11,
        /// and each doubling adds one bit up to 16 at 65536, so 5000 falls in 4097..8192 and gives
        /// 13. Zero and negative counts give 11. Counts above 65536 match no branch and keep the
        /// initial 12.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // 根据单个gclk的PWM
            int totalGclkNumPerRef = gclkNumPerRef;

            byte grayScale = 12;
            if (totalGclkNumPerRef <= 2048)
            {
                grayScale = 11;
            }
            else if (totalGclkNumPerRef > 2048 && totalGclkNumPerRef <= 4096)
            {
                grayScale = 12;
            }
            else if (totalGclkNumPerRef > 4096 && totalGclkNumPerRef <= 8192)
            {
                grayScale = 13;
            }
            else if (totalGclkNumPerRef > 8192 && totalGclkNumPerRef <= 16384)
            {
                grayScale = 14;
            }
            else if (totalGclkNumPerRef > 16384 && totalGclkNumPerRef <= 32768)
            {
                grayScale = 15;
            }
            else if (totalGclkNumPerRef > 32768 && totalGclkNumPerRef <= 65536)
            {
                grayScale = 16;
            }

            return grayScale;
        }
    }
}
