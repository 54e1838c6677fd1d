/*
 * Reuses every register routine of ChipSUM2033RegistorConfig unchanged for the SUM2131 chip,
 * overriding only SetConfigChipType to report Chip_SUM2131.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class ChipSUM2131RegistorConfig : ChipSUM2033RegistorConfig
    {
        public ChipSUM2131RegistorConfig(ScanType scanType, int partNumPerRef, ChipSUM2033ExtendProperty extendProperty)
            : base(scanType, partNumPerRef, extendProperty)
        { }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SUM2131;
        }
    }
}
