using System;

namespace RalsaTia
{
    /// <summary>
    /// 芯片域的消息中心：所有内部消息经此分发给注册的消息处理者
    /// </summary>
    internal static class MessageCenter
    {
        /// <summary>
        /// 消息推送时触发
        /// </summary>
        public static event MessageCallback MessagePushed;

        public static void PushMessageByType(string message, EMessageClass messageClass = EMessageClass.Information)
        {
            CommonMessage msg = new CommonMessage(message, messageClass);
            MessagePushed?.Invoke(msg);
        }
    }
}
