namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Tells the pages that follow it when the effect-adjust page turns the 18-bit mode on or off
    /// (sender null, the new state).
    /// </summary>
    public static class Enable18BitModelClass
    {
        public static System.Action<object, bool> Enable18BitModelEventHandler;
    }
}
