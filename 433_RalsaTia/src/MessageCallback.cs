namespace RalsaTia
{
    /// <summary>
    /// 消息回调委托
    /// </summary>
    /// <param name="msg">消息</param>
    public delegate void MessageCallback(CommonMessage msg);
}
