/*
 * Settable record of a port name, sender index and DVI presence flag.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class SenderDVIRectInfo
    {
        public string ComPort { get; set; }
        public byte SenderIndex { get; set; }
        public bool isExsitDVI { get; set; }
    }
}
