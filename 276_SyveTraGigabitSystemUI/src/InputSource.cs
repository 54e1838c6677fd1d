namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The input a time-switch record selects: the player (the default of TimeSwitchRecord and
    /// SetInputSourceInfoEventArgs).
    /// </summary>
    public enum InputSource
    {
        Player = 0x3B01,
    }
}
