/*
 * Keeps the MBI5152 register layout and behavior. It changes only the chip type it tags and forces
 * bit 0x800 on in each second-register word the base builds.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5151RegistorConfig : ChipMBI5152RegistorConfig
    {
        public ChipMBI5151RegistorConfig() : base()
        {

        }

        public ChipMBI5151RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost,
            Chip5152ExtendProperty redExtend, Chip5152ExtendProperty greenExtend, Chip5152ExtendProperty blueExtend, Chip5152ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost,
            redExtend, greenExtend, blueExtend, vRedExtend)
        {
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5151;
        }

        protected override UInt16 GetSecondDataFormExtend(Chip5152ExtendProperty extend, ColorType colorType)
        {
            // The OR keeps every base bit and only adds bit 11, so a base word of 0x1200 becomes
            // 0x1A00.
            return (UInt16)(base.GetSecondDataFormExtend(extend, colorType) | 0x800);
        }
    }
}
