/*
 * Holds a global brightness byte and a map from index to port numbers. It reads and parses the
 * global brightness register, but writes a packed per-index command to 0x02400000.
 */
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class GlobalBrightByScreenHW : IHWInteract
    {
        public byte GlobalValue;

        public Dictionary<byte, List<byte>> SendPorts;//key接收卡ID,value接收卡端口,byte最大值，数量最大值

        public GlobalBrightByScreenHW(byte globalValue, Dictionary<byte, List<byte>> sendPorts)
        {
            SendPorts = sendPorts;
            GlobalValue = globalValue;
        }

        public HWReadDate GetReadData()
        {
            var read = new HWReadDate(AddressMapping.GlobalBrightnessAddr, (ushort)AddressMapping.GlobalBrightnessOccupancy);
            return read;
        }

        public HWWriteDate GetWriteData()
        {
            // A null or empty SendPorts yields default(HWWriteDate), with address 0 and null
            // WriteData.
            if (SendPorts == null || SendPorts.Count == 0)
            {
                return default(HWWriteDate);
            }
            var count = SendPorts.Count;
            // The layout is the value, the entry count as two little-endian bytes, then four bytes
            // per key: index low and high byte, then the low and high port masks. For example, {3:
            // [0, 9]} with value 80 gives 80 1 0 3 0 1 2.
            var writeData = new byte[3 + 4 * count];

            writeData[0] = GlobalValue;
            writeData[1] = (byte)count;
            writeData[2] = (byte)(count >> 8);
            int i = 0;
            foreach (var item in SendPorts)
            {
                var senderIndex = item.Key;

                writeData[3 + 4 * i] = senderIndex;
                // The key is a byte, so this high byte is always 0.
                writeData[3 + 4 * i + 1] = (byte)(senderIndex >> 8);
                writeData[3 + 4 * i + 2] = 0;
                writeData[3 + 4 * i + 3] = 0;

                // Only ports 0 to 15 map to a mask bit. Entries appear in the dictionary's
                // enumeration order.
                for (int j = 0; j < item.Value.Count; j++)
                {
                    var send_port = item.Value[j];
                    // Ports below 8 set bits in the low mask byte and ports from 8 up in the high
                    // byte; for example, port 10 sets bit 2 of the high byte.
                    if (send_port >= 8)
                    {
                        writeData[3 + 4 * i + 3] |= (byte)(1 << (send_port - 8));
                    }
                    else
                    {
                        writeData[3 + 4 * i + 2] |= (byte)(1 << send_port);
                    }

                }
                i++;
            }
            var write = new HWWriteDate(0x02400000, writeData);
            return write;
        }

        public bool FromArray(byte[] data)
        {
            if (data == null || data.Length != AddressMapping.GlobalBrightnessOccupancy)
            { return false; }
            GlobalValue = data[0];
            return true;
        }
    }
}
