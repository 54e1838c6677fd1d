/*
 * Result payloads sent on the message hub after a brightness set or read, carrying the screen
 * address, success flag, byte brightness value and, for sets, the set type.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Smart
{
    public class SetBrightResultMessage
    {
        public bool IsSuccessed { get; set; }

        public ScreenAddress Address { get; set; }

        public SetBrightType SType { get; set; }

        public byte BrightValue { get; set; }
    }

    public class ReadBrightResultMessage
    {
        public ScreenAddress Address { get; set; }

        public bool IsSuccessed { get; set; }

        public byte BrightValue { get; set; }
    }
}
