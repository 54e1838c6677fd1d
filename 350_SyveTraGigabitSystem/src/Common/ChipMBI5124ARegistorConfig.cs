/*
 * Reuses every MBI5124 register encoding unchanged. Only the chip code supplied by
 * SetConfigChipType, which frames carry at byte 0, differs.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5124ARegistorConfig : ChipMBI5124RegistorConfig
    {
        public ChipMBI5124ARegistorConfig()
            :base()
        {
        }
        public ChipMBI5124ARegistorConfig(Chip5124RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty, isGhostClear)
        {
            
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5124A;
        }
    }
}
