namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    /// Demo-mode helpers of the screen pages. UC_LEDScreen_Multiply imports it by a static using;
    /// none of its members is called there yet, so it holds none.
    /// </summary>
    public static class DemoModeContext
    {
    }
}
