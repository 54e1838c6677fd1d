/*
 * Keeps one 16-bit register word for one LD1074 colour channel and exposes named bit fields over
 * it. Each property reads or rewrites its own slice of FirstRegValue through UShortOperation, so
 * the word is the object's whole state. CopyTo and Clone copy only that word, which carries every
 * field.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipLD1074ExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// Every property below is a view onto this word, so assigning it changes all of them at
        /// once. The RGBV class defaults it to 0xCC7F, whose low byte 0x7F gives Gain 127.
        /// </summary>
        public ushort FirstRegValue { get; set; } = 0;

        public ChipLD1074ExtendProperty()
        {
            this.ChipType = new ChipType(282);
        }

        /// <summary>
        /// Returns false for null or for any other type. Otherwise it copies FirstRegValue, which
        /// holds every field, and returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipLD1074ExtendProperty)) return false;

            ChipLD1074ExtendProperty target = (ChipLD1074ExtendProperty)obj;
            target.FirstRegValue = this.FirstRegValue;
            return true;
        }

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo. It returns null only if CopyTo
        /// reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipLD1074ExtendProperty newProperty = new ChipLD1074ExtendProperty();
            if (CopyTo(newProperty))
                return newProperty;
            return null;
        }

        public byte AlgorithmMode
        {
            get
            {
                // This single-bit slice reads back as 0 or 1 in a byte.
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 14, 14);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 14, 14, value);
            }
        }

        public byte DataSysMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 13, 13);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 13, 13, value);
            }
        }

        public byte NumCountMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 12, 12);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 12, 12, value);
            }
        }

        public bool TemperatureProtectMode
        {
            get
            {
                // true stands for a stored 1 and false for 0. The setter writes 1 or 0 in the same
                // way.
                return UShortOperation.GetBitsValue(FirstRegValue, 11, 11) == 1 ? true : false;
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 11, 11, (ushort)(value ? 1 : 0));
            }
        }

        public bool ErrorCheck
        {
            get
            {
                return UShortOperation.GetBitsValue(FirstRegValue, 10, 10) == 1 ? true : false;
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 10, 10, (ushort)(value ? 1 : 0));
            }
        }

        public byte ChooseChannelSpeed
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(FirstRegValue, 7, 7);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 7, 7, value);
            }
        }

        /// <summary>
        /// Gain is the widest field here, passed to UShortOperation as the range 6..0. It lines up
        /// with the 128-step current-gain table kept by the RGBV property.
        /// </summary>
        public int Gain
        {
            get
            {
                return UShortOperation.GetBitsValue(FirstRegValue, 6, 0);
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 6, 0, (ushort)value);
            }
        }
    }
}
