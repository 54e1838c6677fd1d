namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Unkonwn is kept apart from Error, so an undetermined state isn't reported as unreadable.
    /// </summary>
    public enum ReadTimeValid
    {
        Ok, // 可读
        Error, //不可读
        Unkonwn,// 未知
    }
}
