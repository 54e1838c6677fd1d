namespace Nova.IO.Port
{
    public delegate void RecvedReplyEventHandler(object sender, RecvedReplyEventArgs e);

    /// <summary>
    /// 收到回复事件参数：a request and its result (the device's reply, or a reply made by the port
    /// carrying TimeOut, PortNotOpen or Terminate).
    /// </summary>
    public class RecvedReplyEventArgs : RecvedRequestEventArgs
    {
        private CommPackageReplyBase _reply;

        public CommPackageReplyBase Reply
        {
            get { return _reply; }
        }

        public RecvedReplyEventArgs(CommPackageRequestBase request, CommPackageReplyBase reply)
            : base(request)
        {
            _reply = reply;
        }
    }
}
