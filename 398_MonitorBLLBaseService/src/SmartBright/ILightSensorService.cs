using Log4NetLibrary;

namespace Monitor.BLL.BaseService.SmartBright
{
    /// <summary>
    /// 光敏服务
    /// </summary>
    public interface ILightSensorService
    {
        /// <summary>
        /// 获取自动调节亮度时的亮度百分比;数值在0-100之间;负数表示未成功获取；
        /// </summary>
        /// <param name="brightPercent"></param>
        /// <param name="isOpticalFailureInfo"></param>
        /// <returns>负数表示已知错误</returns>
        bool GetAutoBrihtPercent(out double brightPercent, out bool isOpticalFailureInfo);

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="lightSensorServiceContext"></param>
        /// <param name="log"></param>
        void Init(LightSensorServiceContext lightSensorServiceContext, ILogService log);

        /// <summary>
        /// 更新光敏信息
        /// </summary>
        void UpdatelightSensor();
    }
}
