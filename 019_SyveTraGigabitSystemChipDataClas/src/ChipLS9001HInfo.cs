/*
 * Describes the LS9001H to the chip framework through fixed answers: name, type, 16 channels,
 * driver function 0x07, LeeDlp gamma model and low-effective output. The constructor creates one
 * scanner capability and one calculator, and the ScanBdCap and CommonCaculator properties return
 * those same instances for the object's lifetime. Only the scan type with integer value 1 is
 * accepted, and the refresh rate cannot be adjusted manually.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9001HInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public ChipLS9001HInfo()
        {
            _scanBdCap = new ChipLS9001HScannerCapability();
            _commonCaculator = new ChipLS9001HCaculator();
        }

        public override string ChipName
        {
            get
            {
                return "LS9001H";
            }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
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

        public override ChipType ChipType
        {
            get
            {
                return ChipType.LS9001H;
            }
        }

        /// <summary>
        /// A new object is built on each read, so a caller that changes the returned value does not
        /// affect later reads.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get 
            {
                ChipHighOrLowEffectiveInfo highOrLowEffectiveInfo = new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.LowEffective, 
                    IsGrayBitEnable = true, 
                    GrayBit = 0
                };
                return highOrLowEffectiveInfo;
            }
        }

        /// <summary>
        /// Discription and IsSupportDriverInterDeghostEnable are the only settable properties. All
        /// the others return constants.
        /// </summary>
        public override string Discription
        {
            get; set;
        }

        public override bool IsCommonChip
        {
            get
            {
                return true;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return false;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get; set;
        }

        public override byte DriverFunction
        {
            get
            {
                return 0x07;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override GammaModel GammaAlgorithmModel
        {
            get { return GammaModel.LeeDlp; }
        }

        public override bool IsLSChip
        {
            get { return true; ; }
        }

        /// <summary>
        /// The range check reduces to a test for the value 1. Every other scan type value returns
        /// false.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            var scan = (int)scanType;
            if (scan < 1 || scan > 1)
            {
                return false;
            }

            return true;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
