/*
 * Handler signature for events whose data is an InputDeviceTypeChangedEventArgs.
 */
namespace SyveTra.GigabitSystem.UI
{
    public delegate void InputDeviceTypeChangedEventHandler(object sender, InputDeviceTypeChangedEventArgs e);
}
