/*
 * Reads, writes and parses the global brightness byte at GlobalBrightnessAddr.
 */
using Nova.Equipment.Protocol.TGProtocol;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class GlobalBrightHW : IHWInteract
    {
        public byte GlobalValue;

        public GlobalBrightHW() { }

        public GlobalBrightHW(byte globalValue)
        {
            GlobalValue = globalValue;
        }

        public HWReadDate GetReadData()
        {
            var read = new HWReadDate(AddressMapping.GlobalBrightnessAddr,
                                       (ushort)AddressMapping.GlobalBrightnessOccupancy);
            return read;
        }

        public HWWriteDate GetWriteData()
        {
            // A write always sends one byte, while a read asks for GlobalBrightnessOccupancy
            // bytes.
            byte[] writeData = { GlobalValue };
            var write = new HWWriteDate(AddressMapping.GlobalBrightnessAddr, writeData);
            return write;
        }
        public bool FromArray(byte[] data)
        {
            // The reply must be exactly GlobalBrightnessOccupancy bytes long, and only its first
            // byte is kept. A rejected reply leaves GlobalValue unchanged.
            if (data == null || data.Length != AddressMapping.GlobalBrightnessOccupancy)
            { return false; }
            GlobalValue = data[0];
            return true;
        }
    }
}
