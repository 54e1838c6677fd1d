namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Marks the asynchronous-card business logic (AsyncCardBLL); nothing calls through it.
    /// </summary>
    internal interface IAsyncCard
    {
    }
}
