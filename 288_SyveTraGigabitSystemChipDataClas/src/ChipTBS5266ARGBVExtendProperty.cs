using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266A扩展参数类: the four channels' registers, parameter table, gain table and commands
    /// of its sibling TBS5266B (ChipTBS5266BRGBVExtendProperty), under the TBS5266A chip type, with
    /// the expected GCLK that its capability page hands to the PLL calculation.
    /// </summary>
    /// <remarks>
    /// PLACEHOLDER: the tree gives no TBS5266A register layout; its pages name the same members as
    /// the TBS5266B ones, so the layout is TBS5266B's. GclkExpect takes bits 7-0 of VRed's fifth
    /// register, where the TBS2218 (the other chip whose page asks the PLL for M, N and P) keeps it.
    /// </remarks>
    [NeedReflect]
    public class ChipTBS5266ARGBVExtendProperty : ChipTBS5266BRGBVExtendProperty
    {
        public ChipTBS5266ARGBVExtendProperty()
        {
            ChipType = ChipTBS5266AInfo.ConstChipType;
        }

        /// <summary>
        /// GCLK期望值
        /// </summary>
        public byte GclkExpect
        {
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[4], 7, 0); }
            set { VRedProperty.RegValue[4] = UShortOperation.SetBitsValue(VRedProperty.RegValue[4], 7, 0, value); }
        }

        public override object Clone()
        {
            ChipTBS5266ARGBVExtendProperty property = new ChipTBS5266ARGBVExtendProperty();
            return CopyTo(property) ? property : null;
        }
    }
}
