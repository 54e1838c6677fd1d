/*
 * Works out one field's timing budget for a TBS5266B-driven scan board. UpdateCalParameters caches
 * the field period, clock cycle, scan count, blank units and gray depth, and the Get methods turn
 * these into unit, refresh and gclk counts. Some results are kept in fields that later calls read.
 * GetRefNumPerVs must run before GetTotalGclkUnitNumPerScan, which must run before
 * GetBrightEfficiency, GetM2TranCntNum and GetDummyTime, and GetGclkNumPerScan must also run
 * before GetDummyTime.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS5266BCaculator : ICommonCaculator
    {
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _m1TranCntNum;
        private int _graySacle;
        private int _Refnum;

        public float _gclkUnitCycle { get; set; }

        public int _m2TranCntNum { get; set; } = 3;

        private int _dummyTime { get; set; }

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period in milliseconds, for example 60 Hz gives about 16.67. The formulas
            // below scale (period - 0.1) by 125 * 1000 to get their total unit budget.
            _fieldPeriod = (1000f / vsFreq);
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // The M1 transfer count follows the dclk unit cycle, the same value
            // UpdateScanBdProperty writes back as M1TranCntNum.
            _m1TranCntNum = _dclkUnitCycle;
            _graySacle = scanBdProp.GrayDepth;
            _m2TranCntNum = 3;//预充时间
        }

        public int GetTotalUnitNumPerSubfield()
        {
            // Worked example: a 20 ms field gives 125 * 19.9 * 1000 = 2,487,500. With dclk 4, 60
            // shift units and M1 = 4, the overhead is (8232 - 4 - 124 - 100) * 2 = 16,008, leaving
            // 2,471,492.
            float PTotalUnit = 125 * (_fieldPeriod - 0.1f) * 1000 - ((32 * (_shiftUnitNum + 4) + 10) * _dclkUnitCycle - _dclkUnitCycle - 31 * _dclkUnitCycle - 20 * (_m1TranCntNum + 1)) * 2;
            float PSubTransTime = (_dclkUnitCycle + (_m1TranCntNum + 1))*2;
            // Continuing the example with 16 scans: 2,471,492 / 16 = 154,468.25. Subtracting 18
            // and dividing by 16 gives 9653.14, subtracting 10 gives 9643.14, and dividing by 4
            // truncates to 2410.
            return (int)(((((PTotalUnit / _scanCount) - PSubTransTime) / 16) - ((_m1TranCntNum + 1) * 2)) / _dclkUnitCycle);
        }

        public int GetRefNumPerVs(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            // Example: gray depth 14 with both register fields at 0 gives 16384 / (1024 / 1) = 16,
            // times (RefNumPerVs + 1). A larger exponent shrinks the divisor and so raises the
            // count. The value is kept in _Refnum for later calls.
            _Refnum = (int)((Math.Pow(2, _graySacle) / (1024 / (Math.Pow(2, (extendProp.RegFourteenBitFourteen * 4 + extendProp.RegZeroBitNineToEight))))) * (extendProp.RefNumPerVs + 1));
            return _Refnum;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            _m2TranCntNum = 3;
            float PTotalUnit = 125 * (_fieldPeriod - 0.1f) * 1000
                               - (10) * _dclkUnitCycle
                               - _dclkUnitCycle
                               - 16 * _dclkUnitCycle
                               - 31 * _dclkUnitCycle
                               - (_blankUnitNum) * _dclkUnitCycle
                               - 5 * (_m2TranCntNum + 1);

             // Each of the _Refnum refreshes costs one dclk cycle plus M2 + 1 units of transfer.
             float Psubtranstime = _dclkUnitCycle + (_m2TranCntNum + 1);
            float PadditionLineNumTime = 2 * (_m2TranCntNum + 1);

            // The budget is split per refresh, less one transfer, then split per scan, less the
            // extra line time, then counted in dclk cycles, minus the blank units.
            float Result = (float)((((PTotalUnit / _Refnum - Psubtranstime) / _scanCount) - PadditionLineNumTime) / _dclkUnitCycle) - _blankUnitNum;
            // The stored copy is clamped at 0, while the returned value keeps its sign.
            // GetBrightEfficiency, GetM2TranCntNum and GetDummyTime read the stored copy.
            _totalGclkNumPerScan = (int) ((Result < 0) ? 0 : Result);
            return (int)(Result);
        }

        public int GetGclkNumPerScan(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            // Sums the separation, channel and pre-drive times with the lit window 1024 / 2^k less
            // DisTime, where k comes from the same register fields as GetRefNumPerVs.
            float TimePerGclk = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv +
                                ((1024 / Math.Pow(2,
                                     extendProp.RegFourteenBitFourteen * 4 + extendProp.RegZeroBitNineToEight)) -
                                 extendProp.DisTime));
            int div;
            // A zero divider is taken as 1, so the Gclk ratio below is never divided by a zero
            // divider.
            if (extendProp.GclkFreqDIV != 0)
            {
                div = extendProp.GclkFreqDIV;
            }
            else
            {
                div = 1;
            }
            float divison = div;
            float Gclk = extendProp.GclkFreqM / (extendProp.GclkFreqN * divison);
            // The doubled time is divided by the gclk ratio M / (N * div) and truncated. For
            // example, 1100 time units with M 100, N 1 and div 1 give 22.
            float result = (TimePerGclk * 2) / Gclk;
            _gclkNumPerScan = (int)result;
            return _gclkNumPerScan;
        }

        public float GetBrightEfficiency(ChipTBS5266BRGBVExtendProperty extendProp)
        {
            // PTime scales the dclk cycle by N * DIV / M, the inverse of the Gclk ratio used in
            // GetGclkNumPerScan.
            float PTime = _dclkUnitCycle * 2f * extendProp.GclkFreqN * extendProp.GclkFreqDIV / extendProp.GclkFreqM;
            double PRealTime = (1024 / Math.Pow(2, extendProp.RegFourteenBitFourteen * 4 + extendProp.RegZeroBitNineToEight)) - extendProp.DisTime;
            // The usable share of the field times the lit gclk time, over the units in one scan
            // line including blanks.
            return Convert.ToSingle((_fieldPeriod - 0.1f) / _fieldPeriod * PTime * PRealTime / ((_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle));
        }

        public int GetM2TranCntNum()
        {
            float PTotalUnit = 125 * (_fieldPeriod - 0.1f) * 1000 - (58 + _blankUnitNum) * _dclkUnitCycle;
            // Time taken by all gclk and blank units across every scan and every refresh.
            float PGclkTransTime = (_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle * _scanCount * _Refnum;
            float PRefTransTime = _Refnum * _dclkUnitCycle;
            float PAdditionTimePerRef = (2 * _scanCount + 1) * _Refnum + 5;
            // Leftover time after gclk and refresh transfers, shared over the per-refresh addition
            // time, minus 1 and truncated.
            float _result2 = (int)((PTotalUnit - PGclkTransTime - PRefTransTime) / PAdditionTimePerRef - 1);
            return (int)_result2;
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                        DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Uses integer division. A 256-wide cabinet of 64-wide modules gives 4 modules, times
            // the points per table.
            return (directionType == DataDirectionType.Horizontal ? (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight)) * modTotalPointInTable;
        }

        /// <summary>
        /// 计算方式2：算出1/Refnum时间内的gclk信息
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Every output is 0 and the result is false for any input.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            return 0;
        }

        public int GetDummyTime()
        {
            // Units per scan plus blanks, minus the gclks used, read from fields set by
            // GetTotalGclkUnitNumPerScan and GetGclkNumPerScan.
            _dummyTime =_totalGclkNumPerScan + _blankUnitNum - _gclkNumPerScan;
            return _dummyTime;
        }
    }
}
