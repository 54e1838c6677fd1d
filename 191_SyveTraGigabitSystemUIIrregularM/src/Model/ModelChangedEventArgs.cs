/*
 * Event arguments that carry one integer event type, fixed at construction.
 */
using System;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    public class ModelChangedEventArgs : EventArgs
    {
        public ModelChangedEventArgs(int eventType)
        {
            this.EventType = eventType;
        }

        public int EventType { get; }
    }
}
