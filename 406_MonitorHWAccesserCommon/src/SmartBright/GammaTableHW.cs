/*
 * Holds one colour's gamma table as an int array and converts it to and from the bytes of the
 * matching hardware region. GetGammaAddress picks the region address and byte length from
 * GammaMode and GammaPart. Reads use that length, and FromArray requires a reply of exactly that
 * length. Writes send the table as two little-endian bytes per entry.
 */
using Nova.Equipment.Protocol.TGProtocol;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public partial class GammaTableHW : IHWInteract
    {
        /// <summary>
        /// Entries are packed as 16-bit values when written, so any bits above the low 16 are
        /// dropped.
        /// </summary>
        public int[] GammeTable;
        public GammaMode GammaMode;
        public GammaPart GammaPart;

        public GammaTableHW(GammaMode gammaMode, GammaPart gammaPart)
        {
            GammaPart = gammaPart;
            GammaMode = gammaMode;
        }
        public GammaTableHW(GammaMode gammaMode, GammaPart gammaPart, int[] gammeTable)
        {
            GammaMode = gammaMode;
            GammaPart = gammaPart;
            GammeTable = gammeTable;
        }

        public HWReadDate GetReadData()
        {
            uint address;
            int readlength;
            GetGammaAddress(out address, out readlength);
            // The length from GetGammaAddress is narrowed to ushort for the request.
            var hWReadDate = new HWReadDate(address, (ushort)readlength);
            return hWReadDate;
        }

        public HWWriteDate GetWriteData()
        {
            uint address;
            int readlength;
            // Only the address is used here; the write length follows the table size, not the
            // region length.
            GetGammaAddress(out address, out readlength);
            // Throws if GammeTable is null, as it is after the two-argument constructor when no
            // FromArray has run.
            byte[] writeData = GetGammeTableByte(GammeTable);
            var hWWriteDate = new HWWriteDate(address, writeData);
            return hWWriteDate;
        }
        public bool FromArray(byte[] data)
        {
            // Null fails. A reply whose length differs from the region length for the current mode
            // and part also fails, and GammeTable is left unchanged.
            if (data == null)
            {
                return false;
            }
            uint address;
            int length;
            GetGammaAddress(out address, out length);
            if (data.Length != length)
            {
                return false;
            }
            GammeTable = FromGammeTableByte(data);
            return true;
        }

        private byte[] GetGammeTableByte(int[] gammeTable)
        {
            // The output is twice the entry count, and the loop advances i twice per entry, low
            // byte first. For example, {0x0123, 0x0045} becomes 23 01 45 00 in hex.
            var ret = new byte[gammeTable.Length * 2];
            for (int i = 0, j = 0; j < gammeTable.Length; i++, j++)
            {
                ret[i] = (byte)gammeTable[j];
                i++;
                ret[i] = (byte)(gammeTable[j] >> 8);
            }
            return ret;
        }

        private void GetGammaAddress(out uint address, out int readlength)
        {
            // Gamma8Bit and any unlisted mode share the same non-Sender addresses. Gamma10Bit and
            // Gamma12Bit have separate Sender table addresses but use the same Sender occupancy
            // lengths.
            switch (GammaMode)
            {
                case GammaMode.Gamma8Bit:
                    {
                        // Within each mode only B and G get their own table; R, RGB and any other
                        // part resolve to the red table.
                        if (this.GammaPart == GammaPart.B)
                        {
                            address = AddressMapping.BlueGammaTableAddr;
                            readlength = AddressMapping.BlueGammaTableOccupancy;
                        }
                        else if (this.GammaPart == GammaPart.G)
                        {
                            address = AddressMapping.GreenGammaTableAddr;
                            readlength = AddressMapping.GreenGammaTableOccupancy;
                        }
                        else
                        {
                            address = AddressMapping.RedGammaTableAddr;
                            readlength = AddressMapping.RedGammaTableOccupancy;
                        }
                        break;
                    }

                // Every path assigns both out values, which the compiler requires before the
                // method can return.
                case GammaMode.Gamma10Bit:
                    {
                        if (this.GammaPart == GammaPart.B)
                        {
                            address = AddressMapping.Sender_Blue10GammaTableAddr;
                            readlength = AddressMapping.Sender_BlueGammaTableOccupancy;
                        }
                        else if (this.GammaPart == GammaPart.G)
                        {
                            address = AddressMapping.Sender_Green10GammaTableAddr;
                            readlength = AddressMapping.Sender_GreenGammaTableOccupancy;
                        }
                        else
                        {
                            address = AddressMapping.Sender_Red10GammaTableAddr;
                            readlength = AddressMapping.Sender_RedGammaTableOccupancy;
                        }
                        break;
                    }
                case GammaMode.Gamma12Bit:
                    {
                        if (this.GammaPart == GammaPart.B)
                        {
                            address = AddressMapping.Sender_BlueGammaTableAddr;
                            readlength = AddressMapping.Sender_BlueGammaTableOccupancy;
                        }
                        else if (this.GammaPart == GammaPart.G)
                        {
                            address = AddressMapping.Sender_GreenGammaTableAddr;
                            readlength = AddressMapping.Sender_GreenGammaTableOccupancy;
                        }
                        else
                        {
                            address = AddressMapping.Sender_RedGammaTableAddr;
                            readlength = AddressMapping.Sender_RedGammaTableOccupancy;
                        }
                        break;
                    }
                default:
                    {
                        if (this.GammaPart == GammaPart.B)
                        {
                            address = AddressMapping.BlueGammaTableAddr;
                            readlength = AddressMapping.BlueGammaTableOccupancy;
                        }
                        else if (this.GammaPart == GammaPart.G)
                        {
                            address = AddressMapping.GreenGammaTableAddr;
                            readlength = AddressMapping.GreenGammaTableOccupancy;
                        }
                        else
                        {
                            address = AddressMapping.RedGammaTableAddr;
                            readlength = AddressMapping.RedGammaTableOccupancy;
                        }
                        break;
                    }

            }
        }
    }
}
