/*
 * Computes timing for ICND2055 boards on the SUM2030 capability path. The public UpdateParameters
 * derives shift units per subfield and picks the field wait time. It takes the largest per-color
 * DclkNumPerScanRegPart from the chip extension and sets GclkNumFor2055 from the subfield count
 * before calling the private overload. That overload guards against zero cycles, sets blanking and
 * runs CaculateAllParametersNew. CaculateAllParametersNew computes the refresh count, gclk units
 * per scan, and an efficiency corrected by the chip's P / (N * M) ratio. Gray depth is then read
 * from the total gclk count per field, and the blanking time is written back as
 * BlankUnitNumPerScan.
 */
using System;

using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICND2055能力集
    /// </summary>

    public class ScannerCapabilityICND2055 : ScannerCapabilitySUM2030
    {
        //芯数据长度
        protected int _dclkNumPerScanRegPart;

        /// <summary>
        /// refNumPerVs is a ref to the same property's RefNumPerVs, so the gray-scale lookup at the
        /// end sees the refresh count just computed.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, int gclkUnitCycle, int scanCnt, float vsFreq,
                                                                int blackTime, int partNumPerRef, string programVersion, ref int refNumPerVs, ref byte grayScale)
        {

            // Zero cycles become 1 so the divisions by the dclk and gclk cycles stay finite.
            if (dclkUnitCycle == 0)
            {
                dclkUnitCycle = 1;
            }
            if (gclkUnitCycle == 0)
            {
                gclkUnitCycle = 1;
            }

            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            // On a single-scan board, any chip other than ICND2055 uses the static blanking
            // constant.
            if ((_scanCount == 1) && (chipType != ChipType.Chip_ICND2055))
            {
                _blackingTime = ScannerCapabilitySUM2030.BLACKTIME_STATIC;
            }
            else
            {
                _blackingTime = blackTime;
            }


            // Uses CaculateAllParametersNew, not the CaculateAllParameters override.
            CaculateAllParametersNew(chipType, ref refNumPerVs, partNumPerRef);


            grayScale = GetGrayScale(_scanBdProperty.GclkNumFor2055, _scanBdProperty.RefNumPerVs);

            
        }

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledMdPy = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    ledMdPy.ModulePixelCols, ledMdPy.ModulePixelRows,
                    ledMdPy.TotalPointInTable, ledMdPy.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);

                if (ledMdPy.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int serialColorNum = ledMdPy.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.050f;
            }
            else
            {

                _fieldWaitTime = 0.100f;
            }

            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                // The cast expects ChipPropey to hold a ChipICND2055RGBVExtendProperty whenever
                // the driver is ICND2055. Another type throws InvalidCastException, and null
                // throws NullReferenceException on the next line.
                ChipICND2055RGBVExtendProperty vp = (ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey;
                // Takes the largest of the red, green and blue register lengths: 64, 80 and 72
                // give 80. For other chips the field keeps its previous value.
                int dclkNumPerScanRegPart = vp.RedProperty.DclkNumPerScanRegPart > vp.GreenProperty.DclkNumPerScanRegPart ? vp.RedProperty.DclkNumPerScanRegPart : vp.GreenProperty.DclkNumPerScanRegPart;
                dclkNumPerScanRegPart = dclkNumPerScanRegPart > vp.BlueProperty.DclkNumPerScanRegPart ? dclkNumPerScanRegPart : vp.BlueProperty.DclkNumPerScanRegPart;
                _dclkNumPerScanRegPart = dclkNumPerScanRegPart;
            }


            // Set before the calculation, which reads it for gray scale and efficiency: 1 subfield
            // gives 1020 and 4 give 256.
            _scanBdProperty.GclkNumFor2055 = GetGclkNumByPartNumPerRef(scanBdProperty.SubFields);

            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle, (int)scanBdProperty.GCLKRate2055, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                                                                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, scanBdProperty.ProgramVersion, 
                                                                                                    ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

          
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            // Writes the blanking chosen by the private overload back into the property.
            scanBdProperty.BlankUnitNumPerScan = _blackingTime;//2055 修改blackingTime赋值给bd属性的blankingNumPerScan 不用暗场。
            return true;
        }

        /// <summary>
        /// Gray bits from the total gclk count per field minus one. Below 2048 gives 11, and each
        /// doubling adds a bit up to 16 for 32768 through 65536. Above 65536 the initial 12 is
        /// returned. 256 gclks times 12 refreshes give tmp 3071, so 12.
        /// </summary>
        private byte GetGrayScale(int gclkNumFor2055,int refNumPerVs)
        {
            int tmp = gclkNumFor2055 * refNumPerVs - 1;//gclk总个数 -1
            byte grayScale = 12;
            if (tmp < 2048)//tmp < 0x0800
            {
                grayScale = 11;
            }
            else if (tmp >= 2048 && tmp < 4096)//0x0800 - 0x1000
            {
                grayScale = 12;
            }
            else if (tmp >= 4096 && tmp < 8192)//0x1000 - 0x2000
            {
                grayScale = 13;
            }
            else if (tmp >= 8192 && tmp < 16384)//0x2000 - 0x4000
            {
                grayScale = 14;
            }
            else if (tmp >= 16384 && tmp < 32768)//0x4000 - 0x8000
            {
                grayScale = 15;
            }
            else if (tmp >= 32768 && !(tmp > 65536))//0x8000 -- 0x10000
            {
                grayScale = 16;
            }

            return grayScale;
        }


        /// <summary>
        /// Returns 1020 for one subfield, else 1024 divided by the property's SubFields with
        /// truncation, so 3 gives 341. A zero count or a null _scanBdProperty throws, and the catch
        /// returns 32.
        /// </summary>
        private int GetGclkNumByPartNumPerRef(int subFields)
        {
            try
            {
                if (subFields == 1)
                {
                    return 1020;
                }
                else
                {
                    return 1024 / _scanBdProperty.SubFields;
                }
            }
            catch
            {
                return 32;
            }
            
        }

       
        /// <summary>
        /// 计算2055增加gclk时，输出最大时钟频率
        /// </summary>
        /// <param name="scanBdProperty"></param>
        public static int CaculateGclkFreq(ref ScanBoardProperty scanBdProperty)
        {

            int freq = 1;

            // The ratio is formed in double and the product truncated: 1000 * 3 / (2 * 2) gives
            // 750.
            freq = (int)(scanBdProperty.DclkNumFor2055 * ((double)scanBdProperty.GclkFreqP / (scanBdProperty.GclkFreqM * scanBdProperty.GclkFreqN)));
            return freq;
        }

        /// <summary>
        /// Same formulas as in the ICN2065 class; UpdateParameters in this class calls
        /// CaculateAllParametersNew instead.
        /// </summary>
        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {

            _refNumPerVs = refNumPerVs;

            float fieldPeriodNs = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);


            float poNs = fieldPeriodNs / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;

            int totalGclkUnitNumPerRef, gclkNumSend1stPartPerRef, gclkNumPerExt;
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out totalGclkUnitNumPerRef, out gclkNumSend1stPartPerRef, out gclkNumPerExt);

            _totalUnitNumPerSubField
                = Convert.ToInt32(poNs / (16 * _scanCount));

            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICND2055)))
            {
                _totalUnitNumPerSubField -= 160;
            }


            if (_refNumPerVs == 0)
            {
                return;
            }

            if ((_scanCount == 1) && (chipType != ChipType.Chip_ICND2055))
            {
                _totalGclkUintNumPerScan = totalGclkUnitNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                poNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f - (50) * _dclkUnitCycle - 4 * _scanCount * _refNumPerVs;

                float y = (int)(poNs / _gclkUnitCycle / _refNumPerVs);

                _totalGclkUintNumPerScan
                    = (int)(y / _scanCount - _blackingTime);

                _gclkNumPerRef = _totalGclkUintNumPerScan;
               
            }


            // Replaces the computed gclk units per scan with DclkNumFor2055.
            _totalGclkUintNumPerScan = _scanBdProperty.DclkNumFor2055;


            // Gclk time over dclk time, both taken from the property's 2055 counters and rates.
            _brightEfficiency = (float)((1.0 / _scanBdProperty.GCLKRate2055) * _scanBdProperty.GclkNumFor2055) / (float)(_scanBdProperty.DclkNumFor2055 * (1.0 / (125.0 / _scanBdProperty.DclkUnitCycle)));


        }

        /// <summary>
        /// 计算GCLK 和 DI最大个数
        /// </summary>
        protected override void CaculateAllParametersNew(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            // Starts from the caller's refresh count. For ICND2055, or any multi-scan board, it is
            // replaced by a computed count and written back through the ref.
            _refNumPerVs = refNumPerVs;
            float fieldPeriodNs = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
            float poNs = fieldPeriodNs / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;
            float refNumPerVsRes = 0.0f;
            float fooNs = 0.0f;
            int totalGclkUnitNumPerRef, gclkNumSend1stPartPerRef, gclkNumPerExt;

            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out totalGclkUnitNumPerRef, out gclkNumSend1stPartPerRef, out gclkNumPerExt);

            _totalUnitNumPerSubField
                = Convert.ToInt32(poNs / (16 * _scanCount));

            // Single-scan boards on other chips lose 160 units from the subfield budget.
            if ((_scanCount == 1) && ((chipType != ChipType.Chip_ICND2055)))
            {
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1 && chipType != ChipType.Chip_ICND2055)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // Here poNs is the fixed shift overhead, and fooNs is the time of one refresh
                // across all scans, based on the largest register length plus blanking.
                fieldPeriodNs = Convert.ToSingle(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
                //如果在主程序处加了Fpga补偿时间，需要在此减去。
                poNs = 5 * (_shiftNumPerSubField + 8) * _dclkUnitCycle
                       + 30 * _dclkUnitCycle;

                fooNs = (_dclkNumPerScanRegPart + _blackingTime) * _scanCount * _dclkUnitCycle + 4 * _scanCount * 2;

                // refTmp is a first estimate; the final count also subtracts (refTmp + 30) dclk
                // cycles. For a field of 2070833, overhead 100000, fooNs 10000 and dclk 4: refTmp
                // is 197.08, and (1970833 - 908.3) / 10000 truncates to 196.
                double refTmp = (fieldPeriodNs - poNs) / fooNs;

                _refNumPerVs = (int)((fieldPeriodNs - poNs - (refTmp + 30) * _dclkUnitCycle) / fooNs);
                _refNumPerVs = Math.Max(0, _refNumPerVs);

                refNumPerVs = _refNumPerVs;
            }


            // If no refresh fits, gclk units and efficiency keep their previous values.
            if (_refNumPerVs == 0)
            {
                return;
            }

            if ((_scanCount == 1) && (chipType != ChipType.Chip_ICND2055))
            {
                _totalGclkUintNumPerScan = totalGclkUnitNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                // Field time less 8 per scan per refresh, converted to dclk cycles, less shift
                // overhead plus the refresh count plus 30, divided over refreshes and scans, less
                // blanking.
                fieldPeriodNs = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 4 * _scanCount * 2 * _refNumPerVs;


                poNs = 5 * (_shiftNumPerSubField + 8) + _refNumPerVs + 30;


                _totalGclkUintNumPerScan
                    = (int)((fieldPeriodNs / _dclkUnitCycle - poNs) / (_refNumPerVs * _scanCount) - _blackingTime);

            }


            // The resolution factor defaults to 1; for ICND2055 with chip data it is the red
            // channel's P / (N * M).
            refNumPerVsRes = 1f;
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                ChipICND2055RGBVExtendProperty vp = (ChipICND2055RGBVExtendProperty)_scanBdProperty.ChipPropey;
                refNumPerVsRes = (float)vp.RedProperty.GclkFreqP / (vp.RedProperty.GclkFreqN * vp.RedProperty.GclkFreqM);//提升刷新率的情况下，实际精度的改变。
            }

            // Non-wait fraction times GclkNumFor2055 over units plus blanking per scan, divided by
            // the factor: 0.994 * 256 / 512 / 2 is about 0.249.
            _brightEfficiency = ((_fieldPeriod - _fieldWaitTime) / _fieldPeriod) * (_scanBdProperty.GclkNumFor2055 / (float)(_totalGclkUintNumPerScan + _blackingTime) / refNumPerVsRes);
        }
    }
}
