/*
 * Describes the ICND2100 chip to the rest of the program. It reports fixed facts such as its chip
 * type, library version 0, PWM support and 16 channels per chip, and it sets up the calculator and
 * scan-board capability objects used for timing. It is exported through MEF as a ChipInfoBase, so
 * a catalog can discover it alongside other chip descriptions.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export lets the composition container supply this class wherever a ChipInfoBase is
    /// imported.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipICND2100Info : ChipInfoBase
    {
        public ChipICND2100Info()
        {
            // The calculator must exist first, because the capability object is constructed from
            // it after a cast to the ICND2100 calculator type.
            CommonCaculator = new ChipICND2100Caculator();
            ScanBdCap = new ChipICND2100ScannerCapability(CommonCaculator as ChipICND2100Caculator);
        }

        public override string Discription{ get; set; }
        public override bool IsCommonChip{ get; set; }
        public override IScanBoardNewCapability ScanBdCap { get; set; }
        public override ICommonCaculator CommonCaculator{ get; set; }
        public override ChipType ChipType
        {
            get
            {
                return ChipType.ICND2100;
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
        private byte _channelNumPerChip = 16;   //每芯片通道数
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction
        {
            get { return 15; }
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
        /// The refresh rate cannot be adjusted by hand for any scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
