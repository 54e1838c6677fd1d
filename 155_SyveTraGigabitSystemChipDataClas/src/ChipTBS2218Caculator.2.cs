/*
 * Computes the TBS2218 timing counts from a frame rate and the board settings. UpdateCalParameters
 * caches its inputs in fields, and each Get method then derives one count from those fields.
 * Several results are also stored in fields and read by later calls. So GetRefNumPerVs must run
 * before GetTotalGclkUnitNumPerScan, which must run before GetM2TranCntNum and GetDummyTime, and
 * GetGclkNumPerScan must also come before GetDummyTime. Until UpdateCalParameters runs, every
 * cached field is zero, so the formulas would divide by zero.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218Caculator : ICommonCaculator
    {
        /// <summary>
        /// Fixed at 3 and read only by the per-scan gclk formula; GetM2TranCntNum returns a newly
        /// computed value and leaves this field unchanged.
        /// </summary>
        private readonly int _m2TranCntNum = 3;

        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _gclkUnitCycle;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNum;
        private int _totalGclkNumPerScan;
        private int _m1TranCntNum;
        private int _graySacle;
        private int _dummyTime;
        private int _Refnum;

        #region ICommonCaculator 成员

        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // A vsFreq of 60 gives 16.67; a vsFreq of zero gives positive infinity in float
            // arithmetic rather than an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The gclk and dclk cycles share one value, and the M1 count below takes that same
            // value.
            _gclkUnitCycle = _dclkUnitCycle;
            // Casts the scan type enum to its numeric value, which the formulas then use as a
            // divisor.
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            _m1TranCntNum = _dclkUnitCycle;
            _graySacle = scanBdProp.GrayDepth;
            
        }

        public int GetTotalUnitNumPerSubfield()
        {
            float upperVal = (125.0f * (_fieldPeriod - 0.1f)) * 1000.0f
                - ((2 * (_shiftUnitNum + 8) + 10) * _dclkUnitCycle - _dclkUnitCycle
                - 4 * (_m1TranCntNum + 1)) * 2;

            float lowerVal = (_dclkUnitCycle + (_m1TranCntNum + 1)) * 2;

            // Splits the remaining budget across the scans and then into 16 parts, and converts
            // the result to units of half a dclk cycle; the int cast truncates toward zero.
            return (int)(((upperVal / _scanCount - lowerVal) / 16.0f - (_m1TranCntNum + 1) * 2)
                                     / (_dclkUnitCycle) * 2.0f);
        }

        public int GetRefNumPerVs(ChipTBS2218RGBVExtendProperty extendProp)
        {
            // Example: a gray depth of 14 and a Subfield of 2 give PWM 16384 and subfield 4; with
            // RefNumPerVs 0, the returned value is 16384 / 1024 * 4 * 1 = 64.
            var PWM = (int)Math.Pow(2, _graySacle);
            var subfield = (int)Math.Pow(2, extendProp.Subfield);
            // PWM / 1024 is integer division here, so any gray depth below 10 makes this product
            // zero; the returned value divides in double and keeps the fraction until the int
            // cast.
            float temp = 60 * (PWM / 1024)*subfield*(extendProp.RefNumPerVs+1);
            // This value is kept in a field, but the method returns _Refnum, and that is the value
            // GetTotalGclkUnitNumPerScan and GetM2TranCntNum work with.
            _refNumPerVs = (int)temp;
            _Refnum = (int)((Math.Pow(2, _graySacle) / 1024) * (Math.Pow(2, extendProp.Subfield)))*(extendProp.RefNumPerVs + 1);
            return _Refnum;
        }

        public int GetTotalGclkUnitNumPerScan()
        {
            float temp = (125.0f * (_fieldPeriod - 0.1f)) * 1000.0f - 10 * _dclkUnitCycle - _gclkUnitCycle
                - 6 * _dclkUnitCycle - 64 * _gclkUnitCycle - 2 * (_m2TranCntNum + 1) * 2;
            float refPart = _gclkUnitCycle + (_m2TranCntNum + 1);
            float scanPart = 2 * (_m2TranCntNum + 1);
            // Divides the budget by the ref count, then by the scan count, removing the per-ref
            // and per-scan overheads on the way, converts to gclk cycles and subtracts the blank
            // units; this depends on GetRefNumPerVs having set _Refnum first.
            float lastData = ((temp / _Refnum - refPart) / _scanCount - scanPart) / _gclkUnitCycle - _blankUnitNum;
            // Stored for GetM2TranCntNum and GetDummyTime.
            _totalGclkNumPerScan = (int)lastData;
            return (int)lastData; 
        }

        public int GetGclkNumPerScan(ChipTBS2218RGBVExtendProperty extendProp)
        {
            // Example: a Subfield of 2 gives 1024 / 4 = 256, so the result is SepTime + ChnDegTime
            // + ChnPreDrv + 256 - DisTime, truncated to int.
            float gclkNumPerScan = (float)(extendProp.SepTime + extendProp.ChnDegTime + extendProp.ChnPreDrv + (1024.0 / Math.Pow(2, extendProp.Subfield) - extendProp.DisTime));
            _gclkNumPerScan = (int)gclkNumPerScan;
            return (int)gclkNumPerScan;
        }

        public float GetBrightEfficiency(ChipTBS2218RGBVExtendProperty extendProp)
        {
            return 0;            
        }

        public int GetM2TranCntNum()
        {
            float temp = (125.0f * (_fieldPeriod - 0.1f)) * 1000.0f - 10 * _dclkUnitCycle - _gclkUnitCycle
                         - 6 * _dclkUnitCycle - 64 * _gclkUnitCycle;
            // Starts from the same base budget as GetTotalGclkUnitNumPerScan without its last
            // term. It removes the time taken by the stored per-scan gclk total across all scans
            // and refs, divides what is left by (2 * scanCount + 1) * refs + 4, and subtracts one.
            float denominator = (_totalGclkNumPerScan + _blankUnitNum) * _gclkUnitCycle * _scanCount * _Refnum;
            float molecular = (_Refnum * _gclkUnitCycle);
            float dearest = ((2 * _scanCount + 1) * _Refnum + 4);
            return (int)(((temp - denominator - molecular) / dearest) - 1);
        }

        public byte GetGrayDepth(ChipTBS2218RGBVExtendProperty extendProp,ScanBoardProperty scnaBdProp)
        {
            // Example: a gray depth of 14 returns 2; depths above 16 give a negative int, which
            // wraps in the byte cast.
            return (byte)(16-extendProp.GrayDepth);
        }

        public int CaculateShiftUnitNum(int modWidth, int modHeight, 
            int modTotalPointInTable, DataDirectionType directionType, 
            int cabinetRealWidth, int cabinetRealHeight)
        {
            // Counts the modules across the cabinet along the data direction and multiplies by the
            // points per module; for example, 320 / 64 = 5 modules of 1024 points gives 5120.
            // Integer division drops any partial module, and a module size of zero throws
            // DivideByZeroException.
            return  (directionType == DataDirectionType.Along_X_Axis ? cabinetRealWidth / modWidth : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }

        /// <summary>
        /// 根据每Ref脉冲数，获得一些gclk帧信息
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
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

        public int GetDummyTime()
        {
            // Adds the blank units to the stored per-scan total and subtracts the stored gclk
            // count, so both earlier Get calls must already have run.
            _dummyTime = _totalGclkNumPerScan + _blankUnitNum - _gclkNumPerScan;
            return _dummyTime;
        }

        #endregion
    }
}
