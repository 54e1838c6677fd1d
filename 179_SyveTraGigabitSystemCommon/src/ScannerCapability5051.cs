/*
 * Declares a family of scan-board classes: 5051, 5052 and 5053 take all their behaviour from
 * ScannerCapabilityMY9266, 5151 and 5152 from 5052, and 5153 from 5053. Only 5153 adds code. Its
 * public UpdateParameters sizes the shifted data per sub-field, picks a field wait time from
 * IsOpenClearBlankLine, runs the private UpdateParameters and copies the results to the board. The
 * calculation it reaches fits light units, refresh count and grey clocks per scan into the field
 * period, then re-solves M2 from the leftover time. That new M2 stays in the field and feeds the
 * next call's formulas.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 051扫描版
    /// </summary>
    public class ScannerCapability5051 : ScannerCapabilityMY9266
    {
    }

    //5052版本扫描板
    public class ScannerCapability5052 : ScannerCapabilityMY9266
    {
       
    }


    /// <summary>
    /// 051扫描版
    /// </summary>
    public class ScannerCapability5053 : ScannerCapabilityMY9266
    {

    }

    /// <summary>
    /// 扫描参数5151
    /// </summary>
    public class ScannerCapability5151 : ScannerCapability5052
    {
     
    }

    /// <summary>
    /// 扫描对象ScannerCapability5052
    /// </summary>
    public class ScannerCapability5152 : ScannerCapability5052
    {
       
    }

    

    /// <summary>
    /// 扫描对象ScannerCapability5053
    /// </summary>
    public class ScannerCapability5153 : ScannerCapability5053
    {
        /// <summary>
        /// Stores the inputs in fields, keeping the field period as both the float _fieldPeriod and
        /// the double _fieldPeriod1. It then runs the three-argument CaculateAllParameters and
        /// looks up the grey depth from the board and the grey clocks per refresh. gclkUnitCycle is
        /// taken by value, so no grey clock cycle goes back to the board from here.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle, 
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = (1000) / vsFreq;
            _fieldPeriod1 = (1000.00) / vsFreq;
            _vsFreq = vsFreq;
            // Static case: blanking is fixed at BLACKTIME_STATIC and the refresh count at 1,
            // written back through refNumPerVs.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);
            // Reads _scanBdProperty, which the public UpdateParameters sets before calling here.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// Double copy of the field period; the clock-budget formulas in this class use it, while
        /// the efficiency uses the float _fieldPeriod.
        /// </summary>
        private double _fieldPeriod1 = 0;
        /// <summary>
        /// 更新该扫描板对应的扫描信息，返回值用于3026加载
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty currentLedModule = scanBdProperty.StandardLedModuleProp;
            //非规则屏
            if (!scanBdProperty.IsIrRegular)
            {
                // Shift count as in ScannerCapability5042: geometry for regular boards, multiplied
                // by SerialColorNum for serial drive and halved for symmetrical output. Irregular
                // boards use ShiftUnitNum.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    currentLedModule.ModulePixelCols
                    , currentLedModule.ModulePixelRows
                    , currentLedModule.TotalPointInTable
                    , currentLedModule.DataDirectType
                    , scanBdProperty.Width
                    , scanBdProperty.Height);

                if (currentLedModule.ScreenDriveType == ScreenDriveType.SerialConnection)
                {
                    int connectCount = currentLedModule.SerialColorNum;
                    _shiftNumPerSubField = connectCount * _shiftNumPerSubField;
                }

                //处理左右连接组合对数据的影响
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }

            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be set before the calculation, which reads MBI515xDhT and the grey-depth lookup
            // from it.
            _scanBdProperty = scanBdProperty;

            // Wait time cut from the field period: 0.03 ms with blank-line clearing, 0.1 ms
            // without.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //5053更改了M1 M2参数设置模式
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // Before the calculation the board gets the counts left by the previous call when
                // clearing is on, or 3 when it is off; IsEnableTranCntNum is true in both cases.
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {

                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            //计算出不同扫描形式下、在自动模式下的刷新率、扫描方式和灰度级数、亮度效率
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                      vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // The cast to ushort keeps only the low 16 bits; for example, 70000 becomes 4464.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            // Replaces the counts set before the calculation, so on return the board holds the
            // field's M1 and the newly solved M2 whether or not clearing is on.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }
        /// <summary>
        /// 计算扫描信息
        /// </summary>
        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef )
        {
            // Clock budget for one field: the period less the wait time, times 125 × 1000. Fixed
            // costs are taken off it: 4 × (shift units + 28) + 9 dclk cycles for the data, the M1
            // transfers and 10000 grey clock cycles.
            double a1 = Convert.ToSingle(125 * (_fieldPeriod1 - _fieldWaitTime) * 1000
                    - ((4 * (_shiftNumPerSubField + 8 + 20) + 9) * (_dclkUnitCycle))
                    - _dclkUnitCycle - 10 * (_m1TranCntNum + 1) - 10000 * _gclkUnitCycle - 10);
            double b1 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;

            int temp;
            int fieldBlackPerPart;        //  总单元灰度时钟次数
            int EGclkNumPerRef;           //  (2^n＋1，n∈｛4...9｝)
            // Fills temp, fieldBlackPerPart and EGclkNumPerRef from the chip type and the board's
            // sub-fields per refresh.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out temp, out fieldBlackPerPart, out EGclkNumPerRef);

            // Light units per sub-field: the budget split over the scan lines, less b1, divided by
            // 16, less the M1 cost, in dclk cycles. This method reads _m1TranCntNum but never
            // changes it.
            _totalUnitNumPerSubField = (int)(((a1 / _scanCount - b1) / 16 - (_m1TranCntNum + 1) - 1) / (_dclkUnitCycle));

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;//预留更新屏幕参数和最小oe时间
            }

            #region 刷新率
            //  EGclkUnitNumPerRef:整个刷新率 总的灰度时钟数目
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Refresh count: the remaining budget f1 over the cost of one refresh. That cost
                // is f2 per scan line (grey clocks plus blanking, M2 transfers and the board's
                // MBI515xDhT) times the scan count, plus f3. The M2 used here is the one solved by
                // the previous call.
                double f1 = 125 * (_fieldPeriod1 - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle -3*(_m2TranCntNum + 1) - 3;
                double f2 = (temp + _blackingTime - 1) * (_gclkUnitCycle) + ((2 * (_m2TranCntNum + 1) + 2 + _scanBdProperty.MBI515xDhT));
                double f3 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                double f4 = f1 / (f2 * _scanCount + f3);
                // Truncated and clamped at 0, then written back to the caller's refNumPerVs.
                _refNumPerVs = (int)f4;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            #endregion
            // A zero refresh count leaves the grey clocks per scan, grey clocks per refresh,
            // efficiency and M2 as the previous call left them.
            if (_refNumPerVs == 0) //如果计算出的扫描刷新率为０，不进行计算
            {
                return;
            }
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = temp;

                _gclkNumPerRef = Convert.ToInt32(125.0 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                double aaa = 125 * (_fieldPeriod1 - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle 
                               - 3 * (_m2TranCntNum + 1) - 3;
                double bbb = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;   //m1 以外的参数。
                // Grey clocks per scan: the budget per refresh, less bbb, split over the scan
                // lines, less the M2 cost, in grey clock cycles, less blanking.
                _totalGclkUintNumPerScan = (int)((((aaa / _refNumPerVs - bbb) / _scanCount) - (2 * (_m2TranCntNum + 1) + 2)) / (_gclkUnitCycle)  - _blackingTime);

                _gclkNumPerRef = _refNumPerVs * fieldBlackPerPart;

            }
            // Efficiency scales (period - 0.1) / period by EGclkNumPerRef over grey clocks plus
            // blanking per scan.
            _brightEfficiency = (((_fieldPeriod - 0.1f) / _fieldPeriod) * EGclkNumPerRef / ((_totalGclkUintNumPerScan) + _blackingTime));

            if (_scanCount != 1)
            {
                // M2 is re-solved from the time left after the grey clocks: (c2 - d2 - e2) / f2 -
                // 2, raised to at least 3. It is written to the board on return and used by the
                // next call.
                double c2 = 125 * (_fieldPeriod1 - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle;
                double d2 = (_totalGclkUintNumPerScan + _blackingTime) * (_gclkUnitCycle) * _scanCount * _refNumPerVs;
                double e2 = _gclkUnitCycle * _refNumPerVs;
                double f2 = (2 * _scanCount + 1) * _refNumPerVs + 3;
                _m2TranCntNum = (int)(((c2 - d2 - e2) / f2) - 2);
                if (_m2TranCntNum < 3)
                {
                	_m2TranCntNum = 3;
                }
            }
        }

        /// <summary>
        /// Overload that takes the unit count as an argument instead of reading the field: 197
        /// gives 194.
        /// </summary>
        protected int GetMaxLoadedPixels( int tempFiled)
        {
            return (tempFiled-3);
        }
    }
}
