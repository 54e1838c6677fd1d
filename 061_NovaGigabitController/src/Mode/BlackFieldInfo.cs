/*
 * Plain data holders: five numeric or flag values, a PWM flag and a command list, where each
 * SendCmdInfo pairs a 32-bit address with a byte payload.
 */
using System.Collections.Generic;

namespace Nova.GigabitController.Mode
{
    public class BlackFieldInfo
    {
        public ushort OneValue { get; set; }
        public ushort TwoValue { get; set; }
        public bool ThreeValue { get; set; }
        public ushort FourValue { get; set; }

        public ushort FiveValue { get; set; }
        public bool IsPWM { get; set; }
        public List<SendCmdInfo> SendCmdList { get; set; }
    }

    public class SendCmdInfo
    {
        public uint Addrs { get; set; }
        public byte[] Data { get; set; }
    }
}
