using SyveTra.GigabitSystem.Common;

namespace SyveTra.LctCommon
{
    /// <summary>
    /// Holds two views of one screen; neither field is set or checked here, so either may be null.
    /// </summary>
    public class LedScreenInfo
    {
        /// <remarks>
        /// 屏体通用信息 扫描方式 屏宽 屏高 级联方向 换线行数。。。
        /// 接收卡信息中宽高的最大值
        /// </remarks>
        public ILEDDisplayInfo lEDDisplayInfo;
        /// <remarks>
        /// 旧屏 带LED显示模块 LED箱体 以及接收卡信息
        /// </remarks>
        public OneScreenInfoOfSupperDisplay screen;
    }
}
