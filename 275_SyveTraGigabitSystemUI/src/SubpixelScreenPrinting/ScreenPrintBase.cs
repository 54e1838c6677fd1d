/*
 * Abstract base that pairs a subpixel light mode with screen display info. Each subclass combines
 * the two in GetScreenLightModeinfo to build its print data.
 */
using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    /// <summary>
    /// 屏幕打印基类
    /// </summary>
    abstract class ScreenPrintBase
    {
        /// <summary>
        /// Assigned only through LightPointModeBase. Subclasses dereference it without a null
        /// check.
        /// </summary>
        protected SubLightModeBase _lightPointModebase;
        /// <summary>
        /// 获取屏幕亚像素数据，抽象方法
        /// </summary>
        /// <returns></returns>
        public abstract object GetScreenLightModeinfo();

        /// <summary>
        /// Both properties must be assigned before GetScreenLightModeinfo is called, because no
        /// constructor sets them.
        /// </summary>
        public SubLightModeBase LightPointModeBase
        {
            get { return _lightPointModebase; }
            set { _lightPointModebase = value; }
        }

        /// <summary>
        /// 屏幕显示信息
        /// </summary>
        protected object _screenDisplayInfo;

        /// <summary>
        /// 屏幕显示信息
        /// </summary>
        public object ScreenDisplayInfo
        {
            // Typed as object, so any display info passes through to the light mode unchecked.
            get { return _screenDisplayInfo; }
            set { _screenDisplayInfo = value; }
        }
    }
}
