/*
 * Describes this chip series with fixed traits: PWM driving, 16 channels per chip, low-effective
 * output and per-channel gamma. The constructor creates a capability object and a calculator, and
 * the matching properties return them. The capability builds its own private calculator, so state
 * set through CommonCaculator is not shared with it.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3265SeriesInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipDP3265SeriesInfo()
        {
            _scanBdCap = new ChipDP3265SeriesScannerCapability();
            _commonCaculator = new ChipDP3265SeriesCaculator();
        }

        public override ChipType ChipType
        {
            get
            {
                return new ChipType(ChipTypeEnum.DP3265Series);
            }
        }

        public override string ChipName
        {
            get
            {
                return ChipTypeEnum.DP3265Series.ToString();
            }
        }

        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCap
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

        /// <summary>
        /// A new object is built on each get, so changing it does not affect later reads.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LOW,
                    IsGrayBitEnable =true,
                    GrayBit =0
                };
            }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.Channel;
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
 
        /// <summary>
        /// Returns false for every scan type; manual refresh adjustment below is refused the same
        /// way.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
