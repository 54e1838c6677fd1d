/*
 * Carries the clicked video-source tile's Tag string to click handlers.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;

    public class UC_VideoSourceEventArgs: EventArgs
    {
        public string Tag { get; set; }
    }
}
