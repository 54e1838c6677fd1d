using System;

namespace Nova.IO.Port
{
    public delegate void RecvedRequestEventHandler(object sender, RecvedRequestEventArgs e);

    /// <summary>
    /// 请求事件参数：the request a port event is about (a request a device sent unasked, or the
    /// base of the begin and reply events of a request sent to a device).
    /// </summary>
    public class RecvedRequestEventArgs : EventArgs
    {
        private CommPackageRequestBase _request;

        public CommPackageRequestBase Request
        {
            get { return _request; }
        }

        public RecvedRequestEventArgs(CommPackageRequestBase request)
        {
            _request = request;
        }
    }
}
