/*
 * Bit error value paired with a flag saying whether it is valid.
 */
namespace Nova.Monitoring.MarsMonitorDataReader
{
    public struct BitErrInfo//误码率
    {
        public bool IsValid;
        public int Value;
    }
}
