/*
 * Holds register settings for the common ICN2038S variant. Both constructors pass their arguments
 * straight to ChipICN2038SRegistorConfig, and the only added behaviour is tagging the
 * configuration with Chip_ICN2038S_Common.
 */
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ICN2038S表扫参数通用配置
    /// </summary>
    public class ChipICN2038S_CommonRegistorConfig : ChipICN2038SRegistorConfig
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN2038S_CommonRegistorConfig()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isClearGhost"></param>
        /// <param name="extend"></param>
        public ChipICN2038S_CommonRegistorConfig(
            bool isClearGhost,
            ChipICN2038SExtendProperty extend)
            : base(isClearGhost, extend)
        {
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Setting _configChipType is the one difference from the base class; everything else
            // is inherited unchanged.
            this._configChipType = ChipType.Chip_ICN2038S_Common;
        }
    }
}
