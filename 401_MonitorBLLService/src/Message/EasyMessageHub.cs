/*
 * Wraps the process-wide Easy.MessageHub singleton so callers publish and subscribe through
 * IMessageHub. Each subscription token is stored in a static dictionary keyed by the handler
 * delegate, so that handler can later be unsubscribed or re-subscribed. Because both the hub and
 * the token table are static, every instance of this class shares the same subscriptions. The
 * first instance created also attaches a handler that logs hub errors.
 */
using Easy.MessageHub;
using Log4NetLibrary;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Monitor.BLL.Service.Message
{
    /// <summary>
    /// 消息服务
    /// </summary>
    public class EasyMessageHub : IMessageHub
    {

       

        /// <summary>
        /// Holds 0 until the first constructor swaps it to 1; it is static and never reset, so the
        /// error handler is attached once per process.
        /// </summary>
        private static int errorHandlerAttached;

        public EasyMessageHub()
        {
            // Only the first instance adds a handler to the shared hub's error event, so every
            // error is logged once.
            if (System.Threading.Interlocked.Exchange(ref errorHandlerAttached, 1) == 0)
            {
                MessageHub.Instance.OnError += Instance_OnError;
            }
        }

        /// <summary>
        /// Logs the exception message and stack trace through ILogService when the IoC container
        /// returns one, and always writes the same text to the console.
        /// </summary>
        private void Instance_OnError(object sender, MessageHubErrorEventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append($"EasyMessageHub {e.Exception.Message}-{e.Exception.StackTrace}");

            var log = Ioc.Ioc.Get<ILogService>();

            if (log!=null)
            {
                log.Error(sb.ToString());
            }

            Console.WriteLine(sb);
        }


        /// <summary>
        /// Passes the action straight to the shared hub; it sits outside the interface region.
        /// </summary>
        public void RegisterGlobalHandler(Action<Type,object> action)
        {
            MessageHub.Instance.RegisterGlobalHandler(action);
        }

      
     

        #region interface

        /// <summary>
        /// 发送消息
        /// </summary>
        public bool SendMessage<TMessage>(TMessage message)
        {

            // Returns true whether or not any handler is subscribed for TMessage.
            MessageHub.Instance.Publish<TMessage>(message);
            return true;
        }

        public bool RegisterMessage<TMessage>(Action<TMessage> action)
        {

            if (HubToken.ContainsKey(action))
            {
                // Re-registering unsubscribes the earlier subscription before replacing the
                // stored token.
                MessageHub.Instance.UnSubscribe(HubToken[action]);
                HubToken[action] = MessageHub.Instance.Subscribe<TMessage>(action);
            }
            else
            {
                HubToken.Add(action, MessageHub.Instance.Subscribe<TMessage>(action));
            }
            return true;
        }

        /// <summary>
        /// A delegate with no stored token is ignored, and the method still returns true.
        /// </summary>
        public bool UnRegisterMessage<TMessage>(Action<TMessage> action)
        {
            if (HubToken.ContainsKey(action))
            {
                MessageHub.Instance.UnSubscribe(HubToken[action]);
                HubToken.Remove(action);
            }

            return true;
        }

        /// <summary>
        /// Delegate equality compares target and method, so an equal delegate created elsewhere
        /// finds the same token; each delegate maps to a single token.
        /// </summary>
        static Dictionary<object,Guid> HubToken = new Dictionary<object, Guid>();

        #endregion


    }
}
