using BRARARIO.ControllerMode.Enum;
using BRARARIO.ControllerMode.Event;

namespace BRARARIO.ControllerMode.Device
{
    /// <summary>
    /// An event about the devices: its kind and, where the kind needs one, what it is about.
    /// </summary>
    public class CustomEvent : ICustomEvent
    {
        public CustomEventEnum EventType { get; set; }

        public object Data { get; set; }
    }
}
