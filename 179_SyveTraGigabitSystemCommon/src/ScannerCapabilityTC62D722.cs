/*
 * Timing for TC62D722 chips on top of the 5042 calculator. CaculateAllParameters derives the
 * gray-code write time from the gray bits and the two clock cycles, then the maximum data units
 * per scan and brightness efficiency, with separate formulas for single-scan and multi-scan
 * boards. The static-screen helpers recompute unit count, refresh count and brightness for a given
 * scan length. IsParemeterResonable compares the stored unit count with the gray write time.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TC62D722芯片扫描板计算参数类
    /// </summary>
    public class ScannerCapabilityTC62D722 : ScannerCapability5042
    {
        protected byte _grayBits = 10;
        protected float _grayTime = 0f;         // 写GRAY码周期时间
        /// <summary>
        /// The integer getter truncates the fractional write time.
        /// </summary>
        public int GrayTime { get { return (int)_grayTime; } }

        public void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int refreshNum, int scanCnt,
            float vsPeriod, float usBlackTime, byte grayBits)
        {
            _grayBits = grayBits;
        }

        public void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int refreshNum, int scanCnt,
            float vsPeriod, int blackTime, byte grayBits)
        {
        }

        public bool IsParemeterResonable()
        {
            // Each data unit counts as 16 clock units, and the check passes when that total covers
            // the gray write time.
            int sumWriteGrayTime = _maxUnitNumPerScan * 16;
            return sumWriteGrayTime >= _grayTime;
        }

        /// <summary>
        /// 静态的灰度数据最多可以设置的单位数量
        /// </summary>
        /// <param name="totalLengthOfScan"></param>
        /// <returns></returns>
        public int GetTotalUnitNumPerScanOfStaticLed( int totalLengthOfScan )
        {
            return totalLengthOfScan + 2;
        }

        /// <summary>
        /// 静态屏的刷频次数
        /// </summary>
        /// <param name="totalLengthOfScan"></param>
        /// <returns></returns>
        public int GetRefreshNumOfStaticLed(int totalLengthOfScan)
        {
            int tatalFieldUnit = totalLengthOfScan + 2;
            int refreshNum;
            // Time left in the field on a 100,000-units-per-millisecond scale, after 19 units for
            // each field unit plus blanking, in data-clock cycles.
            float temp = 100000 * ( _fieldPeriod - SUBDIFF ) - ( tatalFieldUnit * 19 + _blackingTime ) * _dclkUnitCycle;
            // Length of one gray cycle: 10 bits at a gray cycle of 2 gives 2048.
            float temp1 = (float)( _gclkUnitCycle * Math.Pow( 2, _grayBits ) );
            // Truncated quotient plus one, so a remainder smaller than one gray cycle still counts
            // as a refresh.
            refreshNum = (int)( temp / temp1 ) + 1;
            return refreshNum;
        }

        /// <summary>
        /// 静态屏的亮度系数
        /// </summary>
        /// <param name="totalLengthOfScan"></param>
        /// <returns></returns>
        public float GetBrightEfficiencyOfStaticLed( int totalLengthOfScan)
        {
            int tatalFieldUnit = totalLengthOfScan + 2;
            float numerator = ( tatalFieldUnit * 19 - _grayTime + _blackingTime ) * _dclkUnitCycle;

            _brightEfficiency = 1.0f - numerator / ( _fieldPeriod * 1000.0f * 100.0f );
            // Capped at 1 for when the numerator is negative.
            _brightEfficiency = Math.Min( 1.0f, _brightEfficiency );
            return _brightEfficiency;
        }

        protected override void CaculateAllParameters()
        {
            // Write time in data-clock units: 10 bits, gray cycle 2 and data cycle 4 give 1024 * 2
            // / 4 + 1 = 513.
            _grayTime = Convert.ToSingle( Math.Pow( 2, _grayBits ) * ( _gclkUnitCycle ) / ( _dclkUnitCycle ) + 1 );

            if ( _scanCount == 1 ) {

                //微计算公式:U=(125us-TP6303 Settings)-P/DCLKcycle-D=DS
                float tempTotalUnitNumPerScan =
                    100000f * ( _fieldPeriod - SUBDIFF  ) / ( _dclkUnitCycle ) - ( _blackingTime ); 

                // Each unit costs 19 data-clock periods, and 2 more are held back.
                _maxUnitNumPerScan = (int)( tempTotalUnitNumPerScan / 19F - 2f );

                tempTotalUnitNumPerScan = ( _maxUnitNumPerScan * 16 - _grayTime + _blackingTime ) * _dclkUnitCycle + 10000;

                _brightEfficiency = 1f - tempTotalUnitNumPerScan / ( _fieldPeriod * 1000 * 100 );
            } else {
                float tempTotalUnitNumPerScan = 100000f * ( _fieldPeriod - SUBDIFF )
                    / ( _dclkUnitCycle ) - ( _blackingTime ) * ( _refreshNum * _scanCount + 1 );// HM->近似

                // The multi-scan budget is shared by every refresh of every scan plus one, at 16
                // units each plus 3.
                _maxUnitNumPerScan = (int)( tempTotalUnitNumPerScan / ( 16 * ( _refreshNum * _scanCount + 1 )
                        + 3 ) - 2 );

                tempTotalUnitNumPerScan = 10000 / _scanCount +
                    ( _maxUnitNumPerScan * 16 - _grayTime + _blackingTime ) *
                    _dclkUnitCycle;

                // Multi-scan efficiency is measured against the write time of the maximum units
                // rather than against the field period.
                _brightEfficiency = 1f - tempTotalUnitNumPerScan / ( _maxUnitNumPerScan * 16 * _dclkUnitCycle );
            }
        }  
    }
}
