using System;

namespace Monitor.BLL.BaseService.Brightness
{
    /// <summary>
    /// 读屏亮度
    /// </summary>
    interface IScreenBrightbessGet
    {
        /// <summary>
        /// 当环境亮度读取完成
        /// </summary>
        event EventHandler<ScreenBrightValueEventArgs> OnScreenBrightReadComplate;

        /// <summary>
        /// 屏亮度读取完成
        /// </summary>
        event EventHandler<ScreenEnvironmentValueEventArgs> OnScreenEnvironmentReadComplate;
    }
}
