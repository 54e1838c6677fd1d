/*
 * Computes MBI5264 timing figures for a scan board from its property set and a field frequency,
 * then writes the results back into that property set. The public UpdateParameters first settles
 * the shift-unit count and the field wait time and stores the board property. It then calls the
 * private overload, which derives the total unit count, refreshes per field, maximum and minimum
 * GCLK totals, brightness efficiency and GCLK rate in a fixed order, because each step reads
 * fields set by earlier ones. Chip-specific inputs come from a ChipMBI5264RGBVExtendProperty
 * attached to the board and from break-up counts supplied by ChipMBI5264Caculator. The read-only
 * properties return the cached results of the last update and keep their defaults until
 * UpdateParameters has run.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipMBI5264扫描板客户能力
    /// </summary>
    public class ChipMBI5264ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        #region 属性

        /// <summary>
        /// 每场偏移量
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 每场最大偏移量
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the total, so a total of 500 reports 497.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度显示效率
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// 是否有最小OE计算值
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 最小OE计算值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 刷新每行点数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 每场偏移次数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 每场刷新长度
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// 光亮度调节时间长度
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// CDF8亮度调节
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Cdf14(15)亮度调节
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 最大GCLK
        /// </summary>
        public int MaxTotalGclkUnitNumPerScan
        {
            get
            {
                return _maxTotalGclkUnitNumPerScan;
            }
        }
		#endregion

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The shift count must be settled before the private overload runs, because both the
            // total-unit formula and the maximum GCLK formula read _shiftNumPerSubField.
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            #region 如果ShiftUnitNum不是默认的,就不用计算
            // For a regular board the shift count is calculated from module size, point table,
            // data direction and board size; an irregular board uses the ShiftUnitNum already
            // stored on the property as it is.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols,
                                            moduleProp.ModulePixelRows,
                                            moduleProp.TotalPointInTable,
                                            moduleProp.DataDirectType,
                                            scanBdProperty.Width,
                                            scanBdProperty.Height);
                #region 特殊类型,每行的点是一个弧线类型，砖块形状,这种类型,多一个SerialColorNum倍
                if (moduleProp.ScreenDriveType == ScreenDriveType.NEW_BRICK)
                {
                    int num = moduleProp.SerialColorNum;

                    // Example: a calculated shift of 64 with SerialColorNum 3 becomes 192.
                    _shiftNumPerSubField = num * _shiftNumPerSubField;
                }
                #endregion

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division halves the count and drops any remainder, so 192 becomes 96
                    // and 65 becomes 32.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            #endregion

            // Stored before the private overload because its helpers read _scanBdProperty,
            // including the GetGclkRate call inside the total-unit calculation.
            _scanBdProperty = scanBdProperty;
            // The extension is copied into _extendProperty only when it has the MBI5264 type.
            // GetGclkRate takes Div from this copy, so a board without such an extension leaves
            // the Div from the previous update, or from the default instance.
            if ((_scanBdProperty.ChipPropey != null) && (_scanBdProperty.ChipPropey is ChipMBI5264RGBVExtendProperty))
            {
                (_scanBdProperty.ChipPropey as ChipMBI5264RGBVExtendProperty).CopyTo(this._extendProperty);
            }

            // Set here, before the private overload, because the total-unit formula subtracts this
            // wait time from the field period.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // The last two arguments are passed by reference, so the board's RefNumPerVs and
            // GCLKRate are overwritten with the computed refresh count and GCLK rate; GCLKRate is
            // also the value read in as the incoming GCLK unit cycle.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, 
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GCLKRate);
            // These write-backs use values the private overload has just refreshed, so they must
            // come after it.
            scanBdProperty.GclkNumPerScan = GetGclkNumPerScan(_scanBdProperty);
            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            // The private overload resets both transfer counts to 3, so both branches store 3;
            // only IsEnableTranCntNum follows the clear-blank-line option.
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

            return true;
        }

        /// <summary>
        /// update parameter
        /// </summary>
        /// <param name="vsFreq"></param>
        /// <param name="parameters"></param>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle ,int scanCnt, float vsFreq, int blackTime,int partNumPerRef, ref int refNumPerVs, ref byte gclkRate)
        {
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _vsFreq = vsFreq;
            // A scan count of one is the static case, which uses the fixed blanking count
            // BLACKTIME_STATIC (5) in place of the board's BlankUnitNumPerScan.
            if (_scanCount == 1)//静态消隐单独处理
            {
                _blackingTime = BLACKTIME_STATIC;
                _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // Order matters: the refresh count must be set before the maximum GCLK total, which
            // divides by it. The brightness efficiency reads _totalGclkUintNumPerScan, so that
            // value is refreshed before it.
            _totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();
            _refNumPerVs = GetRefNumPerVs(_scanBdProperty);
            _maxTotalGclkUnitNumPerScan = GetTotalGclkNumPerScan(_scanBdProperty);
            _totalGclkUintNumPerScan = GetMinTotalGclkNumPerScan(_scanBdProperty);
            _brightEfficiency = GetBrightEfficiency(_scanBdProperty);
            // The byte cast keeps only the low eight bits of the computed rate, so a rate above
            // 255 wraps around.
            gclkRate = (byte)GetGclkRate(_scanBdProperty);
            refNumPerVs = _refNumPerVs;//参数引用修改_refNumPerVs
        }

        /// <summary>
        /// 获取总长度
        /// </summary>
        /// <returns></returns>
        private int GetToalUnitShiftNumPerSubField()
        {
            // The transfer counts are reset to 3 here as well, so the formula below works with m1
            // + 1 = 4.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // Replaces the _gclkUnitCycle set by the caller with the rate derived from the chip
            // extension; the rate is 0 when no MBI5264 extension is attached.
            _gclkUnitCycle = (byte)GetGclkRate(_scanBdProperty);
            // At 60 Hz with a wait time of 0.1: 125 × (16.667 − 0.1) × 1000 − 70000 ≈ 2,000,833.
            float result = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 70000);
            // For a shift of 64 and a dclk of 5 this is (9 + 92 × 7) × 5 + 5 + 16 × 4 + 16 = 3350.
            float result1 = (9 + (20 + _shiftNumPerSubField + 8) * 7) * _dclkUnitCycle + _dclkUnitCycle + 16 * (_m1TranCntNum + 1) + 16;
            // With a dclk of 5 this is 5 + 4 + 1 = 10.
            float result2 = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;
            // Continuing the example with a scan count of 16: (2,000,833 − 3350) / 16 = 124,842.7;
            // minus 10 gives 124,832.7; divided by 16 gives 7802.0; minus 5 gives 7797.0; divided
            // by 5 gives 1559.4, truncated to 1559.
            int toalUnitShiftNumPerSubField = (int)((((result - result1) / (_scanCount) - result2) / 16 - (_m1TranCntNum + 1) - 1) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                // The static case reserves 160 more units.
                toalUnitShiftNumPerSubField -= 160;
            }
            return toalUnitShiftNumPerSubField;
        }


        /// <summary>
        /// 获取一场最小的刷新数量
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMinTotalGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            // A null property gives 0 rather than an exception.
            if (scanBoardProp == null)
            {
                return 0;
            }
            try
            {
                // If the board carries no MBI5264 extension, extProp is null and the dereference
                // below throws; the catch turns that into 0.
                ChipMBI5264RGBVExtendProperty extProp = scanBoardProp.ChipPropey as ChipMBI5264RGBVExtendProperty;
                int breakUpNum1 = 0;
                int breakUpNum2 = 0;
                _chipCaculator.GetBreakUpNumber(scanBoardProp, out breakUpNum1, out breakUpNum2);//样品拆分数量
                // Adds the compensation time, the gradient transition time, the second break-up
                // count, a bit field of red register 7 and 20, divides the sum by M / (N × Div)
                // and doubles it. Example: a sum of 200 with M 10, N 1 and Div 2 gives 200 / 5 × 2
                // = 80.
                int result = (int)((extProp.CompsentionTime + extProp.GradientTransitionOptimizationTime + breakUpNum2 + UShortOperation.GetBitsValue(extProp.RedProperty.RegisterArray[7], 4, 0) + 20) / (extProp.M / (float)(extProp.N * extProp.Div)) * 2);
                return result;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取亮度系数
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(ScanBoardProperty scanBoardProp)
        {
            int breakUpNum1 = 0;
            int breakUpNum2 = 0;
            // A missing chip extension, or one of another type, gives an efficiency of 0.
            ChipMBI5264RGBVExtendProperty extProp = scanBoardProp.ChipPropey as ChipMBI5264RGBVExtendProperty;
            if (extProp == null)
            {
                return 0;
            }
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out breakUpNum1, out breakUpNum2);//样品拆分数量

            // Example: a DclkUnitCycle of 5 gives 125 / 10 = 12.5.
            float dclk = 125 / (float)(scanBoardProp.DclkUnitCycle * 2);
            float outLatch = dclk * extProp.M / (extProp.N * extProp.Div);
            float grayAgainTimeOn = extProp.CompsentionTime / (float)(outLatch) * 1000 / 80;
            // The second break-up count is scaled the same way as the minimum GCLK total: 100 with
            // a ratio M / (N × Div) of 5 gives 40.
            float otherTime = breakUpNum2 / (extProp.M / (float)(extProp.N * extProp.Div)) * 2;

            // Scales otherTime by the share of the field left after 0.1 and divides by the minimum
            // GCLK total plus blanking, so _totalGclkUintNumPerScan must already be current.
            // Example: 16.667 ms, otherTime 40, total 80 and blanking 5 give 0.994 × 40 / 85 ≈
            // 0.468.
            float result = (_fieldPeriod - 0.1f) / (_fieldPeriod) * otherTime /  (_totalGclkUintNumPerScan + _blackingTime);
            return result;
        }

        /// <summary>
        /// 获取一周的刷新数量
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private ushort GetGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            int breakUpNum1; //后部分的拆分数
            int breakUpNum2; //后部分的拆分数时放权
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out breakUpNum1, out breakUpNum2);//样品拆分数量
            // The ushort cast keeps only the low 16 bits of the second break-up count.
            return (ushort)breakUpNum2;
        }

        /// <summary>
        /// 获取一场刷新次数
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetRefNumPerVs(ScanBoardProperty scanBoardProp)
        {
            int breakUpNum1; //后部分的拆分数
            int breakUpNum2; //后部分的拆分数时放权
            _chipCaculator.GetBreakUpNumber(scanBoardProp, out breakUpNum1, out breakUpNum2);//样品拆分数量
            // The first break-up count is used directly as the number of refreshes per field.
            return breakUpNum1;
        }

        /// <summary>
        /// 获取GclkRate
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetGclkRate(ScanBoardProperty scanBoardProp)
        {
            try
            {
                if (scanBoardProp == null)
                {
                    return 0;
                }
                ChipMBI5264RGBVExtendProperty extProp = scanBoardProp.ChipPropey as ChipMBI5264RGBVExtendProperty;
                // M and N come from the board's own extension, while Div comes from the
                // _extendProperty copy made in UpdateParameters. Example: DclkUnitCycle 5, M 10, N
                // 1 and Div 2 give 25. A missing extension throws and yields 0.
                int result = (int)(scanBoardProp.DclkUnitCycle * extProp.M / (float)(extProp.N * _extendProperty.Div));
                return result;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取一场最大刷新次数
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetTotalGclkNumPerScan(ScanBoardProperty scanBoardProp)
        {
            int maxTotalGclkUnitNumPerScan = 0;
            // Time budget: the field period less 0.1 on the same scale as the total-unit formula,
            // minus (three times the shift count plus 8, plus the blanking count and 10) times
            // dclk, minus 24.
            float inputTotalTime = 125 * (_fieldPeriod - 0.1f) * 1000 - ((_shiftNumPerSubField + 8) * 3 + _blackingTime + 9 + 1) * _dclkUnitCycle - 24;
            // Splits the budget over refreshes and scans and converts it into GCLK units; this
            // divides by _refNumPerVs, _scanCount and _dclkUnitCycle, so all three must be set
            // first.
            return maxTotalGclkUnitNumPerScan = (int)(((inputTotalTime / _refNumPerVs - _dclkUnitCycle - 4) / _scanCount - 8) / _dclkUnitCycle - _blackingTime);
        }

        #region 私有变量
        /// <summary>
        /// 每场刷新长度
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 最大GCLK
        /// </summary>
        private int _maxTotalGclkUnitNumPerScan;

		/// <summary>
        /// 总偏移量
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;

        /// <summary>
        /// 每行有效数据
        /// </summary>
        protected int _gclkNumPerRef = 0;
        
        /// <summary>
        /// 每场偏移次数
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary>
        /// 单位的周期数
        /// </summary>
        private byte _dclkUnitCycle = 0;

        /// <summary>
        /// 灰度的周期数
        /// </summary>
        private byte _gclkUnitCycle = 0;



        /// <summary>
        /// 扫描场数
        /// </summary>
        private int _scanCount = 0;

        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;

        /// <summary>
        /// 场频
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// 静态消隐时间（单位us）
        /// </summary>
        private float _usBlackTime = 0;

        /// <summary>
        /// 锁存移位的单元数量
        /// </summary>
        private int _shiftNumPerSubField = 0;

        /// <summary>
        /// 每场最大点数
        /// </summary>
        private int _maxUnitNumPerScan = 0;

        /// <summary>
        /// 每场最大GCLK
        /// </summary>
        private int _maxGclkNumPerRef = 0;

        /// <summary>
        /// 亮度显示效率
        /// </summary>
        private float _brightEfficiency = 0;

        /// <summary>
        /// 消隐个数
        /// </summary>
        private int _blackingTime = 0;

        /// <summary>
        /// 场间等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 置亮与偏移直接的等待场数
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// 关灭与下次偏移直接的等待场数
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 扫描板计算
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 计算类
        /// </summary>
        private ChipMBI5264Caculator _chipCaculator = new ChipMBI5264Caculator();

        /// <summary>
        /// 扩展类
        /// </summary>
        private ChipMBI5264RGBVExtendProperty _extendProperty = new ChipMBI5264RGBVExtendProperty();
        #endregion

        #region 静态变量
        /// <summary>
        /// 静态消隐消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        #endregion
    }
}
