namespace Monitor.BLL.Common
{
    /// <summary>
    /// 读取结果状态类型
    /// </summary>
    public enum ReadResultStateType
    {
        /// <summary>
        /// 未读
        /// </summary>
        NoRead,
        /// <summary>
        /// 已读
        /// </summary>
        ReadComplate,
        /// <summary>
        /// 读取失败
        /// </summary>
        ReadFail,
        // Names the services (401) use.
        None = NoRead,
        Success = ReadComplate,
        Fail = ReadFail,
    }
}
