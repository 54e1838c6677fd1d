/*
 * Describes one LED driver chip to the scan-board system. A chip-info object reports fixed
 * identity values and returns a scanner-capability object and a calculator, both built in its
 * constructor. The capability's public UpdateParameters stores a scan board property and field
 * frequency, and derives shift units per subfield. It then reads per-colour register fields from
 * the chip's extended property to compute refreshes per field, units per subfield, GCLK units per
 * scan, brightness efficiency and an M2 transfer count, writing most back to the board. The
 * calculator maps a maximum gamma value to a 12–16 bit gray depth.
 */
using System;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip descriptor for chip type 0x0100; the capability and calculator it exposes are created
    /// once per instance and the same objects are returned on every read.
    /// </summary>
    public class ChipSM16389SFInfo : ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// 扫描板的能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                // Same object on every read; it is null only if read before the constructor body
                // has run.
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// 芯片的标识如：0x0080、0x0081、0x0100等(所有的UINT型数减一就是芯片标识)
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Builds a new ChipType on every read; 0x0100 is the same value the config data
                // and special IC classes use.
                return ChipType = new ChipType(0x0100);
            }
        }

        /// <summary>
        /// 芯片的名称，不需要带芯片厂商，如，1929，5958E, DP512等
        /// </summary>
        public override string ChipName
        {
            //获取芯片名称
            get { return "SM16509/SM16389SF"; }
        }

        /// <summary>
        /// 设置对应的功能(如0，1，2，3)
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // Same 0x03 that ChipSM16389SFScannerConfigData.ScanBoardPropertyConfigEx writes
                // into the board's DriverFucntion.
                return 0x03;
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object per read, so a caller that changes it does not affect later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,                               //使能拼接位，未使能为指定主控发送值，使能后为扫描板配置文件的拼接的值
                    GrayBit = 0x00                                          //拼接值
                };
            }
        }

        /// <summary>
        /// 芯片通道个数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Sixteen channels per chip.
            get { return 16; }
        }

        /// <summary>
        /// 每一个芯片会对应一个RefreshChip中的数据。该属性为true时RefreshChip中的ScanData会设置ChannelNumPerChip为0xFF.
        /// 和黑隐会涉及到这个属性
        /// </summary>
        public override bool IsPWMChip
        {
            //获取是否具有PWM
            get { return true; }
        }
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        ///  构造
        /// </summary>
        public ChipSM16389SFInfo()
        {
            _scanBdCap = new ChipSM16389SFScannerCapability();
            _commonCaculator = new ChipSM16389SFCaculator();
        }

        /// <summary>
        /// 是否支持此类型扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>true为支持，false为不支持</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Answers false for every scan type; the argument is not read.
            return false;
        }

        /// <summary>
        /// 新增一个接口，判断是否可手动调整刷新率
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>是否可手动调整刷新率，true可调整，false不可调整</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Allows manual refresh-rate adjustment for every scan type; the argument is not read.
            return true;
        }
    }

    /// <summary>
    /// Stateless helper; the ScanBoardProperty arguments are used only for SubFields, and only in
    /// GetGclkInfoByPartNumPerRef.
    /// </summary>
    public class ChipSM16389SFCaculator : ICommonCaculator
    {
        public byte GetGrayScaleByGclkNumPerRef(Common.ScanBoardProperty scanPop, int maxValue)
        {
            // The default of 12 also covers zero and negative inputs, and any value above 65536,
            // because no branch matches those. Example: 5000 falls in 4096–8191 and gives 13;
            // 20480 gives 15; 65536 gives 16.
            byte grayScaling = 12;
            int gammaValue = maxValue;
            if (gammaValue < 4096)
            {
                grayScaling = 12;
            }
            else if (gammaValue >= 4096 && gammaValue < 8192)
            {
                grayScaling = 13;
            }
            else if (gammaValue >= 8192 && gammaValue < 16384)
            {
                grayScaling = 14;
            }
            else if (gammaValue >= 16384 && gammaValue < 32768)
            {
                grayScaling = 15;
            }
            else if (gammaValue >= 32768 && gammaValue <= 65536)
            {
                grayScaling = 16;
            }
            return grayScaling;
        }

        /// <summary>
        /// Maps the subfield count to fixed GCLK counts that halve as subfields double; the total
        /// is always the valid count plus 10 and bright equals valid. Example: SubFields 3 fails
        /// the first two tests and gives 266/256/256. Zero or negative counts take the first
        /// branch, and the method always returns true.
        /// </summary>
        public bool GetGclkInfoByPartNumPerRef(Common.ScanBoardProperty scanBdProperty, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            int _subFields = scanBdProperty.SubFields;
            if (_subFields <= 1)
            {
                gclkNumPerScan = 1034;
                validGclkNumPerScan = 1024;
                brightGclkNumPerScan = 1024;
            }
            else if (_subFields <= 2)
            {
                gclkNumPerScan = 522;
                validGclkNumPerScan = 512;
                brightGclkNumPerScan = 512;
            }
            else if (_subFields <= 4)
            {
                gclkNumPerScan = 266;
                validGclkNumPerScan = 256;
                brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138;
                validGclkNumPerScan = 128;
                brightGclkNumPerScan = 128;
            }
            return true;
        }
    }

    /// <summary>
    /// 扫描卡能力设置接口
    /// </summary>
    public class ChipSM16389SFScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// Field-period margin in milliseconds, subtracted before each x2 budget; it is public
        /// static, so changing it affects every instance.
        /// </summary>
        public static float SUBDIFF = 0.1f;

        private int _ctrlEndPoint;

        private int _grayDepth;

        protected int _partNumPerRef;

        /// <summary>
        /// Written only by the private UpdateParameters overload.
        /// </summary>
        protected int _totalGclkUnitNumPerScan;

        /// <summary>
        /// 光时间数
        /// </summary>
        public int LightTimePerSubField { get; private set; } = 0;

        public int TotalLightCdfResault { get; private set; } = 0;
        /// <summary>
        /// 光时间数
        /// </summary>
        public int LightTimeNum2 { get; private set; } = 0;

        /// <summary>
        /// 每行的点位数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每行的最大点位数(一般比TotalUnitNumPerSubField少3，最后3个点位显示全黑)
        /// </summary>
        public int MaxLoadedPixels
        {
            // Computed on each read, so it follows the last UpdateParameters call; before any call
            // it is -3.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否具有最小OE设置
        /// </summary>
        public bool IsHasMinimumOE { get { return true; } }

        /// <summary>
        /// 最小OE值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }

        /// <summary>
        /// 总时钟周期
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
        }
        /// <summary>
        /// 扫描每行的GCLK计数数–对应寄存器{12}[9:0](IC有效)
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }
        /// <summary>
        /// 扫描每行的REF信号计数数–对应寄存器{15}[8:0](IC有效)
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// 换算公式见附录
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // The private overload reads its inputs from this stored board rather than from its
            // parameters, so it must be set first.
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;

            LEDModuleProperty ledModuleProp = _scanBdProperty.StandardLedModuleProp;
            // Regular layouts derive shift units from module geometry and board size; irregular
            // layouts take the board's ShiftUnitNum as given.
            if (!this._scanBdProperty.IsIrRegular)
            {
                this._shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                                  ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable,
                                  ledModuleProp.DataDirectType, this._scanBdProperty.Width, this._scanBdProperty.Height);
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.test595)
                {
                    int nSerialColorNum = ledModuleProp.SerialColorNum;
                    // Example: 3 serial colours with 64 shift units gives 192.
                    this._shiftNumPerSubField = nSerialColorNum * this._shiftNumPerSubField;
                }
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division drops an odd remainder: 193 becomes 96.
                    this._shiftNumPerSubField = this._shiftNumPerSubField / 2;
                }
            }
            else
            {
                this._shiftNumPerSubField = this._scanBdProperty.ShiftUnitNum;
            }

            // Both counts are reset to the minimum of 3 first; the overload later overwrites
            // M2TranCntNum with its solved value.
            _scanBdProperty.M1TranCntNum = M1TRAN_MIN_CLOCK;
            _scanBdProperty.M2TranCntNum = M2TRAN_MIN_CLOCK;

            // Must run after the shift-unit step above, since the unit-count formula subtracts 5
            // per shift unit.
            UpdateParameters(_scanBdProperty.DclkUnitCycle, _scanBdProperty.GCLKRate, (int)_scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, _scanBdProperty.BlankUnitNumPerScan, _scanBdProperty.SubFields, ref _scanBdProperty.RefNumPerVs, ref _scanBdProperty.GrayDepth);
            _scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
            // The ushort cast truncates values above 65535 and wraps negative ones.
            _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            return true;
        }

        /// <summary>
        /// 换算公式见附录
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="gclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        /// <param name="blackTime"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Caches the board's inputs; _fieldPeriod is in milliseconds, e.g. 60 Hz gives 16.667.
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _grayDepth = _scanBdProperty.GrayDepth;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            _grayRealize = _scanBdProperty.GrayRealize;
            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;

            // The first two formulas use the minimum M2 count of 3; the last step solves for the
            // real value.
            _m2TranCntNum = 3;
            // ChipPropey must be a ChipSM16389SFRGBVExtendProperty; any other type makes the
            // as-cast null and the reads below throw NullReferenceException.
            var ChipPropey = this._scanBdProperty.ChipPropey as ChipSM16389SFRGBVExtendProperty;
            // Each of the five register readings keeps the largest of the red, blue and green
            // values of one bit field, so a single value covers all three colours.
            float redPassScanTime = Math.Max(Math.Max(UShortOperation.GetBitsValue(ChipPropey.RedProperty.RegisterArray[14], 4, 0), UShortOperation.GetBitsValue(ChipPropey.BlueProperty.RegisterArray[14], 4, 0)), UShortOperation.GetBitsValue(ChipPropey.GreenProperty.RegisterArray[14], 4, 0));
            float redVpswCtr = Math.Max(Math.Max(UShortOperation.GetBitsValue(ChipPropey.RedProperty.RegisterArray[8], 7, 0), UShortOperation.GetBitsValue(ChipPropey.BlueProperty.RegisterArray[8], 7, 0)), UShortOperation.GetBitsValue(ChipPropey.GreenProperty.RegisterArray[8], 7, 0));
            float redBlankNum = Math.Max(Math.Max(UShortOperation.GetBitsValue(ChipPropey.RedProperty.RegisterArray[9], 1, 0), UShortOperation.GetBitsValue(ChipPropey.BlueProperty.RegisterArray[9], 1, 0)), UShortOperation.GetBitsValue(ChipPropey.GreenProperty.RegisterArray[9], 1, 0));
            float redCalibrationNum = Math.Max(Math.Max(UShortOperation.GetBitsValue(ChipPropey.RedProperty.RegisterArray[15], 3, 0), UShortOperation.GetBitsValue(ChipPropey.BlueProperty.RegisterArray[15], 3, 0)), UShortOperation.GetBitsValue(ChipPropey.GreenProperty.RegisterArray[15], 3, 0));
            float refreshShow = Math.Max(Math.Max(UShortOperation.GetBitsValue(ChipPropey.RedProperty.RegisterArray[13], 4, 0), UShortOperation.GetBitsValue(ChipPropey.BlueProperty.RegisterArray[13], 4, 0)), UShortOperation.GetBitsValue(ChipPropey.GreenProperty.RegisterArray[13], 4, 0));
            float refreshMagnificationP1 = ChipPropey.RefreshMagnificationP1;
            float refreshMagnificationP2 = ChipPropey.RefreshMagnificationP2;
            float refreshMagnificationP3 = ChipPropey.RefreshMagnificationP3;
            // Combined ratio P2 / (P1 × P3); a zero P1 or P3 makes it infinite in float
            // arithmetic.
            float refreshMagnificationP = refreshMagnificationP2 / (refreshMagnificationP1 * refreshMagnificationP3);
            // Clock budget of one field. Example at 60 Hz, dclk 4, M2 3: 125 × 16.567 × 1000 ≈
            // 2,070,833, minus 116, 4 and 12, leaves about 2,070,701.
            float x2 = 125 * (_fieldPeriod - SUBDIFF) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            // Cost of one refresh: the register-derived line time divided by the magnification
            // ratio plus blanking, multiplied by scan count and dclk.
            float x1 = ((redPassScanTime * 2 + redVpswCtr * 4 + redBlankNum + 3 + redCalibrationNum * 2 + refreshShow * 2) / refreshMagnificationP + _blackingTime) * _scanCount * _dclkUnitCycle;
            float x3 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + _m2TranCntNum + 1;
            // Truncated quotient of budget over per-refresh cost; e.g. a cost of 100,000 with the
            // budget above gives 20.
            _refNumPerVs = (int)(x2 / (x1 + x3));

            _scanBdProperty.RefNumPerVs = _refNumPerVs;
            // The byte cast keeps only the low 8 bits, so counts above 255 wrap here while the
            // board keeps the full int.
            ChipPropey.LittlePeriodCount = (byte)_refNumPerVs;

            float dblTotalUnitNum = 1.0f;
            // Units per subfield: budget in dclk units minus 30 and 5 per shift unit, over 16 ×
            // scan count. Example: 60 Hz, dclk 4, 64 shift units, scan 16 gives (517,708 − 30 −
            // 320) / 256 ≈ 2020.9, truncated to 2020.
            dblTotalUnitNum = (float)((125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle - 30 - 5 * _shiftNumPerSubField) / (16 * _scanCount));
            this._totalUnitNumPerSubField = (int)dblTotalUnitNum;

            x2 = 125 * (_fieldPeriod - SUBDIFF) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
            float temp = _dclkUnitCycle + (_m2TranCntNum + 1);
            float temp2 = 2 * (_m2TranCntNum + 1);
            // Budget per refresh, minus per-refresh overhead, per scan line, minus per-line
            // overhead, then divided by dclk and reduced by blanking. Example: 2,070,701 / 20 =
            // 103,535; −8 → 103,527; /16 → 6470.4; −8 → 6462; /4 → 1615; minus blanking 10 gives
            // 1605.
            _totalGclkUnitNumPerScan = (int)(((x2 / _refNumPerVs - temp) / _scanCount) - temp2) / _dclkUnitCycle - _blackingTime;
            // Product of the share of the field left after the 0.1 ms margin and redVpswCtr × 4
            // over the per-scan GCLK span scaled by the magnification ratio.
            _brightEfficiency = (float)(_fieldPeriod - 0.1) / _fieldPeriod * (redVpswCtr * 4 / ((_totalGclkUnitNumPerScan + _blackingTime) * refreshMagnificationP));

            // Example: LineScanGrayScale 1024 with 20 refreshes gives 20480, which the calculator
            // maps to gray depth 15.
            int maxGammaValue = ChipPropey.LineScanGrayScale * _refNumPerVs;
            //此处灰度和伽玛乘以线扫，有漏缝才有意义
            this._scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, maxGammaValue);
            this._scanBdProperty.MaxGammaValue = maxGammaValue;

            // Budget recomputed without the M2 term, because M2 is the unknown solved for below.
            x2 = 125 * (_fieldPeriod - SUBDIFF) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle;
            x1 = (_totalGclkUnitNumPerScan + _blackingTime) * _dclkUnitCycle * _refNumPerVs * _scanCount;
            x3 = (_refNumPerVs) * _dclkUnitCycle;
            temp = (2 * _scanCount + 1) * _refNumPerVs + 3;

            // Solves for the M2 count that fills the remaining budget, truncated; it can come out
            // negative when the other terms already exceed the budget.
            _m2TranCntNum = (int)((x2 - x1 - x3) / temp - 1);
            this._scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return;
        }

        /// <summary>
        /// 
        /// 芯片算法计算
        /// </summary>
        private ChipSM16389SFCaculator _chipCaculator = new ChipSM16389SFCaculator();
        private byte _dclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60f;
        private int _blackingTime = 0;
        private const int M1TRAN_MIN_CLOCK = 3;
        private const int M2TRAN_MIN_CLOCK = 3;
        private int _m2TranCntNum = M2TRAN_MIN_CLOCK;
        private GrayRealizeType _grayRealize = GrayRealizeType.PWM;
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;
        /// <summary>
        /// Set only by the public UpdateParameters; the private overload dereferences it, so
        /// calling it first would throw.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        protected int _totalUnitNumPerSubField = 0;
        protected float _brightEfficiency = 0;
        protected int _minOE = 0;

        /// <summary>
        /// 定标数据路径
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";

        /// <summary>
        /// 每场对应的GCLK个数
        /// </summary>
        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 每场对应的参考信号个数
        /// </summary>
        protected int _refNumPerVs = 0;
    }
}
