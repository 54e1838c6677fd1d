using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// HUB模式监控信息
    /// </summary>
    public class HubMonitorInfo
    {
        /// <summary>
        /// 智能模块回读数据包
        /// </summary>
        public PackageRequestReadData HubMonitorCardPack;

        /// <summary>
        /// 智能模块回读是否超时
        /// </summary>
        public bool IsSmartModuleTimeOut;

        /// <summary>
        /// 初始化数据类
        /// </summary>
        public HubMonitorInfo() { }
    }
}
