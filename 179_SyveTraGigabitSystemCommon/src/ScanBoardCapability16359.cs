/*
 * Solves the refresh count, the GCLK units per scan, the gray scale and the brightness efficiency
 * for a scan board, on top of ScannerCapabilitySUM2030. UpdateParameters derives the shift units,
 * keeps the board property in _scanBdProperty, and calls the private solver. That solver writes
 * RefNumPerVs and GrayDepth straight back into the property through ref. The solver picks blanking
 * and wait times, runs NewCaculateAllParameters, and then maps the GCLK count per refresh to a
 * gray scale. The result is true only when at least one refresh fits in a field.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 当前类为扫描板能力类，实现IScanboardCapability接口
    /// </summary>
    public class ScanBoardCapability16359 : ScannerCapabilitySUM2030
    {
        public ScanBoardCapability16359()
        {
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

            // Same shift-unit rule as the 9868A board: derived from module and screen size,
            // multiplied by the serial colour count for DST_232 and halved in symmetrical mode.
            // Irregular screens use ShiftUnitNum.
            if (!scanBdProperty.IsIrRegular)
            {
                /*
                * 计算平滑调整的公共的EFuseBank数据的过程放到此函数内部执行
                * 另外屏体宽高、扫描行数已经是统一经底层转化为屏体物理宽高的了
                */
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);

                //232芯片，由于每次发送的点数 * 6 * 源数据通道数等于单扫描组别的点数
                //所以输出2个组别的点数作为用于计算的基数点数
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DST_232)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                //对称的输出模式下
                //平滑调整要把双组合并成单组再进行平滑查表
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            //猎鹰3平台
            scanBdProperty.MBI515xDhT = scanBdProperty.GCLKRate;

            //注意第3步刷新率这里，不能使用引用解引用，因为第3行刷新率是根据计算得出的会返回
            _scanBdProperty = scanBdProperty;
            // The refresh count and grey depth are written back through ref. False is returned
            // when the solve yields no refresh.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
               (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
               scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
               ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // Written even when no refresh fits.
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)TotalGclkUnitNumPerScan;
            scanBdProperty.DriverFucntion = 3;
            // NewCaculateAllParameters resets both transfer counts to 3, so either branch writes 3
            // here.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // Zero refreshes per field, which the solver's clamp produces when nothing fits,
            // counts as failure.
            return scanBdProperty.RefNumPerVs > 0;
        }

        /// <summary>
        /// ref lets the solver write RefNumPerVs and GrayDepth back into the board property; the
        /// language requires both to be fields for this call to compile.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt,
            float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs,
            ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;

            _vsFreq = vsFreq;
            // A single-scan board uses the static blanking time of the base class and exactly one
            // refresh per field.
            if (_scanCount == 1)
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // _fieldWaitTime is set here on every call: 0.05 with blank-line clearing on, and
            // otherwise the 0.1 the field starts with.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.05f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //计算嵌套的参数
            NewCaculateAllParameters(_scanBdProperty.StandardLedModuleProp.DriverChipType,
                ref refNumPerVs, partNumPerRef);
            // Runs even when no refresh fits; _gclkNumPerRef then keeps its value from an earlier
            // solve.
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// Refreshes per field are the field time less 0.10 ms in 125-per-microsecond counts, per
        /// GCLK unit, over (GCLK count + 2 + blanking) per scan line. For example, 2,070,833 / 2 /
        /// ((256 + 2 + 10) * 32) = 120.7, so 120.
        /// </summary>
        protected override void CaculateAllParameters(ChipType chipType,
            ref int refNumPerVs, int partNumPerRef)
        {

            float m = System.Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000);
            // DCLK units left after a fixed 8 and four times (shift units + 29) are set aside.
            float dTime = m / _dclkUnitCycle - 8 - 4 * (_shiftNumPerSubField + 8 + 21);

            int gclkCntNum, fakeRfshCntNum, dataLatCntNum;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef,
                out gclkCntNum, out dataLatCntNum, out fakeRfshCntNum);

            _totalUnitNumPerSubField =
                System.Convert.ToInt32(dTime / (16 * _scanCount));

            // Single scan keeps 160 fewer units per subfield.
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            } 
            else
            {
                float fieldP = 125.0f * (_fieldPeriod - 0.10f) * 1000.0f;
                float tnboundDclkEx = _gclkUnitCycle;
                float tdHalt1ConstEx = (gclkCntNum + 2 + _blackingTime) * _scanCount;
                float result = fieldP / tnboundDclkEx / tdHalt1ConstEx;
                _refNumPerVs = (int)result;
                // Negative results are clamped to 0, which ends the solve below.
                _refNumPerVs = System.Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            if (_refNumPerVs == 0)
            {
                return;
            }

            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkCntNum;
                // One field's worth of GCLK cycles: 125 counts per microsecond over the GCLK unit,
                // over vsFreq.
                _gclkNumPerRef = System.Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                // 0.18 ms is held back and the fixed overhead removed; the rest is split over
                // refreshes times scan lines, less blanking.
                float m1 = 125.0f * (_fieldPeriod - 0.18f) * 1000.0f / _gclkUnitCycle;
                float dTime1 = 16 + 4 * (_shiftNumPerSubField + 8 + 21);
                float dTime2 = _refNumPerVs * _scanCount;
                float dTime3 = (_blackingTime);

                _totalGclkUintNumPerScan = (int)((m1 - dTime1) / dTime2 - dTime3);
                _gclkNumPerRef = _refNumPerVs * dataLatCntNum;
            }

            _brightEfficiency = ((_fieldPeriod - 0.10f) / _fieldPeriod) * gclkCntNum /
                (_totalGclkUintNumPerScan + _blackingTime);
        }

        /// <summary>
        /// Solves the refresh count from the field time minus fixed high-level and low-level
        /// overhead, divided by the cost of one refresh. That cost is GCLK count plus blanking per
        /// scan line in GCLK units, plus the band delay terms.
        /// </summary>
        protected void NewCaculateAllParameters(ChipType chipType,
            ref int refNumPerVs, int partNumPerRef)
        {

            float m = System.Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000);
            float dTime = m / _dclkUnitCycle - 8 - 4 * (_shiftNumPerSubField + 8 + 21);

            int gclkCntNum, fakeRfshCntNum, dataLatCntNum;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef,
                out gclkCntNum, out dataLatCntNum, out fakeRfshCntNum);

            _totalUnitNumPerSubField =
                System.Convert.ToInt32(dTime / (16 * _scanCount));

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                float fieldP = 125.0f * (_fieldPeriod - 0.10f) * 1000.0f;//GLCK时钟周期

                float dHighLevelTimeEx = (9 + _blackingTime + 4 * (_shiftNumPerSubField + 8 + 20))
                    * _dclkUnitCycle + (_gclkUnitCycle); //DCLK时钟周期个数

                float dLowLevelTimeEx = (11 * (_m2TranCntNum + 1) + 11) + 3 * _gclkUnitCycle;

                float dGclkScanUintNumConst = (gclkCntNum + _blackingTime) * _scanCount * _gclkUnitCycle;

                float tdHalf21ConstEx = 2 * (_m2TranCntNum + 1 + 1) * _scanCount
                    + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;

                // Example at 60 Hz with DCLK and GCLK units 2, blanking 10, 100 shift units, 32
                // scan and GCLK count 256: (2,070,833 - 1064 - 61) / (17024 + 327) = 119.28, so
                // 119 refreshes.
                float result = (fieldP - dHighLevelTimeEx - dLowLevelTimeEx) / (dGclkScanUintNumConst + tdHalf21ConstEx);
                _refNumPerVs = (int)result;
                _refNumPerVs = System.Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            if (_refNumPerVs == 0)
            {
                return;
            }


            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gclkCntNum;
                // Single scan: one field's worth of GCLK cycles, computed in float.
                _gclkNumPerRef = System.Convert.ToInt32(125.0f / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float fieldP = 125.0f * (_fieldPeriod - 0.10f) * 1000.0f;//LOOP1周期

                float dHighLevelTimeEx = (9 + _blackingTime + 4 * (_shiftNumPerSubField + 8 + 20))
                    * _dclkUnitCycle + (_gclkUnitCycle);

                float dLowLevelTimeEx = (11 * (_m2TranCntNum + 1) + 11) + 3 * _gclkUnitCycle;

                float tBandStartDelayEx = _m2TranCntNum + 1 + 1;
                float tdHalf21ConstEx = 2 * (_m2TranCntNum + 1 + 1); ;

                // Continuing: 2,069,708 / 119 - 5 = 17387.5 per refresh; / 32 - 10 = 533.4; / 2 -
                // 10 = 256.7, so 256 GCLK units per scan.
                float lookUpTableEx = (fieldP - dHighLevelTimeEx - dLowLevelTimeEx) / _refNumPerVs - tBandStartDelayEx;

                float result = lookUpTableEx / _scanCount - tdHalf21ConstEx;
                _totalGclkUintNumPerScan = (int)(result / _gclkUnitCycle - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * dataLatCntNum;
            }

            // Lit fraction of the field: (16.567 / 16.667) * 256 / (256 + 10) ≈ 0.957 in the
            // example.
            _brightEfficiency = ((_fieldPeriod - 0.10f) / _fieldPeriod) * gclkCntNum /
                (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
}
