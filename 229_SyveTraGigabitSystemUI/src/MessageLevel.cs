namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Explicit values 0 and 1 keep the numbering fixed if members are reordered.
    /// </summary>
    public enum MessageLevel
    {
        /// <summary>
        /// 错误 可以继续检测
        /// </summary>
        Error = 0,

        /// <summary>
        /// 错误，不能继续检测，提醒用户
        /// </summary>
        Alarm = 1
    }
}
