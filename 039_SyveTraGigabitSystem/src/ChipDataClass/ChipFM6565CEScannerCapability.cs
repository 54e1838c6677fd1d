/*
 * Computes FM6565CE scan timing from a scan board's settings and frame rate, using a 125 MHz DCLK.
 * The public UpdateParameters first finds how many data units are shifted per subfield and stores
 * the board property. It then calls the private UpdateParameters, which records the clock and scan
 * inputs and runs CaculateAllParameters. That method stores the per-subfield shift capacity, refs
 * per frame, lit GCLK units per scan, brightness efficiency and the M2 transition count in fields
 * that the read-only properties expose. Results are also written back into the ScanBoardProperty
 * and its chip property, so the board passed in is changed in place.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板驱动能力
    /// </summary>
    public class ChipFM6565CEScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Ref count per frame before it is rounded down to a multiple of a power of two; the M2
        /// transition count is recomputed from this value, not the rounded one.
        /// </summary>
        private int _realRefNumPerVs;
        /// <summary>
        /// Lit GCLK units per scan line from the last CaculateAllParameters run; the earlier value
        /// is kept when the ref count works out to zero.
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        
        private ChipFM6565CECaculator _chipCaculator = new ChipFM6565CECaculator();

        protected int _totalUnitNumPerSubField = 0;      // 每分场扫描数据移位数
        protected int _gclkNumPerRef = 0;                // 每Ref扫描数据GCLK数
        protected int _refNumPerVs = 0;                  // 每场扫描Ref数

        //接口入参
        private byte _dclkUnitCycle = 0;                 // DCLK单位周期
        private byte _gclkUnitCycle = 0;                 // DGCLK单位周期
        private int _scanCount = 0;                      // 扫描方式
        private float _vsPeriod = 0f;                     // 每帧时间
        private float _vsFreq = 60;                       // 每帧频率
        private int _shiftNumPerSubField = 0;            // 每分场移入数据DCLK数
        private float _brightEfficiency = 0f;            // 亮度效率
        private int _blackingTime = 0;                   // 切换时间
        private float _fieldWaitTime = 0.1f;             // 场等待时间
        /// <summary>
        /// M1 and M2 transition counts start at 3 and are reset to 3 on every calculation. Only M2
        /// is then recalculated, with 3 as its floor.
        /// </summary>
        private int _m1TranCntNum = 3;                      
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Blanking time used in place of the board value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        public ChipFM6565CEScannerCapability()
        {
            // This value is replaced by 0.02 or 0.1 before any calculation reads it.
            _fieldWaitTime = 0.05f;
        }

        /// <summary>
        /// 每分场扫描数据移位数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大加载像素点数
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units below the per-subfield shift capacity, so a capacity of 1000 gives 997.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 最小OE时间
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        
        /// <summary>
        /// 每Ref扫描数据GCLK数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每场扫描Ref数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 真的每场扫描Ref数
        /// </summary>
        public int RealRefNumPerVs
        {
            get { return _realRefNumPerVs; }
        }

        /// <summary>
        /// 每集合扫描中有效的点灯点数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }


        /// <summary>
        /// 单Subfield最小时间控制，2u为单位
        /// </summary>
        public int LightTimePerSubField
        {
            // This and the next two timing properties always return 0 for this chip.
            get { return 0; }
        }

        /// <summary>
        /// 总的Subfield时间控制, 2u为单位
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// Always returns true. Besides its own fields, it sets BlankUnitNumPerScan, RefNumPerVs,
        /// GrayDepth, MaxGammaValue, TotalGclkUnitNumPerScan and the transition counts on
        /// scanBdProperty.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModulProperty = scanBdProperty.StandardLedModuleProp;

            // (1)每分场数据移位数
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModulProperty.ModulePixelCols,
                                                            ledModulProperty.ModulePixelRows, ledModulProperty.TotalPointInTable,
                                                            ledModulProperty.DataDirectType, scanBdProperty.Width,
                                                            scanBdProperty.Height);

                // For octal 595 drive the shift count is multiplied by the serial color count, and
                // symmetrical output then halves it. For example, 1280 units with 3 serial colors
                // become 3840, and 1920 when symmetrical.
                if (ledModulProperty.ScreenDriveType == ScreenDriveType.OCTAL_595H595S)
                {
                    int serialColorNum = ledModulProperty.SerialColorNum;
                    _shiftNumPerSubField *= serialColorNum;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // 异形屏情况
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // The property must be stored before the private UpdateParameters runs, because that
            // method and the calculation read it through this field. RefNumPerVs and GrayDepth are
            // passed by ref, so the results land on the board directly.
            _scanBdProperty = scanBdProperty;

            // (2)参数计算，同时解析输出每场扫描Ref数和灰度等级(可能由于扫描参数调整了)
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
            (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
            scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // (3)输出最大gamma值
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            // (4)输出每行点灯点数不输出消隐
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this.TotalGclkUnitNumPerScan;

            // 4)过渡值属性赋值
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // M2 is read after CaculateAllParameters has recalculated it, while M1 stays at 3.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;

            return true;
        }

        /// <summary>
        /// Counts whole modules along the data direction (width when data runs up-line left-column,
        /// height otherwise) and multiplies by the points per module table. A 320-wide cabinet with
        /// 64-wide modules and 256 points gives 5 × 256 = 1280; integer division drops any partial
        /// module.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int modNumPerColOrRow = 0;
            if (directionType == DataDirectionType.UP_LINE_LEFT_COLUMN)
            {
                modNumPerColOrRow = cabinetRealWidth / modWidth;
            }
            else
            {
                modNumPerColOrRow = cabinetRealHeight / modHeight;
            }

            return modNumPerColOrRow * modTotalPointInTable;
        }

        /// <summary>
        /// 最大gamma值为每场扫描Ref数与GCLK数之积，无芯片属性时为65535
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Uses RefNumPerVs after this update has written it, so a board with 16 refs and 256
            // GCLKs gets 4096.
            if (scanBoardProp != null && scanBoardProp.ChipPropey is ChipFM6565CERGBVExtendProperty)
            {
                var refNumPerScan = scanBoardProp.RefNumPerVs;
                var gclkNum = (scanBoardProp.ChipPropey as ChipFM6565CERGBVExtendProperty).RedProperty.GclkNum;
                return refNumPerScan * gclkNum;
            }
            return 65535;
        }

        /// <summary>
        /// 扫描参数计算
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK单位周期</param>
        /// <param name="gclkUnitCycle">DGCLK单位周期</param>
        /// <param name="scanCnt">扫描方式</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">黑线时间, 消隐时间</param>
        /// <param name="partNumPerRef">扫描分组数量</param>
        /// <param name="refNumPerVs">每场扫描Ref数(返回)</param>
        /// <param name="grayScale">灰度等级(返回)</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;            // DCLK单位周期
            _gclkUnitCycle = gclkUnitCycle;            // DGCLK单位周期
            _scanCount = scanCnt;                      // 扫描方式
            // The frame period is in milliseconds, so 60 Hz gives about 16.67 ms.
            _vsPeriod = 1000 / vsFreq;                 // 每帧时间
            _vsFreq = vsFreq;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // A single-scan panel gets the fixed blanking time and a provisional ref count of 1,
            // which CaculateAllParameters then replaces.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                this._refNumPerVs = 1;
                refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;             // 黑线时间
            }

            // 支持清第0行黑线
            if (this._scanBdProperty.IsOpenClearBlankLine)
            {
                // Clearing the first blank line shortens the reserved wait per frame to 0.02 ms;
                // otherwise 0.1 ms is kept.
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // Writes the chosen blanking back to the board, so a single-scan board carries the
            // fixed value.
            _scanBdProperty.BlankUnitNumPerScan = _blackingTime;

            // (2)计算所有参数
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);

            _scanBdProperty.RefNumPerVs = refNumPerVs;

            // The chip property keeps its own copy of the ref count, stored as a ushort.
            if (_scanBdProperty.ChipPropey is ChipFM6565CERGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipFM6565CERGBVExtendProperty).RefNumPerVs = (ushort)refNumPerVs;
            }

            // Gray depth is found after the ref count is stored, because the calculator falls back
            // on the board's RefNumPerVs when no FM6565CE property is set.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// 计算所有参数(包括每行移位数、每场扫描Ref数、每集合扫描中有效的灰阶数、亮度效率及过渡值)
        /// </summary>
        /// <param name="refNumPerVs">每场扫描ref数(返回)</param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            try
            {
                // Without an FM6565CE property on the board, a new default property supplies the
                // register values for the per-scan DCLK count.
                ChipFM6565CERGBVExtendProperty extendProp = new ChipFM6565CERGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipFM6565CERGBVExtendProperty)
                {
                    extendProp = (ChipFM6565CERGBVExtendProperty)_scanBdProperty.ChipPropey;
                }

                //计算每分场允许的最大移位数  DCLK时钟频率125M
                float temp1 = 125f * (_vsPeriod - _fieldWaitTime) * 1000;                              //每帧间允许的最大DCLK时钟周期数
                // At 60 Hz with a 0.1 ms wait, the frame budget is 125 × 16.567 × 1000 ≈ 2,070,833
                // DCLK cycles. The fixed shift overhead is subtracted, the rest is split across
                // scan lines, then divided by 16 and by the DCLK unit cycle. Convert.ToInt32
                // rounds the result to the nearest integer.
                float temp2 = (49 + 5 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 9 * (_m1TranCntNum + 1);
                float temp3 = ((_dclkUnitCycle + _m1TranCntNum + 1));
                _totalUnitNumPerSubField = Convert.ToInt32((((temp1 - temp2) / _scanCount - temp3) / 16 - (_m1TranCntNum + 1)) / _dclkUnitCycle);

                //计算每场扫描Ref数
                temp1 = 125f * (_vsPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                temp2 = (GetDclkNumPerScanRegPart(extendProp) + _blackingTime) * _scanCount * _dclkUnitCycle;
                temp3 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // Refs per frame are the frame budget divided by the cycles one ref takes. That is
                // the register part plus blanking for every scan line in DCLK units, plus the
                // transition overhead.
                _refNumPerVs = Convert.ToInt32(temp1 / (temp2 + temp3));
                _realRefNumPerVs = _refNumPerVs;
                _realRefNumPerVs = _refNumPerVs;
                //每场扫描Ref数大于128时，按2的幂次取整，使商不大于128
                int tempRefNumPerVs = _refNumPerVs;
                // Counts above 128 are rounded down to quotient × 2^n, with the truncated quotient
                // at most 128. For 301, dividing by 2 gives 150, so n grows to 2; 301 / 4
                // truncates to 75, giving 300. A count of 600 becomes 75 × 8 = 600.
                if (_refNumPerVs > 128)
                {
                    int exponent = 1;
                    while (true)
                    {
                        ushort quotient = (ushort)(_refNumPerVs / Math.Pow(2, exponent));
                        if (quotient <= 128)
                        {
                            tempRefNumPerVs = (int)(quotient * Math.Pow(2, exponent));
                            break;
                        }
                        exponent++;
                    }
                }

                // A negative count, which occurs when the overhead exceeds the frame budget, is
                // clamped to 0.
                _refNumPerVs = Math.Max(0, tempRefNumPerVs);
                refNumPerVs = _refNumPerVs;

                // With zero refs the later divisions are skipped, so lit units, efficiency and M2
                // keep their previous values.
                if (_refNumPerVs == 0)
                {
                    return;
                }
                refNumPerVs = _refNumPerVs;

                //计算每集合扫描中可以点亮LED的点数 DCLK时钟频率125M
                temp1 = 125f * (_vsPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                temp2 = _dclkUnitCycle + _m2TranCntNum + 1;
                temp3 = 2 * _m2TranCntNum + 2;

                // Cycles per ref are split across scan lines, the transition overhead is removed,
                // the result is converted to DCLK units and the blanking time is subtracted,
                // giving the lit units per scan line.
                _totalGclkUintNumPerScan = Convert.ToInt32(((temp1 / _refNumPerVs - temp2) / _scanCount - temp3) / _dclkUnitCycle - _blackingTime);


                // 计算亮度效率
                double tempa = Convert.ToDouble(UShortOperation.GetBitsValue((_scanBdProperty.ChipPropey as ChipFM6565CERGBVExtendProperty).RedProperty.RegValue[7], 7, 0) * 4);         // PwmBitWidth
                // Efficiency compares the PWM width in GCLKs, timed at the GCLK rate (125 over
                // DclkUnitCycle scaled by P/(M×N)), with one scan line of lit plus blanking units
                // at the DCLK rate. The ratio is then scaled by the part of the frame left after
                // 0.1 ms.
                double tempb = 125.0 / this._scanBdProperty.DclkUnitCycle * (_scanBdProperty.GclkFreqP / (float)(this._scanBdProperty.GclkFreqM * this._scanBdProperty.GclkFreqN));
                double tempc = 125.0 / this._scanBdProperty.DclkUnitCycle;
                double tempd = (_totalGclkUintNumPerScan + this._blackingTime) / tempc;
                this._brightEfficiency = (float)((_vsPeriod - 0.1f) / _vsPeriod * ((tempa / tempb) / tempd));
                //重新计算M2
                tempa = Convert.ToSingle(125f * (this._vsPeriod - this._fieldWaitTime) * 1000 - 29 * this._dclkUnitCycle - this._dclkUnitCycle);
                tempb = (this._totalGclkUintNumPerScan + this._blackingTime) * this._dclkUnitCycle * this._realRefNumPerVs * this._scanCount;
                tempc = this._realRefNumPerVs * this._dclkUnitCycle;
                tempd = (2 * this._scanCount + 1) * this._realRefNumPerVs + 3;
                // M2 is recalculated from the unrounded ref count. The time left after the lit and
                // blanking units of every ref and scan line, less one DCLK unit per ref, is shared
                // among (2 × scan count + 1) × refs + 3 transitions, minus 1.
                _m2TranCntNum = (int)(((tempa - tempb - tempc) / tempd) - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 获取每集合扫描寄存器部分的DCLK数
        /// </summary>
        private int GetDclkNumPerScanRegPart(ChipFM6565CERGBVExtendProperty extendProp) 
        {
            // Adds high drive time, PWM width and two lit phase widths read from red registers 14,
            // 7, 15 and 13, each scaled to GCLKs. The sum is divided by P/(M×N), increased by 1
            // and truncated, so a sum of 300 with a ratio of 2 gives 151. A null property or any
            // exception while reading gives 0.
            if (extendProp != null)
            {
                try
                {
                    //1个GCLK时钟周期对应的DCLK数
                    float param = extendProp.GclkFreqP / (float)(extendProp.GclkFreqM * extendProp.GclkFreqN);
                    int t_r0 =
                        (int)(
                            (UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[14], 4, 0) * 2 + //HighDriveTime
                             UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[7], 7, 0) * 4 + //PWM位宽
                             UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[15], 3, 0) * 2 + //LightPhase1Width
                             UShortOperation.GetBitsValue(extendProp.RedProperty.RegValue[13], 4, 0) * 2) / param  //LightPhase2Width
                            + 1);
                    return t_r0;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
