namespace SyveTra.GigabitSystem.HardwareFiles
{
    /// <summary>
    /// 驱动器功能位 (written for the build: the tree does not hold this enum; its only user is the
    /// CFD325A scanner configuration, which ors three of them into ScanBoardProperty.DriverFucntion).
    /// The three together make 0x23, the value the CFD325A's own info and smart setting give as its
    /// driver function (35); which bit is which is a placeholder.
    /// </summary>
    [System.Flags]
    public enum ScanDriverFunction : byte
    {
        LSCLK_COUNT = 0x01,
        HORDER = 0x02,
        TSM_EN = 0x20,
    }
}
