// Replacement for the Easy.MessageHub library (not served by NuGet): an in-process publish/subscribe
// hub. A message goes to every subscription whose type it is assignable to, in the order of
// subscribing, after the global handler; a handler that throws is reported through OnError and
// the others still run.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Easy.MessageHub
{
    public sealed class MessageHub
    {
        private static readonly MessageHub _instance = new MessageHub();

        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();
        private Action<Type, object> _globalHandler;

        public static MessageHub Instance { get { return _instance; } }

        public event EventHandler<MessageHubErrorEventArgs> OnError;

        public void RegisterGlobalHandler(Action<Type, object> onMessage)
        {
            _globalHandler = onMessage;
        }

        public void Publish<T>(T message)
        {
            Subscription[] targets;
            lock (_lock)
            {
                targets = _subscriptions.Where(s => s.Type.IsAssignableFrom(typeof(T))).ToArray();
            }
            Action<Type, object> global = _globalHandler;
            if (global != null)
            {
                global(typeof(T), message);
            }
            foreach (Subscription subscription in targets)
            {
                try
                {
                    subscription.Handle(message);
                }
                catch (Exception e)
                {
                    EventHandler<MessageHubErrorEventArgs> onError = OnError;
                    if (onError != null)
                    {
                        onError(this, new MessageHubErrorEventArgs(e, subscription.Token));
                    }
                }
            }
        }

        public Guid Subscribe<T>(Action<T> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            Subscription subscription = new Subscription(typeof(T), Guid.NewGuid(), m => action((T)m));
            lock (_lock)
            {
                _subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        public void UnSubscribe(Guid token)
        {
            lock (_lock)
            {
                _subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        private sealed class Subscription
        {
            public Subscription(Type type, Guid token, Action<object> handle)
            {
                Type = type;
                Token = token;
                Handle = handle;
            }

            public Type Type { get; private set; }
            public Guid Token { get; private set; }
            public Action<object> Handle { get; private set; }
        }
    }

    public sealed class MessageHubErrorEventArgs : EventArgs
    {
        public MessageHubErrorEventArgs(Exception e, Guid token)
        {
            Exception = e;
            Token = token;
        }

        public Exception Exception { get; private set; }
        public Guid Token { get; private set; }
    }
}
