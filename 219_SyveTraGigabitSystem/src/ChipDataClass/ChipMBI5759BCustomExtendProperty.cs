/*
 * Holds eleven 16-bit scan words for a chip setting and converts them between three byte layouts:
 * a 32-byte "senior" form with one 5-bit value per byte, a 32-byte send form, and the matching
 * read form. SetSeniorValue and GetSeniorValue pack and unpack 5-bit fields inside ScanData, while
 * GetSendValue and SetReadValue move whole words low byte first with zero padding between groups.
 * CopyTo and Clone copy the words into another instance of the same class.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using Common;
    public class ChipMBI5759BCustomExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Each instance gets its own array filled from the static defaults below; the senior
        /// mapping treats each word as 5-bit fields at bits 0–4, 5–9 and 10–14.
        /// </summary>
        public ushort[] ScanData = new ushort[] { _scan2_0, _scan5_3, _scan8_6, _scan11_9, _scan14_12, _scan17_15, _scan20_18, _scan23_21, _scan26_24, _scan29_27, _scan31_30 };
        private static ushort _scan2_0 = 0x820;
        private static ushort _scan5_3 = 0x1483;
        private static ushort _scan8_6 = 0x20e6;
        private static ushort _scan11_9 = 0x2D49;
        private static ushort _scan14_12 = 0x39ac;
        private static ushort _scan17_15 = 0x460f;
        private static ushort _scan20_18 = 0x5272;
        private static ushort _scan23_21 = 0x5ed5;
        private static ushort _scan26_24 = 0x6b38;
        private static ushort _scan29_27 = 0x779b;
        private static ushort _scan31_30 = 0x3fe;
        public void SetSeniorValue(byte[] data)
        {
            // Null input or any length other than exactly 32 bytes is ignored, and ScanData stays
            // as it was.
            if ((data != null) && (data.Length == 0x20))
            {
                for (int i = 0; i < data.Length; i++)
                {
                    // Byte i goes to word i/3 at bits (i%3)*5 through that plus 4; for i = 7 that
                    // is word 2, bits 5–9. The last two bytes (30 and 31) fill only bits 0–9 of
                    // word 10.
                    byte bitsIndex = (byte) ((i % 3) * 5);
                    byte endBitsIndex = (byte) (bitsIndex + 4);
                    this.ScanData[i / 3] = this.ScanData[i / 3].SetBitsValue(endBitsIndex, bitsIndex, data[i]);
                }
            }
        }

        public byte[] GetSeniorValue()
        {
            // Inverse of SetSeniorValue: byte i is read from the same word and bit range it would
            // be written to.
            byte[] buffer = new byte[0x20];
            for (int i = 0; i < buffer.Length; i++)
            {
                byte bitsIndex = (byte) ((i % 3) * 5);
                byte endBitsIndex = (byte) (bitsIndex + 4);
                buffer[i] = (byte) UShortOperation.GetBitsValue(this.ScanData[i / 3], endBitsIndex, bitsIndex);
            }
            return buffer;
        }

        public byte[] GetSendValue()
        {
            // Words go out low byte first in groups taken in descending index order (2,1,0 / 5,4,3
            // / 8,7,6 / 10,9), with zero padding at bytes 6–7, 14–15, 22–25 and 30–31.
            byte[] buffer = new byte[] { 
                (byte) this.ScanData[2], (byte) (this.ScanData[2] >> 8), (byte) this.ScanData[1], (byte) (this.ScanData[1] >> 8), (byte) this.ScanData[0], (byte) (this.ScanData[0] >> 8), 0, 0, (byte) this.ScanData[5], (byte) (this.ScanData[5] >> 8), (byte) this.ScanData[4], (byte) (this.ScanData[4] >> 8), (byte) this.ScanData[3], (byte) (this.ScanData[3] >> 8), 0, 0, (byte) this.ScanData[8], (byte) (this.ScanData[8] >> 8), 
                (byte) this.ScanData[7], (byte) (this.ScanData[7] >> 8), (byte) this.ScanData[6], (byte) (this.ScanData[6] >> 8), 0, 0, 0, 0, (byte) this.ScanData[10], (byte) (this.ScanData[10] >> 8), (byte) this.ScanData[9], (byte) (this.ScanData[9] >> 8), 0, 0
             };
            return buffer;
        }

        public void SetReadValue(byte[] readValue)
        {
            // Reverses GetSendValue's layout; padding bytes are never read, and input other than
            // exactly 32 bytes is ignored.
            if ((readValue != null) && (readValue.Length == 0x20))
            {
                this.ScanData[2] = (ushort) (readValue[0] + (readValue[1] << 8));
                this.ScanData[1] = (ushort) (readValue[2] + (readValue[3] << 8));
                this.ScanData[0] = (ushort) (readValue[4] + (readValue[5] << 8));
                this.ScanData[5] = (ushort) (readValue[8] + (readValue[9] << 8));
                this.ScanData[4] = (ushort) (readValue[10] + (readValue[11] << 8));
                this.ScanData[3] = (ushort) (readValue[12] + (readValue[13] << 8));
                this.ScanData[8] = (ushort) (readValue[0x10] + (readValue[0x11] << 8));
                this.ScanData[7] = (ushort) (readValue[0x12] + (readValue[0x13] << 8));
                this.ScanData[6] = (ushort) (readValue[20] + (readValue[0x15] << 8));
                this.ScanData[10] = (ushort) (readValue[0x1a] + (readValue[0x1b] << 8));
                this.ScanData[9] = (ushort) (readValue[0x1c] + (readValue[0x1d] << 8));
            }
        }
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false and leaves the target unchanged.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5759BCustomExtendProperty))
            {
                return false;
            }
            ChipMBI5759BCustomExtendProperty property = (ChipMBI5759BCustomExtendProperty) obj;
            // Copies element values into the target's existing array rather than sharing the
            // reference, so later edits to either instance stay separate.
            Array.Copy(this.ScanData, property.ScanData, this.ScanData.Length);
            return true;
        }

        public override object Clone()
        {
            // A fresh instance is of the exact type CopyTo accepts, so this returns the copy and
            // never null.
            ChipMBI5759BCustomExtendProperty obj = new ChipMBI5759BCustomExtendProperty();
            if (this.CopyTo(obj))
            {
                return obj;
            }
            return null;
        }
    }
}
