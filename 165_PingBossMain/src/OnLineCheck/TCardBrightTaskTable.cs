/*
 * Two data records: a brightness task entry with schedule, timing and enable fields, and a row of
 * five string columns.
 */
using System;

namespace PingBossMain.OnLineCheck
{
    public class TCardBrightTaskTable
    {
        /// <summary>
        /// Loosely typed as object, so whatever the JSON holds is accepted as is.
        /// </summary>
        public object cron { get; set; }
        public int orderId { get; set; }
        public object opticalFailureInfo { get; set; }
        public bool enable { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public int type { get; set; }
        public object args { get; set; }
    }

    /// <summary>
    /// Five string columns named only by letter.
    /// </summary>
    public class TCardBrightTaskTable_Result
    {
        public string ColA { get; set; }
        public string ColB { get; set; }
        public string ColC { get; set; }
        public string ColD { get; set; }
        public string ColE { get; set; }
    }
}
