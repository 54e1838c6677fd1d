/*
 * Editing modes for a module, each with a Description attribute for display.
 */
using System.ComponentModel;

namespace ModuleInfo
{
    public enum ModuleEditType
    {
        [Description("描点")]
        Draw,
        [Description("裁剪")]
        Cut,
        [Description("抽行")]
        PumpRow,
        [Description("抽列")]
        PumpCol, 
    }
}
