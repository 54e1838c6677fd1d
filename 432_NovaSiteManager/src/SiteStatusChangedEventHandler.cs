namespace Nova.SiteManager
{
    /// <summary>
    /// 站点连接或断开时的事件处理
    /// </summary>
    public delegate void SiteStatusChangedEventHandler(object sender, SiteStatusChangedEventArgs args);
}
