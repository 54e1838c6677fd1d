using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// Supplies and saves per-screen read settings and the default applied to screens without their
    /// own.
    /// </summary>
    public interface IScreenMonitorConfigGet
    {
        /// <summary>
        /// 获取多个屏体的获取配置
        /// </summary>
        List<ScreenMonitorReaderConfig> GetScreenConfigs();

        /// <summary>
        /// 获取某个屏体的获取配置
        /// </summary>
        ScreenMonitorReaderConfig GetScreenConfig(ScreenAddress address);

        /// <summary>
        /// 保存某个屏体的获取配置
        /// </summary>
        bool SaveScreenConfig(ScreenMonitorReaderConfig config);

        /// <summary>
        /// 保存屏体是否有效的配置，无效的屏体，那么忽略读取
        /// 有效的保留配置
        /// </summary>
        bool SaveScreenConfigIsValid(List<ScreenAddress> validlist, List<ScreenAddress> notvalid);

        /// <summary>
        /// 获取屏体默认读取配置
        /// </summary>
        SystemMonitorPeriodConfig GetDefineScreenConfig();

        /// <summary>
        /// 保存屏体默认读取配置
        /// </summary>
        bool SaveDefineScreenConfig(SystemMonitorPeriodConfig config);

    }
}
