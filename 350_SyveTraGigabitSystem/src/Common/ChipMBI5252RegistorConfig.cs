/*
 * Passes every constructor argument straight to ChipMBI5153RegistorConfig and changes only the
 * chip type, to Chip_MBI5252, so all other behaviour is inherited unchanged.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5252RegistorConfig : ChipMBI5153RegistorConfig
    {
        public ChipMBI5252RegistorConfig()
        {
        }

        public ChipMBI5252RegistorConfig(ScanType scanType,
            bool isStarSwipPoint,
            int partNumPerRef,
            bool isClearGhost,
            Chip5153ExtendProperty redExtend,
            Chip5153ExtendProperty greenExtend,
            Chip5153ExtendProperty blueExtend,
            Chip5153ExtendProperty vRedExtend)
            : base(scanType, isStarSwipPoint, partNumPerRef, isClearGhost, redExtend, greenExtend, blueExtend, vRedExtend)
        {
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5252;
        }
    }
}
