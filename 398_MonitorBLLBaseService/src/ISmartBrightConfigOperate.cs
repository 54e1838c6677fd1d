using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 智能亮度配置信息操作
    /// </summary>
    public interface ISmartBrightConfigOperate
    {
        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="systemSenderInfo"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        bool SaveConfigToHW(SenderAddressCollection systemSenderInfo
            ,SmartBrightConfig config);

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="screenAddress"></param>
        /// <returns></returns>
        /// <param name="systemSenderInfo"></param>
        SmartBrightConfig ReadConfigFromHW(ScreenAddress screenAddress
            , SenderAddressCollection systemSenderInfo);
    }
}
