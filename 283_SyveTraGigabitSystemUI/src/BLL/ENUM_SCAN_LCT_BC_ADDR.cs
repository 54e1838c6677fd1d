namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    /// Receiving-card command addresses that CommandOpera sends to.
    /// PLACEHOLDERS: the tree gives no addresses; these come from helper block 0x4C00.
    /// </summary>
    public enum ENUM_SCAN_LCT_BC_ADDR : uint
    {
        E_ADDR_USE_WARNING_MODE = 0x4C04,//维护模式
        E_ADDR_SCAN_RUNNING_CTRL = 0x4C05,//接收卡运行控制(模组状态灯)
    }
}
