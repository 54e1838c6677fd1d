namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 控制指令来源
    /// </summary>
    public enum Operater
    {
        /// <summary>
        /// 用户操作
        /// </summary>
        User,
        /// <summary>
        /// 程序控制
        /// </summary>
        Program
    }
}
