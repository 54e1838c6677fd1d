/*
 * Forwards every IMessageHub call unchanged to an inner hub. The parameterless constructor
 * supplies an EasyMessageHub, and the other constructor lets the caller pass a different
 * implementation.
 */
using Easy.MessageHub;
using Log4NetLibrary;
using Monitor.Ioc;
using System;

namespace Monitor.BLL.Service.Message
{
    /// <summary>
    /// 消息服务
    /// </summary>
    public class MessageHubService : IMessageHub
    {
        private IMessageHub _hub;

        public MessageHubService() : this(new EasyMessageHub())
        {

        }

        /// <summary>
        /// The hub is stored without a null check, so calls fail later if null was passed.
        /// </summary>
        public MessageHubService(IMessageHub hub)
        {
            _hub = hub;
           
        }

        #region interface
        public bool RegisterMessage<TMessage>(Action<TMessage> action)
        {
            return _hub.RegisterMessage<TMessage>(action);
        }

        public bool SendMessage<TMessage>(TMessage msg)
        {
            return _hub.SendMessage<TMessage>(msg);
        }

        public bool UnRegisterMessage<TMessage>(Action<TMessage> action)
        {
            return _hub.UnRegisterMessage<TMessage>(action);
        }

        #endregion
    }
}
