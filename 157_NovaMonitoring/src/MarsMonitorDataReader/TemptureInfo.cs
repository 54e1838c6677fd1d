/*
 * Temperature reading with a flag telling whether the value is valid.
 */
namespace Nova.Monitoring.MarsMonitorDataReader
{
    public struct TemptureInfo
    {
        public bool IsValid;
        public float Value;
    }
}
