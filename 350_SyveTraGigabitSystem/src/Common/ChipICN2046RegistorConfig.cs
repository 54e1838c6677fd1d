/*
 * Reuses every ICN2038S frame method under the ICND2046 chip type. Its two-argument constructor
 * runs the base parameterless constructor first, then also enables the third, fourth and fifth
 * registers.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipICN2046RegistorConfig : ChipICN2038SRegistorConfig
    {
        public ChipICN2046RegistorConfig()
        {
        }

        public ChipICN2046RegistorConfig(bool isClearGhost,
            ChipICN2038SExtendProperty extend)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            _isUseFourRegistor = true;
            _isUseFiveRegistor = true;
            _isUseThreshold = true;
            _isSupportGhostClear = false;
            _isClearGhost = isClearGhost;
            Extend = extend;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICND2046;
        }
    }
}
