/*
 * Reads a one-byte enable flag at address 0x0200004E with the default timeout and maps the reply
 * onto Enable.
 */
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public partial class BrightSyncAdjustEnableHW : IHWInteract
    {
        public bool Enable;
        public BrightSyncAdjustEnableHW()
        {
            Enable = false;
        }
        public BrightSyncAdjustEnableHW(bool enable)
        {
            Enable = enable;
        }
        public bool FromArray(byte[] data)
        {
            // Only a reply of exactly one byte is accepted. A value of 0xa8 sets Enable to true,
            // and any other byte, zero included, sets it to false.
            if (data == null || data.Length != 1)
            {
                return false;
            }
            if (data[0] == 0xa8)
            {
                Enable = true;
            }
            else
            {
                Enable = false;
            }

            return true;
        }

        public HWReadDate GetReadData()
        {
            return new HWReadDate(0x0200004E, 1);
        }
    }
}
