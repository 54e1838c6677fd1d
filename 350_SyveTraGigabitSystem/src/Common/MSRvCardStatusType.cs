namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// CardOk is 0, so an unset status reads as CardOk, not UnKnown (5).
    /// </summary>
    public enum MSRvCardStatusType
    {
        /// <summary>
        /// 双路冗余卡回读显示状态
        /// </summary>
        CardOk = 0,
        MasterOK = 1,
        SideOK = 2,
        CardError = 3,
        UnConnect = 4,
        UnKnown = 5,
        // Power-enable and online states (status byte bits 0 and 1) the monitor part (301) names;
        // the tree gives no code for them, so they are numbered apart (0x10 up) from those above.
        PowerEnableOnline = 0x10,
        PowerEnableNotOnline = 0x11,
        PowerNotEnableOnline = 0x12,
        PowerNotEnableNotOnline = 0x13,
    }

    /// <summary>
    /// V5.2.4 更改该类型 原因在于新的定义的冗余卡工作状态位。。并且应用程序逻辑和设备逻辑改变
    /// </summary>
    public enum MSRvCardWorkType
    {
        MasterWork = 0,
        SideWork = 1,
        // Working flag (status byte bit 2) the monitor part (301) names; no code for it was found,
        // so it is numbered apart (0x10 up) from the roles above.
        IsWorking = 0x10,
        NotWorking = 0x11,
    }
}
