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
        VirtualSender
    }
}
