namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 坏点使能(参数表425)
    /// </summary>
    public enum BadPointEnStatus : byte
    {
        /// <summary>
        /// 关闭：4, as the SM16318 extend page and the auto-set properties write it
        /// </summary>
        DISABLE = 4,

        /// <summary>
        /// 开启：5, as the SM16318 extend page and the CFD304 chip write it
        /// </summary>
        ENABLE = 5,
    }
}
