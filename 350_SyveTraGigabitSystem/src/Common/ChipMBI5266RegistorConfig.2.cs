using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5266操作配置寄存器。
    /// </summary>
    public class ChipMBI5266RegistorConfig : ChipMBI5166RegistorConfig
    {
        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="isGhostClear"></param>
        public ChipMBI5266RegistorConfig(Chip5166RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty, isGhostClear)
        {}

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipMBI5266RegistorConfig()
        { }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // Only the chip type differs; the encoding and decoding are inherited unchanged from
            // the MBI5166 config.
            this._configChipType = ChipType.Chip_MBI5266;
        }
    }
}
