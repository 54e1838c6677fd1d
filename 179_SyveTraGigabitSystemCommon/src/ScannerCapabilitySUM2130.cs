/*
 * Replaces only the frame-budget calculation for SUM2130 chips and keeps the inherited update
 * path, which stores the field period, clock cycles, scan count and blanking before this runs.
 * From a budget of 125 clock units per microsecond it sizes data units per subfield, refreshes per
 * frame, gray clocks per scan and brightness efficiency.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilitySUM2130 : ScannerCapabilitySUM2030
    {
        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            float maxSupportBits =  Convert.ToSingle( ( 125.0f * ( _fieldPeriod - _fieldWaitTime ) ) * 1000 );//数据点刷新维持时间最大值

            // Frame budget in data-clock units, less 17 units per scan and 40 fixed.
            float totalUnitNumPerVs = maxSupportBits / _dclkUnitCycle - 17 * _scanCount - 40f;

            int scanCntPerRef; int partNumPerRefFromTab; int partNumPerScan;
            CommonCaculator.GetGclkInfoByPartNumPerRef( chipType, partNumPerRef, out scanCntPerRef,
                out partNumPerRefFromTab, out partNumPerScan );

            _totalUnitNumPerSubField = Convert.ToInt32( totalUnitNumPerVs / ( 16 * _scanCount + 1 ) - 27f );


            //每个SUBFIELD可消除的最大空隔周期数
            if ( _scanCount == 1 ) {
                _totalUnitNumPerSubField -= 160;
            }

            if ( _scanCount == 1 ) { //与M2TranCntNum无关
                _refNumPerVs = 1;
                refNumPerVs = _refNumPerVs;
            } else {
                // One refresh costs the table's gray clocks plus 27 plus blanking, in gray-clock
                // cycles plus 8, repeated for each scan.
                float keepTimeType2 = Convert.ToSingle( ( ( scanCntPerRef + 3 + 24 + _blackingTime ) * _gclkUnitCycle + 8 ) * _scanCount );

                _refNumPerVs = (int)( maxSupportBits / keepTimeType2 );
                _refNumPerVs = Math.Max( 0, _refNumPerVs );
                refNumPerVs = _refNumPerVs;
            }

            if ( _refNumPerVs == 0 ) {  //说明帧刷新率太小,这不够，需要满足显示，只能计算消隐时间了，
                return;
            }


            if ( _scanCount == 1 ) {
                _totalGclkUintNumPerScan = scanCntPerRef;
                _gclkNumPerRef = Convert.ToInt32( ( 125.0 / _gclkUnitCycle ) * 1000000 / _vsFreq );
            } else {
                // Gray clocks per scan come from the budget split over every scan of every
                // refresh, less 8, in gray-clock units minus the blanking.
                _totalGclkUintNumPerScan = (int)( ( maxSupportBits / ( _scanCount * _refNumPerVs ) - 8f ) / _gclkUnitCycle - _blackingTime );

                _gclkNumPerRef = _refNumPerVs * partNumPerRefFromTab;
            }

            _brightEfficiency = ( _fieldPeriod - 0.1f ) / _fieldPeriod * partNumPerScan / ( _totalGclkUintNumPerScan + _blackingTime );//亮度效率 

        }

    }
}
