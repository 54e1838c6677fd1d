namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 读写方向
    /// </summary>
    public enum ReadCode
    {
        /// <summary>
        /// 读
        /// </summary>
        Read=0,
        /// <summary>
        /// 写
        /// </summary>
        Write=1,
    }
}
