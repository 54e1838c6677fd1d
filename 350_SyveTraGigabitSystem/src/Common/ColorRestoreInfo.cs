/*
 * Packs a colour-restore setting into a fixed 256-byte block and reads it back. ToArray writes a
 * four-byte signature, a target-type byte at offset 4, sixteen 16-bit fields for the original and
 * target gamuts starting at offset 0x10, and the adjust matrix starting at offset 64, and leaves
 * every other byte at 0xFF. FormByte reads the same layout into the existing OriganalCIE, TagetCIE
 * and AdjustMatrix objects rather than replacing them, so the allocations made by the constructor
 * must be in place first. IsEverSetted records whether the last FormByte call found the signature.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ColorRestoreInfo
    {
        /// <summary>
        /// Only FormByte changes this flag, so a new instance reports false until a block with the
        /// signature has been read.
        /// </summary>
        bool _isEverSetted = false;
        public bool IsEverSetted
        {
            get { return _isEverSetted; }
        }
        public RGBCIE OriganalCIE;
        public RGBCIE TagetCIE;
        /// <summary>
        /// The constructor sizes this to 16 entries, and ToArray and FormByte both loop over its
        /// current Length, so the matrix takes Length × 2 bytes from offset 64. With 16 entries
        /// that is bytes 64 to 95.
        /// </summary>
        public ushort[] AdjustMatrix;
        public RGBCIEType TagetCIEType = RGBCIEType.PAL;

        public ColorRestoreInfo()
        {
            // Both gamuts start with all four points at zero, so ToArray on a new instance writes
            // zeros for every gamut field.
            this.OriganalCIE = new RGBCIE(new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0));
            this.TagetCIE = new RGBCIE(new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0), new CIEValue(0, 0, 0));
            this.AdjustMatrix = new ushort[16];
        }
        public byte[] ToArray()
        {
            // Pre-filling with 0xFF leaves bytes 5 to 15 at 0xFF, and also everything after the
            // matrix, which is bytes 96 to 255 with 16 entries.
            byte[] data = new byte[256];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0xFF;
            }
            //校验位
            data[0] = 0x47;
            // FormByte checks these same four bytes and treats any block without them as never
            // written.
            data[1] = 0x63;
            data[2] = 0x09;
            data[3] = 0x6d;
            // The type byte is 0x00 for PAL, 0x01 for NTSC, and 0xFF for Custom or any other
            // value. FormByte maps anything other than 0x00 and 0x01 back to Custom, so Custom
            // survives a round trip.
            switch (this.TagetCIEType)
            {
                case RGBCIEType.Custom:
                    data[4] = (byte)0xFF;
                    break;
                case RGBCIEType.PAL:
                    data[4] = (byte)0x00;
                    break;
                case RGBCIEType.NTSC:
                    data[4] = (byte)0x01;
                    break;
                default:
                    data[4] = (byte)0xFF;
                    break;
            }

            // Chromaticity is stored as value × 10000, rounded and low byte first. For example
            // 0.64 gives 6400 = 0x1900, written as 0x00, 0x19. Values must lie in 0..6.5535 to fit
            // 16 bits.
            byte index = 0x10;
            // The original gamut's eight chromaticity values go to bytes 0x10 to 0x1F in this
            // order: red x, y, green x, y, blue x, y, white x, y.
            ushort temp = (ushort)Math.Round(this.OriganalCIE.RLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.RLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.GLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.GLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.BLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.BLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.WLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.WLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);

            // Luminance Y uses a scale of 10 instead. For example 850.3 gives 8503 = 0x2137,
            // written as 0x37, 0x21, so values must lie in 0..6553.5. The four original Y values
            // fill bytes 0x20 to 0x27.
            temp = (ushort)Math.Round(this.OriganalCIE.RLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.GLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.BLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.OriganalCIE.WLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);

            // The target gamut repeats the same eight-plus-four pattern, with chromaticity at
            // bytes 0x28 to 0x37 and Y at 0x38 to 0x3F, which ends exactly where the matrix begins
            // at 64.
            temp = (ushort)Math.Round(this.TagetCIE.RLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.RLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.GLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.GLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.BLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.BLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.WLed.Cx * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.WLed.Cy * 10000);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);

            temp = (ushort)Math.Round(this.TagetCIE.RLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.GLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.BLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);
            temp = (ushort)Math.Round(this.TagetCIE.WLed.Y * 10);
            data[index++] = (byte)(temp); data[index++] = (byte)((temp) >> 8);

            index = 64;
            for (int i = 0; i < this.AdjustMatrix.Length; ++i)
            {
                temp = this.AdjustMatrix[i];
                // Each entry is written low byte first at 64 + 2i, so entry 3 with value 0x1234
                // lands at bytes 70 and 71 as 0x34, 0x12.
                data[index + i * 2] = (byte)(temp);
                data[index + i * 2 + 1] = (byte)(temp >> 8);
            }
            return data;
        }
        /// <summary>
        /// Returns true on every path, so callers learn whether the block held data only from
        /// IsEverSetted. The array must hold at least 64 + 2 × AdjustMatrix.Length bytes, which is
        /// 96 with the default matrix, or indexing throws.
        /// </summary>
        public bool FormByte(byte[] data)
        {
            //校验
            if (data[0] != 0x47 || data[1] != 0x63 || data[2] != 0x09 || data[3] != 0x6d)
            {
                // Without the signature nothing else is read, so the type, gamut and matrix values
                // all keep what they held before the call.
                this._isEverSetted = false;
                return true;
            }
            this._isEverSetted = true;
            switch (data[4])
            {
                case 0x00:
                    this.TagetCIEType = RGBCIEType.PAL;
                    break;
                case 0x01:
                    this.TagetCIEType = RGBCIEType.NTSC;
                    break;
                default:
                    this.TagetCIEType = RGBCIEType.Custom;
                    break;
            }
            double temp;
            byte index = 0x10;
            // Each operand uses index++ and C# evaluates operands left to right, so the first byte
            // read is the low byte. For example 0x00, 0x19 gives 0 + 0x1900 = 6400, and 6400 /
            // 10000 = 0.64.
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.RLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.RLed.Cy = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.GLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.GLed.Cy = temp;

            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.BLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.BLed.Cy = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.WLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.OriganalCIE.WLed.Cy = temp;

            // Y fields use the divisor 10, mirroring ToArray: 0x37, 0x21 gives 8503 and then
            // 850.3.
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;  
            this.OriganalCIE.RLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.OriganalCIE.GLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.OriganalCIE.BLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;  
            this.OriganalCIE.WLed.Y = temp;

            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;  
            this.TagetCIE.RLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.RLed.Cy = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.GLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.GLed.Cy = temp;

            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.BLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.BLed.Cy = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.WLed.Cx = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10000f;
            this.TagetCIE.WLed.Cy = temp;

            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.TagetCIE.RLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.TagetCIE.GLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.TagetCIE.BLed.Y = temp;
            temp = (double)(data[index++] + (data[index++] << 8)) / 10f;
            this.TagetCIE.WLed.Y = temp;

            // 16 * 4 is the same offset 64 that ToArray uses.
            index = 16 * 4;

            for (int i = 0; i < this.AdjustMatrix.Length; ++i)
            {
                // Entries are rebuilt low byte first. The loop count comes from
                // AdjustMatrix.Length, so a matrix of another length reads a different number of
                // bytes.
                this.AdjustMatrix[i] = (ushort)(data[index + i * 2] + (data[index + i * 2 + 1]  << 8));
            }
            return true;
        }
    }
}
