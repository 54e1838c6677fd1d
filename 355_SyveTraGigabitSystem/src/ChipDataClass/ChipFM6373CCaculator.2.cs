/*
 * Estimates the GCLK count per refresh for the FM6373C from scan-board settings, and maps such a
 * count to a gray-scale code. GetGclkNumPerRefByPartNumPerRef wraps GetGclkInfoByPartNumPerRef and
 * turns any exception into -1. GetGrayScaleByGclkNumPerRef buckets a count by how many DCLK cycles
 * it spans.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipFM6373CCaculator : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// Expects property.ChipPropey to be a ChipFM6373CRGBVExtendProperty, or the cast throws.
        /// All three outputs stay -1 until the body finishes.
        /// </summary>
        public void GetGclkInfoByPartNumPerRef(ScanBoardProperty property, out int realValue, out int maxValue, out int minValue)
        {
            realValue = -1;
            maxValue = -1;
            minValue = -1;

            byte refNumPerVs = property.RefNumPerVs;
            byte dclkCycle = property.DclkUnitCycle;
            int scanNum = (int)property.StandardLedModuleProp.ScanType;//扫描方式
            int subFieldNum = ((ChipFM6373CRGBVExtendProperty)property.ChipPropey).SubField;
            // Because shiftNum is 0, the shift term in both formulas is always zero.
            int shiftNum = 0;

            // The M2 count is fixed at 3 here, while M1 comes from the property.
            int m2TranCntNum = 3;
            int m1TranCntNum = property.M1TranCntNum;

            float vsFreq = property.VsyncFreq;
            float fieldPeriod = 1000.0f / vsFreq;

            float subDiff = 0.150f;
            float tempValue;

            // Worked example: 20 Hz gives a 50 ms field. With one refresh per frame and M1 3, (50
            // − 0.15)/1/4 − 2.5 − 0 − 4·2 ≈ 1.96.
            tempValue = (fieldPeriod - subDiff) / refNumPerVs / (m2TranCntNum + 1) - 2.5f - 1 / 200.0f * dclkCycle * shiftNum - (m1TranCntNum + 1) * 2;

            // Continuing with 16 scans and a DCLK cycle of 4: 1.96/16·4·1000 ≈ 490.
            realValue = (int)(tempValue / scanNum * dclkCycle * 1000);

            // The int cast covers the whole expression, so the scan and DCLK steps use float
            // arithmetic. The result is not lower than realValue.
            maxValue = (int)(((fieldPeriod - subDiff) / refNumPerVs / (m2TranCntNum + 1) - 2.5f - 1 / 200.0f * dclkCycle * shiftNum - (m1TranCntNum + 1) * 2) / scanNum * dclkCycle * 1000);

            minValue = 0;
        }


        public int GetGclkNumPerRefByPartNumPerRef(ScanBoardProperty property)
        {
            int gclkNumRegPart;
            int minGclkNumRegPart;
            int maxGclkNumRegPart;


            try
            {
                GetGclkInfoByPartNumPerRef(property, out gclkNumRegPart, out maxGclkNumRegPart, out minGclkNumRegPart);
            }
            catch (Exception)
            {
                // A failure, such as a ChipPropey of another type, yields -1 instead of an
                // exception.
                return -1;
            }
            return gclkNumRegPart;
        }
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty property, int gclkNumRegPart)
        {
            byte grayScale;
            // Uses integer division, so a count of 512 with DCLK cycle 4 gives 128 and selects 15.
            // Counts below 32 cycles also get 13.
            if (gclkNumRegPart / property.DclkUnitCycle >= 128)
            {
                //4k
                grayScale = (byte)15;
            }
            else if (gclkNumRegPart / property.DclkUnitCycle >= 64)
            {
                //2k
                grayScale = (byte)14;
            }
            else if (gclkNumRegPart / property.DclkUnitCycle >= 32)
            {
                //1k
                grayScale = (byte)13;
            }
            else
            {
                grayScale = (byte)13;
            }
            
            
            return grayScale;
        }
    }
}
