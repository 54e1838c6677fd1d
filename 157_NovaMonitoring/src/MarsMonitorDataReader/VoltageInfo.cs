/*
 * Voltage reading paired with a flag marking whether it is valid.
 */
namespace Nova.Monitoring.MarsMonitorDataReader
{
    public struct VoltageInfo
    {
        public bool IsValid;
        public double Value;
    }
}
