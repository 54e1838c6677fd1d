/*
 * Records a COM port string, a sender index byte and a DVI-presence flag for one sender.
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
