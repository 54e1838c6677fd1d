/*
 * Chessboard-grid screen print: passes the inherited display info to the assigned light mode's
 * chessboard routine.
 */
using SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting
{
    /// <summary>
    /// 棋盘格屏幕打印对象
    /// </summary>
    class ChessboardGridSreenPrint : ScreenPrintBase
    {
        public sealed override object GetScreenLightModeinfo()
        {
            // LightPointModeBase must be set before this call.
            return _lightPointModebase.GetRealChessboardScreenInfo(_screenDisplayInfo);
        }
    }
}
