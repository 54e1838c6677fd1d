/*
 * Computes TBS5367 clock and refresh figures from a chip register extension. It keeps the gray
 * depth from the last UpdateCalParameters call as shared state, which is 0 until that first call.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass.ParamsCalc
{
    public class ChipTBS5367Caculator : ICommonCaculator
    {
        int _graySacle = 0;

        #region method

        public void UpdateCalParameters(ScanBoardProperty scanBdProp)
        {
            _graySacle = scanBdProp.GrayDepth;
        }


        /// <summary>
        /// 获取gclk的参数
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Returns fixed values for any board: 1024 total and 1024 valid GCLKs per scan, none
            // bright, and always true.
            brightGclkNumPerScan = 0;
            gclkNumPerScan = 1024;
            validGclkNumPerScan = 1024;
            return true;
        }

        /// <summary>
        /// 获取灰度
        /// </summary>
        public Byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop,Int32 gclkNumPerRef)
        {
            // Returns 16 for any board and any GCLK count.
            return 16;
        }

        public int GetRefNumPerVs(ChipTBS5367RGBVExtendProperty extendProp)
        {
            // Computes 2^gray / (1024 / 2^PartNumPerRef) × (RefNumPerVs + 1), truncated to an int.
            // For example, gray 13, PartNumPerRef 0 and register RefNumPerVs 1 give 8192 / 1024 ×
            // 2 = 16.
            int refNumPerVs = (int)(Math.Pow(2, _graySacle) / (1024 / Math.Pow(2, extendProp.PartNumPerRef)) * (extendProp.RefNumPerVs + 1));
            return refNumPerVs;
        }

        public float GetGclkNumPerScan(ChipTBS5367RGBVExtendProperty extendProp)
        {
            // Adds three register fields to 1024 / 2^PartNumPerRef; for example, PartNumPerRef 2
            // adds 256 to the register sum.
            float gclkNumPerScan = (float)(extendProp.RegFourTwentyThreeToSixteen + extendProp.RegFourThirtyOneToTwentyFour + extendProp.RegFourFourtyOneToThirtyFour + 1024f / Math.Pow(2, extendProp.PartNumPerRef));
            return gclkNumPerScan;
        }
        #endregion

    }
}
