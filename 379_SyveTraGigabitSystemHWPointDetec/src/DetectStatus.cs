namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检状态
    /// </summary>
    public enum DetectStatus
    {
        /// <summary>
        /// 正常检点中
        /// </summary>
        Runing,
        /// <summary>
        /// 检点暂停中
        /// </summary>
        Paused,
        /// <summary>
        /// 检点结束
        /// </summary>
        Stoped
    }
}
