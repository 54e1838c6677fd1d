using Monitor.HWAccesser;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService.Brightness
{
    /// <summary>
    /// 读亮度
    /// </summary>
    interface IScreenBrightbessRead
    {
        /// <summary>
        /// 读屏亮度
        /// </summary>
        /// <returns></returns>
        int ReadScreenBrightValue();

        /// <summary>
        /// 读环境亮度
        /// </summary>
        /// <returns></returns>
        float ReadEnvironmentBrightValue(List<SensorLocation> location);
    }
}
