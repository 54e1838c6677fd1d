using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Smart
{
    /// <summary>
    /// 智能亮度硬件操作
    /// </summary>
    public interface ISmartBrightHWOperate
    {
        void ElapsedHandler();

        void SetAlarmBrightRange(ScreenAddress screenAddress, float maxBrightPercent, float minBrightPercent);

        /// <summary>
        /// Turns the screen's smart brightness on or off (400's start/stop commands).
        /// </summary>
        void SetSmartBrightEnable(ScreenAddress screenAddress, bool isEnable);
    }
}
