/*
 * A plain message that carries a source, a target, a message type and text content.
 */
namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// 一般通知消息
    /// </summary>
    public class CommonNotifyMessage
    {
        public string Source { get; set; }
        public string Target { get; set; }

        public CommonMessageType MessageType { get; set; }
        public string MessageContent { get; set; }
    }
}
