/*
 * Describes one driver chip model to the rest of the system through fixed, read-only answers. It
 * reports eighteen registers, the M5 register configuration mode, sixteen channels per chip, PWM
 * operation, and low-level-effective outputs with the gray bit enabled at 0. Only the scanner
 * capability object is built per instance: the constructor creates it once, and ScanBdCap returns
 * that same object.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBS7752Info : ChipInfoBase
    {
        private readonly int _regNum = 18;
        private readonly RegConfigMode _regConfigMode = RegConfigMode.REGCONFIG_M5;
        /// <summary>
        /// Assigned only in the constructor, so every read of ScanBdCap on one instance returns the
        /// same capability object.
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap = null;
        public ChipMBS7752Info()
            : base()
        {
            _scanBdCap = new ChipMBS7752ScannerCapability();
        }
        public override int RegNum
        {
            get { return _regNum; }
        }

        public override RegConfigMode RegConfigMode
        {
            get { return _regConfigMode; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// Nothing assigns this field, so CommonCaculator returns null on every instance.
        /// </summary>
        private readonly ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            // A new ChipType is built on each read, with the same arguments that the
            // extend-property class passes in its constructor.
            get { return new ChipType(409, false); }
        }

        public override string ChipName
        {
            get { return "MBS7752"; }
        }

        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }


        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false for every scan type, while CanManualAdjustRefreshRate below returns true
        /// for every one.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }


        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

    }
}
