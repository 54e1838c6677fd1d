/*
 * Pairs a time with a bit error count as one record.
 */
using System;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public class ErrorBitData
    {
        public DateTime Time { get; set; }
        public int ErrorBitNum { get; set; }
    }
}
