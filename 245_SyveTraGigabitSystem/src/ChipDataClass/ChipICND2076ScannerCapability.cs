/*
 * Works out the timing budget of a scan board driven by ICND2076 chips for one field at a given
 * frame rate. The public UpdateParameters derives the shift-clock count per row or column from the
 * module layout and picks the field wait time. It then runs the private overload, which calls
 * CaculateAllParameters to compute the refresh count per field, the gray clocks per scan, the
 * units per subfield and a brightness efficiency from the chip's register fields. Results are kept
 * in fields read by the properties and are also written back into the ScanBoardProperty passed in.
 * That object is held in _scanBdProperty, which must be set before the private overload runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Diagnostics;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2076ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// Blanking time used in place of the caller's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalGclkUintNumPerScan;
        #region private filed defination
        private ChipICND2076Caculator _chipICND2076Caculator = new ChipICND2076Caculator();
        protected int _totalUnitNumPerSubField = 0;     //每场都是固定值
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;   // 移位个数
        private float _brightEfficiency = 0;
        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.1F;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3; 

        #endregion

        #region IScanBoardNewCapability 成员

        private ScanBoardProperty _scanBdProperty = null;
        // 构造初值
        public ChipICND2076ScannerCapability()
        {
            // This 0.05 lasts only until the public UpdateParameters sets 0.02 or 0.1.
            _fieldWaitTime = (float)0.05;
        }

        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Units per subfield less the M1 transfer count; for example, 2022 units with the
                // count of 3 gives 2019.
                return _totalUnitNumPerSubField - _m1TranCntNum; /*修改M1TranCount值后，MaxLoadedPixels 更新*/ 
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        public int TotalGclkUnitNumPerScan
        {     
            get 
	        {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            //shiftunit
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from the module layout, while irregular boards
            // take ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows,
                    ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                // 如果是串口模式 则点数 * 串口模式的点数  串口模式不走这个函数计算移位时钟
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.SerialIC)
                {
                    int serialColor = ledModuleProperty.SerialColorNum; //这里不用*3，因为计算模组结构的时候已经*3了。
                    // Serial-IC modules scale the count by SerialColorNum before any halving for
                    // symmetrical output.
                    _shiftNumPerSubField = serialColor * _shiftNumPerSubField;
                 }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so an odd count
                    // such as 513 becomes 256.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be stored before the private UpdateParameters runs, because that overload and
            // CaculateAllParameters read and write _scanBdProperty.
            this._scanBdProperty = scanBdProperty;

            //fieldwaittime
            if (scanBdProperty.IsOpenClearBlankLine == true)
            {
                _fieldWaitTime = (float)0.02;
            }
            else
            {
                _fieldWaitTime = (float)0.1;
            }

            // Passes ScanType as the scan count, GCLKRate as the gclk cycle and SubFields as
            // partNumPerRef. RefNumPerVs and GrayDepth are passed by ref, so the overload updates
            // them on the board property in place.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, 
                             vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, 
                             ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // Runs after the overload so that GetMaxGammaValue sees the refresh count just written
            // to RefNumPerVs.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(TotalGclkUnitNumPerScan);
            //M1TranCntNum值
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            // Always reports success; an exception inside CaculateAllParameters is only written to
            // debug output.
            return true;
        }

        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Falls back to 65535 when the property is null or the chip data is null or not the
            // ICND2076 type.
            if(scanBoardProp!=null&&scanBoardProp.ChipPropey is ChipICND2076RGBVExtendProperty)
            {
                int refNumPerVs = scanBoardProp.RefNumPerVs;
                ChipICND2076RGBVExtendProperty exChip = scanBoardProp.ChipPropey as ChipICND2076RGBVExtendProperty;
                int gclkNumPerRef = exChip.GclkNumPerScan * 4;

                // Refresh count times four times the register gclk count; for example, RefNumPerVs
                // 4 and GclkNumPerScan 512 give 4 × 2048 = 8192.
                return refNumPerVs * gclkNumPerRef;
            }
            else
            {
                return 65535;
            }
         }
        #endregion

        /// <summary>
        /// 计算屏体一行或一列需要的移位时钟个数
        /// </summary>
        /// <param name="modWidth">灯板宽度</param>
        /// <param name="modHeight">灯板高度</param>
        /// <param name="modTotalPointInTable">灯板所用扫描板寄存器表的个数</param>
        /// <param name="directionType">数据走向</param>
        /// <param name="cabinetRealWidth">屏实际宽度</param>
        /// <param name="cabinetRealHeight">屏实际高度</param>
        /// <returns>一行/列需要的移位时钟个数</returns>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // LeftUp data runs along the width, so the count is modules across times
            // register-table points; for example, width 256, module width 64 and 128 points give 4
            // × 128 = 512. Any other direction uses the height instead, and the integer division
            // drops a partial module.
            int onceNum = 0;
            if (directionType == DataDirectionType.LeftUp)
            {
                onceNum = cabinetRealWidth / modWidth;
            }
            else
            {
                onceNum = cabinetRealHeight / modHeight;
            }
            return onceNum * modTotalPointInTable;
        }

        /// <summary>
        /// 更新参数，重新计算Refnum/GRAYDETH
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="gclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        /// <param name="blackTime"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
            ref int refNumPerVs, ref byte grayScale)
        {
                _dclkUnitCycle = dclkUnitCycle;
                _gclkUnitCycle = gclkUnitCycle;
                _scanCount = scanCnt;
                // Field period in milliseconds; 60 Hz gives about 16.67.
                _fieldPeriod = 1000 / vsFreq;
                _vsFreq = vsFreq;
                // 静态屏的时候，将设置的消隐时间改小，可以增加总灰度
                if (_scanCount == 1)
                {
                    _blackingTime = BLACKTIME_STATIC;
                    // The static case forces the refresh count to 1 in both the field and the
                    // caller's ref variable.
                    refNumPerVs = _refNumPerVs = 1;
                }
                else
                {
                    _blackingTime = blackTime;
                }
                CaculateAllParameters(ref refNumPerVs, partNumPerRef);
                _scanBdProperty.RefNumPerVs = refNumPerVs;
                // By this point CaculateAllParameters has written GclkNumPerScan to the board, and
                // the calculator derives the gray depth from that value.
                grayScale = _chipICND2076Caculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
        }
        
        /// <summary>
        /// 计算refNum/Gray/具体参数
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // Transfer counts are reset to 3 on every run, and the public UpdateParameters
                // then copies them into the board property.
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;

                // Ticks available in one field, at 125 per microsecond of the period minus the
                // wait time; 60 Hz with a 0.1 ms wait gives 125 × 16566.7 ≈ 2,070,833.
                float allLineClk = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000); // 一场累计总时钟
                // Converted to dclk units, less the 49 + 8 fixed clocks and the shift clocks; for
                // example, a dclk cycle of 4 and 100 shift clocks give 517,708 − 157 = 517,551.
                float caculateRefreshClk = allLineClk / _dclkUnitCycle - (49 + (_shiftNumPerSubField) + 8);

                int totalGclkNum;
                float DclkFreq_Tmp = (float)0.875;
                // Ratio GclkFreqP / (GclkFreqM × GclkFreqN), which divides the register-derived
                // counts below.
                DclkFreq_Tmp = Convert.ToSingle(_scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * (float)_scanBdProperty.GclkFreqN));
                // A default property is used unless the module's driver chip is ICND2076 and the
                // board carries an ICND2076 extended property, in which case that property's
                // values are copied in.
                ChipICND2076RGBVExtendProperty exChipProp = new ChipICND2076RGBVExtendProperty();
                // S1DriverChiptype 对RGB进行调整
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICND2076 && _scanBdProperty.ChipPropey is ChipICND2076RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).CopyTo(exChipProp);
                }
                 totalGclkNum = exChipProp.GclkNumPerScan;
                // Written back to the board so that the gray-depth calculation and
                // GetMaxGammaValue read the same gclk count.
                _scanBdProperty.GclkNumPerScan = (ushort)totalGclkNum;

                // Continuing the example with 16 scans: 517,551 / 256 ≈ 2021.7, which
                // Convert.ToInt32 rounds to 2022.
                _totalUnitNumPerSubField = Convert.ToInt32(caculateRefreshClk / (16 * _scanCount));// 单位为 unit	>=0
                if (_scanCount == 1)                // 静态屏将一帧时钟个数适当减小
                {
                    _totalUnitNumPerSubField -= (160);
                }
                if (_scanCount == 1)                // 静态计算出来的CLK/REF必定是1.
                {
                    _refNumPerVs = 1;
                }
                else
                {
                    // 每行总时钟
                    float allLineClkForCalRef = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                    // 每行固定时钟
                    float fixedRowClkForCalRef = (_shiftNumPerSubField + 8) * _dclkUnitCycle + 49 * _dclkUnitCycle;
                    ulong r1_rgb, r1_rgbv;
                    // Each value is the largest field across three registers: bits 29–25 of
                    // registers 4, 6 and 8, bits 35–32 of registers 5, 7 and 9, and bits 34–30 of
                    // registers 4, 6 and 8. This lets the longest setting decide the row time.
                    r1_rgb = GetMaxValue(UlongOperation.GetBitsValue(exChipProp.RegisterList[4], 29, 25), UlongOperation.GetBitsValue(exChipProp.RegisterList[6], 29, 25), UlongOperation.GetBitsValue(exChipProp.RegisterList[8], 29, 25));
                    r1_rgbv = GetMaxValue(UlongOperation.GetBitsValue(exChipProp.RegisterList[5], 35, 32), UlongOperation.GetBitsValue(exChipProp.RegisterList[7], 35, 32), UlongOperation.GetBitsValue(exChipProp.RegisterList[9], 35, 32));

                    ulong rRgb;
                    rRgb = GetMaxValue(UlongOperation.GetBitsValue(exChipProp.RegisterList[4], 34, 30), UlongOperation.GetBitsValue(exChipProp.RegisterList[6], 34, 30), UlongOperation.GetBitsValue(exChipProp.RegisterList[8], 34, 30));
                    ulong m1Rgb = UlongOperation.GetBitsValue(exChipProp.RegisterList[1], 7, 0);

                    // Register-derived length of one refresh line divided by the ratio, plus 1.
                    float rfLine = (r1_rgb * 2 + m1Rgb * 4 + r1_rgbv * 2 + rRgb * 2) / DclkFreq_Tmp + 1;
                    // Clocks one refresh costs over all scans: line length plus blanking, times
                    // scans, the dclk cycle and 2, plus 8 per scan.
                    float totalClkPerRefPerScan = ((float)rfLine + _blackingTime) * _scanCount * _dclkUnitCycle * 2 + 4 * _scanCount * 2;

                    float rv = (allLineClkForCalRef - fixedRowClkForCalRef) / totalClkPerRefPerScan;
                    // 每场SCAN扫描AllRefPerSubField次 需要有一个整数
                    _refNumPerVs = (int)rv;

                    // The cast truncates, and a negative budget is clamped to 0, which the check
                    // below turns into zeroed results.
                    _refNumPerVs = Math.Max(0, _refNumPerVs);
                    refNumPerVs = _refNumPerVs;
                }

                // Clears _totalGclkUintNumPerScan and _brightEfficiency when no refresh fits.
                if (_refNumPerVs == 0)
                {
                    _totalGclkUintNumPerScan = 0;
                    _brightEfficiency = 0;
                    // Returning here leaves _totalUnitNumPerSubField and the board's
                    // GclkNumPerScan already updated.
                    return;
                }

                if (_scanCount == 1)
                {
                    // Static boards take the register gclk count directly.
                    _totalGclkUintNumPerScan = totalGclkNum;     // 单位为unit
                }
                else
                {
                    //最终理想的行时钟数　＝　每行总时钟数 -（移片时钟数量＋8（固定值）＋上拉时钟数量＋49（固定值中的41＋6＋2))
                    float allLineClkForFinalGrayNum = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 4 * _scanCount * 2 * _refNumPerVs;
                    // Subtracts 8 clocks per scan per refresh and the fixed row cost, divides by
                    // dclk × refreshes × scans, then removes the blanking and truncates to int.
                    float fixedRowClkForFinalGrayNum = ((float)_shiftNumPerSubField + 8 + _refNumPerVs + 49) * _dclkUnitCycle;
                    float rowClkForScannerOnePart = _dclkUnitCycle * _refNumPerVs * _scanCount;
                    float blankTime = _blackingTime;
                    //理论总灰度计算的关键步骤：在刷新率不变、移片时钟数不变的情况下，得到一个最大的灰度
                    //放消隐OE的时间通过改变gclknumperscan来控制。
                    _totalGclkUintNumPerScan = (int)((allLineClkForFinalGrayNum - fixedRowClkForFinalGrayNum) / rowClkForScannerOnePart - blankTime);
                }

                ulong rgb_M1;
                rgb_M1 = UlongOperation.GetBitsValue(exChipProp.RegisterList[1], 7, 0);
                // Clocks per refresh from the M1 field: (m1 × 4 / ratio + 1) × 2, truncated.
                int clkPerRef = (int)((rgb_M1 * 4 / DclkFreq_Tmp + 1) * 2);   
                // Share of the field outside the wait time, times clocks per refresh, over the
                // gray clocks plus blanking per scan.
                _brightEfficiency = ((_fieldPeriod - _fieldWaitTime) / _fieldPeriod * clkPerRef) / (_totalGclkUintNumPerScan + _blackingTime);
            }
            catch (Exception ex)
            {
                // Any exception is printed and swallowed, leaving in place whichever fields were
                // already set.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the largest of three values; on a tie the earlier value is kept.
        /// </summary>
        ulong GetMaxValue(ulong data1, ulong data2, ulong data3)
        {
            ulong maxValue = data1;

            if (maxValue < data2)
                maxValue = data2;
            if (maxValue < data3)
                maxValue = data3;

            return maxValue;    
        }
    }
}
