/*
 * Command payload for smart light settings on one screen: the target serial number, the
 * configuration, the brightness adjust mode and whether the values are written persistently.
 */
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Monitoring.Common;

namespace Monitor.BLL.Common {
    public class CommandSmartLightConfigInfoParams : CommandParams {
        /// <summary>
        /// Implicitly calls the base parameterless constructor, so Type is still recorded while the
        /// identity fields stay null.
        /// </summary>
        public CommandSmartLightConfigInfoParams() {

        }

        public CommandSmartLightConfigInfoParams(Command command) : base(command) {

        }

        /// <summary>
        /// 待配置灯板序列化
        /// </summary>
        public string ScreenSN { get; set; }

        /// <summary>
        /// 配置接口
        /// </summary>
        public SmartLightConfigInfo Config { get; set; }

        /// <summary>
        /// 亮度调节模式
        /// </summary>
        public BrightAdjustType AdjustType { get; set; }

        /// <summary>
        /// 是否是写入参数
        /// </summary>
        public bool IsPersistent { get; set; }

    }
}
