/*
 * Adapts the ICN2053 register configuration to the ICN2050 chip. Both constructors turn on the
 * special, second and third registers and set the special-register data length to 11.
 * SetConfigChipType reports the type as Chip_ICN2050.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 配置芯片为2050芯片
    /// </summary>
    public class ChipICN2050RegistorConfig : ChipICN2053RegistorConfig
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public ChipICN2050RegistorConfig()
            : base()
        {
            // These assignments run after the base constructor, so they replace any values the
            // 2053 base set for these fields.
            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;

            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public ChipICN2050RegistorConfig(ScanType scanType, byte graySelect, int partNumPerRef, bool isClearGhost, Chip2053ExtendPropety rgbExtend)
            : base(scanType, graySelect, partNumPerRef, isClearGhost, rgbExtend)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;

            _isUseSpecialRegistor = true;
            DATA_LEN_SPECIAL_REG = 11;

            // These properties are assigned again here, after the base constructor has already
            // received the same arguments.
            GraySelect = graySelect;
            ChipExtend = rgbExtend;
            PartNumPerRef = partNumPerRef;
        }

        /// <summary>
        /// 配置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_ICN2050;
        }
    }
}
