/*
 * Describes the XM10480G chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase. It reports fixed capability flags and hands out a scanner-capability object and a
 * calculator, which do the chip-specific timing and gray-depth work. Both helpers are created once
 * per instance in the constructor and returned unchanged by ScanBdCap and CommonCaculator.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using System.ComponentModel.Composition;

    [Export(typeof(ChipInfoBase))]
    public class ChipXM10480GInfo : ChipInfoBase
    {
        /// <summary>
        /// Channels per chip, 48 by default; the only capability value in this class that a caller
        /// can change.
        /// </summary>
        private byte _channelNumPerChip = 0x30;
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Each instance owns its own capability and calculator, and the capability creates a
        /// separate calculator of its own.
        /// </summary>
        public ChipXM10480GInfo()
        {
            this._scanBdCap = new ChipXM10480GScannerCapability();
            this._commonCaculator = new ChipXM10480GCaculator();
        }

        /// <summary>
        /// Manual refresh-rate adjustment is allowed for every scan type passed in.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            bool flag;
            flag = true;
            return flag;
        }

        public override string Discription { get; set; }

        public override byte DriverFunction
        {
            get
            {
                return 15;
            }
        }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        public override bool IsNeedConfigureRegister
        {
            get
            {
                return true;
            }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the chip as PWM-driven, while IsPWMAndHavePartNum stays false.
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// No scan type is reported as supported, whatever is passed in.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_XM10480G;
            }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return this._channelNumPerChip;
            }
            set
            {
                this._channelNumPerChip = value;
            }
        }
    }
}
