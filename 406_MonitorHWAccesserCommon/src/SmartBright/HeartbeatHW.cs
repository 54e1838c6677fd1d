/*
 * Reads, writes and parses a one-byte heartbeat interval at 0x0200003F, using the same address and
 * length in both directions.
 */
using Nova.Equipment.Protocol.TGProtocol;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class HeartbeatHW : IHWInteract
    {
        public byte HeartbeatInterval;

        public HeartbeatHW()
        {
            // 60 stays in place until FromArray stores a reply or a caller sets the field.
            HeartbeatInterval = 60;
        }

        public bool FromArray(byte[] data)
        {
            // A reply that is not exactly one byte is rejected and the interval is kept.
            if (data == null || data.Length != 0x01)
            { return false; }
            HeartbeatInterval = data[0];
            return true;
        }

        public HWReadDate GetReadData()
        {
            var read = new HWReadDate(0x0200003F, 1);
            return read;
        }

        public HWWriteDate GetWriteData()
        {
            var write = new HWWriteDate(0x0200003F, new byte[1] { HeartbeatInterval });
            return write;
        }
    }
}
