/*
 * Carries one Coefficient as an event's payload; the constructor stores it and a read-write
 * property exposes it.
 */
using System;
using Nova.Correct.Algorithm.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Event args for adjust the rgb value.
    /// </summary>
    public class AdjustRGBValueEventArgs : EventArgs
    {
        private Coefficient _adjusCoefficient;

        public AdjustRGBValueEventArgs(Coefficient adjustCoefficient)
        {
            _adjusCoefficient = adjustCoefficient;
        }

        /// <summary>
        /// Handlers can replace the stored coefficient, and later readers of this same args object
        /// then see the new value.
        /// </summary>
        public Coefficient AdjustCoefficient
        {
            get { return _adjusCoefficient; }
            set { _adjusCoefficient = value; }
        }
    }
}
