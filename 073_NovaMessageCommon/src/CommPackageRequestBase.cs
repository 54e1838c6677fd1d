using System.Threading;

namespace Nova.IO.Port
{
    /// <summary>
    /// 请求包基类：a packet sent to a device. The port's send thread marks it sent and replied,
    /// and raises its begin and reply callbacks.
    /// </summary>
    public class CommPackageRequestBase : CommPackageBase
    {
        /// <summary>
        /// 期望的回复包长度，0 表示无需回复
        /// </summary>
        protected int _waitDataLength = 0;
        /// <summary>
        /// 超时（毫秒）
        /// </summary>
        protected int _timeout = 0;
        protected BeginRequestEventHandler _beginRequestEvent = null;
        protected RecvedReplyEventHandler _recvedReplyEvent = null;

        public int WaitDataLength
        {
            get { return _waitDataLength; }
        }

        public int Timeout
        {
            get { return _timeout; }
        }

        /// <summary>
        /// 已写到端口
        /// </summary>
        public bool IsSended { get; set; }

        /// <summary>
        /// 已得到结果（回复、超时或终止）
        /// </summary>
        public bool IsReplyed { get; set; }

        /// <summary>
        /// 发送时刻（端口计时器的毫秒数）
        /// </summary>
        public long StartTime { get; set; }

        /// <summary>
        /// 收到回复时置位
        /// </summary>
        public ManualResetEvent GetReplyedEvent { get; set; }

        public CommPackageRequestBase()
        {
        }

        public CommPackageRequestBase(byte[] rawDatagramBuf, int offset, int datagramLength)
            : base(rawDatagramBuf, offset, datagramLength)
        {
        }

        /// <summary>
        /// 开始发送
        /// </summary>
        public void OnBeginRequest(object sender, BeginRequestEventArgs e)
        {
            if (_beginRequestEvent != null)
            {
                _beginRequestEvent(sender, e);
            }
        }

        /// <summary>
        /// 得到结果
        /// </summary>
        public void OnRecvedReply(object sender, RecvedReplyEventArgs e)
        {
            if (_recvedReplyEvent != null)
            {
                _recvedReplyEvent(sender, e);
            }
        }
    }
}
