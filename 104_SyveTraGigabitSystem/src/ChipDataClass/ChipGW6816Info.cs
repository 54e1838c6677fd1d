/*
 * Describes the fixed traits of the GW6816 chip for code that works with any chip type through
 * ChipInfoBase. Most values are constants: chip type code 317, the name "GW6816", PWM with part
 * number, driver function 7, and high-effective output with gray bit enabled. The constructor
 * creates one scanner capability object and one calculator. ScanBdCap and CommonCaculator then
 * return those same instances for the object's lifetime. Only ChannelNumPerChip, Discription and
 * the deghost flag can be changed.
 */
using SyveTra.GigabitSystem.Common;

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipGW6816Info : ChipInfoBase
    {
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
            // The extend property and scanner config data classes pass the same code 317 to their
            // ChipType constructors, so keep all three equal when changing it.
            get { return (ChipType)317; }
        }


        public override string ChipName
        {
            get { return "GW6816"; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changes made to the returned instance
                // are not kept on the next read.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        /// <summary>
        /// Defaults to three channels per chip and can be overwritten through ChannelNumPerChip.
        /// </summary>
        private byte _channelNumPerChip = 3;
        public ChipGW6816Info()
        {
            _scanBdCap = new ChipGW6816ScannerCapability();
            _commonCaculator = new ChipGW6816Caculator();
        }

        public override string Discription
        {
            get;
            set;
        }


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

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            // The same value 7 is written into DriverFucntion by
            // ChipGW6816ScannerConfigData.ScanBoardPropertyConfigEx.
            get { return 7; }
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
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for every scan type, including any this chip is configured with.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every scan type, so manual refresh-rate adjustment is never offered.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
