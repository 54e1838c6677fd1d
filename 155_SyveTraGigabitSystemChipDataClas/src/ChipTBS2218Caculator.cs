/*
 * Turns scan-board timing settings into unit counts. UpdateCalParameters loads the field period,
 * DCLK cycle, scan count, shift units and blank units, and the Get methods build on these and on
 * each other through private fields. Call order matters: GetRefNumPerVs sets _Refnum for
 * GetTotalGclkUnitNumPerScan and GetM2TranCntNum. GetTotalGclkUnitNumPerScan sets
 * _totalGclkNumPerScan for GetBrightEfficiency, GetDummyTime and GetM2TranCntNum. A
 * GetGclkNumPerScan variant sets _gclkNumPerScan for GetDummyTime, and _gclkUnitCycle must be
 * assigned before GetBrightEfficiency.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218Caculator : ICommonCaculator
    {
        public float _gclkUnitCycle { get; set; }
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        /// <summary>
        /// 含DummyTime在内的GCLK数量
        /// </summary>
        private int _scanCount;

        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _m1TranCntNum;
        private int _graySacle;

        /// <summary>
        /// Holds the result of GetRefNumPerVs. It is 0 until that method runs, and
        /// GetTotalGclkUnitNumPerScan divides by it.
        /// </summary>
        private int _Refnum;

        private int _dummyTime { get; set; }

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // For example, a vsFreq of 60 gives about 16.667; the formulas below subtract 0.1 from
            // this value.
            _fieldPeriod = 1000f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _m1TranCntNum = _dclkUnitCycle;
            _graySacle =scanBdProp.GrayDepth;
            _m2TranCntNum = 3;
        }

        /// <summary>
        /// 每场数据时间(单位：定点DCLK单元数) 参考高端2218的公式:Ft→ASIC_SUBFIELD
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            //这是周期类型的右值
            var numbertimetotalue =
                125 * (_fieldPeriod - 0.1f) * 1000 -
                ((2 * (_shiftUnitNum + 4) + 10) * _dclkUnitCycle -
                 _dclkUnitCycle - 4 * (_m1TranCntNum+1))*2;

            //这是周期类型的左值
            var numbertimetovalue = (_dclkUnitCycle + (_m1TranCntNum + 1))*2;
            // Example with field period 16.667, 100 shift units, DCLK cycle 4 and 16 scans:
            // 2070833 - 1696 = 2069137, divided by 16 is 129321, minus 18 is 129303. Dividing by
            // 16 gives 8081.4, minus 10 gives 8071.4, and dividing by 4 truncates to 2017.
            return
                (int)
                (((numbertimetotalue / _scanCount - (numbertimetovalue)) /
                 16 -(_m1TranCntNum+1)*2 ) / _dclkUnitCycle);
        }

        public int GetRefNumPerVs(ChipTBS2218RGBVExtendProperty extendProp)
        {
            if (extendProp.MGEnable)
            {
                // With MGEnable set, the gray depth becomes 15 or 16 minus GrayDepth, depending on
                // whether DisTime is 63. The new value stays in _graySacle until
                // UpdateCalParameters runs again.
                _graySacle = extendProp.DisTime == 63 ? 15 - extendProp.GrayDepth : 16 - extendProp.GrayDepth;
            }
            // Example: gray 14 and Subfield 2 give 16384 / 256 = 64, times RefNumPerVs + 1. A
            // DisTime of 63 then doubles the result.
            _Refnum = (int)(Math.Pow(2, _graySacle) / (1024 / Math.Pow(2, extendProp.Subfield)) * (extendProp.RefNumPerVs + 1));
            _Refnum = extendProp.DisTime == 63 ? 2*_Refnum : _Refnum;
            return _Refnum;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            _m2TranCntNum = 3;//2218时序中此值为3固定，与电流增益无关,为非线性时序中的最大值
            // The four DCLK multiples add up to 58 cycles, the same constant that GetM2TranCntNum
            // subtracts.
            var factor1 = 125 * (_fieldPeriod - 0.1f) * 1000 - ((10 * _dclkUnitCycle) + _dclkUnitCycle + (16 *
                                                                                                             _dclkUnitCycle) +
                                                                  (31 * _dclkUnitCycle)) - (_blankUnitNum *
                                                                                            _dclkUnitCycle) -
                          (5 * (_m2TranCntNum + 1));

            var factor2 = ((_dclkUnitCycle) + (_m2TranCntNum + 1));

            var factor3 = ((2 * _m2TranCntNum) + 2* (1));

            var factor4 = ((((factor1/ _Refnum) - factor2) / _scanCount - factor3)/_dclkUnitCycle) -_blankUnitNum;
            // The stored copy is clamped at zero but the return value is not, so callers must
            // clamp it themselves.
            _totalGclkNumPerScan = (int)((factor4)<0?0:factor4);

            return (int)(factor4);
        }

        public int GetGclkNumPerScan(ChipTBS2218RGBVExtendProperty extendProp)
        {
            var realHighSubDiffTime = extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv;

            // Example: Subfield 2 gives 1024 / 4 = 256. With DisTime 63 and the three delay terms
            // summing to 10, the time is 203; with M 2, N 1 and P 1, the count is 203 * 2 / 2 =
            // 203.
            var highSubDiffTime = realHighSubDiffTime + ((1024 / Math.Pow(2, extendProp.Subfield)) - extendProp.DisTime);

            int gclkFreqp;
            if (extendProp.GclkFreqP != 0)
            {
                gclkFreqp = extendProp.GclkFreqP;
            }
            else
            {
                gclkFreqp = 1;
            }
            // A GclkFreqP of 0 is treated as 1, so the divisor is M / (N * P).
            float gclkemit = extendProp.GclkFreqM / (extendProp.GclkFreqN*(float) (gclkFreqp));

            var gclknumtotal = ((float) highSubDiffTime*2) /gclkemit;//鬼影计数电平维持时间
            _gclkNumPerScan = (int) gclknumtotal;

            return (int)gclknumtotal;
        }

        public int GetGclkNumPerScanPlusTwo(ChipTBS2218RGBVExtendProperty extendProp)
        {
            var realHighSubDiffTime = extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv;

            // Multiplying by 2 and dividing by 2 leaves the plain sum, so 203 in the example above
            // stays 203.
            var gclknumtotal = (float)(realHighSubDiffTime + ((1024 / Math.Pow(2, extendProp.Subfield)) - extendProp.DisTime)) * 2 / 2;
            _gclkNumPerScan = (int)gclknumtotal;
            return (int)gclknumtotal;
        }

        public int GetGclkNumPerScanPlusFour(ChipTBS2218RGBVExtendProperty extendProp)
        {
            var realHighSubDiffTime = extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv;

            // Gives half the same sum, truncated: 203 becomes 101.
            var gclknumtotal = (float)(realHighSubDiffTime + ((1024 / Math.Pow(2, extendProp.Subfield)) - extendProp.DisTime)) * 2 / 4;
            _gclkNumPerScan = (int)gclknumtotal;
            return (int)gclknumtotal;
        }
        /// <summary>
        /// 计算亮度效率
        /// 2218_刷新率公式-20140912a0.pdf->"总亮度（1832_ON）X DCLK周期"可看设计详细的含义
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public float GetBrightEfficiency(ChipTBS2218RGBVExtendProperty extendProp)
        {
            double tempH = (1024 / Math.Pow(2, extendProp.Subfield) - extendProp.DisTime);

            // Divides by (total GCLK units plus blank units) times the DCLK cycle. A zero total
            // leaves only the blank units in the divisor.
            return Convert.ToSingle(
                (((_fieldPeriod - 0.1f) / _fieldPeriod) * _gclkUnitCycle * tempH) 
                /
                (((_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle)));
        }

        public int GetDummyTime()
        {
            // The result is the part of the scan's total plus blank units that _gclkNumPerScan
            // does not cover. It goes negative when _gclkNumPerScan is larger.
            _dummyTime = _totalGclkNumPerScan + _blankUnitNum - _gclkNumPerScan;
            return _dummyTime;
        }

        private int _m2TranCntNum = 3;

        public int GetM2TranCntNum()
        {
            var factor1 = 125 * (_fieldPeriod - 0.1f) * 1000 - (58 + _blankUnitNum) * _dclkUnitCycle;
            var factor2 = (((_totalGclkNumPerScan + _blankUnitNum) * _dclkUnitCycle) * _scanCount) * _Refnum;
            var factor3 = _Refnum * _dclkUnitCycle;
            var factor4 = (2 * _scanCount + 1) * _Refnum + 5;

            // Subtracts the scan time for all scans and refreshes, plus one DCLK per refresh, from
            // the field budget. It then divides by (2 × scans + 1) × refreshes + 5, subtracts one
            // and truncates toward zero.
            return (int)((factor1 - factor2 - factor3) / factor4 - 1);
        }
        
        /// <summary>
        /// 计算得到原始数据的移位单元数量，根据模组参数
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType,
            int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division drops partial modules. A 256-wide cabinet of 64-wide modules with
            // 1024 points gives 4 × 1024 = 4096.
            return (directionType == DataDirectionType.Horizontal) ? //数据方向 
                (cabinetRealWidth / modWidth) * modTotalPointInTable : (cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Always reports false, with all three counts set to zero.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false; ;
        }

        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop,int gclkNumPerRef)
        {
         return 0x00;     
        }
    }
}
