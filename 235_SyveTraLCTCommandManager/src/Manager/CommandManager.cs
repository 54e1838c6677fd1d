/*
 * Declares delegate types that each take one argument object and return nothing, so several
 * handlers can be chained on one event and no value flows back to the caller.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.LCTCommandManager.Manager
{
    public delegate void CompleteReadBrightEventHandler(BrightArgs brightArgs);

    public delegate void CompleteReadColorRestoreEventHandler(ColorRestoreArgs colorRestoreArgs);

    /// <summary>
    /// 读取智能亮度背光源范围完成的事件
    /// </summary>
    public delegate void CompleteReadRGBVBrightEventHandler(RGBVBrightArgs brightArgs);

    /// <summary>
    /// Handlers receive the ReadSBArgs instance directly.
    /// </summary>
    public delegate void CompleteReadSBEventHandler(ReadSBArgs readSBArgs);
}
