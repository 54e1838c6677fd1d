/*
 * Reuses the ICN2038S frame methods and constructors unchanged, but tags and accepts frames with
 * the ICND2047 chip type.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipICN2047RegistorConfig : ChipICN2038SRegistorConfig
    {
        public ChipICN2047RegistorConfig()
        {
        }

        public ChipICN2047RegistorConfig(bool isClearGhost,
            ChipICN2038SExtendProperty extend)
            : base(isClearGhost, extend)
        {
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICND2047;
        }
    }
}
