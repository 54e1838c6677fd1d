using System;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// One named value sent as composite data.
    /// </summary>
    [Serializable]
    public class DataPoint
    {
        public string Key { get; set; }

        /// <summary>
        /// Typed as object so one list can carry mixed value types.
        /// </summary>
        public object Value { get; set; }
    }
}
