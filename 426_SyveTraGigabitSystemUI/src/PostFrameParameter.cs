/*
 * Carries a COM port, sender, port and receiving card addresses, and a load result together as one
 * object.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class PostFrameParameter
    {
        public string ComPort { get; set; }
        public byte SenderIndex { get; set; }
        public byte PortIndex { get; set; }
        public ushort ScannerIndex { get; set; }
        public CompletedLoadProgramResult CompletedLoadProgramResult { get; set; }
    }
}
