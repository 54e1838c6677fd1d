/*
 * Configures an MBI5266 chip by reusing the MBI5166 register layout, extension settings and
 * ghost-clear handling unchanged. Only the chip type written to byte 0 and checked by FromBytes
 * differs.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片5266寄存器配置
    /// </summary>
    public class ChipMBI5266RegistorConfig : ChipMBI5166RegistorConfig
    {
        public ChipMBI5266RegistorConfig(Chip5166RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty, isGhostClear)
        {
        }

        public ChipMBI5266RegistorConfig()
            : base()
        {
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5266;
        }
    }
}
