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
        // Second names the engine's collectors use: None is 未采集, Stop and Stoped are 中断.
        None = 未采集,
        Stop = 中断,
        Stoped = 中断,
        // The image-quality window's (246) name for a run that is not going on (stopped).
        StopCollect = 中断,
    }
}
