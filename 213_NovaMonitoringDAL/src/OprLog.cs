/*
 * Plain struct grouping a serial string, two integer codes, a timestamp and two text fields.
 */
using System;

namespace Nova.Monitoring.DAL
{
    public struct OprLog
    {
        public string Sn;
        public int Type;
        public int Source;
        public DateTime Updatetime;
        public string Content;
        public string Condition;
    }
}
