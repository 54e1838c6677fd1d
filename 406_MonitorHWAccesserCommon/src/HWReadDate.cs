/*
 * Describes one hardware read as a register address, a byte count and a timeout. The two-argument
 * constructor fills the timeout from CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, and
 * default(HWReadDate) leaves all three zero.
 */
using SyveTra.GigabitSystem.Common;

namespace Monitor.HWAccesser.Common
{
    public struct HWReadDate
    {
        public HWReadDate(uint address, ushort readlength, int timeOut) : this()
        {
            this.Address = address;
            this.Readlength = readlength;
            this.TimeOut = timeOut;
        }
        public HWReadDate(uint address, ushort readlength) : this()
        {
            this.Address = address;
            this.Readlength = readlength;
            this.TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
        }
        public uint Address;
        public ushort Readlength;
        public int TimeOut;
    }
}
