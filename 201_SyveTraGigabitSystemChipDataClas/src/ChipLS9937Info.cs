/*
 * Registers the LS9937 chip with a MEF-composed host as a chip description and a scanner
 * configuration object. The description holds fixed chip facts, such as 16 channels per chip and
 * scan types up to scan64, and creates a capability object and a calculator. When the host passes
 * a scan-board property to the capability's UpdateParameters, it computes the shift count with its
 * own calculator and sets the transfer counts. It then derives line time, minimum OE and bright
 * efficiency from the refresh rate and timing values and writes some results back into that
 * property.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9937Info : ChipInfoBase
    {
        public override string ChipName
        {
            get { return "LS9937"; }
        }

        private IScanBoardNewCapability _scanBdCap;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.ChipLS9937; }
        }

        /// <summary>
        /// Builds a new object on each read, so changes made to a returned instance do not persist.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.EnotConfigGray,
                    IsGrayBitEnable = true, GrayBit = 0
                };
            }
        }

        /// <summary>
        /// Each info instance owns its own capability and calculator, and the capability creates a
        /// further calculator of its own, so none of these are shared.
        /// </summary>
        public ChipLS9937Info()
        {
            _scanBdCap = new ChipLS9937ScannerCapability();
            _commonCaculator = new ChipLS9937Caculator();
        }
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return true; }
        }

        public override bool IsPWMChip
        {
            get { return false; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction { get { return 0; } }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        /// <summary>
        /// Relies on enum order: every ScanType value from scan1 through scan64 inclusive is
        /// accepted.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return (scanType >= ScanType.scan1 && scanType <= ScanType.scan64);
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

    /// <summary>
    /// Stateless helper that maps clock counts to gray depth, picks clock counts per scan from the
    /// refresh count, and counts shift units.
    /// </summary>
    public class ChipLS9937Caculator : ICommonCaculator
    {
        /// <summary>
        /// Doubles the clock count and returns the gray depth in bits for the power-of-two band it
        /// lands in. That is 10 at or below 1024, one more bit per doubling up to 15 for (16384,
        /// 32768], and 16 above 32768. For 3000, the doubled 6000 lies in (4096, 8192] and gives
        /// 13.
        /// </summary>
        public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
        {
            gclkNumPerRef *= 2;
            byte grayValue = 10;
            if (gclkNumPerRef > 65536)
            {
                grayValue = 16;
            }
            else if (gclkNumPerRef <= 65536 && gclkNumPerRef > 32768)
            {
                grayValue = 16;
            }
            else if (gclkNumPerRef <= 32768 && gclkNumPerRef > 16384)
            {
                grayValue = 15;
            }
            else if (gclkNumPerRef <= 16384 && gclkNumPerRef > 8192)
            {
                grayValue = 14;
            }
            else if (gclkNumPerRef <= 8192 && gclkNumPerRef > 4096)
            {
                grayValue = 13;
            }
            else if (gclkNumPerRef <= 4096 && gclkNumPerRef > 2048)
            {
                grayValue = 12;
            }
            else if (gclkNumPerRef <= 2048 && gclkNumPerRef > 1024)
            {
                grayValue = 11;
            }
            else
            {
                grayValue = 10;
            }
            return grayValue;
        }

        public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int brightGclkNumPerScan)
        {
            // Chooses the counts from RefNumPerVs alone: 1 or less, 2, up to 4, and above give
            // valid counts of 1024, 512, 256 and 128. The total is the valid count plus 10 in
            // every branch, and the method returns true in every case.
            if (scanBdProp.RefNumPerVs <= 1)
            {
                gclkNumPerScan = 1034; validGclkNumPerScan = 1024; brightGclkNumPerScan = 1024;
            }
            else if (scanBdProp.RefNumPerVs <= 2)
            {
                gclkNumPerScan = 522; validGclkNumPerScan = 512; brightGclkNumPerScan = 512;
            }
            else if (scanBdProp.RefNumPerVs <= 4)
            {
                gclkNumPerScan = 266; validGclkNumPerScan = 256; brightGclkNumPerScan = 256;
            }
            else
            {
                gclkNumPerScan = 138; validGclkNumPerScan = 128; brightGclkNumPerScan = 128;
            }
            return true;
        }
        /// <summary>
        /// 计算shift数目
        /// </summary>
        public int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division counts whole modules along the data direction, dropping any partial
            // module, then multiplies by the points per module; a cabinet 256 wide with 64-wide
            // modules and 32 points gives 4 * 32 = 128.
            return (directionType == DataDirectionType.EDirect_Horizontal ? (cabinetRealWidth / modWidth) : (cabinetRealHeight / modHeight))
                * modTotalPointInTable;
        }
    }

    /// <summary>
    /// Holds the timing results that UpdateParameters computes for one scan board and exposes them
    /// through read-only properties.
    /// </summary>
    public class ChipLS9937ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalUnitNumPerSubField = 0;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        public int MaxLoadedPixels
        {
            // Three units less than the truncated line time computed in the private
            // UpdateParameters.
            get { return _totalUnitNumPerSubField - 3; }
        }

        private float _brightEfficiency;
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        private int _minOE;
        public int MinimumOE
        {
            get { return _minOE; }
        }

        protected int _gclkNumPerRef;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        protected int _refNumPerVs;
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        protected int _totalGclkUintNumPerScan;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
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
            LEDModuleProperty ledModProp = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from module geometry. It is multiplied by the
            // serial colour count for serial drive and halved with truncation for symmetrical
            // output. Irregular boards take ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {

                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(ledModProp.ModulePixelCols, ledModProp.ModulePixelRows,
                ledModProp.TotalPointInTable, ledModProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (ledModProp.ScreenDriveType == ScreenDriveType.ESerial)
                {
                    int serialChanNum = ledModProp.SerialColorNum;
                    _shiftNumPerSubField *= (serialChanNum);
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;
            // Whichever branch runs, the counts are overwritten again from the two fields after
            // the timing calculation, so the property ends up holding _m1TranCntNum and
            // _m2TranCntNum.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            // Only the first SubFieldPart entry is used, and the property's RefNumPerVs and
            // GrayDepth are passed by reference.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType,
                        vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, scanBdProperty.SubFieldPart[0], ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;

            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }
        public ChipLS9937ScannerCapability()
        {

        }
        private float _vsFreq = 60;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private int _blackingTime;
        private ScanBoardProperty _scanBdProperty;
        private ChipLS9937Caculator _chipCaculator = new ChipLS9937Caculator();
        /// <summary>
        /// Stores the timing inputs, then derives line time, minimum OE and bright efficiency from
        /// them.
        /// </summary>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, byte subfieldNumPerPart, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;//单位是ms
            _vsFreq = vsFreq;
            _blackingTime = blackTime;

            // Any exception in this block is swallowed, such as a division by zero when
            // refNumPerVs is 0. The previous line time, minimum OE and efficiency are then kept,
            // while the fields set above already hold the new inputs.
            try
            {
                // Numerator and denominator are both int, so the quotient truncates before being
                // stored as float. At 60 Hz with dclk 8, one refresh, one part, blank 5, scan 32
                // and one sub-field: (16.667 - 0.3) * 125000 / 8 truncates to 255729. Subtracting
                // 160 leaves 255569, and dividing by 33 gives 7744.
                float lineTime = ((int)((_fieldPeriod - 0.3f) * 125.0f * 1000 / dclkUnitCycle) - refNumPerVs * partNumPerRef *
                    blackTime * _scanCount)
                    / ((partNumPerRef * subfieldNumPerPart * _scanCount + 1) * refNumPerVs);
                // Continuing the example, (7744 - 13) * 8 / 32 = 1932.75, truncated to 1932.
                _minOE = (int)((lineTime - 13.0f) * dclkUnitCycle / 32.0f);
                _totalUnitNumPerSubField = (int)((lineTime));
                // With the same numbers, 32 * 7731 * 9.828125 / (32 * 1 * 7744 * 3) comes to about
                // 3.27.
                _brightEfficiency = _scanCount * (_totalUnitNumPerSubField - 13) * (14.34375f / 2 + 2 * partNumPerRef + 0.65625f * partNumPerRef) /
                    (_scanCount * partNumPerRef * _totalUnitNumPerSubField * 3);
            }
            catch
            {
            }
        }
    }

    [Export(typeof(ChipScannerConfigDataBase))]
    internal class ChipLS9937ScannerConfigData : ChipLSScannerConfigData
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

        public ChipLS9937ScannerConfigData()
        {
            _chipType = ChipType.ChipLS9937;
        }
        /// <summary>
        /// Only the driver function is set here; every other field of scanProperty is left as it
        /// was.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0; //驱动功能暂无,直接设置为全0
        }
    }
}
