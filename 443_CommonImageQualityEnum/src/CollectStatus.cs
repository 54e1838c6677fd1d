namespace Common.ImageQuality.Enum
{
    /// <summary>
    /// 采集状态：采集项的当前状态，也是发给采集项的暂停、继续、中断指令
    /// </summary>
    public enum CollectStatus
    {
        /// <summary>
        /// 未采集
        /// </summary>
        未采集,

        /// <summary>
        /// 暂停
        /// </summary>
        暂停,

        /// <summary>
        /// 继续
        /// </summary>
        继续,

        /// <summary>
        /// 中断
        /// </summary>
        中断,
    }
}
