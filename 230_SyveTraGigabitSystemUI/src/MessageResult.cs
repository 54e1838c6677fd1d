namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 向亮度调节软件发消息的结果
    /// </summary>
    public enum MessageResult
    {
        /// <summary>成功</summary>
        Succeed,
        /// <summary>未找到亮度调节软件的消息窗口</summary>
        NotFoundReceiver,
        /// <summary>对方未应答或拒绝</summary>
        Failed,
    }
}
