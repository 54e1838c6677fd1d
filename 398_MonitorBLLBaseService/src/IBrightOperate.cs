using System;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// A brightness task that runs one read or set on each ElapsedHandler call and reports results
    /// and failures through events.
    /// </summary>
    public interface IBrightOperate
    {
        /// <summary>
        /// 执行一次读取或者设置亮度的操作
        /// </summary>
        void ElapsedHandler();

        /// <summary>
        /// 设置预警的亮度范围
        /// </summary>
        void SetAlarmBrightRange(float maxBrightPercent, float minBrightPercent);

        /// <summary>
        /// 使用或禁用
        /// </summary>
        /// <param name="isEnable"></param>
        void SetEnable(bool isEnable);

        /// <summary>
        /// 读亮度完成后事件
        /// </summary>
        event EventHandler<ReadBrightEventArgs> OnReadBrightComplate;

        /// <summary>
        /// 设置亮度完成后事件
        /// </summary>
        event EventHandler<SetBrightEventArgs> OnSetBrightComplate;
        
        /// <summary>
        /// 当调节亮度程序发生异常时触发
        /// </summary>
        event EventHandler<BrightException> OnException;
    }

    //设置亮度事件参数
    public enum SetBrightType
    {
        /// <summary>
        /// The names suggest brightness can be set per screen or per port, read from the automatic
        /// setting, or applied as a gamma change.
        /// </summary>
        SetBrightByScreen,
        SetBrightByPort,
        GetAutoBriht,
        SetBright,
        SetGamma
    }
}
