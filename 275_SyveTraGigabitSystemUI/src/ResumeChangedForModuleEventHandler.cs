/*
 * Handler type whose return value, a ResultData, goes back to whoever raises the event.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public delegate ResultData ResumeChangedForModuleEventHandler(object sender, ResumeChangedForModuelEventArgs e);
}
