/*
 * Event data carrying the result of a completed step.
 */
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class CompleteStepEventArgs : EventArgs
    {
        public StepResultBase StepResult { get; set; }
    }
}
