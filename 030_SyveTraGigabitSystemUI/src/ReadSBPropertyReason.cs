namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Why the receiving-card parameters are read; 0 is a read on connecting. Written for the build,
    /// numbered apart (0x58C0 block).
    /// </summary>
    public enum ReadSBPropertyReason
    {
        ClickRefreshButton = 0x58D0,
        FrmVisibleIsChanged = 0x58D1,
        AdjustGammaRead = 0x58D2,
    }
}
