/*
 * Computes scan-board timing for SUM2033-family driver chips. The public UpdateParameters first
 * works out the shift count per subfield from the module layout, or takes it from the board for
 * irregular screens, and sets the wait time and transfer counts. It then calls the private
 * UpdateParameters, which stores the clock cycles, scan count and field period and runs
 * CaculateAllParameters. That step splits a frame budget of 125 clock units per microsecond into
 * data units per subfield, refreshes per frame, gray clocks per scan, the second transfer count
 * and a brightness efficiency. Results go back to the ScanBoardProperty through ref arguments and
 * property writes.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ScannerCapabilitySUM2033 : ScannerCapabilitySUM2030
    {
        /// <param name="chipType">芯片类型</param>
        /// <param name="dclkUnitCycle">数据时钟周期</param>
        /// <param name="gclkUnitCycle">灰度时钟周期</param>
        /// <param name="scanCnt">扫描板扫描倍数</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">灰度消隐时间</param>
        /// <param name="partNumPerRef">每个参考点对应通道数</param>
        /// <param name="refNumPerVs">OpData帧刷新次数(0BY宅货式没有此值)</param>
        /// <param name="grayScale">灰度等级(主要针对与DP831481)</param>
        void UpdateParameters( ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
            int partNumPerRef, ref int refNumPerVs, ref byte grayScale )
        {
            // These fields are stored before CaculateAllParameters runs because the calculation
            // reads the fields, not these arguments.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;

            // Field period in milliseconds: 60 Hz gives about 16.67 ms.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // A single-scan board, unless it uses ICN2053 chips, gets the fixed BLACKTIME_STATIC
            // blanking and exactly one refresh per frame. The ref argument is written too, so the
            // caller's board property holds the same count.
            if ( ( _scanCount == 1 ) && ( chipType != ChipType.Chip_ICN2053 ) ) {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            } else {
                _blackingTime = blackTime;
            }

            // The board's SubFields value arrives here as the parts-per-reference count.
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef );

            // Gray scale is looked up from the gray clocks per refresh just computed. If the
            // calculation returned early on zero refreshes, _gclkNumPerRef still holds its earlier
            // value.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef( _scanBdProperty, _gclkNumPerRef );
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if ( !scanBdProperty.IsIrRegular ) {//不规则屏不支持移位基本周期自动计算
                // Shift count per subfield comes from module columns, rows, table points and data
                // direction together with the board width and height.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum( ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height );

                // Serial-follow screens multiply the count by the serial colour number: 3 serial
                // lines and 40 shifts give 120.
                if ( ledModuleProp.ScreenDriveType == ScreenDriveType.CommonSerialFollow ) {//串行跟随屏的移位次数是串口个数的倍数
                    int serialNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialNum * _shiftNumPerSubField;
                }

                // Integer halving, so 121 shifts become 60.
                if ( scanBdProperty.IsSymmetricalOutputMode ) {//双模式时移位次数会减少一半
                    _shiftNumPerSubField /= 2;
                }
            } else {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Stored before the calculation, because for the SUM20xx/21xx chips the gray-clock
            // table lookup reads this board property rather than the chip type.
            _scanBdProperty = scanBdProperty;
            ChipType chipType = scanBdProperty.StandardLedModuleProp.DriverChipType;
            int gclkUnitReduction = 0;
            if ( chipType == ChipType.Chip_MBI5050 || chipType == ChipType.Chip_MBI5052 ||
                chipType == ChipType.Chip_MBI5051 || chipType == ChipType.Chip_MBI5053) {
                // For the MBI505x chips the per-scan clock total is reduced by one after the
                // recalculation below, and the board gets the reduced count, as in the base class.
                gclkUnitReduction = 1;
            }

            // The wait time set here is subtracted from the field period in the frame budget: 0.03
            // ms with blank-line clearing on, 0.1 ms otherwise. The board's transfer counts are
            // enabled in both cases, copied from the current fields or fixed at 3.
            if ( scanBdProperty.IsOpenClearBlankLine ) {
                _fieldWaitTime = 0.03f;//打开空白行消除时TLC59731模拟锁存器切换的时间是30us

                scanBdProperty.IsEnableTranCntNum = true;  //更新扫描板扫描板M2TranCntNum参数
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;

            } else {
                _fieldWaitTime = 0.1f;//灰度时间100us
                scanBdProperty.IsEnableTranCntNum = true;  //更新扫描板扫描板M2TranCntNum参数
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // The scan type enum value is used as the scan count and GCLKRate as the gray clock
            // cycle. The board's RefNumPerVs and GrayDepth are overwritten through the ref
            // arguments.
            UpdateParameters( scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle,
                              scanBdProperty.GCLKRate,
                              (int)( scanBdProperty.StandardLedModuleProp.ScanType ), vsFreq,
                              scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs,
                              ref scanBdProperty.GrayDepth );

            // The MBI505x reduction applies only when there is at least one refresh, which is the
            // only case in which the calculation filled the per-scan gray clock total.
            if ( _refNumPerVs > 0 ) {
                _totalGclkUintNumPerScan -= gclkUnitReduction;
            }
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            // Copied again after the calculation, because the multi-scan path recomputes
            // _m2TranCntNum.
            scanBdProperty.M1TranCntNum = _m1TranCntNum; //更新扫描板扫描板M2TranCntNum参数
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        protected override void CaculateAllParameters( ChipType chipType, ref int refNumPerVs, int partNumPerRef )
        {
            // Frame budget in clock units: at 60 Hz with a 0.1 ms wait, (16.667 - 0.1) * 125 *
            // 1000 is about 2,070,833.
            float maxSupportBits = Convert.ToSingle( ( 125.0f * ( _fieldPeriod - _fieldWaitTime ) ) * 1000 );//数据点刷新维持时间最大值
            // Fixed overhead per frame: three data-clock cycles per shift plus 28 extra shifts and
            // 9 more, plus the first transfer count terms.
            float basicPeriod = ( 9 + 3 * ( _shiftNumPerSubField + 8 + 20 ) ) * _dclkUnitCycle +
                                _dclkUnitCycle + 8 * ( _m1TranCntNum + 1 ) + 8;

            float dataBasicPeriod = _dclkUnitCycle + ( _m1TranCntNum + 1 ) + 1;

            int scanCntPerRef; int partNumPerScan; int partNumPerRefFromTab;
            // SUM2033, SUM2131, SUM2035 and SUM2135 take their gray-clock table entry from the
            // board property. Every other chip looks it up by chip type and parts per reference.
            if ( chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135 ) {
                CommonCaculator.GetGclkInfoByPartNumPerRef( _scanBdProperty, out scanCntPerRef, out partNumPerRefFromTab,
                    out partNumPerScan );
            } else {
                CommonCaculator.GetGclkInfoByPartNumPerRef( chipType, partNumPerRef, out scanCntPerRef,
                    out partNumPerRefFromTab, out partNumPerScan );
            }

            // The budget left after overhead is shared per scan, reduced by the data and transfer
            // overhead, divided by 16, and converted to data-clock units.
            _totalUnitNumPerSubField = (int)( ( ( ( maxSupportBits - basicPeriod ) / _scanCount - dataBasicPeriod ) / 16 - ( _m1TranCntNum + 1 ) - 1.0f ) / _dclkUnitCycle );

            if ( _scanCount == 1 ) {
                _totalUnitNumPerSubField -= 160;
            }

            // For multi-scan boards the refresh count is the budget left after overhead divided by
            // the cost of one full refresh over all scans, clamped at zero.
            if ( _scanCount == 1 ) {//与M2TranCntNum无关
                _refNumPerVs = 1;
            } else {
                basicPeriod = ( 9 + 3 * ( _shiftNumPerSubField + 8 + 20 ) ) * _dclkUnitCycle +
                              _gclkUnitCycle + 8 * ( _m2TranCntNum + 1 ) + 8 + 16 * _dclkUnitCycle;
                float calTotalUintNum = ( scanCntPerRef + _blackingTime ) * _scanCount * _gclkUnitCycle +
                                        2 * ( _m2TranCntNum + 1 + 1 ) * _scanCount + ( _m2TranCntNum + 1 ) + 1 +
                                        _gclkUnitCycle;
                _refNumPerVs = (int)( ( maxSupportBits - basicPeriod ) / calTotalUintNum );
                _refNumPerVs = Math.Max( 0, _refNumPerVs );
                refNumPerVs = _refNumPerVs;
            }

            // With zero refreshes the method stops. The gray clocks per scan, gray clocks per
            // refresh, second transfer count and brightness efficiency keep their earlier values.
            if ( _refNumPerVs == 0 ) {
                return;
            }

            if ( _scanCount == 1 ) {
                _totalGclkUintNumPerScan = scanCntPerRef;
                // Single scan: gray clocks per frame, 125 MHz divided by the clock cycle and the
                // frame rate. The division 125 / _gclkUnitCycle keeps its fraction, so a cycle of
                // 2 gives 62.5.
                _gclkNumPerRef = Convert.ToInt32( ( 125.0 / _gclkUnitCycle ) * 1000000 / _vsFreq );
            } else {

                // Gray clocks per scan: the budget after overhead is split per refresh and then
                // per scan, transfer overhead is removed, and the result is converted to
                // gray-clock units less the blanking.
                basicPeriod = ( 9 + 3 * ( _shiftNumPerSubField + 8 + 20 ) ) * _dclkUnitCycle +
                              _gclkUnitCycle + 8 * ( _m2TranCntNum + 1 ) + 8 + 16 * _gclkUnitCycle;
                dataBasicPeriod = _gclkUnitCycle + ( _m2TranCntNum + 1 ) + 1;
                _totalGclkUintNumPerScan = (int)( ( ( ( maxSupportBits - basicPeriod ) / _refNumPerVs - dataBasicPeriod ) / _scanCount
                                                    - 2 * ( _m2TranCntNum + 1 ) - 2.0f ) / _gclkUnitCycle - _blackingTime );

                // Gray clocks per refresh grow linearly with the refresh count, for example 4
                // refreshes × 64 parts from the table gives 256.
                _gclkNumPerRef = _refNumPerVs * partNumPerRefFromTab;

                // The second transfer count takes whatever budget the chosen refreshes and gray
                // clocks leave. It never drops below 3.
                basicPeriod = (
                                  9 + 3 * ( _shiftNumPerSubField + 8 + 20 )
                              ) * _dclkUnitCycle + _gclkUnitCycle + 16 * _gclkUnitCycle;
                float calBasicPeriod = _refNumPerVs * _gclkUnitCycle + ( _totalGclkUintNumPerScan + _blackingTime ) *
                                       _gclkUnitCycle * _scanCount * _refNumPerVs;
                float calDataBasicPeriod = 8 + _refNumPerVs + 2 * _refNumPerVs * _scanCount;
                _m2TranCntNum = (int)( ( maxSupportBits - basicPeriod - calBasicPeriod ) / calDataBasicPeriod - 2 );
                if ( _m2TranCntNum < 3 ) {
                    _m2TranCntNum = 3;
                }
            }

            // Brightness efficiency scales the fraction of the field outside a fixed 0.1 ms by the
            // share of clocks per scan that carry parts. At 60 Hz the first factor is about 0.994.
            _brightEfficiency = ( ( _fieldPeriod - 0.1f ) / _fieldPeriod * partNumPerScan / ( _totalGclkUintNumPerScan + _blackingTime ) );
        }


        /// <summary>
        /// This overload uses a fixed 0.02 ms wait and fixes both transfer counts at 3 before the
        /// refresh count is worked out. The second count is then derived from the leftover budget
        /// with no lower bound.
        /// </summary>
        protected override void  CaculateAllParameters( ChipType chipType, ref int refNumPerVs,int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            float maxSupportBits = Convert.ToSingle( ( 125.0f * ( _fieldPeriod - 0.02f ) ) * 1000 );//数据点刷新维持时间最大值
            float otherPeriod = 4 * ( 8 + _scanCount * 2 );

            int scanCntPerRef; int partNumPerScan; int partNumPerRefFromTab;
            if ( chipType == ChipType.Chip_SUM2033 || chipType == ChipType.Chip_SUM2131 ||
                chipType == ChipType.Chip_SUM2035 || chipType == ChipType.Chip_SUM2135 ) {
                CommonCaculator.GetGclkInfoByPartNumPerRef( _scanBdProperty, out scanCntPerRef, out partNumPerRefFromTab,
                    out partNumPerScan );
            } else {
                CommonCaculator.GetGclkInfoByPartNumPerRef( chipType, partNumPerRef, out scanCntPerRef,
                    out partNumPerRefFromTab, out partNumPerScan );
            }

            // The int cast covers only the first difference, so the division by the scan count
            // times 16 is integer division before the blanking is subtracted.
            _totalUnitNumPerSubField = (int)( ( maxSupportBits - otherPeriod ) / _dclkUnitCycle - ( 93 + _shiftNumPerSubField ) ) / ( _scanCount * 16 ) - _blackingTime;

            if ( _scanCount == 1 ) {
                _totalUnitNumPerSubField -= 160;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            if ( _scanCount == 1 ) { //与M2TranCntNum无关
                _refNumPerVs = 1;
            } else {
                // One refresh costs gray clocks plus 4 plus blanking per scan, plus transfer
                // overhead. The refresh count is how many such refreshes fit after the transfer
                // and data-clock overhead, clamped at zero.
                float validVsData = 125.0f * ( _fieldPeriod - 0.02f ) * 1000;
                float tranPeriod = ( _m1TranCntNum + 1 ) * 2;
                float dclkPeriod = _dclkUnitCycle * 10;
                float refPeriod = _gclkUnitCycle * ( scanCntPerRef + 4 + _blackingTime ) * _scanCount +
                                  ( _m1TranCntNum + 1 ) * ( 2 * _scanCount + 1 );
                float refNum = ( validVsData - tranPeriod - dclkPeriod ) / refPeriod;

                _refNumPerVs = (int)refNum;
                _refNumPerVs = Math.Max( 0, _refNumPerVs );
                refNumPerVs = _refNumPerVs;
            }

            if ( _refNumPerVs == 0 ) {
                return;
            }

            if ( _scanCount == 1 ) {
                _totalGclkUintNumPerScan = scanCntPerRef;
                _gclkNumPerRef = Convert.ToInt32( ( 125.0 / _gclkUnitCycle ) * 1000000 / _vsFreq );
            } else {
                float validVsData = 125.0f * ( _fieldPeriod - 0.02f ) * 1000;
                float shiftPeriod = _dclkUnitCycle * ( 29 + 3 * _shiftNumPerSubField );
                float tranCnt = _m1TranCntNum + 1;
                float tranNum = 2 + 2 * _scanCount * _refNumPerVs + _refNumPerVs;
                float gclkPeriodPerScan = _gclkUnitCycle * _scanCount * _refNumPerVs;

                // Gray clocks per scan come from the budget left after shifting and transfers,
                // spread over every scan of every refresh, less the blanking.
                _totalGclkUintNumPerScan = (int)( ( validVsData - shiftPeriod - tranCnt * tranNum ) / gclkPeriodPerScan - _blackingTime );

                _gclkNumPerRef = _refNumPerVs * partNumPerRefFromTab;

                // The second transfer count is the budget left over per transfer slot, minus one.
                _m2TranCntNum = (int)( ( validVsData - shiftPeriod - ( _totalGclkUintNumPerScan + _blackingTime ) * gclkPeriodPerScan ) / tranNum - 1f );
            }

            _brightEfficiency = ( ( _fieldPeriod - 0.1f ) / _fieldPeriod * partNumPerScan / ( _totalGclkUintNumPerScan + _blackingTime  ) ); //亮度效率;
        }

    }
}
