using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS公用工程芯片属性, after the TBS5266B's (ChipTBS5266BInfo, 282).
    /// </summary>
    public class ChipTBSCommonInfo : ChipInfoBase
    {
        /// <summary>
        /// Shared key for this chip; the extend property and its page read this same value.
        /// PLACEHOLDER: the tree gives the common project no code of its own; it takes the TBS52xx
        /// series entry (437), which no other plug-in uses.
        /// </summary>
        public static readonly ChipType ConstChipType = ChipType.Chip_TBS52xx;

        public override ChipType ChipType => ConstChipType;

        public override string ChipName => "TBSCommon";

        /// <summary>
        /// Driver function byte (PLACEHOLDER: the TBS5266B's).
        /// </summary>
        public override byte DriverFunction => 0x03;

        public override bool IsNeedConfigureRegister => true;

        public override byte ChannelNumPerChip => 16;

        public override bool IsPWMChip => true;

        public override int RegNum => ChipTBSCommonRGBVExtendProperty.REGLENGTH;

        public override bool IsForTBS => true;
    }
}
