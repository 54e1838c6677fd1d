namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Screen configuration modes; values follow declaration order starting at zero, so reordering
    /// changes stored numbers.
    /// </summary>
    public enum ScreenConfigModle
    {
        Normal,
        TwoInFour,
        OneInEight,
        VirtualSender,
        // The scan-board connection view of 276's backup page (numbered apart: team block 0x5440)
        ScanBrdConnect = 0x544F
    }
}
