/*
 * Computes the DP5125H receiving-card timing capability for one scan board. UpdateParameters takes
 * a ScanBoardProperty and a refresh rate, works out the shift-unit count, and fits into the field
 * period a per-subfield unit count, a total lit CDF count, GCLK units per scan and transfer
 * counts, then writes them back into the same property. The fit runs only when the board's
 * ChipPropey is a ChipDP5125HRGBVExtendProperty; otherwise the fields keep the values an earlier
 * call or their defaults left. Light times, minimum OE and bright efficiency come either from
 * OEFileCreator tables in fixed-OE mode or from the serialized CDF and gray-level files under
 * ConstValue.COMMONDATA_PATH. Intermediate results live in instance fields, so each step reads
 * what the step before it stored, and the static SUBDIFF and OEDiscriptionItemList are shared by
 * every instance.
 */
using System.Collections.Generic;
using System;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 接收卡性能参数
    /// </summary>
    public class ChipDP5125HScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// SUBDIFF
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 空白单元默认值
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// CDF文件
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        /// <summary>
        /// 灰度
        /// </summary>
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME = ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";

        /// <summary>
        /// _minOE
        /// </summary>
        protected int _minOE;

        /// <summary>
        /// _totalUnitNumPerSubField
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// _lightTimePerSubField
        /// </summary>
        public int _lightTimePerSubField;

        /// <summary>
        /// _gclkNumPerRef
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// _refNumPerVs
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// _totalGclkUintNumPerScan
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// refNumPerVsMode12
        /// </summary>
        public int refNumPerVsMode12;

        /// <summary>
        /// _totalLightCdfResault
        /// </summary>
        private int _totalLightCdfResault;

        /// <summary>
        /// _dclkUnitCycle
        /// </summary>
        private byte _dclkUnitCycle;

        /// <summary>
        /// _gclkUnitCycle
        /// </summary>
        private byte _gclkUnitCycle;

        /// <summary>
        /// _scanCount
        /// </summary>
        private int _scanCount;

        /// <summary>
        /// _fieldPeriod
        /// </summary>
        private float _fieldPeriod;

        /// <summary>
        /// _shiftNumPerSubField
        /// </summary>
        private int _shiftNumPerSubField;

        /// <summary>
        /// _maxSubFieldRatio
        /// </summary>
        private int _maxSubFieldRatio;

        /// <summary>
        /// _brightEfficiency
        /// </summary>
        private float _brightEfficiency;

        /// <summary>
        /// _blackingTime
        /// </summary>
        private int _blackingTime;

        /// <summary>
        /// _grayBits
        /// </summary>
        private int _grayBits;

        /// <summary>
        /// _lightTimeNum2
        /// </summary>
        private int _lightTimeNum2;

        /// <summary>
        /// _scanBdProperty
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// _grayRealize
        /// </summary>
        private GrayRealizeType _grayRealize = GrayRealizeType.NovaStarStandard;

        /// <summary>
        ///刷新频率
        /// </summary>
        private float _vsFreq = 60;

        /// <summary>
        /// _fieldWaitTime
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// _m1TranCntNum
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// _m2TranCntNum
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// _chipCaculator
        /// </summary>
        private ChipDP5125HCaculator _chipCaculator = new ChipDP5125HCaculator();

        /// <summary>
        /// _isHasMinimumOE
        /// </summary>
        private bool _isHasMinimumOE = true;

        /// <summary>
        /// Initializes a new instance of the ChipDP5125HScannerCapability class.
        /// </summary>
        /// <param name="oEDiscriptionItemList">OE描述集合</param>
        public ChipDP5125HScannerCapability(List<Files.OEDiscriptionItem> oEDiscriptionItemList)
        {
            // OEDiscriptionItemList is static, so this assignment replaces the list seen by every
            // instance, not just this object.
            OEDiscriptionItemList = oEDiscriptionItemList;
        }


        /// <summary>
        /// Initializes a new instance of the ChipDP5125HScannerCapability class.
        /// </summary>
        public ChipDP5125HScannerCapability()
        {
        }

        /// <summary>
        /// 获取OEDiscriptionItem列表
        /// </summary>
        public static List<SyveTra.GigabitSystem.Files.OEDiscriptionItem> OEDiscriptionItemList { get; set; }

        /// <summary>
        /// Gets 一场最大的有效数据单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// Gets a value indicating whether 是否存在最小效率
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return _isHasMinimumOE;
            }
        }

        /// <summary>
        /// Gets or sets 每场亮时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return _lightTimePerSubField;
            }

            set
            {
                _lightTimePerSubField = value;
            }
        }

        /// <summary>
        /// Gets or sets 小灰度点亮宽度                 
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }

            set
            {
                _lightTimeNum2 = value;
            }
        }

        /// <summary>
        /// Gets 最大支持像素数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                //芯片最低的有效偏差个数为3 
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// Gets 最小效率
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }

        /// <summary>
        /// Gets _brightEfficiency
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// Gets 一个参考时间内像素时钟周期个数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// Gets 一场参考时间内参考时间个数
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// Gets 一行数据内GCLK脉冲数+2
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        /// <summary>
        /// Gets 总点亮CDF结果，此芯片固定返回0
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// 扫描板更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">参考频率</param>
        /// <returns>更新是否成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // CaculateShiftUnitNum and the fit read _scanBdProperty and _vsFreq, so both must be
            // stored before either runs.
            _scanBdProperty = scanBdProperty;
            _vsFreq = vsFreq;
            // The fit's fixed load term includes the shift count, so it must be computed first;
            // exceptions here, such as a zero module size, are not caught and propagate out of
            // this method.
            CaculateShiftUnitNum();
            SUBDIFF = scanBdProperty.IsOpenClearBlankLine ? 0.02f : 0.05f;
            // RefNumPerVs and GrayDepth are passed by reference, and the private overload writes
            // the reference count back into the same property object; a false result from the fit
            // or the CDF lookup does not stop the copy-back below.
            bool result = UpdateParameters(ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // SUBDIFF is static and shared by every instance; it is set for the current mode
            // before the calculation above uses it.
            scanBdProperty.IsEnableTranCntNum = false;
            // Clear-blank-line mode enables the transfer counts on the board and uses the tighter
            // SUBDIFF of 0.02; otherwise the counts are disabled and SUBDIFF is 0.05.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                SUBDIFF = 0.02f;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                SUBDIFF = 0.05f;
            }

            scanBdProperty.BlankUnitNumPerScan = _blackingTime;
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;

            // These are the fitted counts, equal to each other and at most 32, or 3 each when the
            // fit was skipped or returned before the transfer-count step.
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // The light times come from GetLightTimeNum1/2 or GetMinOE during the fit; if neither
            // ran, these are the previous field values or whatever the LightTimePerSubField and
            // LightTimeNum2 setters last stored.
            scanBdProperty.LightTime = _lightTimePerSubField;
            scanBdProperty.LightTimeNum2 = _lightTimeNum2;
            return result;
        }

        /// <summary>
        /// 所有参数计算
        /// </summary>
        /// <param name="refNumPerVs">一场参考时间个数</param>
        /// <param name="grayScale">每场灰度位数</param>
        /// <returns>都成功返回true</returns>
        protected virtual bool CaculateAllParameters(ref int refNumPerVs, ref byte grayScale)
        {
            try
            {
                // Kept in a field because both GetBrightEfficiency overloads read _refNumPerVs
                // rather than a parameter.
                _refNumPerVs = refNumPerVs;
                // Resetting both counts to 3 gives the first budget a fixed (3 + 1) transfer cost,
                // and leaves 3 as the result whenever the extend-property branch is skipped or
                // exits early.
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;

                // Only a ChipDP5125HRGBVExtendProperty triggers the fit; for any other chip
                // property, or none, the method returns true without touching the computed fields.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipDP5125HRGBVExtendProperty)
                {
                    // First budget: the field period minus SUBDIFF, multiplied by 1000 and by 125,
                    // minus (3 + 1) transfer cycles per scan row and per reference subfield, then
                    // divided by the DCLK unit cycle. Example at 60 Hz with clear blank line on
                    // (SUBDIFF 0.02), 16 scans, 2 references, 8 subfields and DCLK cycle 4: 125 ×
                    // 16646.67 = 2080833.3, minus 4 × 3 × 16 × 2 × 8 + 4 × 2 × 8 = 6208, gives
                    // 2074625.3, and dividing by 4 gives 518656.3.
                    float rightSide = 125.0f * ((_fieldPeriod - SUBDIFF) * 1000) - ((_m1TranCntNum + 1) * 3 * _scanCount * refNumPerVs * _scanBdProperty.SubFields + (_m1TranCntNum + 1) * refNumPerVs * _scanBdProperty.SubFields);
                    rightSide = rightSide / _dclkUnitCycle;
                    // Fixed load in units: 8, plus the shift count, plus blanking units for every
                    // scan row of every reference subfield, plus one unit per reference and per
                    // reference subfield. With 256 shift units and 5 blanking units: 8 + 256 + 5 ×
                    // 2 × 16 × 8 + 2 + 16 = 1562.
                    float leftSide = 8 + _shiftNumPerSubField + _blackingTime * refNumPerVs * _scanCount * _scanBdProperty.SubFields + refNumPerVs + refNumPerVs * _scanBdProperty.SubFields;
                    // Divisor per data unit; in the example 2 × 16 × 2 × 8 + 1 = 513.
                    float xFatorNum = 2 * _scanCount * refNumPerVs * _scanBdProperty.SubFields + 1;
                    // The cast truncates toward zero: (518656.3 − 1562) / 513 = 1007.98 gives 1007
                    // units, so the next lines give a total lit CDF count of 2 × 1007 × 4 − 32 =
                    // 8024 and 1002 GCLK units per scan.
                    _totalUnitNumPerSubField = (int)((rightSide - leftSide) / xFatorNum);
                    _totalLightCdfResault = 2 * _totalUnitNumPerSubField * _dclkUnitCycle - 32;
                    _totalGclkUintNumPerScan = _totalUnitNumPerSubField - 5;

                    // Fixed-OE mode takes light times and efficiency from OEFileCreator tables,
                    // looked up with the Chip_SM16237DS chip type; every other gray realization
                    // reads the CDF files through GetMinOE.
                    if (_grayRealize == GrayRealizeType.FixefOe)
                    {
                        //小灰度值为0的最小恒定效率(MinimumOE)100%表示最大效率 
                        if (_grayBits > 15)
                        {
                            // This clamps _grayBits, and the fixed-OE calls below take the
                            // clamped value.
                            _grayBits = 15;
                        }

                        // These helpers use the _totalLightCdfResault fitted just above, so they
                        // must run after it; each also stores its result in its field itself.
                        _lightTimePerSubField = GetLightTimeNum1(_grayBits, _scanBdProperty.SubFields, ChipType.Chip_SM16237DS);
                        _lightTimeNum2 = GetLightTimeNum2(_grayBits, _scanBdProperty.SubFields, ChipType.Chip_SM16237DS);
                        // This call also sets _minOE to the smaller of the two zone light times.
                        _brightEfficiency = GetBrightEfficiency(_grayBits, _scanBdProperty.SubFields, ChipType.Chip_SM16237DS);
                    }
                    else
                    {
                        //重新计算亮时间，空白以及空白单元
                        if (!GetMinOE())
                        {
                            // On this early return the unit counts fitted above stay in the fields
                            // and both transfer counts stay at 3.
                            return false;
                        }
                    }

                    // Second budget: _fieldWaitTime (0.03 or 0.1) replaces SUBDIFF, and the whole
                    // load is recomputed with the chosen unit count so that the remainder is left
                    // for transfer cycles. Continuing the example: 125 × 16636.67 = 2079583.3, and
                    // the load is 513 × 1007 + 1562 = 518153 units.
                    rightSide = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000;
                    leftSide = (2 * _scanCount * _refNumPerVs * _scanBdProperty.SubFields + 1) * _totalUnitNumPerSubField + _blackingTime * refNumPerVs * _scanCount * _scanBdProperty.SubFields + (8 + _shiftNumPerSubField) + refNumPerVs + refNumPerVs * _scanBdProperty.SubFields;
                    float rightSide2 = _dclkUnitCycle * _refNumPerVs * _scanBdProperty.SubFields + refNumPerVs * _dclkUnitCycle;
                    // The remainder is divided by one transfer cycle over every scan row and
                    // reference subfield, minus one: (2079583.3 − 518153 × 4 − (4 × 2 × 8 + 2 ×
                    // 4)) / 768 − 1 = 7.98, truncated to 7. A quotient between −1 and 0 truncates
                    // to 0.
                    _m2TranCntNum = (int)((rightSide - leftSide * _dclkUnitCycle - rightSide2) / (3 * _scanCount * refNumPerVs * _scanBdProperty.SubFields) - 1);

                    // The count is capped at 32, and both transfer counts then take the same
                    // value.
                    if (_m2TranCntNum > 32)
                    {
                        _m2TranCntNum = 32;
                    }

                    _m1TranCntNum = _m2TranCntNum;
                }
            }
            catch (Exception)
            {
                // Any exception reports failure, so callers can tell a failed calculation from a
                // good one.
                return false;
            }

            return true;
        }

        /// <summary>
        ///  能力参数更新
        /// </summary>
        /// <param name="refNumPerVs">一场参考时间个数</param>
        /// <param name="grayScale">每场灰度位数</param>
        /// <returns>返回更新是否成功</returns>
        private bool UpdateParameters(ref int refNumPerVs, ref byte grayScale)
        {
            // Clock cycles, scan count, field period, blanking and gray settings are taken from
            // the property here; SubFields and ChipPropey are still read straight from it during
            // the fit.
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            // The scan count is the numeric value of the module's ScanType enum.
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // Field period in milliseconds: 60 Hz gives 16.667. A zero frequency gives float
            // infinity instead of throwing.
            _fieldPeriod = 1000 / _vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayBits = grayScale;
            _grayRealize = _scanBdProperty.GrayRealize;
            // The wait time has to be chosen before the fit, because the second budget subtracts
            // it from the field period.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            bool result = CaculateAllParameters(ref refNumPerVs, ref grayScale);

            // Copies the reference count back into the property; this base fit leaves it
            // unchanged, but an override receives it by reference and may change it.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            return result;
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <param name="grayDepth">灰度深度</param>
        /// <param name="subFields">subFields</param>
        /// <param name="chip">Chip</param>
        /// <returns>返回亮度效率</returns>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            //高区灰度
            int grayValue1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);

            //低区灰度
            int grayValue2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);

            //高区最大值
            int tempOe1 = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);

            //低区最大值
            int tempOe2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);

            int zoneNum1 = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int zoneNum2 = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);

            //Tcdf和
            int curSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            // This is integer arithmetic, scaled by 8 before the division and then converted to
            // float. A curSum of zero throws DivideByZeroException.
            float lightTime2 = (long)_totalLightCdfResault * tempOe2 * zoneNum2 * 8 / curSum;

            // Scales the low-zone light time to the high zone by the ratio of the zone values.
            // Example: lit count 8024, low-zone value 1, 2 low zones and a Tcdf sum of 1000 give
            // 8024 × 1 × 2 × 8 / 1000 = 128; a high-zone value of 4 with one zone then gives 512.
            float lightTime1 = lightTime2 * tempOe1 * zoneNum1 / tempOe2;

            //占空比计算
            float rhoR1 = (float)((Math.Pow(2, grayValue1) - 1) * lightTime1 + (Math.Pow(2, grayValue2) - 1) * lightTime2);

            // Efficiency is the weighted lit time of both zones, times scan count and reference
            // count, divided by the field period in milliseconds times 1,000,000.
            float xFactor2 = _scanCount * _refNumPerVs;

            float xFactor1 = _fieldPeriod * 1000000;

            float brightEfficiency = rhoR1 * xFactor2 / xFactor1;

            //取高低区中较小的点亮时间作为最小效率
            _minOE = (int)Math.Min(lightTime1, lightTime2);
            // _minOE is set as a side effect (128 in the example), and callers read it through
            // MinimumOE.
            return brightEfficiency;
        }

        /// <summary>
        /// 计算移位单元个数
        /// </summary>
        /// <returns>返回移位单元个数</returns>
        public int CaculateShiftUnitNum()
        {
            // Reads _scanBdProperty, so a property must have been stored by UpdateParameters
            // first; without one this throws NullReferenceException.
            LEDModuleProperty moduleProperty = _scanBdProperty.StandardLedModuleProp;

            if (!_scanBdProperty.IsIrRegular)
            {
                //行数或者列数
                int xRows = 0;
                // Counts modules along the data direction by integer division, so a partial module
                // is dropped; a zero module width or height throws DivideByZeroException.
                if (moduleProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    xRows = _scanBdProperty.Width / moduleProperty.ModulePixelCols;
                }
                else
                {
                    xRows = _scanBdProperty.Height / moduleProperty.ModulePixelRows;
                }

                // Example: width 256 with 32-column modules gives 8 modules, and 32 table points
                // each give 256 shift units; symmetrical output then halves this to 128.
                _shiftNumPerSubField = xRows * moduleProperty.TotalPointInTable;
                if (moduleProperty.ScreenDriveType == ScreenDriveType.SerialRecycling)
                {
                    // Serial recycling multiplies by the number of serially driven colors before
                    // any halving.
                    _shiftNumPerSubField = moduleProperty.SerialColorNum * _shiftNumPerSubField;
                }

                if (true == _scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }

                return _shiftNumPerSubField;
            }
            else
            {
                // Irregular boards use the shift count configured on the property unchanged.
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
                return _shiftNumPerSubField;
            }
        }

        /// <summary>
        /// 获取亮时间
        /// </summary>
        /// <param name="grayDepth">灰度值</param>
        /// <param name="subFields">subFields</param>
        /// <param name="chip">Chip</param>
        /// <returns>返回亮时间</returns>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int curSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            // Integer division floors this share of the total lit count; a Tcdf sum of zero
            // throws, and CaculateAllParameters reports that as false.
            _lightTimePerSubField = _totalLightCdfResault * tcdfMax1 / curSum;//向下取整。

            return _lightTimePerSubField;
        }

        /// <summary>
        /// 获取亮时间Num2
        /// </summary>
        /// <param name="grayDepth">grayDepth</param>
        /// <param name="subFields">subFields</param>
        /// <param name="chip">Chip</param>
        /// <returns>返回亮时间Num2</returns>
        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int curSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            // The same floor division, using the second Tcdf maximum; the result is stored in
            // _lightTimeNum2 as well as returned.
            _lightTimeNum2 = _totalLightCdfResault * tcdfMax2 / curSum;//向下取整。
            return _lightTimeNum2;
        }

        /// <summary>
        /// 获取最小效率
        /// </summary>
        /// <returns>返回获取最小效率是否成功</returns>
        private bool GetMinOE()
        {
            int data = 0;
            bool isDataReady = false;
            IList<CDFTotalList> cdfInfoList = new List<CDFTotalList>();
            var dynamicList = new BinarySerialize<IList<CDFTotalList>>();

            // Only 10- or 11-bit gray at 24 subfields reads the gray-level file, and a failed
            // lookup there returns false without trying the CDF file.
            if (10 == _grayBits || 11 == _grayBits)
            {
                if (24 == _scanBdProperty.SubFields)
                {
                    if (!GetCDFData(_grayBits, _scanBdProperty.SubFields, out data, out _maxSubFieldRatio))
                    {
                        return false;
                    }

                    isDataReady = true;
                }
            }

            // All other cases use the first cdfDataInfo entry whose gray level and refresh rate
            // match; a non-numeric GrayLevel makes int.Parse throw FormatException.
            if (!isDataReady)
            {
                if (!dynamicList.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfInfoList))
                {
                    return false;
                }

                for (int i = 0; i < cdfInfoList.Count; i++)
                {
                    CDFTotalList total = cdfInfoList[i];
                    if (int.Parse(total.GrayLevel) == _grayBits && total.RefreshRate == _scanBdProperty.SubFields)
                    {
                        data = total.CDFData;

                        //每个子场最大亮时间的比率.
                        _maxSubFieldRatio = total.MaxSubFieldRatio;
                        break;
                    }
                }

                // With no match, data stays 0 and is rejected before the divisions below. The
                // gray-level path skips this check, so a zero C + D + F sum throws
                // DivideByZeroException, which CaculateAllParameters catches.
                if (data <= 0)
                {
                    return false;
                }
            }

            //计算亮时间的值_totalLightCdfResault 为满灰度下实际点亮的数据个数
            _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / data;//向下取整。
            _minOE = _totalLightCdfResault * 8 / data;//向下取整。
            if (_minOE < 1)
            {
                _minOE = 1;
            }

            // Uses the _minOE just stored: with 10 gray bits, 16 scans and 2 references at 60 Hz,
            // 1023 × 32 × 16 × 2 / 16666667 ≈ 0.063.
            _brightEfficiency = GetBrightEfficiency(data);

            return true;
        }

        /// <summary>
        /// 获取CDF数据
        /// </summary>
        /// <param name="grayBit">灰度</param>
        /// <param name="partNumPerRef">一个参考电平内子场个数，即刷新率</param>
        /// <param name="cdfData">cdf数据</param>
        /// <param name="maxRatio">maxRatio</param>
        /// <returns>如果成功，返回true</returns>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            // The out values start at 0, so every false return leaves cdfData and maxRatio at 0.
            cdfData = 0;
            maxRatio = 0;

            IList<GrayLevelList> grayInfoList = new List<GrayLevelList>();
            var dynamicList = new BinarySerialize<IList<GrayLevelList>>();
            if (!dynamicList.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref grayInfoList))
            {
                return false;
            }

            List<GrayLevelData> curGrayDataList = null;
            // The first entry whose gray level and refresh rate match wins, and later duplicates
            // are ignored.
            for (int i = 0; i < grayInfoList.Count; i++)
            {
                XmlFileData fileData = grayInfoList[i].XmlFileDataValue;
                if (int.Parse(fileData.GrayLevel) == grayBit && fileData.RefreshRate == partNumPerRef)
                {
                    curGrayDataList = grayInfoList[i].GrayLevelDataList;
                    break;
                }
            }

            if (curGrayDataList == null || curGrayDataList.Count == 0)
            {
                return false;
            }

            // Only the first data row is used: its C, D and F values sum to the CDF total, and C
            // alone is the maximum subfield ratio.
            cdfData = curGrayDataList[0].DataC + curGrayDataList[0].DataD + curGrayDataList[0].DataF;
            maxRatio = curGrayDataList[0].DataC;

            return true;
        }

        /// <summary>
        /// 计算亮度效率
        /// </summary>
        /// <param name="cdfData">CDF数据</param>
        /// <returns>亮度效率</returns>
        private float GetBrightEfficiency(int cdfData)
        {
            // Computes (2^gray − 1) × minimum OE × scan count × reference count, divided by the
            // field period in milliseconds times 1,000,000.
            return (float)((Math.Pow(2, _grayBits) - 1) * _minOE * _scanCount * _refNumPerVs / (_fieldPeriod * 1000000));
        }
    }
}
