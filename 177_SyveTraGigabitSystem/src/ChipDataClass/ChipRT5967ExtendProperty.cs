/*
 * Stores the five 16-bit register words of one RT5967 colour channel and exposes each chip setting
 * as a property over a bit range of one word, read and written through UShortOperation. All state
 * lives in RegisterArray, and several properties share a word, so each setter stores back the word
 * that SetBitsValue returns for its own range. Some properties translate between the raw field and
 * the value callers see, or clamp out-of-range input. Clone builds a new instance and fills it
 * through CopyTo, returning null if that copy fails.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipRT5967ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of register words per channel; CopyTo and the RGBV wrapper's byte packing loop
        /// over exactly this many words.
        /// </summary>
        public const int REG_LENGTH = 5;
        /// <summary>
        /// Public so the RGBV wrapper can pack and unpack the words directly; CopyTo pads a shorter
        /// array back to REG_LENGTH.
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ChipRT5967ExtendProperty()
        {
            // Same chip type code that ChipRT5967Info and the RGBV wrapper report.
            ChipType = new ChipType(0x0104);
        }

        public override object Clone()
        {
            ChipRT5967ExtendProperty property = new ChipRT5967ExtendProperty();
            // Callers must handle a null result, which stands for a failed copy.
            if (!CopyTo(property))
            {
                return null;
            }

            return property;
        }


        /// <summary>
        /// Returns false for null or for any object that is not this type; otherwise copies the
        /// register words and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipRT5967ExtendProperty))
            {
                return false;
            }

            ChipRT5967ExtendProperty property = obj as ChipRT5967ExtendProperty;

            // A source array shorter than REG_LENGTH is replaced on this object by a full-length
            // one, keeping its words and zero-filling the rest; for example, 3 words grow to 5
            // with words 3 and 4 set to 0.
            if (this.RegisterArray.Length < REG_LENGTH)
            {
                ushort[] tempArray = this.RegisterArray;
                this.RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(tempArray, this.RegisterArray, tempArray.Length);
            }

            // Unless the target already holds this very array, it gets a new zeroed array, so
            // afterwards the two objects do not share storage.
            if (property.RegisterArray == null ||
                property.RegisterArray != this.RegisterArray)
            {
                property.RegisterArray = new ushort[REG_LENGTH];
            }

            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, property.RegisterArray, this.RegisterArray.Length);
            }

            return true;
        }

        /// <summary>
        /// Word 1 layout used here: bit 0 BlankEnhance, bits 3..1 BlankingGrade, 7..4
        /// CompensationGrade, 10..8 CompensationMode, 11 LightBlockEn, 15..12 LightBlockGrade.
        /// </summary>
        public byte BlankingGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 3, 1);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 3, 1, value);
            }
        }
        public bool BlankEnhance
        {
            get
            {
                // Any non-zero field reads as true; the setter writes 1 or 0.
                return (UShortOperation.GetBitsValue(RegisterArray[1], 0, 0) > 0 ? true : false);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 0, 0,(ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Word 2 layout: bit 0 ScreenDarkEnergySave, bit 1 BestEnergySave, bits 2, 5 and 6
        /// BadPointMode, 4..3 OpenTestGrade, 8..7 ShortTestGrade, 10..9 MoveingGrade, 11
        /// DarkBlockEn, 15..12 DarkBlockGrade.
        /// </summary>
        public bool DarkBlockEn
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[2], 11, 11) > 0 ? true : false);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 11, 11, (ushort)(value ? 1 : 0));
            }
        }
        public byte DarkBlockGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 15, 12);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 15, 12, value);
            }
        }
        /// <summary>
        /// Word 3 layout: bits 5..0 CurrentGain, 10..6 EnergySaveGrade, 11 AutoEnergySave, 15..12
        /// PreliminarySolutionGrade.
        /// </summary>
        public byte PreliminarySolutionGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 15, 12);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 15, 12, value);
            }
        }
        public bool LightBlockEn
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[1], 11, 11) > 0 ? true : false);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 11, 11, (ushort)(value ? 1 : 0));
            }
        }
        public byte LightBlockGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 15, 12);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 15, 12, value);
            }
        }
        public byte DecouplingIntensity
        {
            get
            {
                // Word 4 bits 4..3 map to a 1-based level: raw 0 reads as 1, raw 1 as 2, and both
                // raw 2 and raw 3 read as 3.
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[4], 4, 3);
                if (value == 0)
                {
                    value = 1;
                }
                else if (value == 1)
                {
                    value = 2;
                }
                else
                {
                    value = 3;
                }

                return value;
            }
            set
            {
                // Inverse of the getter: 1 stores 0, 2 stores 1, and any other value stores 3, so
                // the setter never writes raw 2.
                if (value == 1)
                {
                    value = 0;
                }
                else if (value == 2)
                {
                    value = 1;
                }
                else
                {
                    value = 3;
                }

                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 4, 3, value);
            }
        }
        public byte CompensationMode
        {
            get
            {
                // Raw 7 in the 3-bit field reads as 5, and the setter stores 5 for any value above
                // 6, so 0..6 pass unchanged.
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[1], 10, 8);
                if (value > 6)
                {
                    value = 5;
                }

                return value;
            }
            set
            {
                if (value > 6)
                {
                    value = 5;
                }

                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 10, 8, value);
            }
        }
        public byte CompensationGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[1], 7, 4);
            }
            set
            {
                RegisterArray[1] = UShortOperation.SetBitsValue(RegisterArray[1], 7, 4, value);
            }
        }
        /// <summary>
        /// Word 0 bits used here are 1 (OptimizationGradient) and 7 (GrayCut); the RGBV wrapper
        /// uses bits 0, 3, 6..5 and 15..9 of the same word.
        /// </summary>
        public bool OptimizationGradient
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[0], 1, 1) > 0 ? true : false);
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }
        public byte GrayCut
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 7, 7);
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 7, 7, value);
            }
        }
        public byte LowGrayHighRef
        {
            get
            {
                // The 3-bit field in word 4 bits 2..0 is clamped to 4 on both read and write, so
                // raw 5..7 read as 4.
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[4], 2, 0);
                if (value > 4)
                {
                    value = 4;
                }
                return value;
            }
            set
            {
                if (value > 4)
                {
                    value = 4;
                }

                RegisterArray[4] = UShortOperation.SetBitsValue(RegisterArray[4], 2, 0, value);
            }
        }
        public bool AutoEnergySave
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[3], 11, 11) > 0 ? true : false);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 11, 11,(ushort)(value ? 1 : 0));
            }
        }
        public byte EnergySaveGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[3], 10, 6);
            }
            set
            {
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 10, 6, value);
            }
        }
        public bool ScreenDarkEnergySave
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[2], 0, 0) > 0 ? true : false);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 0, 0, (ushort)(value ? 1 : 0));
            }
        }
        public bool BestEnergySave
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegisterArray[2], 1, 1) > 0 ? true : false);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 1, 1, (ushort)(value ? 1 : 0));
            }
        }
        public byte OpenTestGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 4, 3);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 4, 3, value);
            }
        }
        public byte MoveingGrade
        {
            get
            {
                // Raw 3 in the 2-bit field reads as 2, and the setter clamps anything above 2 to
                // 2.
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[2], 10, 9);
                if (value > 2)
                {
                    value = 2;
                }

                return value;
            }
            set
            {
                if (value > 2)
                {
                    value = 2;
                }

                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 10, 9, value);
            }
        }
        public byte ShortTestGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[2], 8, 7);
            }
            set
            {
                RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 8, 7, value);
            }
        }
        public byte BadPointMode
        {
            get
            {
                // A mode is encoded across three separate bits of word 2: pattern bit2=1, bit5=0,
                // bit6=0 is mode 0; bit2=0, bit5=1, bit6=1 is mode 1; any other combination reads
                // as 2.
                byte bit2 = (byte)UShortOperation.GetBitsValue(RegisterArray[2], 2, 2);
                byte bit5 = (byte)UShortOperation.GetBitsValue(RegisterArray[2], 5, 5);
                byte bit6 = (byte)UShortOperation.GetBitsValue(RegisterArray[2], 6, 6);

                if ((bit2 == 1) && (bit5 == 0) && (bit6 == 0))
                {
                    return 0;
                }
                else if ((bit2 == 0) && (bit5 == 1) && (bit6 == 1))
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            set
            {
                // Any value other than 0 or 1 clears all three bits, which the getter reads back
                // as mode 2.
                if (value == 0)
                {
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 2, 2, 1);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 5, 0);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 6, 6, 0);
                }
                else if (value == 1)
                {
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 2, 2, 0);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 5, 1);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 6, 6, 1);
                }
                else
                {
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 2, 2, 0);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 5, 5, 0);
                    RegisterArray[2] = UShortOperation.SetBitsValue(RegisterArray[2], 6, 6, 0);
                }
            }
        }

        public byte CurrentGain
        {
            get
            {
                // The 6-bit field holds the gain plus an offset of 6, so raw 18 reads as 12. Raw
                // values below 6 wrap around in the byte cast; for example, raw 2 reads as 252.
                byte value = (byte)UShortOperation.GetBitsValue(RegisterArray[3], 5, 0);
                return (byte)(value - 6);
            }
            set
            {
                // Stores value + 6; with a 6-bit field the largest raw value is 63, which matches
                // the 58 gain steps (0..57) in the RGBV gain table.
                RegisterArray[3] = UShortOperation.SetBitsValue(RegisterArray[3], 5, 0, (ushort)(value + 6));
            }
        }
            
    }
}
