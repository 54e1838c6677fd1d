/*
 * Turns scan board timing settings and SM16289 register values into per-field counts. These are
 * clock units per subfield, references per field, Gclk units per scan, brightness efficiency, the
 * M2 auxiliary count and a gray depth. UpdateCalParameters must run first to load the field
 * period, Dclk unit cycle, scan count, shift units and blank units into fields. The other methods
 * chain through shared fields. GetGclkNumPerScan sets the value GetRefNumPerVs reads,
 * GetRefNumPerVs sets the reference count GetTotalGclkUnitNumPerScan divides by, and that result
 * feeds GetBrightEfficiency and GetM2TranCntNum, so they must run in that order.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2037/SM16289 扫描板参数计算类
    /// </summary>
    public class ChipSM16289Caculator : ChipInterface.ICommonCaculator
    {
        /// <summary>
        /// SH2级一扫的消隐单元数
        /// </summary>
        private int _blankUnitNum;

        /// <summary>
        /// Readonly M2 auxiliary count used in the reference and Gclk formulas; the M2 count
        /// computed by the capability class is never fed back here.
        /// </summary>
        private readonly int _m2TranCntNum = 3;

        /// <summary>
        /// 点时钟的基本单元的周期，单位是1/Dclk
        /// </summary>
        private int _dclkUnitCycle;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// 二级一扫的Gclk单元数
        /// </summary>
        private int _gclkNumPerScan;

        /// <summary>
        /// 一场的参考电流数
        /// </summary>
        private int _refNumPerVs;

        /// <summary>
        /// 扫描数
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// 二级一扫移位单元数 = 级联1移位单元数 + EnRLH宽度
        /// </summary>
        private int _shiftUnitNum;

        /// <summary>
        /// 扫描的Clk单元数，不包括消隐单元数
        /// </summary>
        private int _totalGclkNumPerScan;

        /// <summary>
        /// M1辅助周期(以Dclk Cycle)
        /// </summary>
        private int _m1TranCntNum;

        /// <summary>
        /// 更新计算参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUnitNum"></param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period in ms; 60 Hz gives 1000 / 60 ≈ 16.667 ms.
            _fieldPeriod = 1000.0f / vsFreq; //Field period, unit: ms

            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The scan type's numeric value is used as the scan count, and the later formulas
            // divide by it.
            _scanCount = (int)(scanBdProp.StandardLedModuleProp.ScanType);
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;

            _m1TranCntNum = _dclkUnitCycle;
        }

        /// <summary>
        /// 一关灰场的最大Clk单元
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            // Field budget is the period less 0.1 ms, scaled by 125 per microsecond. At 16.667 ms
            // that is 125 × 16567 ≈ 2,070,833. From it come the shift overhead (5 × (shift units +
            // 8) + 29 Dclk cycles), one more Dclk cycle and eight M1 periods of M1 + 1.
            float tempUnitNum = (125.0f * (_fieldPeriod - 0.1f) * 1000.0f) - ((5 * (_shiftUnitNum + 8) + 9 + 20) * _dclkUnitCycle) - _dclkUnitCycle - 8 * (_m1TranCntNum + 1);
            float dénominateur1 = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Splits the budget over the scans, removes one Dclk-plus-M1 period, divides by 16,
            // removes another M1 period and converts to Dclk units; the cast truncates.
            return (int)(((tempUnitNum / _scanCount - dénominateur1) / 16.0f - (_m1TranCntNum + 1)) / _dclkUnitCycle);
        }

        /// <summary>
        /// 计算得降低场的情况下，每场参考电流个数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetRefNumPerVs(ChipSM16289RGBVExtendProperty extendProp)
        {
            // Same field budget, minus 30 Dclk cycles and three M2 periods (3 × 4 = 12, since M2
            // is fixed at 3).
            float temp0 = ((125.0f * (_fieldPeriod - 0.1f) * 1000.0f) - 9 * _dclkUnitCycle - 20*_dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum+1));

            float dénominateur1 = ((_gclkNumPerScan + _blankUnitNum) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1));
            float dénominateur2 = _dclkUnitCycle + (_m2TranCntNum + 1);
            // References per field: budget divided by the cost of all scans (Gclk plus blank units
            // in Dclk cycles and two M2 periods each) plus one Dclk-plus-M2 period.
            float temp1 = temp0 / (dénominateur1 * _scanCount + dénominateur2);
            temp1 = temp1 > 128 ? 128 : temp1;
            _refNumPerVs = (int)temp1;

            // Stored minus one; temp1 = 50.7 gives _refNumPerVs = 50 and RefNumPerVs = 49.
            extendProp.RefNumPerVs = (byte)(_refNumPerVs - 1);
            // SmartValue = floor(references / LowGrayHigh − 1) in float; 50 references with
            // LowGrayHigh 4 gives floor(11.5) = 11.
            extendProp.SmartValue = (byte)(Math.Floor((double)((extendProp.RefNumPerVs + 1) * 1f / extendProp.LowGrayHigh - 1f)));


            return _refNumPerVs;
        }

        /// <summary>
        /// 一级一扫的最大Gclk单元数
        /// </summary>
        /// <param name="extendRGBVProperty"></param>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan(ChipSM16289RGBVExtendProperty extendRGBVProperty)
        {
            float tempInt = 0;

            // With photo optimization on, the result is the count from GetGclkNumPerScan, so that
            // call must come first.
            if (extendRGBVProperty.TakePhotosOptimization)
            {
                //开启拍照优化：持续亮度时长等于一个scan
                tempInt = _gclkNumPerScan;
            }
            else
            {
                float temp0 = ((125.0f * (_fieldPeriod - 0.100f)* 1000.0f) - 9 * _dclkUnitCycle - 20 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));

                float dénominateur1 = _dclkUnitCycle + (_m2TranCntNum + 1);
                float dénominateur2 = 2 * (_m2TranCntNum + 1);
                // Splits the budget per reference, removes a Dclk-plus-M2 period, splits per scan,
                // removes two M2 periods, converts to Dclk units and drops the blank units.
                tempInt = ((temp0 / _refNumPerVs - dénominateur1) / _scanCount - dénominateur2) / _dclkUnitCycle - _blankUnitNum;
            }

            _totalGclkNumPerScan = (int)tempInt;

            return _totalGclkNumPerScan;
        }

        /// <summary>
        /// 获取每个referennce的Gclk单元数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetGclkNumPerScan(ChipSM16289RGBVExtendProperty extendProp)
        {
            // Each term below is the maximum of the red, green and blue settings, so the per-scan
            // count covers all three colours.
            byte time = extendProp.RedProperty.TheFistScanDarkCompensationTime;

            int tmpgreentime = extendProp.GreenProperty.TheFistScanDarkCompensationTime;
            int tmpbluetime = extendProp.BlueProperty.TheFistScanDarkCompensationTime;

            int maxoffsetTime = Math.Max(time, Math.Max(tmpgreentime, tmpbluetime));

            int subfield = extendProp.Subfield;

            // Registers 9, 15 and 13 each give a bit field through GetBitsValue, maxed over the
            // colours; the tmp variables are reused.
            ushort redDarkClearnSubField = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 1, 0);
            tmpgreentime = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegValue[9], 1, 0);
            tmpbluetime = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[9], 1, 0);

            int maxDarkCleanSubField = Math.Max(redDarkClearnSubField, Math.Max(tmpgreentime, tmpbluetime));

            ushort redRedCompInSubField = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[15], 2, 0);
            tmpgreentime = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegValue[15], 2, 0);
            tmpbluetime = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[15], 2, 0);

            int maxRedCompInSubField = Math.Max(redRedCompInSubField, Math.Max(tmpgreentime, tmpbluetime));


            ushort redDarkCompInSubfield = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[13], 3, 0);
            tmpgreentime = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegValue[13], 3, 0);
            tmpbluetime = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[13], 3, 0);

            int maxDarkCompInSubField = Math.Max(redDarkCompInSubfield, Math.Max(tmpgreentime, tmpbluetime));



            float clockMul = Convert.ToSingle(extendProp.GclkFreqP2) / (extendProp.GclkFreqP1 * extendProp.GclkFreqP3);

            // Gclk count = (2 × offset + 4 × subfield + dark clean + 2 × (red comp + dark comp)) /
            // (P2 / (P1 × P3)), truncated. For example, offset 2, subfield 64, dark clean 1, comps
            // 1 and 2 and a ratio of 2 give (4 + 256 + 1 + 6) / 2 = 133.5, which becomes 133.
            int gckNumPerScan = (int)((maxoffsetTime * 2 
                                     + subfield * 4 
                                     + maxDarkCleanSubField 
                                     + 2 * (maxRedCompInSubField + maxDarkCompInSubField) ) / clockMul);

            _gclkNumPerScan = gckNumPerScan;
            return gckNumPerScan;
        }

        /// <summary>
        /// Multiplies the usable field fraction (T − 0.1) / T by the share of a scan's Gclk plus
        /// blank units filled by (4 × subfield + dark subfield unit + 3) / clock ratio. It reads
        /// _totalGclkNumPerScan, so GetTotalGclkUnitNumPerScan must run first.
        /// </summary>
        public float GetBrightEfficiency(ChipSM16289RGBVExtendProperty extendProp)
        {
            int tempGreenComp,tempBlueComp;

            int permitedDarkSubField = extendProp.Subfield;

            ushort redDarkSubFieldUnit = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[9], 1, 0);
            tempGreenComp = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegValue[9], 1, 0);
            tempBlueComp = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[9], 1, 0);

            int maxDarkSubFieldUnit = Math.Max(redDarkSubFieldUnit, Math.Max(tempGreenComp, tempBlueComp));

            float clkRateComp = (_fieldPeriod - 0.1f) / _fieldPeriod;
            float tempIntComp = (permitedDarkSubField * 4 + maxDarkSubFieldUnit + 3) / (Convert.ToSingle(extendProp.GclkFreqP2) / (extendProp.GclkFreqP1 * extendProp.GclkFreqP3)) / (_totalGclkNumPerScan + (float)_blankUnitNum);
            float brightEfficiency = clkRateComp * tempIntComp;
            return brightEfficiency;
        }

        /// <summary>
        /// 获取可用作M2辅助时钟的周期总数
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            // Budget without M2 terms, since M2 is the unknown here.
            float temp0 = ((125.0f * (_fieldPeriod - 0.1f) * 1000.0f) - 9 * _dclkUnitCycle - 20 * _dclkUnitCycle - _dclkUnitCycle);

            float dénominateur1 = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            float dénominateur2 = _refNumPerVs * _dclkUnitCycle;
            // Each reference takes 2 × scanCount + 1 M2 periods, and three are fixed. The leftover
            // budget over this count gives the period M2 + 1, and the −1 below gives M2.
            float temp1 = (2 * _scanCount + 1) * _refNumPerVs + 3;
            int tempInt = (int)((temp0 - dénominateur1 - dénominateur2) / temp1 - 1);
            return tempInt;
        }

        /// <summary>
        /// 获取灰阶值
        /// </summary>
        /// <param name="extendProp"></param>
        /// <param name="scnaBdProp"></param>
        /// <returns></returns>
        public byte GetGrayDepth(ChipSM16289RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            // Multiplier is the blue register 3 field plus one; only the blue channel is read.
            int multiple = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[3], 5, 0) + 1;
            int subfieldFactor = extendProp.Subfield * 4;
            // Gray index = multiplier × 4 × subfield, capped at 65535; 8 × 4 × 64 = 2048.
            int grayIndex = multiple * subfieldFactor > 65535 ? 65535 : multiple * subfieldFactor;

            // Side effect: the index becomes the board's MaxGammaValue, which gamma table
            // generation later caps and scales.
            scnaBdProp.MaxGammaValue = grayIndex;

            byte grayValue;
            // Depth is the power-of-two bracket: below 2048 gives 11, each doubling adds one up to
            // 16, and 2048 gives 12.
            if (grayIndex < 2048)
                grayValue = 11;
            else if (grayIndex >= 2048 && grayIndex < 4096)
                grayValue = 12;
            else if (grayIndex >= 4096 && grayIndex < 8192)
                grayValue = 13;
            else if (grayIndex >= 8192 && grayIndex < 16384)
                grayValue = 14;
            else if (grayIndex >= 16384 && grayIndex < 32768)
                grayValue = 15;
            else if (grayIndex >= 32768 && grayIndex < 65536)
                grayValue = 16;
            else
                grayValue = 16;

            return grayValue;
        }

        /// <summary>
        /// 计算移位单元数，提供给更新参数接口使用
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Whole modules across the board in the data direction times points per table, with
            // integer division; width 256, module width 64 and 128 points give 4 × 128 = 512.
            return ((directionType == DataDirectionType.LINE_DIRECTION)
                         ? cabinetRealWidth / modWidth
                         : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan,out int brightGclkNumPerScan)
        {
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }
    }
}
