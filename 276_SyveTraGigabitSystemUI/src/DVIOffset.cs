using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The offset of one DVI input on a sender card, in pixels; Sender3DConfig keeps four (saved
    /// with it to XML) and Sender3DService reads them from the sender.
    /// </summary>
    [Serializable]
    public class DVIOffset
    {
        public int X { get; set; }

        public int Y { get; set; }
    }
}
