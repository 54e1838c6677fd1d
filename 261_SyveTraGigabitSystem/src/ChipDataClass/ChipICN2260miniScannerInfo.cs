/*
 * Describes this PWM driver chip to the scan-board configuration and works out its timing.
 * ChipICN2260miniInfo reports fixed chip traits and hands out one scanner-capability object and
 * one calculator. UpdateParameters on the capability takes a ScanBoardProperty and splits scan-IC
 * counts for irregular cabinets. It then computes reference periods per frame, GCLK counts per
 * scan, gray depth, brightness efficiency and the M2 transfer count, and writes the results back
 * onto the property. It reads and writes the register image held by scanBdProperty.ChipPropey,
 * which must be a ChipICN2260miniRGBVExtendProperty; its Agent field is read as image height
 * before being overwritten with the reference count.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260miniInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;
        /// <summary>
        /// The capability and calculator are created once per info object, so repeated
        /// UpdateParameters calls through ScanBdCap share cached fields such as the last reference
        /// count.
        /// </summary>
        public ChipICN2260miniInfo() : base()
        {
            _scanBdCap = new ChipICN2260miniScannerCapability();

            _commonCaculator = new ChipICN2260miniCaculator();
        }

        public override string ChipName => "ICND2260lvds";

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HIGH_EFFECTIVE,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ICommonCaculator CommonCaculator => _commonCaculator;

        /// <summary>
        /// Creates a new ChipType on each access, with the same code 313 that the extend-property
        /// and RAM data classes use.
        /// </summary>
        public override ChipType ChipType => new ChipType(313);

        public override byte ChipLibVersion => 0;
        //恒流驱动方式
        public override bool IsCommonChip => false;
        //是PWM驱动方式
        public override bool IsPWMChip => true;
        //一个扫描IC有16路输出信号
        public override byte ChannelNumPerChip => 16;

        ///恒流驱动方式
        public override byte DriverFunction => 7;

        public override bool IsPWMAndHavePartNum => true;

        public override bool IsSupport5042GrayEnhanced => false;

        public override bool IsNoCurrentGainButConfig => false;

        public override bool IsSupportChipAutoRefreshRate => false;

        public override bool IsNeedConfigureRegister => false;

        /// <summary>
        /// Accepts scan types whose numeric value is 1 to 32 inclusive; 0 and anything from 33 up
        /// are refused.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int st = (int)scanType;
            return (1 <= st && st <= 32);
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

    public class ChipICN2260miniCaculator : ICommonCaculator
    {
        /// <summary>
        /// Picks the smallest power-of-two range that holds maxValue, from 12 bits at up to 4096 to
        /// 16 bits at up to 65536, so 6000 gives 13. Values above 65536 match no branch and return
        /// the starting value 13.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int maxValue)
        {
            int maxGclkNum = maxValue;
            byte fGrayScale = 13;
            if (maxGclkNum <= 4096)
            {
                fGrayScale = 12;
            }
            else if (maxGclkNum > 4096 && maxGclkNum <= 8192)
            {
                fGrayScale = 13;
            }
            else if (maxGclkNum > 8192 && maxGclkNum <= 16384)
            {
                fGrayScale = 14;
            }
            else if (maxGclkNum > 16384 && maxGclkNum <= 32768)
            {
                fGrayScale = 15;
            }
            else if (maxGclkNum > 32768 && maxGclkNum <= 65536)
            {
                fGrayScale = 16;
            }
            return fGrayScale;
        }

        /// <summary>
        /// Maps the sub-field count to a fixed GCLK table in which the total is three more than the
        /// valid count: 2 gives 515/512, 4 gives 259/256 and 8 gives 131/128. Any other count,
        /// including 1, and a null property give 67/64. Always returns true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            if (scanBdProperty != null)
            {
                byte partNumPerRef = (byte)scanBdProperty.SubFields;
                if (partNumPerRef == 2)
                {
                    gclkNumPerScan = 515;
                    validGclkNumPerScan = 512;
                    brightGclkNumPerScan = 512;
                }
                else if (partNumPerRef == 4)
                {
                    gclkNumPerScan = 259;
                    validGclkNumPerScan = 256;
                    brightGclkNumPerScan = 256;
                }
                else if (partNumPerRef == 8)
                {
                    gclkNumPerScan = 131;
                    validGclkNumPerScan = 128;
                    brightGclkNumPerScan = 128;
                }
                else
                {
                    gclkNumPerScan = 67;
                    validGclkNumPerScan = 64;
                    brightGclkNumPerScan = 64;
                }
            }
            else
            {
                gclkNumPerScan = 67;
                validGclkNumPerScan = 64;
                brightGclkNumPerScan = 64;
            }
            return true;

        }

        /// <summary>
        /// Regular modules up to scan type 48 shift every pixel, so 128 × 64 gives 8192; above scan
        /// type 48 they shift half, 4096. Irregular boards use a fixed 40 columns times the
        /// standard module's row count.
        /// </summary>
        public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            int totalUnitNumPerSubField;
            //ShiftUnitNum
            if (!scanBdProperty.IsIrRegular)
            {
                if ((int)scanBdProperty.StandardLedModuleProp.ScanType <= 48)
                {
                    totalUnitNumPerSubField = scanBdProperty.StandardLedModuleProp.ModulePixelCols * scanBdProperty.StandardLedModuleProp.ModulePixelRows;
                }
                else
                {
                    totalUnitNumPerSubField = scanBdProperty.StandardLedModuleProp.ModulePixelCols * scanBdProperty.StandardLedModuleProp.ModulePixelRows / 2;
                }
            }
            else
            {
                totalUnitNumPerSubField = 40 * scanBdProperty.StandardLedModuleProp.ModulePixelRows;
            }
            return totalUnitNumPerSubField;
        }
    }

    public class ChipICN2260miniScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Blanking length used for static (single-scan) operation in place of the board's
        /// BlankUnitNumPerScan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5; //消影时间(ns):个时钟周期

        /// <summary>
        /// Both transfer counts restart at 3 on every update. _m2TranCntNum is then recomputed from
        /// the leftover frame time at the end of CaculateAllParameters.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        #region 点亮效率计算

        protected int _totalUnitNumPerSubField;
        /// <summary>
        /// 点亮前的移位总bit数
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }
        /// <summary>
        /// 最大装载行数
        /// </summary>
        protected int _maxLoadedPixels; //装载时间最大可用点亮时间
        public int MaxLoadedPixels { get { return _maxLoadedPixels; } }

        private float _brightEfficiency; //点亮效率
        public float BrightEfficiency { get { return _brightEfficiency; } }
        #endregion

        /// <summary>
        /// The field wait time in ms is taken off the frame period before any time budget is
        /// computed: 0.1 normally and 0.03 with IsOpenClearBlankLine.
        /// </summary>
        private float _vsFreq = 60;
        private float _fieldWaitTime = 0.1f;

        public static float SUBDIFF = 0.1f; //子场差值

        public bool IsHasMinimumOE { get { return false; } }

        /// <summary>
        /// 最小OE时间
        /// </summary>
        public int MinimumOE { get { return 0; } }

        /// <summary>
        /// 参考周期内的gclk个数
        /// </summary>
        protected int _gclkNumPerRef;
        /// <summary>
        /// 参考周期内的gclk个数
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        /// <summary>
        /// 更新周期内的参考周期数,同时影响舍弃校正
        /// </summary>
        protected int _refNumPerVs;
        /// <summary>
        /// 更新周期内的参考周期数,同时影响舍弃校正
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; } }

        /// <summary>
        /// Total Gclk unit numbers in a scan period(gclk periods). (very important) (= TotalGclkUnitNumPerScan + 1)
        /// </summary>
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        public int LightTimePerSubField { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        private byte _dclkUnitCycle; //时钟周期
        private byte _gclkUnitCycle; //时钟周期


        private int _scanCount;
        private float _fieldPeriod; //场周期
        private int _shiftNumPerSubField; //移位次数
        private int _blackingTime; //消影时间

        /// <summary>
        /// The public UpdateParameters sets this before anything else, because the private overload
        /// and CaculateAllParameters read it.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        private ChipICN2260miniCaculator _chipCaculator = new ChipICN2260miniCaculator();

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // RefNumPerVs and GrayDepth are passed by ref, so the private overload updates them on
            // the property in place.
            _scanBdProperty = scanBdProperty;
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // A zero reference count returns false before the shift and transfer values are
            // written. By then the irregular scan-IC split and RefNumPerVs = 0 have already been
            // stored.
            if (_refNumPerVs == 0) return false;

            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;

            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.TotalUnitNum = _shiftNumPerSubField;
            // Narrowed to ushort, so counts above 65535 wrap.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            return true;
        }
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq,
    int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Irregular cabinets take their scan counts from the tallest module. Under 48 rows all
            // go to IC1, so 40 rows give 40 and 0. Otherwise the rows split evenly: 64 gives 32
            // and 32, and 49 gives 24 and 24 by integer division.
            if (_scanBdProperty.IsIrRegular && _scanBdProperty.IrCabinetProp.ModuleListInCabinet.Count > 0)
            {
                int totalPixRow = 0;
                foreach (var item in _scanBdProperty.IrCabinetProp.ModuleListInCabinet)
                {
                    if (item.PixelRowInCabinet > totalPixRow)
                    {
                        totalPixRow = item.PixelRowInCabinet;
                    }
                }
                if (totalPixRow < 48)
                {
                    (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2 = 0;
                    (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 = (byte)totalPixRow;
                }
                else
                {
                    (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2 =
                        (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 =
                        (byte)(totalPixRow / 2);
                }

            }

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Frame period in ms; 60 Hz gives about 16.67.
            _fieldPeriod = (1000 / vsFreq);
            _vsFreq = vsFreq;

            // Static scan uses the fixed blanking and exactly one reference period per frame.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC; //消影时间(ns):个时钟周期
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // When the reference count is zero, gray depth is left as it was.
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            if (_refNumPerVs == 0) return;

            // Gray depth follows the clocks per reference period worked out above.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef); ;

        }

        /// <summary>
        /// Order matters here. Agent is read as image height before it is overwritten with
        /// _refNumPerVs − 1, and it is read again later as the scan count, so scanCount equals
        /// _refNumPerVs within a byte.
        /// </summary>
        protected void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            int gclkNumPerScan = 0;
            int validGclkNumPerScan = 0;
            int brightGclkNumPerScan = 0;
            // Only gclkNumPerScan is used below, and it is also stored on the property.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;

            //图像高度（行数）
            byte imageHeight = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent;
            //扫描模式
            byte scanMode = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).SubFieldss;
            //分频因子
            double devideParam = Math.Pow(2, (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).N);
            // The clock divisor parts are 2^N, P with 0 treated as 1, and M/4 with M = 0 treated
            // as 1. With P 2, N 1 and M 8, valueParam = 2 × 2 / 2 = 2.
            int pTmp = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).P == 0 ? 1 : (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).P;
            float multiParam = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).M == 0 ? 1.0f : (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).M / 4.0f;
            double valueParam = pTmp * devideParam / multiParam / 1;
            //一个Gclk的周期   
            float ctrlClkPeriod = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Line_len / pTmp * multiParam / (_dclkUnitCycle * 1);

            //计算Reference时间 
            float referenceTime = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - 1 * _dclkUnitCycle - 3 * (_m2TranCntNum + 1));//ns
            //计算刷新周期的时间= 每个子场的时间*扫描数(全部行刷新一遍的时间)   *     扫描ic个数(4)-1Vs可含多个参考周期(ms)
            float period = (ctrlClkPeriod + _blackingTime) * _scanCount * _dclkUnitCycle;
            float fixPeriod = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
            // m is the frame budget divided by the cost of one reference period plus fixed
            // transfer overhead. At 60 Hz with a 0.1 ms wait and dclk 1, the budget is 125 ×
            // 16.567 × 1000 ≈ 2,070,833, minus 30 and 12, about 2,070,791.
            float m = referenceTime / (period + fixPeriod);
            // Static scan forces 1. Otherwise m is truncated and negative results are clamped to
            // 0. A zero ends the calculation early, so the loaded-pixel, GCLK, efficiency and M2
            // values keep whatever an earlier call set.
            _refNumPerVs = _scanCount == 1 ? 1 : (int)m;
            //小于0的时候清零
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;
            if (_refNumPerVs == 0)
            {
                return;
            }
            // The frame budget, less an overhead scaled from 756 dclk units, is divided by a unit
            // of 16 dclk units scaled by 8/1000.
            _maxLoadedPixels = (int)((125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 756 * _dclkUnitCycle * 8 / 1000) / (16 * _dclkUnitCycle * 8 / 1000f));

            (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent = (byte)(_refNumPerVs - 1);

            if (_scanCount == 1)
            {
                // 静态一个参考周期内的时间全部用于输出.
                _totalGclkUintNumPerScan = gclkNumPerScan;
            }
            else
            {
                // 动态
                float temp1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
                float temp2 = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                float temp3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                // Shares the remaining frame budget first among reference periods and then among
                // scans, and subtracts the per-scan transfer cost. The next line converts the
                // result to GCLK periods minus blanking.
                float temp4 = ((temp1 - temp2) / _refNumPerVs - temp3) / (_scanCount) - 2 * (_m2TranCntNum + 1);
                _totalGclkUintNumPerScan = (int)(temp4 / _gclkUnitCycle - _blackingTime);
            }

            //计算相关的点亮效率:亮度
            //---扫描ic个数
            _gclkNumPerRef = (int)((imageHeight + 1) * scanMode * devideParam);
            // The GCLK count per reference computed just above uses the old Agent value read as
            // imageHeight. Agent 15, scan mode 8 and N 1 give 16 × 8 × 2 = 256, which
            // GetGrayScaleByGclkNumPerRef turns into 12 bits.
            byte exp_timeRTmp = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeR;
            byte exp_timeGTmp = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeG;
            byte exp_timeBTmp = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeB;
            byte scanNum1 = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1;
            byte scanNum2 = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2;
            //扫描总个数
            int scanCount = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent + 1;

            // Efficiency is (high pulse + longest exposure) × (ScanNumIC1 + ScanNumIC2) ×
            // reference count, divided by the frame time in µs times 125 / DclkUnitCycle scaled by
            // valueParam.
            double uHighPulse = (scanMode) * devideParam;

            byte uHighPulse_ReducRd = Math.Max(Math.Max(exp_timeRTmp, exp_timeGTmp), exp_timeBTmp);
            _brightEfficiency = (float)((uHighPulse + uHighPulse_ReducRd) * (scanNum1 + scanNum2) * scanCount / (_fieldPeriod * 1000) / (125.0 / _scanBdProperty.DclkUnitCycle * valueParam));

            //m2TranCntNum计算
            float tranTemp1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            float tranTemp2 = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle;
            float tranTemp3 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * (_scanCount) + _gclkUnitCycle * _refNumPerVs;
            // The M2 transfer count becomes the frame time left after blanking, GCLK and
            // per-reference costs, divided by the number of transfer slots. The starting value 3
            // is used above this line, and the new value replaces it on both the field and the
            // property.
            _m2TranCntNum = (int)((tranTemp1 - tranTemp2 - tranTemp3) / (3 + (_scanCount) * _refNumPerVs * 2 + _refNumPerVs) - 1);
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }
    }


    /// <summary>
    /// Supplies fixed RAM content strings for chip type 313 through the base-class overrides; the
    /// strings are used as given.
    /// </summary>
    public class ChipICN2260miniPRamICData : ChipSpecialICDataBase
    {
        public ChipICN2260miniPRamICData()
        {

        }
        /// <summary>
        /// 定义的基础ic类型
        /// </summary>
        public override ChipType ChipType => (ChipType)313;

        /// <summary>
        /// 子场ram
        /// </summary>
        public override string RamAStr => "08008010000020401000802000000810180080300000081020008040000010202800805000001020300080600000038738008070000020404000808000003162480080900000183050080291000002855800d49000002040f800802F00000408";

        /// <summary>
        /// ghostram
        /// </summary>
        public override string RamBStr => "0000802F00000408";
    }
}
