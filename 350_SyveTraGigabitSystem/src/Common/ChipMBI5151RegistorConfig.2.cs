/*
 * Configures the MBI5151 chip by reusing the MBI5152 register layout, with two changes: it reports
 * its own chip type, and it sets bit 11 (0x0800) in every word that GetSecondDataFormExtend
 * returns.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5151芯片寄存器配置类
    /// </summary>
    public class ChipMBI5151RegistorConfig : ChipMBI5152RegistorConfig
    {
        public ChipMBI5151RegistorConfig()
        {
        }

        public ChipMBI5151RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, Chip5152ExtendProperty redExtend, Chip5152ExtendProperty greenExtend, Chip5152ExtendProperty blueExtend, Chip5152ExtendProperty vRedExtend) : base(scanType, partNumPerRef, isClearGhost, redExtend, greenExtend, blueExtend, vRedExtend) { }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5151;
        }

        protected override ushort GetSecondDataFormExtend(Chip5152ExtendProperty extend, ColorType colorType)
        {
            var data = base.GetSecondDataFormExtend(extend, colorType);

            // The OR is applied to the base result, so every bit the base encoding already set is
            // kept and only bit 11 is added.
            data |= 0x0800;//位置要求，多了个值是1

            return data;
        }


    }
}
