/*
 * Selects the common ICN2038S chip type for a register configuration that otherwise takes all its
 * register handling from ChipICN2038SRegistorConfig, passing the clear-ghost flag and extend
 * property straight to its constructor.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipICN2038S_CommonRegistorConfig : ChipICN2038SRegistorConfig
    {
        public ChipICN2038S_CommonRegistorConfig()
        {
        }

        public ChipICN2038S_CommonRegistorConfig(bool isClearGhost, ChipICN2038SExtendProperty extend)
            : base(isClearGhost, extend)
        {
        }

        #region Config Chip Type

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICN2038S_Common;
        }

        #endregion
    }
}
