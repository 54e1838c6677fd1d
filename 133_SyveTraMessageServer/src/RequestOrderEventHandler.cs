namespace SyveTra.Message.Server
{
    /// <summary>
    /// 请求订单事件
    /// </summary>
    public delegate void RequestOrderEventHandler(object sender, RequestOrderEventArgs args);
}
