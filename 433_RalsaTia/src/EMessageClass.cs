namespace RalsaTia
{
    /// <summary>
    /// 消息类型
    /// </summary>
    enum EMessageClass
    {
        /// <summary>
        /// 错误消息
        /// </summary>
        Error,
        /// <summary>
        /// 提示消息
        /// </summary>
        Information,
        /// <summary>
        /// 警告消息
        /// </summary>
        Exclamation,
        /// <summary>
        /// 断言消息
        /// </summary>
        Assert,
        /// <summary>
        /// 芯片属性已改变
        /// </summary>
        ChipPropertyChanged,
    }
}
