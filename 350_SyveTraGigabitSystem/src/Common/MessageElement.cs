namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 界面间传递的消息：消息类型与消息内容
    /// </summary>
    public class MessageElement<T>
    {
        public MessageElement(MessageType tag, T msg)
        {
            Tag = tag;
            Msg = msg;
        }

        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageType Tag { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public T Msg { get; set; }
    }
}
