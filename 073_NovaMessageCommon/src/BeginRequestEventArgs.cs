namespace Nova.IO.Port
{
    public delegate void BeginRequestEventHandler(object sender, BeginRequestEventArgs e);

    /// <summary>
    /// 开始发送事件参数：raised when the port's send thread takes the request from its queue.
    /// </summary>
    public class BeginRequestEventArgs : RecvedRequestEventArgs
    {
        public BeginRequestEventArgs(CommPackageRequestBase request)
            : base(request)
        {
        }
    }
}
