using BRARARIO.ControllerMode.Enum;

namespace BRARARIO.ControllerMode.Event
{
    /// <summary>
    /// An event handed to the listeners of its kind.
    /// </summary>
    public interface ICustomEvent
    {
        CustomEventEnum EventType { get; }
    }
}
