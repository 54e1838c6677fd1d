namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// How a time-switch display control changes its input: by hand (the default that
    /// TSDisplayControl and SetInputSourceInfoEventArgs start with).
    /// </summary>
    public enum InputSwitchType
    {
        Manual = 0x3B00,
    }
}
