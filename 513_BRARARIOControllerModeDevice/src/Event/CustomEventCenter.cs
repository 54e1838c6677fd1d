using System;
using System.Collections.Generic;
using BRARARIO.ControllerMode.Enum;

namespace BRARARIO.ControllerMode.Event
{
    /// <summary>
    /// Hands each event to the listeners registered for its kind, in the order they registered.
    /// </summary>
    public class CustomEventCenter
    {
        private readonly object _lock = new object();
        private readonly Dictionary<CustomEventEnum, List<Action<ICustomEvent>>> _listeners = new Dictionary<CustomEventEnum, List<Action<ICustomEvent>>>();

        public void AddEventListener(CustomEventEnum eventType, Action<ICustomEvent> listener)
        {
            lock (_lock)
            {
                List<Action<ICustomEvent>> list;
                if (!_listeners.TryGetValue(eventType, out list))
                {
                    list = new List<Action<ICustomEvent>>();
                    _listeners[eventType] = list;
                }
                list.Add(listener);
            }
        }

        public void RemoveEventListener(CustomEventEnum eventType, Action<ICustomEvent> listener)
        {
            lock (_lock)
            {
                List<Action<ICustomEvent>> list;
                if (_listeners.TryGetValue(eventType, out list))
                {
                    list.Remove(listener);
                }
            }
        }

        public void TriggerEvent(ICustomEvent customEvent)
        {
            Action<ICustomEvent>[] listeners;
            lock (_lock)
            {
                List<Action<ICustomEvent>> list;
                if (customEvent == null || !_listeners.TryGetValue(customEvent.EventType, out list))
                {
                    return;
                }
                listeners = list.ToArray();
            }
            foreach (Action<ICustomEvent> listener in listeners)
            {
                listener(customEvent);
            }
        }
    }
}
