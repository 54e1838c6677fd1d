/*
 * Reuses the ChipMY9266RegistorConfig register handling unchanged, with the constructors passing
 * their arguments straight to the base, and only tags the configuration with the MY9269 chip type.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9269芯片寄存器
    /// </summary>
    public class ChipMY9269RegistorConfig : ChipMY9266RegistorConfig
    {
        /// <summary>
        /// Arguments are forwarded in the same order to the base constructor.
        /// </summary>
        public ChipMY9269RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, DriverCurrentSpeedType redType, DriverCurrentSpeedType greenType, DriverCurrentSpeedType blueType)
            : base(scanType, partNumPerRef, isClearGhost, redType, greenType, blueType)
        { }

        public ChipMY9269RegistorConfig():base()
        { }

        #region Base方法

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9269;
        }

        #endregion
    }
}
