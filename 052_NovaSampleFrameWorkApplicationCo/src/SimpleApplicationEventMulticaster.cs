/*
 * Delivers published events to two sets of listeners. Typed listeners are registered per event
 * type and kept in one ListenerRetriever per type inside a concurrent map. Plain
 * IApplicationListener instances are kept in a synchronized list and called for every event.
 * Dispatch looks up the event's exact runtime type, so a listener registered for
 * ApplicationContextEvent is not called for a ContextStartedEvent. Typed listeners run first and
 * plain ones after them, each called in turn on the publishing thread.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.CRC;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace Nova.SampleFrameWork.ApplicationCore
{
    /// <summary>
    /// 简单的广播器
    /// </summary>
    public class SimpleApplicationEventMulticaster : IApplicationEventMulticaster
    {
        /// <summary>
        /// Holds the typed listeners for one event type, and ignores additions or removals that
        /// name any other type.
        /// </summary>
        private class ListenerRetriever
        {
            private Type _evtType;
            private ConcurrentHashSet<Object> _applicationListeners = new ConcurrentHashSet<object>();

            public ListenerRetriever(Type evtType)
            {
                _evtType = evtType;
            }

            public void AddApplicationListener(object listener, Type evtType)
            {
                if (_evtType.Equals(evtType))
                {
                    _applicationListeners.Add(listener);
                }
            }

            public void RemoveApplicationListener(object listener, Type evtType)
            {
                if (_evtType.Equals(evtType))
                {
                    _applicationListeners.Remove(listener);
                }
            }

            public void RemoveAllListeners()
            {
                _applicationListeners.Clear();
            }

            public List< IApplicationListener<ApplicationEvent> > GetApplicationListeners()
            {
                List<IApplicationListener<ApplicationEvent>> listeners = new List<IApplicationListener<ApplicationEvent>>();

                foreach (var listener in _applicationListeners.Values())
                {
                    // IApplicationListener<T> is covariant, so a listener for any ApplicationEvent
                    // subtype converts to IApplicationListener<ApplicationEvent> here.
                    listeners.Add(listener as IApplicationListener<ApplicationEvent>);
                }

                return listeners;
            }
        }

        /// <summary>
        /// Map key that wraps an event type; Equals treats two keys as equal when their types are
        /// equal.
        /// </summary>
        private class ListenerKey
        {
            private Type _evtType;

            public Type EvtType
            {
                get
                {
                    return _evtType;
                }
            }

            public ListenerKey(Type evtType)
            {
                _evtType = evtType;
            }

            public override int GetHashCode()
            {
                CRC32Utils crc32 = new CRC32Utils();

                byte[] bytename = System.Text.Encoding.UTF8.GetBytes(_evtType.FullName);
                return (int)crc32.Value;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                if (!(obj is ListenerKey))
                {
                    return false;
                }

                ListenerKey lkey = obj as ListenerKey;

                if (!_evtType.Equals(lkey.EvtType))
                {
                    return false;
                }

                return true;
            }


        }

        private ListenerKey CreateListenerKey(Type evtType)
        {
            return new ListenerKey(evtType);
        }

        private ListenerKey CreateListenerKey(ApplicationEvent evt)
        {
            return new ListenerKey(evt.GetType());
        }

        private ConcurrentDictionary<ListenerKey, ListenerRetriever> _retrieverMap = new ConcurrentDictionary<ListenerKey, ListenerRetriever>();
        private SynchronizedCollection<IApplicationListener> _listenerList = new SynchronizedCollection<IApplicationListener>();


        public void AddApplicationListener(Object listener, Type evtType)
        {
            // Objects that do not implement IApplicationListener<> in some closed form are dropped
            // without an error.
            if (!GenericTypeUtils.HasImplementedRawGeneric(listener.GetType(),typeof(IApplicationListener<>)))
            {
                return;
            }

            ListenerKey lKey=CreateListenerKey(evtType);
            ListenerRetriever retriever = null;
            // TryGetValue avoids creating a retriever when one already exists; GetOrAdd then
            // resolves a race, so concurrent registrations for the same type end up in one
            // retriever.
            if (!_retrieverMap.TryGetValue(lKey,out retriever))
            {
                retriever = new ListenerRetriever(evtType);
                retriever = _retrieverMap.GetOrAdd(lKey, retriever);
            }

            retriever.AddApplicationListener(listener,evtType);
        }

        public void AddApplicationListener(IApplicationListener listener)
        {
            _listenerList.Add(listener);
        }

        public void RemoveApplicationListener(Object listener, Type evtType)
        {
            if (!GenericTypeUtils.HasImplementedRawGeneric(listener.GetType(), typeof(IApplicationListener<>)))
            {
                return;
            }

            ListenerKey lKey = CreateListenerKey(evtType);
            ListenerRetriever retriever = null;
            // Removing a listener for a type that never had listeners does nothing.
            if (!_retrieverMap.TryGetValue(lKey, out retriever))
            {
                return;
            }

            retriever.RemoveApplicationListener(listener, evtType);
        }

        public void RemoveApplicationListener(IApplicationListener listener)
        {
            _listenerList.Remove(listener);
        }


        public void RemoveAllListeners()
        {
            // Clears both typed and plain listeners; a later registration for a type creates a new
            // retriever.
            _retrieverMap.Clear();
            _listenerList.Clear();
        }

        public void MulticastEvent(ApplicationEvent evt)
        {
            ListenerKey lKey = CreateListenerKey(evt);
            ListenerRetriever retriever = null;
            // When nothing was ever registered for this type, a temporary empty retriever is used
            // and not stored, so no typed listener runs and only the plain listeners below are
            // called.
            if (!_retrieverMap.TryGetValue(lKey, out retriever))
            {
                retriever=new ListenerRetriever(evt.GetType());
            }

            List<IApplicationListener<ApplicationEvent>> listeners = retriever.GetApplicationListeners();
            foreach(var listener in listeners)
            {
                // The generic argument is inferred as ApplicationEvent, so listeners receive the
                // event through the base type. An exception from a listener stops delivery to the
                // remaining listeners, including every plain listener.
                listener.OnApplicationEvent(evt);
            }

            // A listener added twice to this list is called twice for each event.
            foreach(var listener in _listenerList)
            {
                listener.OnApplicationEvent(evt);
            }
        }
    }
}
