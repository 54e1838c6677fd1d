/*
 * Describes the chip with ID 321, named "AXP020", by overriding ChipInfoBase mostly with fixed
 * answers. The constructor creates one scanner capability object and one calculator. The ScanBdCap
 * and CommonCaculator getters hand out those same instances for the life of this object. The chip
 * reports itself as a low-effective PWM chip with part numbers, driver function 7 and three
 * channels per chip by default. It claims support for no scan type and allows no manual
 * refresh-rate adjustment.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXP020Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipAXP020Info()
        {
            _scanBdCap = new ChipAXP020ScannerCapability();
            _commonCaculator = new ChipAXP020Caculator();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// Uses the same ID 321 that ChipAXP020RGBVExtendProperty and ChipAXP020ScannerConfigData
        /// pass when they construct their Common.ChipType.
        /// </summary>
        public override Common.ChipType ChipType
        {
            get { return (Common.ChipType)321; }
        }

        public override string ChipName
        {
            get { return "AXP020"; }
        }

        /// <summary>
        /// Starts at 3. Unlike the other chip traits in this class, it can be changed through the
        /// ChannelNumPerChip setter.
        /// </summary>
        private byte _channelNumPerChip = 3;

        public override Common.ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new info object is built on every read, so a caller that edits the returned
                // object does not change what later reads return.
                return new Common.ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = Common.ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        public override string Discription { get; set; }
        public override bool IsCommonChip
        {
            get { return false; }
        }
        public override bool IsPWMChip
        {
            get { return true; }
        }
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction
        {
            get
            {
                // Matches the 7 that ChipAXP020ScannerConfigData writes to DriverFucntion and that
                // ChipAXP020RGBVExtendProperty.ToArray writes to byte 35.
                return 7;
            }
        }
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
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
        /// Answers false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(Common.ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(Common.ScanType scanType)
        {
            return false;
        }
    }
}
