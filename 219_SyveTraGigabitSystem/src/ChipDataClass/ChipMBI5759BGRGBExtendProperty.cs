/*
 * Keeps a chip configuration as 27 16-bit registers, in three global groups and two groups each
 * for red, green and blue, and exposes named settings as bit fields within those registers.
 * SetSeniorValue and GetSeniorValue move all registers to and from a 54-byte little-endian block
 * in field declaration order, so any property change shows up in the next GetSeniorValue. Two
 * setters touch more than one register: DLLMode also drives control bits in two other registers,
 * and BlankingTime also writes LineTime's field. IsOpenDLLMode is the only setting kept outside
 * the registers. CopyTo copies the registers and then re-applies every property onto the target,
 * and Clone builds on it.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using Common;
    /// <summary>
    /// The register defaults below are what GetSeniorValue returns until a property setter or
    /// SetSeniorValue changes them.
    /// </summary>
    [Serializable]
    public class ChipMBI5759BGRGBExtendProperty : ChipBaseExtendPropey
    {
        public ushort Global1_Register1 = 0x4000;
        public ushort Global1_Register2 = 0x0003;
        public ushort Global1_Register3 = 0x2C03;
        public ushort Global2_Register1 = 0x001B;
        public ushort Global2_Register2 = 0x1000;
        public ushort Global2_Register3 = 0x7F88;
        public ushort Global3_Register1 = 0x0000;
        public ushort Global3_Register2 = 0x6449;
        public ushort Global3_Register3 = 0x0010;
        public ushort R1_Register1 = 0x4000;
        public ushort R1_Register2 = 0x0000;
        public ushort R1_Register3 = 0x0000;
        public ushort R2_Register1 = 0x03FF;
        public ushort R2_Register2 = 0x0C00;
        public ushort R2_Register3 = 0x4203;
        public ushort G1_Register1 = 0x4000;
        public ushort G1_Register2 = 0x0000;
        public ushort G1_Register3 = 0x0000;
        public ushort G2_Register1 = 0x03FF;
        public ushort G2_Register2 = 0x0C00;
        public ushort G2_Register3 = 0x4203;
        public ushort B1_Register1 = 0x4000;
        public ushort B1_Register2 = 0x0000;
        public ushort B1_Register3 = 0x0000;
        public ushort B2_Register1 = 0x03FF;
        public ushort B2_Register2 = 0x0C00;
        public ushort B2_Register3 = 0x4203;
        public void SetSeniorValue(byte[] data)
        {
            // Only an exactly 54-byte block (27 registers × 2 bytes) is accepted; null or any
            // other length leaves every register unchanged. Byte 2k is the low byte and byte 2k+1
            // the high byte of the k-th field, so bytes 0x12 and 0x13 form R1_Register1.
            if ((data != null) && (data.Length == 0x36))
            {
                this.Global1_Register1 = (ushort)(data[0] + (data[1] << 8));
                this.Global1_Register2 = (ushort)(data[2] + (data[3] << 8));
                this.Global1_Register3 = (ushort)(data[4] + (data[5] << 8));
                this.Global2_Register1 = (ushort)(data[6] + (data[7] << 8));
                this.Global2_Register2 = (ushort)(data[8] + (data[9] << 8));
                this.Global2_Register3 = (ushort)(data[10] + (data[11] << 8));
                this.Global3_Register1 = (ushort)(data[12] + (data[13] << 8));
                this.Global3_Register2 = (ushort)(data[14] + (data[15] << 8));
                this.Global3_Register3 = (ushort)(data[0x10] + (data[0x11] << 8));
                this.R1_Register1 = (ushort)(data[0x12] + (data[0x13] << 8));
                this.R1_Register2 = (ushort)(data[0x14] + (data[0x15] << 8));
                this.R1_Register3 = (ushort)(data[0x16] + (data[0x17] << 8));
                this.R2_Register1 = (ushort)(data[0x18] + (data[0x19] << 8));
                this.R2_Register2 = (ushort)(data[0x1a] + (data[0x1b] << 8));
                this.R2_Register3 = (ushort)(data[0x1c] + (data[0x1d] << 8));
                this.G1_Register1 = (ushort)(data[30] + (data[0x1f] << 8));
                this.G1_Register2 = (ushort)(data[0x20] + (data[0x21] << 8));
                this.G1_Register3 = (ushort)(data[0x22] + (data[0x23] << 8));
                this.G2_Register1 = (ushort)(data[0x24] + (data[0x25] << 8));
                this.G2_Register2 = (ushort)(data[0x26] + (data[0x27] << 8));
                this.G2_Register3 = (ushort)(data[40] + (data[0x29] << 8));
                this.B1_Register1 = (ushort)(data[0x2a] + (data[0x2b] << 8));
                this.B1_Register2 = (ushort)(data[0x2c] + (data[0x2d] << 8));
                this.B1_Register3 = (ushort)(data[0x2e] + (data[0x2f] << 8));
                this.B2_Register1 = (ushort)(data[0x30] + (data[0x31] << 8));
                this.B2_Register2 = (ushort)(data[50] + (data[0x33] << 8));
                this.B2_Register3 = (ushort)(data[0x34] + (data[0x35] << 8));
            }
        }

        public byte[] GetSeniorValue()
        {
            // Writes each register low byte first in the same order SetSeniorValue reads them, so
            // the two are exact inverses over the 54-byte block.
            return new byte[] { 
                (byte) this.Global1_Register1, (byte) (this.Global1_Register1 >> 8), (byte) this.Global1_Register2, (byte) (this.Global1_Register2 >> 8), (byte) this.Global1_Register3, (byte) (this.Global1_Register3 >> 8), (byte) this.Global2_Register1, (byte) (this.Global2_Register1 >> 8), (byte) this.Global2_Register2, (byte) (this.Global2_Register2 >> 8), (byte) this.Global2_Register3, (byte) (this.Global2_Register3 >> 8), (byte) this.Global3_Register1, (byte) (this.Global3_Register1 >> 8), (byte) this.Global3_Register2, (byte) (this.Global3_Register2 >> 8), (byte) this.Global3_Register3, 
                (byte) (this.Global3_Register3 >> 8), (byte) this.R1_Register1, (byte) (this.R1_Register1 >> 8), (byte) this.R1_Register2, (byte) (this.R1_Register2 >> 8), (byte) this.R1_Register3, (byte) (this.R1_Register3 >> 8), (byte) this.R2_Register1, (byte) (this.R2_Register1 >> 8), (byte) this.R2_Register2, (byte) (this.R2_Register2 >> 8), (byte) this.R2_Register3, (byte) (this.R2_Register3 >> 8), (byte) this.G1_Register1, (byte) (this.G1_Register1 >> 8), (byte) this.G1_Register2, (byte) (this.G1_Register2 >> 8), 
                (byte) this.G1_Register3, (byte) (this.G1_Register3 >> 8), (byte) this.G2_Register1, (byte) (this.G2_Register1 >> 8), (byte) this.G2_Register2, (byte) (this.G2_Register2 >> 8), (byte) this.G2_Register3, (byte) (this.G2_Register3 >> 8), (byte) this.B1_Register1, (byte) (this.B1_Register1 >> 8), (byte) this.B1_Register2, (byte) (this.B1_Register2 >> 8), (byte) this.B1_Register3, (byte) (this.B1_Register3 >> 8), (byte) this.B2_Register1, (byte) (this.B2_Register1 >> 8), (byte) this.B2_Register2, 
                (byte) (this.B2_Register2 >> 8), (byte) this.B2_Register3, (byte) (this.B2_Register3 >> 8)
             };
        }

        /// <summary>
        /// Two-bit mode stored in bits 12–13 of Global1_Register3.
        /// </summary>
        public byte DLLMode
        {
            get
            {
                return (byte) UShortOperation.GetBitsValue(this.Global1_Register3, 13, 12);
            }
            set
            {
                this.Global1_Register3 = this.Global1_Register3.SetBitsValue(13, 12, value);
                // Mode 0 sets bit 15 of Global2_Register3 and bit 10 of Global3_Register2 to 1,
                // and any other mode clears both. These two bits therefore follow the mode and are
                // overwritten whenever it is set.
                if (value == 0)
                {
                    this.Global2_Register3 = this.Global2_Register3.SetBitsValue(15, 15, 1);
                    this.Global3_Register2 = this.Global3_Register2.SetBitsValue(10, 10, 1);
                }
                else
                {
                    this.Global2_Register3 = this.Global2_Register3.SetBitsValue(15, 15, 0);
                    this.Global3_Register2 = this.Global3_Register2.SetBitsValue(10, 10, 0);
                }
            }
        }

        /// <summary>
        /// Not stored in any register, so it never appears in the senior block; only CopyTo carries
        /// it to another instance.
        /// </summary>
        public bool IsOpenDLLMode
        {
            get
            {
                return this.isOpenDLLMode;
            }
            set
            {
                this.isOpenDLLMode = value;
            }
        }

        public byte N
        {
            get
            {
                // Read from bits 2–4 of Global3_Register2. A three-bit field could hold up to 7,
                // but any value above 4 is reported as 4.
                byte num = (byte) UShortOperation.GetBitsValue(this.Global3_Register2, 4, 2);
                int clampedValue = (num <= 4) ? num : 4;
                return (byte) clampedValue;
            }
            set
            {
                // Writes are clamped the same way, so setting 6 stores 4.
                if (value > 4)
                {
                    value = 4;
                }
                this.Global3_Register2 = this.Global3_Register2.SetBitsValue(4, 2, value);
            }
        }

        public bool BadPiont
        {
            get
            {
                // Bit 13 of Global1_Register1; a set bit reads as true.
                return (UShortOperation.GetBitsValue(this.Global1_Register1, 13, 13) > 0);
            }
            set
            {
                this.Global1_Register1 = this.Global1_Register1.SetBitsValue(13, 13, (ushort)(value ? 1 : 0));
            }
        }

        public int BlankingTime
        {
            get
            {
                // Ten-bit field in bits 0–9 of Global1_Register2, reported as at least 3.
                return ((UShortOperation.GetBitsValue(this.Global1_Register2, 9, 0) < 3) ? 3 : UShortOperation.GetBitsValue(this.Global1_Register2, 9, 0));
            }
            set
            {
                // The minimum of 3 is enforced on writes as well.
                if (value < 3)
                {
                    value = 3;
                }
                this.Global1_Register2 = this.Global1_Register2.SetBitsValue(9, 0, (ushort)value);
                // Also writes half the value, rounded down, into bits 0–9 of Global2_Register2,
                // which is LineTime's field. Setting 100 stores 100 here and makes LineTime read
                // 50, and setting 3 stores 1 there, which LineTime reports as 3. Set LineTime
                // after BlankingTime to keep a different line time.
                this.Global2_Register2 = this.Global2_Register2.SetBitsValue(9, 0, (ushort)(value / 2));
            }
        }

        public int LineTime
        {
            get
            {
                // Shares bits 0–9 of Global2_Register2 with the BlankingTime setter; stored values
                // below 3 read as 3.
                return ((UShortOperation.GetBitsValue(this.Global2_Register2, 9, 0) < 3) ? 3 : UShortOperation.GetBitsValue(this.Global2_Register2, 9, 0));
            }
            set
            {
                // Values below 3 are written as 3.
                this.Global2_Register2 = this.Global2_Register2.SetBitsValue(9, 0, (ushort)((value < 3) ? 3 : value));
            }
        }

        public int GradientTime
        {
            get
            {
                // Bits 0–9 of Global1_Register3, which shares its register with DLLMode in bits
                // 12–13; both reads and writes are held at a minimum of 3.
                return ((UShortOperation.GetBitsValue(this.Global1_Register3, 9, 0) < 3) ? 3 : UShortOperation.GetBitsValue(this.Global1_Register3, 9, 0));
            }
            set
            {
                this.Global1_Register3 = this.Global1_Register3.SetBitsValue(9, 0, (ushort)((value < 3) ? 3 : value));
            }
        }

        public byte RLowGrayCompsentionOne
        {
            get
            {
                // Six-bit value in bits 0–5 of R1_Register1, so the range is 0–63; the green and
                // blue versions below use the same bits in G1_Register1 and B1_Register1.
                return (byte) UShortOperation.GetBitsValue(this.R1_Register1, 5, 0);
            }
            set
            {
                this.R1_Register1 = this.R1_Register1.SetBitsValue(5, 0, value);
            }
        }

        public byte GLowGrayCompsentionOne
        {
            get
            {
                return (byte) UShortOperation.GetBitsValue(this.G1_Register1, 5, 0);
            }
            set
            {
                this.G1_Register1 = this.G1_Register1.SetBitsValue(5, 0, value);
            }
        }

        public byte BLowGrayCompsentionOne
        {
            get
            {
                return (byte) UShortOperation.GetBitsValue(this.B1_Register1, 5, 0);
            }
            set
            {
                this.B1_Register1 = this.B1_Register1.SetBitsValue(5, 0, value);
            }
        }

        public byte RLowGrayCompsentionTwo
        {
            get
            {
                // Stored minus one in bits 6–7, so the two-bit field 0–3 is presented as 1–4; for
                // example, setting 4 stores 3. Green and blue follow the same scheme.
                return (byte) (UShortOperation.GetBitsValue(this.R1_Register1, 7, 6) + 1);
            }
            set
            {
                this.R1_Register1 = this.R1_Register1.SetBitsValue(7, 6, (byte)(value - 1));
            }
        }

        public byte GLowGrayCompsentionTwo
        {
            get
            {
                return (byte) (UShortOperation.GetBitsValue(this.G1_Register1, 7, 6) + 1);
            }
            set
            {
                this.G1_Register1 = this.G1_Register1.SetBitsValue(7, 6, (byte)(value - 1));
            }
        }

        public byte BLowGrayCompsentionTwo
        {
            get
            {
                return (byte) (UShortOperation.GetBitsValue(this.B1_Register1, 7, 6) + 1);
            }
            set
            {
                this.B1_Register1 = this.B1_Register1.SetBitsValue(7, 6, (byte)(value - 1));
            }
        }

        public byte RAdvancedLowGrayCompsention
        {
            get
            {
                // Bits 12–13 of R1_Register1, also offset by one so that field values 0–3 are
                // shown as 1–4; they sit alongside the low-gray fields in bits 0–7 of the same
                // register.
                return (byte) (UShortOperation.GetBitsValue(this.R1_Register1, 13, 12) + 1);
            }
            set
            {
                this.R1_Register1 = this.R1_Register1.SetBitsValue(13, 12, (byte)(value - 1));
            }
        }

        public byte GAdvancedLowGrayCompsention
        {
            get
            {
                return (byte) (UShortOperation.GetBitsValue(this.G1_Register1, 13, 12) + 1);
            }
            set
            {
                this.G1_Register1 = this.G1_Register1.SetBitsValue(13, 12, (byte)(value - 1));
            }
        }

        public byte BAdvancedLowGrayCompsention
        {
            get
            {
                return (byte) (UShortOperation.GetBitsValue(this.B1_Register1, 13, 12) + 1);
            }
            set
            {
                this.B1_Register1 = this.B1_Register1.SetBitsValue(13, 12, (byte)(value - 1));
            }
        }

        public byte RedGain
        {
            get
            {
                // Seven-bit gain in bits 2–8 of R2_Register1, range 0–127; green and blue use
                // G2_Register1 and B2_Register1 the same way.
                return (byte) UShortOperation.GetBitsValue(this.R2_Register1, 8, 2);
            }
            set
            {
                this.R2_Register1 = this.R2_Register1.SetBitsValue(8, 2, value);
            }
        }

        public byte GreenGain
        {
            get
            {
                return (byte) UShortOperation.GetBitsValue(this.G2_Register1, 8, 2);
            }
            set
            {
                this.G2_Register1 = this.G2_Register1.SetBitsValue(8, 2, value);
            }
        }

        public byte BlueGain
        {
            get
            {
                return (byte) UShortOperation.GetBitsValue(this.B2_Register1, 8, 2);
            }
            set
            {
                this.B2_Register1 = this.B2_Register1.SetBitsValue(8, 2, value);
            }
        }
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false and leaves the target unchanged.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5759BGRGBExtendProperty))
            {
                return false;
            }
            ChipMBI5759BGRGBExtendProperty property = (ChipMBI5759BGRGBExtendProperty) obj;
            // The raw registers are copied first, so bits that no property covers carry over as
            // well.
            property.Global1_Register1 = this.Global1_Register1;
            property.Global1_Register2 = this.Global1_Register2;
            property.Global1_Register3 = this.Global1_Register3;
            property.Global2_Register1 = this.Global2_Register1;
            property.Global2_Register2 = this.Global2_Register2;
            property.Global2_Register3 = this.Global2_Register3;
            property.Global3_Register1 = this.Global3_Register1;
            property.Global3_Register2 = this.Global3_Register2;
            property.Global3_Register3 = this.Global3_Register3;
            property.R1_Register1 = this.R1_Register1;
            property.R1_Register2 = this.R1_Register2;
            property.R1_Register3 = this.R1_Register3;
            property.R2_Register1 = this.R2_Register1;
            property.R2_Register2 = this.R2_Register2;
            property.R2_Register3 = this.R2_Register3;
            property.G1_Register1 = this.G1_Register1;
            property.G1_Register2 = this.G1_Register2;
            property.G1_Register3 = this.G1_Register3;
            property.G2_Register1 = this.G2_Register1;
            property.G2_Register2 = this.G2_Register2;
            property.G2_Register3 = this.G2_Register3;
            property.B1_Register1 = this.B1_Register1;
            property.B1_Register2 = this.B1_Register2;
            property.B1_Register3 = this.B1_Register3;
            property.B2_Register1 = this.B2_Register1;
            property.B2_Register2 = this.B2_Register2;
            property.B2_Register3 = this.B2_Register3;
            // The property assignments then write the same bit fields again through their setters,
            // which re-apply their clamps and linked writes. For example, DLLMode resets the two
            // control bits from the source's mode. LineTime comes after BlankingTime, so the line
            // time written by the BlankingTime setter is replaced by the source's value.
            property.RLowGrayCompsentionOne = this.RLowGrayCompsentionOne;
            property.GLowGrayCompsentionOne = this.GLowGrayCompsentionOne;
            property.BLowGrayCompsentionOne = this.BLowGrayCompsentionOne;
            property.RLowGrayCompsentionTwo = this.RLowGrayCompsentionTwo;
            property.GLowGrayCompsentionTwo = this.GLowGrayCompsentionTwo;
            property.BLowGrayCompsentionTwo = this.BLowGrayCompsentionTwo;
            property.RAdvancedLowGrayCompsention = this.RAdvancedLowGrayCompsention;
            property.GAdvancedLowGrayCompsention = this.GAdvancedLowGrayCompsention;
            property.BAdvancedLowGrayCompsention = this.BAdvancedLowGrayCompsention;
            property.BadPiont = this.BadPiont;
            property.N = this.N;
            property.DLLMode = this.DLLMode;
            // Copies the one setting that lives outside the registers.
            property.IsOpenDLLMode = this.IsOpenDLLMode;
            property.BlankingTime = this.BlankingTime;
            property.GradientTime = this.GradientTime;
            property.LineTime = this.LineTime;
            property.RedGain = this.RedGain;
            property.GreenGain = this.GreenGain;
            property.BlueGain = this.BlueGain;
            return true;
        }

        public override object Clone()
        {
            ChipMBI5759BGRGBExtendProperty obj = new ChipMBI5759BGRGBExtendProperty();
            // A new instance always passes CopyTo's type check, so Clone returns a full copy,
            // including IsOpenDLLMode.
            if (this.CopyTo(obj))
            {
                return obj;
            }
            return null;
        }
        /// <summary>
        /// Backing store for IsOpenDLLMode; it starts false in every new instance.
        /// </summary>
        private bool isOpenDLLMode = false;
    }
}
