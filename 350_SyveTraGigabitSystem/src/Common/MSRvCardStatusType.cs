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
        // Names the scan-board monitor reads (436) use: Normal for a card that is OK, None before
        // anything is read; the backup-card states (status byte bits 0 and 1) of the scan board
        // and of the MSR card have no code in the tree, so they are numbered apart (0x2700 block).
        Normal = CardOk,
        None = UnKnown,
        Half = 0x2700,
        Entire = 0x2701,
        PortTwoOnly = 0x2702,
        SwitchBackup = 0x2703,
        DisableByMonitorCard = 0x2704,
        DisableByUser = 0x2705,
        DisableByMonitorCardAndUser = 0x2706,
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
        // Names the scan-board monitor reads (436) use: Master and Salve for the two roles; None
        // (nothing read) and the MSR card's OutSide/Inside (status byte bit 2) have no code in the
        // tree, so they are numbered apart (0x2700 block).
        Master = MasterWork,
        Salve = SideWork,
        None = 0x2700,
        OutSide = 0x2701,
        Inside = 0x2702,
    }
}
