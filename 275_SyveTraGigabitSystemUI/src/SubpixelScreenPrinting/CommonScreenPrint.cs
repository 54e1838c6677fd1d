/*
 * Plain split-screen print: passes the inherited display info to the assigned light mode's
 * common-screen routine.
 */
using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    /// <summary>
    /// 普通分屏屏幕打印对象
    /// </summary>
    class CommonScreenPrint : ScreenPrintBase
    {
        public sealed override object GetScreenLightModeinfo()
        {
            // Returns that routine's object unchanged.
            return _lightPointModebase.GetRealCommonScreenInfo(_screenDisplayInfo);
        }
    }
}
