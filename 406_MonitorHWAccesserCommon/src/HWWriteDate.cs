/*
 * Describes one hardware write as a register address, the bytes to write and a timeout, which is
 * CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT when none is given; default(HWWriteDate) has a null
 * WriteData.
 */
using SyveTra.GigabitSystem.Common;

namespace Monitor.HWAccesser.Common
{
    public struct HWWriteDate
    {
        public uint Address;
        public byte[] WriteData;
        public int TimeOut;

        public HWWriteDate(uint address, byte[] writeData)
        {
            this.Address = address;
            this.WriteData = writeData;
            this.TimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
        }

        public HWWriteDate(uint address, byte[] writeData, int timeOut)
        {
            this.Address = address;
            this.WriteData = writeData;
            this.TimeOut = timeOut;
        }
    }
}
