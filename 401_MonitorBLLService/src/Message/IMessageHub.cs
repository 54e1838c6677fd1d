using System;

namespace Monitor.BLL.Service.Message
{
    /// <summary>
    /// 消息中心: sends a message to the handlers registered for its type.
    /// </summary>
    public interface IMessageHub
    {
        bool SendMessage<TMessage>(TMessage message);

        bool RegisterMessage<TMessage>(Action<TMessage> action);

        bool UnRegisterMessage<TMessage>(Action<TMessage> action);
    }
}
