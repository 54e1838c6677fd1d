/*
 * Reuses every MBI5125 register encoding unchanged. Only the chip code supplied by
 * SetConfigChipType, which frames carry at byte 0, differs.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5125ARegistorConfig : ChipMBI5125RegistorConfig
    {
        public ChipMBI5125ARegistorConfig()
            : base()
        {
        }
        public ChipMBI5125ARegistorConfig(Chip5125RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty, isGhostClear)
        {

        }

    
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5125A;
        }
    }
}
