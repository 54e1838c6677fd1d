/*
 * Signature for events that carry a communication message and its level.
 */
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.UI
{
    public delegate void OutPutCommunicateInfoEventHandler(object sender, OutPutCommunicateInfoEventArgs e);
}
