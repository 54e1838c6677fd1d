/*
 * Stores an MBI5756 chip's sixteen 16-bit register words in one array and exposes its settings as
 * bit fields packed into those words. Every property reads or writes its field straight through
 * the UShortOperation bit helpers on RegValue, so the array is the only state and the properties
 * are views over it. Some settings span two words. HighContrastCompensation changes its bit layout
 * based on a flag in word 1 and the LowAshUniformityImproved value, so those must be written
 * before it. CopyTo and Clone copy the words to another object, first padding a too-short source
 * array to sixteen words.
 */
using SyveTra.GigabitSystem.Common;
using System;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5756ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Word count that CopyTo pads older, shorter arrays up to. Words 5 and 13 to 15 have no
        /// property here but are still carried along by CopyTo.
        /// </summary>
        public const int REGLENTH = 16;
        public UInt16[] RegValue { get; set; } = new UInt16[REGLENTH];

        public ChipMBI5756ExtendProperty() : base()
        {
            ChipType = ChipType.MBI5756;
        }

        public override Boolean IsUseNewModule => true;

        public override byte ChipLibVersion => 0;
        /// <summary>
        /// Returns false without touching obj when it is not this type; otherwise returns true
        /// after the destination holds a copy of every word.
        /// </summary>
        public override Boolean CopyTo(Object obj)
        {
            if (!(obj is ChipMBI5756ExtendProperty))
                return false;
            ChipMBI5756ExtendProperty dst = (ChipMBI5756ExtendProperty)obj;
            // The padding replaces this instance's own array, so CopyTo changes its source. For
            // example, a 10-word array becomes 16 words: words 0 to 9 are kept and words 10 to 15
            // are zero.
            if (RegValue.Length < REGLENTH)
            {
                //对于老的数据，长度过小，需要复制所前面的值
                UInt16[] oldValue = RegValue;
                RegValue = new UInt16[REGLENTH];
                Array.Copy(oldValue, RegValue, oldValue.Length);
            }
            // The != test compares references, so a destination with its own array gets a new
            // array as long as the source's before the words are copied.
            if (dst.RegValue == null || dst.RegValue != RegValue)
                dst.RegValue = new UInt16[RegValue.Length];
            if (RegValue != null)
                Array.Copy(RegValue, dst.RegValue, RegValue.Length);
            return true;
        }

        /// <summary>
        /// Builds a fresh instance through the constructor, so ChipType is set, then fills it
        /// through CopyTo. That gives the clone its own word array rather than sharing this one.
        /// </summary>
        public override Object Clone()
        {
            ChipMBI5756ExtendProperty dst = new ChipMBI5756ExtendProperty();
            if (!this.CopyTo(dst))
                return null;
            return dst;
        }

        /// <summary>
        /// Two-bit value assembled from bit 15 of word 1 (high bit) and bit 15 of word 0 (low bit).
        /// The &amp; binds before the |, so only word 0's bit is masked. For example, word 1 bit 15
        /// = 1 and word 0 bit 15 = 0 give 2. The setter splits the value back the same way.
        /// </summary>
        public Byte LowAshUniformityImproved
        {
            get => (Byte)((UShortOperation.GetBitsValue(RegValue[1], 15, 15) << 1) | (UShortOperation.GetBitsValue(RegValue[0], 15, 15)) & 1);
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 15, 15, (UInt16)((value >> 1) & 0x01));
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 15, 15, (UInt16)(value & 0x01));
            }
        }

        /// <summary>
        /// When bit 13 of word 1 is clear, this is only the 7-bit field at bits 14..8 of word 6.
        /// When that bit is set, LowAshUniformityImproved 0, 1 or 2 selects a wider layout spread
        /// over words 6 and 7; a value of 3 falls back to the 7-bit field.
        /// </summary>
        public Int32 HighContrastCompensation
        {
            get
            {
                if (UShortOperation.GetBitsValue(RegValue[1], 13, 13) == 1)
                {
                    if (LowAshUniformityImproved == 0)
                    {
                        // Layout 0: word 6 bit 0 becomes value bit 9, bits 14..8 become bits 8..2,
                        // and bits 4..3 become bits 1..0.
                        return UShortOperation.GetBitsValue(RegValue[6], 0, 0) << 9 | UShortOperation.GetBitsValue(RegValue[6], 14, 8) << 2 | UShortOperation.GetBitsValue(RegValue[6], 4, 3);
                    }
                    else if (LowAshUniformityImproved == 1)
                    {
                        // Layout 1, for example: field 14..8 = 62, word 7 bit 6 = 1 and bits 4..3
                        // = 0 give 62<<3 | 1<<2 | 0 = 500.
                        return UShortOperation.GetBitsValue(RegValue[6], 14, 8) << 3 | UShortOperation.GetBitsValue(RegValue[7], 6, 6) << 2 | UShortOperation.GetBitsValue(RegValue[6], 4, 3);
                    }
                    else if (LowAshUniformityImproved == 2)
                    {
                        // Layout 2 narrows the word 6 field to bits 13..8 and takes value bits 3
                        // and 2 from word 7 bits 14 and 6.
                        return UShortOperation.GetBitsValue(RegValue[6], 13, 8) << 4 | UShortOperation.GetBitsValue(RegValue[7], 14, 14) << 3 | UShortOperation.GetBitsValue(RegValue[7], 6, 6) << 2 | UShortOperation.GetBitsValue(RegValue[6], 4, 3);
                    }
                }
                return UShortOperation.GetBitsValue(RegValue[6], 14, 8);
            }
            // The setter reads the same mode bits as the getter to choose where each slice goes.
            // Changing bit 13 of word 1 or LowAshUniformityImproved afterwards makes the stored
            // bits decode differently.
            set
            {
                if (UShortOperation.GetBitsValue(RegValue[1], 13, 13) == 1)
                {
                    if (LowAshUniformityImproved == 0)
                    {
                        // Each slice is the value shifted down to that field's position and cast
                        // to Byte, and the field range chooses which of its bits are stored.
                        RegValue[6] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[6], 0, 0, (Byte)(value >> 9)), 14, 8, (Byte)(value >> 2)), 4, 3, (Byte)value);
                        return;
                    }
                    else if (LowAshUniformityImproved == 1)
                    {
                        RegValue[6] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[6], 14, 8, (Byte)(value >> 3)), 4, 3, (Byte)value);
                        RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 6, 6, (Byte)(value >> 2));
                        return;
                    }
                    else if (LowAshUniformityImproved == 2)
                    {
                        RegValue[6] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[6], 13, 8, (Byte)(value >> 4)), 4, 3, (Byte)value);
                        RegValue[7] = UShortOperation.SetBitsValue(UShortOperation.SetBitsValue(RegValue[7], 14, 14, (Byte)(value >> 3)), 6, 6, (Byte)(value >> 2));
                        return;
                    }
                }
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 14, 8, (Byte)value);
            }
        }

        /// <summary>
        /// Occupies bits 5..0 of word 0, alongside the bit 15 that LowAshUniformityImproved uses.
        /// </summary>
        public Byte CurrentGain
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[0], 5, 0);
            set => RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, value);
        }

        /// <summary>
        /// Word 2 packs this enable flag at bit 15 above three 5-bit compensation fields at 14..10,
        /// 9..5 and 4..0.
        /// </summary>
        public Boolean DarkBlockCompensationEn
        {
            get => UShortOperation.GetBitsValue(RegValue[2], 15, 15) == 1;
            set => RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 15, 15, (UInt16)(value ? 1 : 0));
        }

        public Byte DarkBlockCompensation1
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[2], 14, 10);
            set => RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 14, 10, value);
        }

        public Byte DarkBlockCompensation2
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[2], 9, 5);
            set => RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 9, 5, value);
        }

        public Byte DarkBlockCompensation3
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0);
            set => RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, value);
        }

        /// <summary>
        /// Word 3 uses the same layout as word 2: an enable flag at bit 15 and three 5-bit fields.
        /// </summary>
        public Boolean ColorCompensationEn
        {
            get => UShortOperation.GetBitsValue(RegValue[3], 15, 15) == 1;
            set => RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 15, 15, (UInt16)(value ? 1 : 0));
        }

        public Byte Scan1stBrightnessCompensation
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[3], 14, 10);
            set => RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 14, 10, value);
        }

        public Byte LowGrayCompensation1
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[3], 9, 5);
            set => RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 9, 5, value);
        }

        public Byte LowGrayCompensation2
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0);
            set => RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value);
        }

        /// <summary>
        /// 亮暗格消除等级控制位
        /// </summary>
        public Byte CrosshatchEliminationLevel
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[4], 7, 5);
            set => RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 5, value);
        }

        /// <summary>
        /// 残影消除等级控制位
        /// </summary>
        public Byte DarknessEliminationLevel
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[4], 4, 0);
            set => RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 4, 0, value);
        }

        /// <summary>
        /// Bit 6 of word 6 lies between the 14..8 and 4..3 slices that HighContrastCompensation
        /// writes, so that property's setter leaves this flag alone.
        /// </summary>
        public Boolean DataReset
        {
            get => UShortOperation.GetBitsValue(RegValue[6], 6, 6) == 1;
            set => RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 6, 6, (UInt16)(value ? 1 : 0));
        }

        /// <summary>
        /// Two-bit value: word 7 bit 12 is the high bit and word 8 bit 13 is the low bit. For
        /// example, 3 sets both bits.
        /// </summary>
        public Byte LowGrayBrightnessCompensationMode
        {
            get => (Byte)(UShortOperation.GetBitsValue(RegValue[7], 12, 12) << 1 | UShortOperation.GetBitsValue(RegValue[8], 13, 13) & 1);
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 12, 12, (UInt16)((value >> 1) & 0x01));
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 13, 13, (UInt16)(value & 0x01));
            }
        }

        /// <summary>
        /// 补偿全面开启额外gclk设置
        /// </summary>
        public Byte ExtraGclkMode
        {
            // Word 7 bit 5, next to bit 6, which HighContrastCompensation uses in layouts 1 and 2.
            get => (Byte)UShortOperation.GetBitsValue(RegValue[7], 5, 5);
            set => RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 5, 5, value);
        }

        public Boolean LowGrayCompensation1En
        {
            get => UShortOperation.GetBitsValue(RegValue[8], 12, 12) == 1;
            set => RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 12, 12, (UInt16)(value ? 1 : 0));
        }

        public Boolean LowGrayCompensation2En
        {
            get => UShortOperation.GetBitsValue(RegValue[8], 7, 7) == 1;
            set => RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 7, 7, (UInt16)(value ? 1 : 0));
        }

        public Byte CompensationAbility
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[8], 4, 4);
            set => RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, value);
        }

        public Byte LowAshUniformityImprovedShadow
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[9], 15, 14);
            set => RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 15, 14, value);
        }

        /// <summary>
        /// Stored inverted in bits 11..10 of word 9. Writing 1 stores 2, and a stored 0 reads back
        /// as 3.
        /// </summary>
        public Byte LowAshUniformityImprovedStrength
        {
            get => (Byte)(3 - UShortOperation.GetBitsValue(RegValue[9], 11, 10));
            set => RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 11, 10, (byte)(3 - value));
        }

        /// <summary>
        /// Stored inverted in bits 7..6 of word 9, the same way as the strength setting.
        /// </summary>
        public Byte LowAshUniformityImprovedTransition
        {
            get => (Byte)(3 - UShortOperation.GetBitsValue(RegValue[9], 7, 6));
            set => RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 6, (byte)(3 - value));
        }

        public Byte AdvancedLowGrayBrightnessCompensationMode
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[10], 12, 10);
            set => RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 12, 10, value);
        }

        public Byte LowGrayBrightnessCompensation
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[11], 15, 10);
            set => RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 15, 10, value);
        }

        /// <summary>
        /// Word 12 holds a 6-bit field at 15..10 and two 5-bit fields at 9..5 and 4..0.
        /// </summary>
        public Byte AdvancedLowGrayBrightnessCompensation1
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[12], 15, 10);
            set => RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 15, 10, value);
        }

        public Byte AdvancedLowGrayBrightnessCompensation2
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[12], 9, 5);
            set => RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 9, 5, value);
        }

        public Byte AdvancedLowGrayBrightnessCompensation3
        {
            get => (Byte)UShortOperation.GetBitsValue(RegValue[12], 4, 0);
            set => RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 0, value);
        }

    }
}
