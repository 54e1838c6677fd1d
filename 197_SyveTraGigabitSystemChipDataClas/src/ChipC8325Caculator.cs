/*
 * Turns a scan board's settings and a field frequency into the C8325 chip's timing figures and
 * writes them back to the board. ChipC8325ScannerCapability.UpdateParameters first works out the
 * shift units and picks the chip extension property. It then loads the calculator with
 * UpdateCalParameters and calls its Get methods in a fixed order, because later formulas read
 * fields that earlier ones set. The results are copied into the ScanBoardProperty.
 * ChipC8325ScannerConfigData supplies the chip type (349) and the mode byte, and returns fixed
 * null or false answers for OE tables.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///  芯片公式
    /// </summary>
    public class ChipC8325Caculator : ICommonCaculator
    {
        private int _blankUnitNum;
        private int _dclkUnitCycle;
        private float _fieldPeriod;
        private int _gclkNumPerScan;
        private int _gclkUnitCycle;
        private int _refNumPerVs;
        private int _scanCount;
        private int _shiftUnitNum;
        /// <summary>
        /// Set only by GetTotalGclkUnitNumPerScan and then read by GetBrightEfficiency and
        /// GetM2TranCntNum, so those two must run after it.
        /// </summary>
        private int _totalGclkNumPerScan;
        private int _totalUnitNumPerSubField;
        private int _m1TranCntNum;  //m1转换计数值
        /// <summary>
        /// Static and public, so every instance shares it; GetRefNumPerVs stores the ref count here
        /// before capping it at 255.
        /// </summary>
        public static int _fieldWaitTimes = 0;
        /// <summary>
        /// Fixed at 3 in every ref-time formula; the value GetM2TranCntNum works out is returned to
        /// the caller and never stored here.
        /// </summary>
        private readonly int _m2TranCntNum = 3;  //m2转换计数值
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 更新计算参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <param name="shiftUnitNum"></param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum)
        {
            // Field period is 1000 divided by vsFreq: 60 gives about 16.667. A vsFreq of 0 gives
            // float infinity, not an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _dclkUnitCycle = scanBdProp.DclkUnitCycle;
            _gclkUnitCycle = scanBdProp.GCLKRate;
            _scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            _shiftUnitNum = shiftUnitNum;
            _blankUnitNum = scanBdProp.BlankUnitNumPerScan;
            // The M1 count always equals the dclk unit cycle, and GetTotalUnitNumPerSubfield sets
            // it again the same way.
            _m1TranCntNum = _dclkUnitCycle;
            _refNumPerVs = scanBdProp.RefNumPerVs;
            // Starting value only; GetGclkNumPerScan overwrites it before GetRefNumPerVs reads it
            // in CalculateAllParameters.
            _gclkNumPerScan = scanBdProp.GclkNumPerScan;
            // With clear-blank-line on, the wait drops from 0.1 to 0.03, which leaves more of the
            // field period for frameTimeTotal in every budget formula.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;

            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
        }

        /// <summary>
        /// 获取子场总数据量
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            _m1TranCntNum = _dclkUnitCycle;
            // Time budget for one field: example 60 Hz with a 0.1 wait gives 125 × 16.567 × 1000 ≈
            // 2,070,833.
            float frameTimeTotal = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
            // Fixed overhead outside the scan buffers: with dclk 4 and 100 shift units, (31 +
            // 128×4)×4 + 4 + 11×5 = 2231.
            float sumUnitTimeNotSBuf = ((31 + (20 + _shiftUnitNum + 8) * 4) * _dclkUnitCycle + _dclkUnitCycle +
                            11 * (_m1TranCntNum + 1));
            float oneSbufTimeSum = _dclkUnitCycle + _m1TranCntNum + 1;
            // Continuing the example with 16 scans: ((2,070,833 − 2231)/16 − 9)/16 − 10 ≈ 8069.9,
            // and /4 gives 2017 after truncation. A dclk or scan count of 0 gives float infinity
            // or NaN before the int cast.
            _totalUnitNumPerSubField =
                (int)((((frameTimeTotal - sumUnitTimeNotSBuf) / _scanCount - oneSbufTimeSum) / 16 -
                      2 * (_m1TranCntNum + 1)) / _dclkUnitCycle);

            return _totalUnitNumPerSubField;
            
        }

        /// <summary>
        /// 获取点时钟的ref数量
        /// </summary>
        /// <returns></returns>
        public int GetRefNumPerVs()
        {
            
            // Field budget less the start overhead: 9 dclk cycles, (1 + blank) gclk cycles and 3 ×
            // (M2 + 1).
            float frameTimeTotal = (float)(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 9 * _dclkUnitCycle -
                                   (1 + _blankUnitNum) * _gclkUnitCycle - 3 * (_m2TranCntNum + 1));
            // Time one ref takes over all scans: the gclk and blank units of each scan plus 2 ×
            // (M2 + 1) transfer per scan.
            float sumPerRefTime = (_gclkNumPerScan + _blankUnitNum) * _scanCount * _gclkUnitCycle +
                                  2 * (_m2TranCntNum + 1) * _scanCount;
            float onceTimeTranOnlyRef = (_gclkUnitCycle + _m2TranCntNum + 1);
            // Truncated count of refs that fit in the budget, each ref also paying one extra
            // gclk-plus-transfer slot.
            _refNumPerVs = (int)(frameTimeTotal / (sumPerRefTime + onceTimeTranOnlyRef));
            _fieldWaitTimes = _refNumPerVs;

            // Caps the count at 255: a raw 300 leaves _fieldWaitTimes at 300 and returns 255.
            _refNumPerVs = _refNumPerVs >= 255 ? 255 : _refNumPerVs;
            return _refNumPerVs > 255 ? 255 : _refNumPerVs;
        }

        /// <summary>
        /// 获取一个扫描一行的总unit数据量
        /// </summary>
        /// <returns></returns>
        public int GetTotalGclkUnitNumPerScan()
        {
            
            // Same start-adjusted budget as GetRefNumPerVs, but divided by _refNumPerVs, so this
            // must run after that method has set the count.
            float frameTimeTotal = (float)(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 9 * _dclkUnitCycle - (1 + _blankUnitNum) * _gclkUnitCycle - 3 * (_m2TranCntNum + 1));
            float oneOnlyRefTimeTrans = (_gclkUnitCycle + _m2TranCntNum + 1);
            float onceUnitSBufSum = 2 * (_m2TranCntNum + 1);
            // Per ref, takes off one gclk-plus-transfer slot. It then splits the rest per scan,
            // takes off 2 × (M2 + 1), converts to gclk units and removes the blank units.
            _totalGclkNumPerScan = (int)(((frameTimeTotal / _refNumPerVs - oneOnlyRefTimeTrans) / _scanCount - onceUnitSBufSum) / _gclkUnitCycle - _blankUnitNum);

            return _totalGclkNumPerScan;
            
        }

        /// <summary>
        /// 获取点时钟数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <param name="scnaBdProp"></param>
        /// <returns></returns>
        public int GetGclkNumPerScan(ChipC8325RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            // Selection 0, 1 or 2 gives a divisor of 1, 2 or 4; the double result is cast to int.
            int gclkValuetmp = (int)Math.Pow(2, extendProp.GclkSelection);
            byte subField = extendProp.SubField;
            // Integer division: selection 1 and SubField 4 give 1024/2/4 = 128, and case 1 then
            // adds 2, which makes 130. A SubField of 0 throws DivideByZeroException.
            _gclkNumPerScan = (1024 / gclkValuetmp) / subField;
            switch (extendProp.GclkSelection)
            {
                case 0:  //全亮灭分倍程序里给8
                    _gclkNumPerScan = _gclkNumPerScan + 8;
                    break;
                case 1:  //全亮灭分倍程序里给2
                    _gclkNumPerScan = _gclkNumPerScan + 2;
                    break;
                case 2:
                    _gclkNumPerScan = _gclkNumPerScan + 1;
                    break;
                default:
                    // Any selection above 2 keeps the same base formula and adds 8, like case 0.
                    _gclkNumPerScan = _gclkNumPerScan + 8;
                    break;
            }
            return _gclkNumPerScan;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <returns></returns>
        public float GetBrightEfficiency(ChipC8325RGBVExtendProperty extendProp)
        {

            // Uses a fixed 0.1 here, not _fieldWaitTime, so the clear-blank-line setting does not
            // change this factor.
            float brightGclk = (_fieldPeriod - 0.1f)/_fieldPeriod;
            float upbrightGclk = _gclkNumPerScan;
            // Divides by the scan total from GetTotalGclkUnitNumPerScan plus blank units; if that
            // sum is 0 the float result is infinity or NaN.
            float downbrightGclk = _totalGclkNumPerScan + _blankUnitNum;
            return brightGclk*upbrightGclk/downbrightGclk;
        }

        /// <summary>
        /// 获取M2传输计数值
        /// </summary>
        /// <returns></returns>
        public int GetM2TranCntNum()
        {
            float frameTimeTotal = (float)(125 * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
            // Start overhead in integer form, with a fixed 3 in place of the (M2 + 1) terms.
            int temp1 = 9 * _dclkUnitCycle + (1 + _blankUnitNum) * _gclkUnitCycle + 2 + 1 + 0;
            // Time of all refs: one gclk per ref, each scan's gclk and blank units, and two
            // transfer units per scan per ref. These are int products and can overflow for large
            // inputs.
            int temp2 = _refNumPerVs * _gclkUnitCycle + (_totalGclkNumPerScan + _blankUnitNum) * _gclkUnitCycle *
                              _refNumPerVs * _scanCount + 2 * _refNumPerVs * _scanCount + _refNumPerVs;
            int oneSbufTimeSum = (2 * _scanCount + 1) * _refNumPerVs + 3;
            // Whatever time is left is spread over (2 × scans + 1) × refs + 3 transfer slots, less
            // 1; the result never goes below 3.
            int result = (int)((frameTimeTotal - temp1 - temp2) / oneSbufTimeSum - 1);

            return (result <= 3) ? 3 : result;
        }

        /// <summary>
        /// 获取灰度等级
        /// </summary>
        /// <returns></returns>
        public byte GetGrayDepth(ChipC8325RGBVExtendProperty extendProp, ScanBoardProperty scnaBdProp)
        {
            byte subField = extendProp.SubField;
            int maxGamaValue;
            switch (subField)
            {
                case 1:
                    maxGamaValue = 1024;
                    break;
                case 2:
                    maxGamaValue = 512;
                    break;
                case 4:
                    maxGamaValue = 256;
                    break;
                case 8:
                    maxGamaValue = 128;
                    break;
                default:
                    maxGamaValue = 256;
                    break;
            }
            // Example SubField 4 and 100 refs: 256 × 100 = 25,600, so MaxGammaValue becomes
            // 25,599. Any product above 65,535 is stored as 65,535 without the −1.
            scnaBdProp.MaxGammaValue = maxGamaValue * _refNumPerVs > 65535 ? 65535 : (maxGamaValue * _refNumPerVs - 1);
            // 32768 and up gives depth 16; 16384 up to 32767 gives 15; 8192 up to 16383 gives 14.
            // 4096 up to 8191 gives 13; 2048 up to 4095 gives 12; 1024 up to 2047 gives 11.
            // Anything below 1024 ends at 13.
            byte depth = 13;
            int maxValueGray = scnaBdProp.MaxGammaValue;
            if (maxValueGray >= 65536)
            {
                depth = 16;
            }
            else if (maxValueGray < 65536 && maxValueGray >= 32768)
            {
                depth = 16;
            }
            else if (maxValueGray < 32768 && maxValueGray >= 16384)
            {
                depth = 15;
            }
            else if (maxValueGray < 16384 && maxValueGray >= 8192)
            {
                depth = 14;
            }
            else if (maxValueGray < 8192 && maxValueGray >= 4096)
            {
                depth = 13;
            }
            else if (maxValueGray < 4096 && maxValueGray >= 2048)
            {
                depth = 12;
            }
            else if (maxValueGray < 2048 && maxValueGray >= 1024)
            {
                depth = 11;
            }
            // Low-gray optimize drops depths 14–16 by one and writes the new depth to
            // extendProp.GrayDepth. For depth 13 or below, GrayDepth is left as it is.
            if (extendProp.IsOpenLowGrayOptimize)
            {
                if (depth > 13)
                {
                    depth = (byte)(depth - 1);
                    extendProp.GrayDepth = depth;
                }
            }

            // MaxGammaValue is then reset from the final depth: the example's 15, lowered to 14 by
            // the optimize step, gives 16,383.
            scnaBdProp.MaxGammaValue = (int)(Math.Pow(2, depth) - 1) > 65535 ? 65535 : (int)(Math.Pow(2, depth) - 1);
            return depth;
        }


        /// <summary>
        /// 计算移位单元数。
        /// </summary>
        /// <param name="modWidth">箱体中模组像素列数。</param>
        /// <param name="modHeight">箱体中模组像素行数。</param>
        /// <param name="modTotalPointInTable">模组总Datum数。</param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns>移位单元数。</returns>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
            DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division of cabinet size by module size: a width of 256 with modules 64 wide
            // and 512 points gives 4 × 512 = 2048.
            return (directionType == DataDirectionType.DataDirectionTypeHorizonal
                ? cabinetRealWidth / modWidth
                : cabinetRealHeight / modHeight) * modTotalPointInTable;
        }
        /// <summary>
        /// 根据行扫总数据判断芯片GCLK总数据
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="gclkNumPerScan"></param>
        /// <param name="validGclkNumPerScan"></param>
        /// <param name="brightGclkNumPerScan"></param>
        /// <returns></returns>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan,
            out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Always returns false with all three outputs set to 0.
            gclkNumPerScan = 0;
            validGclkNumPerScan = 0;
            brightGclkNumPerScan = 0;
            return false;

        }
        /// <summary>
        /// 补充设置部分默认
        /// </summary>
        /// <param name="scanPop"></param>
        /// <param name="gclkNumPerRef"></param>
        /// <returns></returns>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            // Always returns 0 whatever the inputs.
            return 0;
        }
    }

    /// <summary>
    /// 扫描板能力值计算
    /// </summary>
    public class ChipC8325ScannerCapability : IScanBoardNewCapability
    {
        protected int _totalUnitNumPerSubField;
        protected float _brightEfficiency;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        protected int _totalGclkUintNumPerScan;
        protected int _lightTimeNum2;
        protected byte _grayScale;
        protected int _shiftNumPerSubField;
        protected int _maxUnitNumPerScan;
        protected ScanBoardProperty _scanBdProperty;
        protected int _m2TranCntNum = 3;
        /// <summary>
        /// Each capability instance owns its own calculator, whose fields keep their values from
        /// one UpdateParameters call to the next.
        /// </summary>
        private ChipC8325Caculator _calculator = new ChipC8325Caculator();  //运算类

        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 一个子场载入unit数目 (载入像素点个数Unit)
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        ///(475-3）能载入总数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                // Three units fewer than the subfield total, for example 2017 gives 2014.
                return _totalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度效率   实际亮灭mosclk 输入时钟
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 无最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }
        public int MinimumOE
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 每个子场总的Mosclk。
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }

        }

        /// <summary>
        /// 每个场包涵的子场数。
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 总的Mosclk Unit数（单次扫描）
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每个子场总的亮灭时间
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// lightTimeNum2
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 1280X3扫描，GMOS1+32 RMOS2+32 分子场+20 *4 扫描个数
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 根据像素参数、扫描参数、数据参数获得能力特性。
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数(输入/输出)。</param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty modulePropertyData = scanBdProperty.StandardLedModuleProp;

            //卡总带载移位单元数
            if (!scanBdProperty.IsIrRegular)
            {
                // Regular cabinets get shift units from the cabinet-to-module ratio; irregular
                // ones take ShiftUnitNum from the board as it is.
                _shiftNumPerSubField = _calculator.CaculateShiftUnitNum(modulePropertyData.ModulePixelCols, modulePropertyData.ModulePixelRows,
             modulePropertyData.TotalPointInTable, modulePropertyData.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (modulePropertyData.ScreenDriveType == ScreenDriveType.HalfColorIndependence)
                {
                    int num = modulePropertyData.SerialColorNum;
                    // Half-color independent drive multiplies the count by the serial color
                    // number; symmetrical output then halves it, rounding down.
                    _shiftNumPerSubField = num * _shiftNumPerSubField;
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
  
            // If ChipPropey is null or of another type, a new default property is used, so any
            // GrayDepth written to it never reaches the board.
            ChipC8325RGBVExtendProperty serialRGBVControlParameters = new ChipC8325RGBVExtendProperty();
            if (scanBdProperty.ChipPropey != null)
            {
                var rgbSeialControl = scanBdProperty.ChipPropey as ChipC8325RGBVExtendProperty;
                if (rgbSeialControl != null)
                    serialRGBVControlParameters = rgbSeialControl;
            }
            // Parameters must be loaded before CalculateAllParameters, and the results are written
            // back to the board only after it finishes.
            _calculator.UpdateCalParameters(scanBdProperty, vsFreq, _shiftNumPerSubField);
            CalculateAllParameters(scanBdProperty, serialRGBVControlParameters);
            UpdateScanBdProperty(scanBdProperty, serialRGBVControlParameters);
            return true;
        }

        /// <summary>
        /// 计算所有能力参数。
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性值。</param>
        /// <param name="extendRGBVProperty">芯片扩展属性。</param>
        /// <returns>所有能力参数。</returns>
        protected void CalculateAllParameters(ScanBoardProperty scanBdProperty, ChipC8325RGBVExtendProperty extendRGBVProperty)
        {
            _totalUnitNumPerSubField = _calculator.GetTotalUnitNumPerSubfield(); //(475-3）
            // Must come before GetRefNumPerVs, which reads the gclk count this call stores.
            _gclkNumPerRef = _calculator.GetGclkNumPerScan(extendRGBVProperty, scanBdProperty);
            _refNumPerVs = _calculator.GetRefNumPerVs();
            // Needs the ref count from the line above; the brightness, M2 and gray depth calls
            // then read what this call stores.
            _totalGclkUintNumPerScan = _calculator.GetTotalGclkUnitNumPerScan();
            _maxUnitNumPerScan = _totalGclkUintNumPerScan + 3;
            _brightEfficiency = _calculator.GetBrightEfficiency(extendRGBVProperty);
            _m2TranCntNum = _calculator.GetM2TranCntNum();
            _grayScale = _calculator.GetGrayDepth(extendRGBVProperty, scanBdProperty);
        }

        /// <summary>
        /// 更新特性参数值到扫描板属性
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="extendRGBVProperty">扩展属性</param>
        /// <returns></returns>
        void UpdateScanBdProperty(ScanBoardProperty scanBdProperty, ChipC8325RGBVExtendProperty extendRGBVProperty)
        {

            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            // The ushort casts keep only the low 16 bits of values above 65,535.
            scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            // M1 count is written as the dclk unit cycle, the same value the calculator used for
            // it.
            scanBdProperty.M1TranCntNum = scanBdProperty.DclkUnitCycle;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.GrayDepth = _grayScale;
        }
    }

    /// <summary>
    /// 芯片配置  管理类
    /// </summary>
    public class ChipC8325ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipC8325ScannerConfigData()
        {
            // Chip type number 349; the second argument is false.
            _chipType = new ChipType(349, false);
        }

        /// <summary>
        /// 重写芯片配置参数
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Base settings are applied first, and DriverFucntion 3 is set afterwards only when
            // the property is not null.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        /// <summary>
        /// 获取OE表（读写板使用）
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // Always null, so callers must handle a missing OE table.
            return null;
        }

        /// <summary>
        /// 获取OE表ini
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Always false; no file is created.
            return false;
        }

        /// <summary>
        /// 获取芯片模式
        /// </summary>
        /// <param name="isSmartMode"> 智能模式 </param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Maps the flag to 1 or 0; screenType is not used.
            return isSmartMode ? (byte)1 : (byte)0;
        }
    }
}
