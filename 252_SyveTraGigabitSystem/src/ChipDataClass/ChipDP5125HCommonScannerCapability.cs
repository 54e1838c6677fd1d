/*
 * Derives DP5125H scan timing values from a scan board property and a frame rate, then writes
 * several of them back into that property. The public UpdateParameters resolves the shift unit
 * count and the static SUBDIFF margin, then hands over to the private overload. That overload
 * copies board settings into fields and computes the unit count per sub-field first, because
 * GetBrightEfficiency and GetMinOE read it through TotalUnitNumPerSubField. SUBDIFF and
 * OEDiscriptionItemList are static, so every instance shares them and the last assignment wins.
 * Total16 gray realization reads the description item list; other modes use OEFileCreator
 * formulas.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP5125HCommonScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// DP5125H消影时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        /// <summary>
        /// 场消隐标准时间(ms)
        /// </summary>
        public static float SUBDIFF = 0.1f;

        private ChipDP5125HCommonCaculator _chipCaculator = new ChipDP5125HCommonCaculator();

        /// <summary>
        /// Path of the serialized CDF list that GetCdf reads; it is fixed when the type is first
        /// used.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        /// <summary>
        /// Starts at 60 and is replaced on each UpdateParameters call.
        /// </summary>
        private float _vsFreq = 60.0f;

        /// <summary>
        /// 外部时钟
        /// </summary>
        public static int REFERENCE_CLOCK = 125;
        /// <summary>
        /// MAX_TOTALUNITNUM 
        /// </summary>
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;  //DP5125HCommon 为 4095

        private byte _unitCycle;
        private int _scanCount;
        /// <summary>
        /// Frame time in milliseconds, 1000 / vsFreq; 60 Hz gives about 16.667.
        /// </summary>
        private float _fieldPeriod;
        private int _blackingTime;
        /// <summary>
        /// 芯片前级M1和M2透传器件个数
        /// </summary>
        private int _m1TranCntNum=3;

        /// <summary>
        /// 芯片前级M1和M2透传器件个数
        /// </summary>
        private int _m2TranCntNum=3;
        private int _ctrlEndPoint;
        /// <summary>
        /// Board gray depth. UpdateParameters lowers it by 2 or 3 for the Bit_4 and Bit_6 low-gray
        /// query modes unless realization is Total16, and every later lookup uses this lowered
        /// value.
        /// </summary>
        private int _grayDepth;
        /// <summary>
        /// 每个刷新率单位内的场数量
        /// </summary>
        protected int _partNumPerRef;
        protected int _maxLoadedPixels;
        protected int _maxSubFieldRatio;

        /// <summary>
        /// Gclk时的画面移出单元数
        /// </summary>
        protected int _shiftNumPerSubField;

        private ScanBoardProperty _scanBdProperty;

        protected GrayModeType _grayMode;

        protected LowGrayQueryMode _queryMode;
        private GrayRealizeType _grayRealize = GrayRealizeType.Periodicity;
        protected int _blankUnitNumPerScan;

        protected int _subFieldNumPerRef;
        /// <summary>
        /// Capped at MAX_TOTALUNITNUM_COUNT (4095) and copied to the board's TotalUnitNum; reads
        /// before UpdateParameters see 0.
        /// </summary>
        protected int _totalUnitNumPerSubField;

        protected float _brightEfficiency;
        protected int _minOE;
        protected int _totalGclkUnitNumPerScan;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;


        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 最大可载入的Pixel
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units below the total, e.g. 4095 gives 4092; this is the same value
                // GetMaxLoadedPixels stores in _maxLoadedPixels.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// Brightness Efficiency
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// Always true here, so MinimumOE is always offered.
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return true;
            }
        }

        public int MinimumOE
        {
            get
            {
                // Already multiplied by 8 in UpdateParameters; the private CDF-based
                // GetBrightEfficiency overload replaces it with the smaller of its two step
                // values.
                return _minOE;
            }
        }

        public int LightTimePerSubField
        {
            get;
            private set;
        }

        public int TotalLightCdfResault
        {
            get;
            private set;
        }

        /// <summary>
        /// 透传值
        /// </summary>
        public int LightTimeNum2
        {
            get;
            private set;
        }

        public int SubFieldNumPerRef
        {
            get
            {
                return _subFieldNumPerRef;
            }
        }
        /// <summary>
        /// 每个小场内Gclk传进area的个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
        }
        /// <summary>
        /// 每个刷新率单位内传出Gclk的次数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        /// <summary>
        /// 每个Vsync内的刷新率数量
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// Static, so the list given to the second constructor replaces the list seen by every
        /// instance and by the static GetSubFieldNumPerRef; Total16 lookups read it.
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList
        {
            get;
            set;
        }

        public ChipDP5125HCommonScannerCapability()
        {

        }

        public ChipDP5125HCommonScannerCapability(List<OEDiscriptionItem> oEDiscriptionItemList)
        {
            OEDiscriptionItemList = oEDiscriptionItemList;
        }

        /// <summary>
        /// Keeps the board object passed in and mutates it later; the method returns true on every
        /// path that completes.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;
            LEDModuleProperty ledModuleProperty = _scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from module geometry and board size; irregular
            // boards take the stored ShiftUnitNum as is.
            if (!_scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                                                                            ledModuleProperty.ModulePixelRows,
                                                                            ledModuleProperty.TotalPointInTable,
                                                                            ledModuleProperty.DataDirectType,
                                                                            _scanBdProperty.Width,
                                                                            _scanBdProperty.Height);

                //串行特殊处理对于MDG/MDGL,串行后一般第一块板的第一行的第一个是第一个像素，
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.MDGEnableSerial)
                {
                    int _modulesPerLine = ledModuleProperty.SerialColorNum;
                    // In MDG serial mode the count is multiplied by SerialColorNum, e.g. 64 × 3 =
                    // 192.
                    _shiftNumPerSubField = _modulesPerLine * _shiftNumPerSubField;
                }
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving for symmetrical output, so 193 becomes 96.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }

            // Both branches enable the transfer count; only the SUBDIFF margin differs, 0.02 ms
            // with clear blank line and 0.1 ms otherwise. Since SUBDIFF is static, this also
            // changes results for other instances and for GetPatrNumPerRef.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                SUBDIFF =0.02f;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                SUBDIFF = 0.1f;
            }
            // The board's SubFields is passed as partNumPerRef, and BlankUnitNumPerScan is passed
            // for both blackTime and blankUnitNumPerScan.
            UpdateParameters(_scanBdProperty.DclkUnitCycle, _scanBdProperty.GCLKRate, (int)_scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,_scanBdProperty.BlankUnitNumPerScan, _scanBdProperty.SubFields, ref _scanBdProperty.RefNumPerVs, ref _scanBdProperty.GrayDepth,scanBdProp.LowGrayQuery,scanBdProp.GrayMode, scanBdProp.BlankUnitNumPerScan);
            return true;
        }

        /// <summary>
        /// Most inputs come from the stored _scanBdProperty; only vsFreq, queryMode, grayMode,
        /// partNumPerRef and blankUnitNumPerScan are taken from the arguments. vsFreq must be
        /// non-zero, because 0 makes _fieldPeriod infinite.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale, LowGrayQueryMode queryMode, GrayModeType grayMode, int blankUnitNumPerScan)
        {
            _unitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs =_scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;
            _queryMode = queryMode;
            _grayMode = grayMode;
            _partNumPerRef = partNumPerRef;
            _blankUnitNumPerScan = blankUnitNumPerScan;

            // Low-gray query bits are removed from the depth used by all later lookups, e.g. depth
            // 14 becomes 12 with Bit_4 and 11 with Bit_6; Total16 keeps the full depth.
            if (_grayRealize != GrayRealizeType.Total16)
            {
                if (queryMode == LowGrayQueryMode.Bit_4)
                {
                    _grayDepth -= 2;
                }
                else if (queryMode == LowGrayQueryMode.Bit_6)
                {
                    _grayDepth -= 3;
                }
            }


            // Must run before GetBrightEfficiency and GetMinOE, which read the result through
            // TotalUnitNumPerSubField. It also updates the M1/M2 transfer counts on the board.
            // Only the upper bound is clamped, so a negative count passes through unchanged.
            _totalUnitNumPerSubField = Math.Min(GetTotalUnitNumPerSubFieldNew(), MAX_TOTALUNITNUM_COUNT);

            _brightEfficiency = GetBrightEfficiency();
            // GetMinOE's result is scaled by 8 before storage, e.g. 998 becomes 7984.
            _minOE = GetMinOE() * 8;

            // Computed with the lowered gray depth after the efficiency step. GetBrightEfficiency
            // computes its own local copy because this field is not yet updated when that method
            // runs.
            _subFieldNumPerRef = GetSubFieldNumPerRef(_grayDepth, _grayMode, _grayRealize, _queryMode);
            // The count was already clamped to 4095 above, before the efficiency and min OE
            // were computed.
            _totalUnitNumPerSubField = Math.Min(_totalUnitNumPerSubField, MAX_TOTALUNITNUM_COUNT);

            //GCLK
            _totalGclkUnitNumPerScan = 4096;
            // The fixed GCLK unit count 4096 fits in a ushort and is written back to the board
            // along with the capped unit total.
            _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;

            _scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;

        }

        /// <summary>
        /// 球量优化算法-For LGS7E1....
        /// 8个数：
        /// TotalUnitNumPerSubField，BrightEfficiency，MinOE， LightTimePerSubField1，LightTimePerSubField2， RefNumPerVs，SubFieldNumPerRef，BrightEfficiencyBasic
        /// </summary>
        /// <returns></returns>
        private int GetTotalUnitNumPerSubFieldNew()
        {
            // Works in two passes. First, with both transfer counts reset to 3, it counts how many
            // whole light-time blocks fit into the field's clock budget after fixed overheads;
            // that truncated count is the return value. Second, it spends the leftover clocks on
            // the transfer count, keeping at least 3, and copies the result to M1, M2 and the
            // board.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            int subFieldNumPerRef = GetSubFieldNumPerRef(_grayDepth, _grayMode, _grayRealize, _queryMode);
            float periodWD = 3.0f;
            // Clock budget for one field is REFERENCE_CLOCK × (frame ms − SUBDIFF) × 1000; at 60
            // Hz with SUBDIFF 0.1 this is 125 × 16566.7 ≈ 2,070,833.
            float dclkPeriod = (float)(REFERENCE_CLOCK * (_fieldPeriod - SUBDIFF) * 1000);
            float periodW1D1 = periodWD + 1;
            float periodW2D1L_M1 = _m1TranCntNum+1+1+_partNumPerRef * (_unitCycle + (_m1TranCntNum + 1)+1);
            float periodWCDL = _partNumPerRef * (_blankUnitNumPerScan * _unitCycle + (_m1TranCntNum + 1)+1);
            float periodW2DL_M2WD = _unitCycle + (2 * (_m2TranCntNum+1) + 2);
            float periodWLD_M1WDL_M2 = (_refNumPerVs * periodW2D1L_M1) + (_refNumPerVs * _scanCount * periodWCDL);
            float periodWLD_M1WDL_M2_M2= _refNumPerVs * _scanCount * subFieldNumPerRef * (_m1TranCntNum+2);
            // Clocks per light block: with _refNumPerVs 1, _scanCount 16, 8 sub-fields and
            // _unitCycle 2 this is (1 × 16 × 8 + 1) × 2 = 258.
            float lightTimePerSubField = ((_refNumPerVs * _scanCount * subFieldNumPerRef + 1) * _unitCycle);
            // Budget minus the three overheads, divided by the block size and truncated. With
            // 2,070,833 clocks, 70,000 of overhead and blocks of 258 this gives 7755. The result
            // goes negative if the overheads exceed the budget.
            int brightRatioPerscanCount = (int)(((dclkPeriod - periodW2DL_M2WD - periodWLD_M1WDL_M2-periodWLD_M1WDL_M2_M2) / lightTimePerSubField));
            //GCLK部分优化
            int periodWD_M1WD_M2WD1L_M1 = (_unitCycle) + _refNumPerVs * _partNumPerRef * _unitCycle;
            float lightTimePerSubField2 = _refNumPerVs * _scanCount * _partNumPerRef * _blankUnitNumPerScan * _unitCycle + brightRatioPerscanCount * lightTimePerSubField;
            int periodWLD_M1WDL_M2_M2_M2 = 2 + _refNumPerVs * (_partNumPerRef + 1) + _refNumPerVs * _scanCount * _partNumPerRef + _refNumPerVs * _scanCount * subFieldNumPerRef;
            // Leftover clocks after the light blocks and fixed GCLK units, divided by the
            // per-count cost, then reduced by 2 and truncated. The per-count cost is at least 2,
            // so the division is never by zero.
            _m1TranCntNum = (int)((dclkPeriod - periodWD_M1WD_M2WD1L_M1 - lightTimePerSubField2) / periodWLD_M1WDL_M2_M2_M2 - 2);
            // Floor of 3, the same value the first pass assumed.
            if (_m1TranCntNum < 3)
            {
                _m1TranCntNum = 3;
            }
            _m2TranCntNum = _m1TranCntNum;
            _scanBdProperty.M1TranCntNum = _m1TranCntNum;
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return brightRatioPerscanCount;
        }
        /// <summary>
        /// 直接返回芯片成都种子到已确认的量产种子
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode)
        {
            int subFieldNumPerRef = 0;

            // Non-Total16 modes use the OEFileCreator formula. Total16 takes TotalSubFieldsNum
            // from the item in the static OEDiscriptionItemList that matches realization, gray
            // depth and mode.
            if (GrayRealizeType.Total16 != realizeMode)
            {
                subFieldNumPerRef = Files.OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem oeItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out oeItem);

                subFieldNumPerRef = oeItem.TotalSubFieldsNum;
            }

            return subFieldNumPerRef;
        }
   
        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <returns></returns>
        protected float GetBrightEfficiency()
        {
            // Total16 reads the efficiency from the matching description item and returns 0 if
            // none matches. Other modes scale the usable fraction of the frame by twice the bit-15
            // sub-field share, then by the part of memory not taken by blank units. Periodicity
            // and TotalDirect add 0.03.
            float brightEfficiency = 0.0f;
            if (_grayRealize == GrayRealizeType.Total16)
            {
                OEDiscriptionItem oeItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayDepth, _grayMode);
                bool isFind = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out oeItem);
                if (!isFind)
                {
                    return 0.0f;
                }

                brightEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(oeItem);

            }
            else
            {
                float memoryTotalOrig, memoryTotalLesion;
                int _subFieldNumForBit15 = OEFileCreator.GetSubFieldNumForBit15(_grayDepth, _grayMode);
                int _subFieldNumPerRef = GetSubFieldNumPerRef(_grayDepth, _grayMode, _grayRealize, _queryMode);
        
                // Example: at 60 Hz and SUBDIFF 0.1 the first factor is 16.567 / 16.667 ≈ 0.994;
                // with 4 bit-15 sub-fields out of 16 the second is 8 / 16 = 0.5, giving about
                // 0.497.
                float brightEfficiencyBasic = ((_fieldPeriod - SUBDIFF) / _fieldPeriod)
                                * (_subFieldNumForBit15 * 2f / _subFieldNumPerRef);



                // _subFieldNumPerRef / _partNumPerRef is integer division, so 20 / 3 gives 6
                // before it is multiplied by TotalUnitNumPerSubField. A _partNumPerRef of 0 throws
                // DivideByZeroException.
                memoryTotalOrig = _subFieldNumPerRef / _partNumPerRef * TotalUnitNumPerSubField + _blankUnitNumPerScan;
                // Fraction of memory left after blank units: with 6 × 1000 + 40 = 6040 and 40
                // blank units it is 1 − 40 / 6040 ≈ 0.993.
                memoryTotalLesion = 1f - _blankUnitNumPerScan / memoryTotalOrig;

                brightEfficiency = brightEfficiencyBasic * memoryTotalLesion;
                if (GrayRealizeType.Periodicity == _grayRealize || GrayRealizeType.TotalDirect == _grayRealize)
                {
                    brightEfficiency += 0.03f;
                }

            }
            return brightEfficiency;
        }

        /// <summary>
        ///  最小OE不为0的亮度OE值
        /// </summary>
        /// <returns></returns>
        protected int GetMinOE()
        {
            float RStep = 0;
            // Total16 takes the ratio from the description item and returns 0 when none matches.
            // Other modes use 2 raised to GetOERatio, which is never positive, so the ratio lies
            // in (0, 1].
            if (_grayRealize == GrayRealizeType.Total16)
            {
                OEDiscriptionItem oeItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayDepth, _grayMode);
                bool isFind = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out oeItem);
                if (!isFind)
                {
                    return 0;
                }
                RStep = OEFileCreator.GetMinOERadioFromDiscriptionItem(oeItem);
            }
            else
            {
                RStep = GetOERatio(_grayDepth, _grayMode);
                RStep = (float)Math.Pow(2, RStep);
            }
            // Example: 1000 units, _unitCycle 2 and ratio 2^-1 give (1000 − 2) × 2 × 0.5 = 998,
            // truncated toward zero.
            return (int)((TotalUnitNumPerSubField - 2) * _unitCycle * RStep);
        }
        /// <summary>
        /// 获取OE比例
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        protected static int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            int subFieldsNumForBit15 = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int oeRatio = 0;
            int remainder = subFieldsNumForBit15;
            // Halves the bit-15 sub-field count once per gray bit. The ratio stays 0 while the
            // count is at least 1 and drops by 1 for each bit left after it reaches 0. With
            // grayScale 4 and count 2 the steps give 0, 0, −1, −2, so the result is −2. A count of
            // 0 or less gives −grayScale, and grayScale 0 or less gives 0.
            for (int i = (grayScale - 1); i >= 0; i--)
            {
                if (remainder >= 1)
                {
                    oeRatio = 0;
                }
                else
                {
                    oeRatio--;
                }

                remainder = remainder / 2;
            }

            return oeRatio;
        }

        /// <summary>
        /// 根据场中的场数获取灰度值和灰度模式 组合
        /// </summary>
        /// <param name="subFieldNumPerRef"></param>
        /// <param name="grayBits"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        public static bool GetGrayScaleAndMode(int subFieldNumPerRef, out byte grayBits, out GrayModeType grayMode)
        {
            grayBits = ConstValue.MINIMUM_GRAY_VALUE;
            grayMode = GrayModeType.Normal;

            // Scans gray values upward and, for each, modes in ALL_GRAYMODE order with Speed
            // realization and Bit_0 query. It returns the first pair whose sub-field count
            // matches. The mode loop index is cast directly to GrayModeType. On no match the
            // outputs keep the minimum gray and Normal, and false is returned.
            for (byte g = ConstValue.MINIMUM_GRAY_VALUE; g <= ConstValue.MAX_GRAY_VALUE; g++)
            {
                for (byte m = 0; m < ConstValue.ALL_GRAYMODE.Length; m++)
                {
                    if (OEFileCreator.GetSubFieldNumPerRef(g, (GrayModeType)m, GrayRealizeType.Speed, LowGrayQueryMode.Bit_0) == subFieldNumPerRef)
                    {
                        grayBits = g;
                        grayMode = (GrayModeType)m;
                        return true;
                    }
                }
            }

            //表示找不到对应的灰度参数
            return false;
        }

        /// <summary>
        /// CDF-based efficiency. Step sizes come from TotalLightCdfResault scaled by zone minimum
        /// OE and part counts over the TCDF sum, and the two zone gray depths weight them. The
        /// result is divided by the frame time in nanoseconds. It also sets _minOE to the smaller
        /// step.
        /// </summary>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int gray_depth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int gray_depth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minOEOfFZone = OEFileCreator.GetMinOEFromAZone(grayDepth, subFields, chip);
            int minOEOfRZone = OEFileCreator.GetMinOEFromBZone(grayDepth, subFields, chip);
            int partNumOfFZone = OEFileCreator.GetPartNumOfZoneA(grayDepth, subFields, chip);
            int partNumOfRZone = OEFileCreator.GetPartNumOfZoneB(grayDepth, subFields, chip);
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);

            // Integer arithmetic is used up to the final × 8, so the division by tcdfSum truncates
            // before scaling, and a tcdfSum of 0 throws.
            float step2 = TotalLightCdfResault * minOEOfRZone * partNumOfRZone / tcdfSum * 8;
            float step1 = step2 * minOEOfFZone * partNumOfFZone;
            float part1 = (float)(Math.Pow(2, gray_depth1) - 1) * step1 + (float)(Math.Pow(2, gray_depth2) - 1) * step2;
            float part2 = _scanCount * _refNumPerVs;
            float part3 = _fieldPeriod * 1000000;

            float brightEfficiency = (part1 * part2) / part3;

            _minOE = (int)Math.Min(step1, step2);

            return brightEfficiency;
        }

        /// <summary>
        /// 获取第一个TCDF发送的Lighton Time，调色温将通过此方法传入LightTimePerSubField
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <returns></returns>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);

            // Integer share of TotalLightCdfResault in the proportion tcdfMax1 / tcdfSum, e.g.
            // 1000 × 3 / 8 = 375; it is stored in LightTimePerSubField as well as returned.
            LightTimePerSubField = TotalLightCdfResault * tcdfMax1 / tcdfSum;

            return LightTimePerSubField;
        }

        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int tcdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int tcdfMax2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);

            // Same proportion using tcdfMax2, stored in LightTimeNum2.
            LightTimeNum2 = TotalLightCdfResault * tcdfMax2 / tcdfSum;

            return LightTimeNum2;
        }

        /// <summary>
        /// cdf值设定
        /// </summary>
        /// <param name="cdf"></param>
        /// <returns></returns>
        private bool GetCdf(ref int cdf)
        {
            IList<CDFTotalList> cdfFileList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> colorTempData = new BinarySerialize<IList<CDFTotalList>>();
            int refreshRate = _partNumPerRef;

            // Returns false when the file cannot be deserialized. Otherwise the first entry whose
            // GrayLevel text parses to _grayDepth and whose RefreshRate equals _partNumPerRef
            // supplies cdf and _maxSubFieldRatio. A non-numeric GrayLevel makes int.Parse throw.
            if (!colorTempData.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfFileList))
            {
                return false;
            }

            for (int i = 0; i < cdfFileList.Count; i++)
            {
                CDFTotalList item = cdfFileList[i];
                if (int.Parse(item.GrayLevel) == _grayDepth && item.RefreshRate == refreshRate)
                {
                    cdf = item.CDFData;
                    _maxSubFieldRatio = item.MaxSubFieldRatio;
                    break;
                }
            }
            // With no match, cdf keeps the caller's value, so the result then depends on whether
            // that value is positive.
            if (cdf <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 亮度效率的计算, 部分芯片需支持可配置。
        /// </summary>
        /// <param name="cdfData"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int cdfData)
        {
            // Example: depth 4, _minOE 8, 16 scans and 1 refresh at 60 Hz give 15 × 8 × 16 /
            // 16,666,667 ≈ 0.000115.
            return (float)(((Math.Pow(2,_grayDepth) - 1) * _minOE * _scanCount * _refNumPerVs) / (_fieldPeriod * 1000000));
        }

        /// <summary>
        /// 获取一个刷新率单位内场的个数
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="scanCount"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUniNum"></param>
        /// <returns></returns>
        public int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // Example: 60 Hz, SUBDIFF 0.1, dclk cycle 2, shift 256 and 16 scans give 16,566,667 /
            // (2 × 8 × 260) = 3982.4; minus 1, divided by 32 and truncated, this is 124. The
            // result depends on the SUBDIFF value left by the last UpdateParameters call.
            return (int)(((1000.0f / vsFreq - SUBDIFF) * 1000000 / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1) / (scanCount * 2));
        }

        protected virtual void GetMaxLoadedPixels()
        {
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
        }
    }
}
