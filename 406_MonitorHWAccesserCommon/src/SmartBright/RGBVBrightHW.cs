/*
 * Reads, writes and parses the red, green, blue and V brightness bytes at RGBBrightnessAddr, in
 * that order.
 */
using Nova.Equipment.Protocol.TGProtocol;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class RGBVBrightHW : IHWInteract
    {
        public byte RValue;
        public byte GValue;
        public byte BValue;
        public byte VValue;

        public RGBVBrightHW(byte rValue, byte gValue, byte bValue)
        {
            RValue = rValue;
            GValue = gValue;
            BValue = bValue;
            // VValue starts as a copy of the red value, since no constructor takes it separately.
            VValue = rValue;
        }

        public HWReadDate GetReadData()
        {
            var read = new HWReadDate(AddressMapping.RGBBrightnessAddr,
                                       (ushort)AddressMapping.RGBBrightnessOccupancy);
            return read;
        }

        public HWWriteDate GetWriteData()
        {
            // Writes are always four bytes, R, G, B, V, while reads request RGBBrightnessOccupancy
            // bytes.
            byte[] writeData = { RValue, GValue, BValue, VValue };
            var write = new HWWriteDate(AddressMapping.RGBBrightnessAddr, writeData);
            return write;
        }
        public bool FromArray(byte[] data)
        {
            // The reply length must equal RGBBrightnessOccupancy, and indexes 0 to 3 are read from
            // it. A rejected reply changes nothing.
            if (data == null || data.Length != AddressMapping.RGBBrightnessOccupancy)
            { return false; }
            RValue = data[0];
            GValue = data[1];
            BValue = data[2];
            VValue = data[3];
            return true;
        }
    }
}
