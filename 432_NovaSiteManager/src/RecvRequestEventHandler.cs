namespace Nova.SiteManager
{
    /// <summary>
    /// 服务端收到请求时的事件处理
    /// </summary>
    public delegate void RecvRequestEventHandler(object sender, RecvRequestEventArgs args);
}
