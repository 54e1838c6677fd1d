/*
 * Holds a 16-word register image for one chip type and exposes named settings as bit fields packed
 * into particular words of RegisterArray. Every property reads or rewrites one word through
 * UShortOperation, so several settings share words 6 and 8 and a write to one must keep the
 * others. CopyTo and Clone move only RegisterArray to another instance, first widening a short
 * source array to 16 words.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using System;

    [Serializable]
    public class ChipICND2263ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Every property indexes this array directly, up to word 11, so it must hold at least that
        /// many entries. REG_LENGTH gives the same size of 16.
        /// </summary>
        public ushort[] RegisterArray = new ushort[0x10];
        public ushort[] RegisterArray1 = new ushort[0x10];
        public ushort[] RegisterArray2 = new ushort[0x10];
        public const int REG_LENGTH = 0x10;

        public ChipICND2263ExtendProperty()
        {
            base.ChipType = new ChipType(262);
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2263ExtendProperty))
            {
                return false;
            }
            ChipICND2263ExtendProperty property = (ChipICND2263ExtendProperty)obj;
            // Widens a short array to 16 words and keeps the old values at the front, so the copy
            // below always fills a full-size target.
            if (this.RegisterArray.Length < 0x10)
            {
                ushort[] destinationArray = this.RegisterArray;
                this.RegisterArray = new ushort[0x10];
                Array.Copy(destinationArray, this.RegisterArray, destinationArray.Length);
            }
            // Gives the target its own fresh 16-word array unless it already shares this
            // instance's array, so later edits to one do not show in the other.
            if ((property.RegisterArray == null) || !(property.RegisterArray == this.RegisterArray))
            {
                property.RegisterArray = new ushort[0x10];
            }
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, property.RegisterArray, this.RegisterArray.Length);
            }
            return true;
        }

        public override object Clone()
        {
            // Returns null instead of a partial copy if CopyTo fails.
            ChipICND2263ExtendProperty clone = new ChipICND2263ExtendProperty();
            if (this.CopyTo(clone))
            {
                return clone;
            }
            return null;
        }

        public bool Badpoint
        {
            get
            {
                // The setter stores 2 for true and 0 for false, and the getter reports true for
                // any nonzero field value.
                return (UShortOperation.GetBitsValue(this.RegisterArray[6], 1, 0) > 0);
            }
            set
            {
                this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 1, 0, value ? ((ushort)2) : ((ushort)0));
            }
        }

        public byte CrossCouplingToAdjust
        {
            get
            {
                byte num = (byte)UShortOperation.GetBitsValue(this.RegisterArray[11], 3, 0);
                // Values above 8 become 0 on both read and write, so the property only ever yields
                // 0 to 8.
                if (num > 8)
                {
                    num = 0;
                }
                return num;
            }
            set
            {
                if (value > 8)
                {
                    value = 0;
                }
                this.RegisterArray[11] = UShortOperation.SetBitsValue(this.RegisterArray[11], 3, 0, value);
            }
        }

        public bool EnableCouplingToAdjustEn
        {
            get
            {
                return (1 == UShortOperation.GetBitsValue(this.RegisterArray[8], 8, 8));
            }
            set
            {
                // Shares word 8 with SlowOpen. Each setter passes the current word to SetBitsValue
                // and stores the result, so the neighbouring field is carried along.
                this.RegisterArray[8] = UShortOperation.SetBitsValue(this.RegisterArray[8], 8, 8, value ? ((ushort)1) : ((ushort)0));
            }
        }

        public byte EnableCouplingToAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[7], 4, 0);
            }
            set
            {
                this.RegisterArray[7] = UShortOperation.SetBitsValue(this.RegisterArray[7], 4, 0, value);
            }
        }

        public int Gain
        {
            get
            {
                // The raw field maps to a gain of 0 to 127. Raw values 0x40 to 0x7F give raw minus
                // 64, raw values from 0xC0 give raw minus 128, and every other raw value reads as
                // 64.
                int bitsValue = UShortOperation.GetBitsValue(this.RegisterArray[5], 7, 0);
                if (bitsValue >= 0x40)
                {
                    if (bitsValue < 0x80)
                    {
                        return (bitsValue - 0x40);
                    }
                    if (bitsValue < 0xc0)
                    {
                        return 0x40;
                    }
                    return (bitsValue - 0x80);
                }
                return 0x40;
            }
            set
            {
                // Inverts the getter. For example, 10 is stored as 74 and reads back as 10, and
                // 100 is stored as 228 and reads back as 100. Any value of 128 or more is stored
                // as 255, which reads back as 127. A negative value such as -5 is stored as 59,
                // which reads back as 64.
                if (value < 0x40)
                {
                    value += 0x40;
                }
                else if ((value >= 0x40) && (value < 0x80))
                {
                    value += 0x80;
                }
                else
                {
                    value = 0xff;
                }
                this.RegisterArray[5] = UShortOperation.SetBitsValue(this.RegisterArray[5], 7, 0, (ushort)value);
            }
        }

        public byte KneeVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[9], 9, 8);
            }
            set
            {
                this.RegisterArray[9] = UShortOperation.SetBitsValue(this.RegisterArray[9], 9, 8, value);
            }
        }

        public byte LowGrayCompensateGrade
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[4], 2, 0);
            }
            set
            {
                this.RegisterArray[4] = UShortOperation.SetBitsValue(this.RegisterArray[4], 2, 0, value);
            }
        }

        public byte ShadowEliminationLevel
        {
            get
            {
                // The level is stored inverted against 31. For example, level 5 is held as 26, and
                // a raw 0 reads as level 31.
                return (byte)(0x1f - UShortOperation.GetBitsValue(this.RegisterArray[6], 11, 7));
            }
            set
            {
                this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 11, 7, (ushort)(0x1f - value));
            }
        }

        public bool SlowOpen
        {
            get
            {
                return (1 == UShortOperation.GetBitsValue(this.RegisterArray[8], 7, 7));
            }
            set
            {
                this.RegisterArray[8] = UShortOperation.SetBitsValue(this.RegisterArray[8], 7, 7, value ? ((ushort)1) : ((ushort)0));
            }
        }

        public byte TheFirstLineSlantsDarkCompensation
        {
            get
            {
                // Shares word 6 with Badpoint and ShadowEliminationLevel, each in its own bit
                // range.
                return (byte)UShortOperation.GetBitsValue(this.RegisterArray[6], 6, 2);
            }
            set
            {
                this.RegisterArray[6] = UShortOperation.SetBitsValue(this.RegisterArray[6], 6, 2, value);
            }
        }
    }
}
