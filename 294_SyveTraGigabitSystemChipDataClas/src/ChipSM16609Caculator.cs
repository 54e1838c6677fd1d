/*
 * Derives SM16609 timing values for a scan board from the field rate, clock cycles, blank units
 * and the chip's per-channel register bytes. UpdateCalParameters must run first, because it caches
 * the field period, clock figures, scan count and shift units that every formula reads. Several
 * results are also stored in fields and feed later formulas. GetGclkNumPerScan has to precede
 * GetRefNumPerVs and GetBrightEfficiency, and GetRefNumPerVs has to precede
 * GetTotalGclkUnitNumPerScan, which in turn precedes GetM2TranCntNum. Each count is truncated
 * toward zero when it is converted to int.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16609Caculator : ICommonCaculator
    {
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _gclkUnitCycle;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _totalUnitNumPerSubField;
        /// <summary>
        /// Fixed at 3 here. GetM2TranCntNum computes a value but does not write it back, so every
        /// formula below uses 3.
        /// </summary>
        private int _m2TranCntNum = 3;
        private int _m1TranCntNum;

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // This is the field period in milliseconds when vsFreq is in hertz, e.g. 60 gives
            // about 16.667. Because the division is in float, a vsFreq of 0 yields infinity rather
            // than an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _scanCount = Convert.ToInt32(scanBdProp.StandardLedModuleProp.ScanType);
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // The M1 transfer count is taken to equal the DCLK unit cycle, which matches what the
            // scanner capability writes to M1TranCntNum.
            _m1TranCntNum = _dclkUnitCycle;
        }

        public int GetTotalUnitNumPerSubfield()
        {
            // T is the usable time budget. It is the field period less 0.1, scaled by 125000 (e.g.
            // 60 Hz gives about 2,070,833), minus the shift load of (5 × (units + 8) + 29) DCLK
            // cycles and the remaining transfer overhead.
            float T = 125 * (_fieldPeriod - 0.1f) * 1000 -
                                (5 * (_shiftUnitNum + 8) + 9 + 20) * _dclkUnitCycle -
                                _dclkUnitCycle - 8 * (_m1TranCntNum + 1);

            float b = _dclkUnitCycle + (_m1TranCntNum + 1);

            // Splits the budget per scan and removes one DCLK-plus-transfer slot. It then divides
            // by 16, removes one transfer slot and converts to DCLK units; the int cast below
            // drops the fraction.
            float a = ((T / _scanCount - b) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle;

            _totalUnitNumPerSubField = (int)a;
            return (int)a;
        }

        public int GetRefNumPerVs(ChipSM16609RGBVExtendProperty extendProp)
        {
            float T = 125 * (_fieldPeriod - 0.1f) * 1000 - 9 * _dclkUnitCycle -
                                _blankUnitNum * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            // Cost of one refresh per scan row: the GCLK and blank units in DCLK cycles plus two
            // transfer slots. It reads _gclkNumPerScan, which GetGclkNumPerScan sets.
            float a = (_gclkNumPerScan + _blankUnitNum) * _dclkUnitCycle + 2 * (_m2TranCntNum + 1);
            float b = _dclkUnitCycle + (_m2TranCntNum + 1);

            float c = T / (a * _scanCount + b);
            // The cap keeps the value within byte range for the cast two lines below.
            c = c > 128 ? 128 : c;//最大值为128
            _refNumPerVs = (int)c;
            extendProp.RefNumPerVs = (byte)_refNumPerVs;
            return _refNumPerVs;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            float T = 125 * (_fieldPeriod - 0.1f) * 1000
                                - 9 * _dclkUnitCycle - _blankUnitNum * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);

            float b = _dclkUnitCycle + (_m2TranCntNum + 1);
            float m = 2 * (_m2TranCntNum + 1);

            // Inverts the GetRefNumPerVs relation: with the refresh count fixed, it solves for the
            // units per scan and then removes the blank units. For this reason _refNumPerVs must
            // already be set.
            float a = (T / _refNumPerVs - b) / _scanCount - m;
            a = a / _dclkUnitCycle - _blankUnitNum;

            _totalGclkNumPerScan = (int)a;
            return (int)a;
        }

        public int GetGclkNumPerScan(ChipSM16609RGBVExtendProperty extendProp)
        {
            // d1 is the GCLK frequency ratio P2 / (P1 × P3), and dividing by it scales the raw
            // register count into GCLK units. The cast to float keeps the ratio from being
            // truncated by integer division.
            float d1 = extendProp.GclkFreqP2 / (float)(extendProp.GclkFreqP1 * extendProp.GclkFreqP3);
            int d2r = UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[14], 4, 0);
            int d2g = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegValue[14], 4, 0);
            ushort pown = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[14], 4, 0);
            int pmaxrg = Math.Max(d2r, d2g);
            // Largest of the three channels' register-14 values.
            int plbg = Math.Max(pown, pmaxrg);

            int b2b = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[8], 7, 0) * 4;
            int b0b = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[9], 1, 0);
            int b2b0b = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[15], 3, 0) * 2;

            // e.g. plbg 10, b2b 400, b0b 1, b2b0b 6 and d1 0.5 give (20 + 404 + 6) / 0.5 = 860.
            float a = ((plbg * 2) + (b2b + b0b + 3) + (b2b0b)) / d1;
            _gclkNumPerScan = (int)a;
            return (int)a;
        }

        public float GetBrightEfficiency(ChipSM16609RGBVExtendProperty extendProp)
        {
            float d1 = extendProp.GclkFreqP2 / (float)(extendProp.GclkFreqP1 * extendProp.GclkFreqP3);

            int b2 = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[8], 7, 0) * 4;


            // Product of three ratios. The first is the part of the field left after the 0.1
            // deduction (about 0.994 at 60 Hz). The second is the blue register-8 count over the
            // GCLK plus blank units per scan. The third is the inverse frequency ratio.
            return ((_fieldPeriod - 0.1f) / _fieldPeriod) *
            ((float)b2 / (_gclkNumPerScan + _blankUnitNum)) * (1 / d1);

        }

        public int GetM2TranCntNum()
        {
            float T = 125 * (_fieldPeriod - 0.1f) * 1000
                               - 9 * _dclkUnitCycle - _blankUnitNum * _dclkUnitCycle - _dclkUnitCycle;

            // Solves the same timing budget for the M2 transfer count, using the GCLK units per
            // scan and the refresh count already computed.
            float c = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _refNumPerVs;
            float b = _refNumPerVs * _dclkUnitCycle;
            float a = (2 * _scanCount + 1) * _refNumPerVs + (3);
            float M2 = (T - c - b) / a - 1;
            return (int)M2;
        }

        public byte GetGrayDepth(ChipSM16609RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            //B通道GCLK值
            int gammaValueB = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[8], 7, 0) * 4;

            //B通道9-10寄存器
            int coeff = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegValue[3], 6, 0) + 1;

            //B沟道系数
            int maxGammaValue = gammaValueB * coeff;
            // Side effect: the maximum gamma value is stored on the scan board property that was
            // passed in.
            scnaBdProp.MaxGammaValue = maxGammaValue;
            byte grayScale = 11;
            // Maps the product to a depth: below 2048 gives 11, 2048 to 4095 gives 12, and 4096
            // and above give 13. For example, a register-8 value of 100 (×4 = 400) with a
            // coefficient of 10 gives 4000, which is depth 12.
            if (maxGammaValue < 2048)
            {
                grayScale = 11;
            }
            else if (maxGammaValue >= 2048 && maxGammaValue < 4096)
            {
                grayScale = 12;
            }
            else if (maxGammaValue >= 4096 && maxGammaValue < 8192) 
            {
                grayScale = 13;
            }
            else if (maxGammaValue >= 8192)
            {
                grayScale = 13;
            }
            return grayScale;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Modules along the data direction times points per module, using integer division.
            // For example, horizontal data with cabinet width 128, module width 32 and 64 table
            // points gives 4 × 64 = 256.
            return (directionType == DataDirectionType.Horizental ? cabinetRealWidth / modWidth :
                        cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan,
            out int brightGclkNumPerScan)
        {
               // Reports no GCLK information: all three outputs are zero and the result is false.
               gclkNumPerScan = 0;
               validGclkNumPerScan = 0;
               brightGclkNumPerScan = 0;

               return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Returns 0 whatever the inputs.
            byte grayScale = 0;
            
            return grayScale;
        }
    }
}
