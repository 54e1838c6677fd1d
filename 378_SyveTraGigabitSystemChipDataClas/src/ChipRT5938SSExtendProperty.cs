/*
 * Holds the RT5938SS extended register state as one 16-bit word and exposes its bit fields as
 * typed properties. Each property reads or writes RegisterArray[0] through UShortOperation, so
 * setting one field leaves the other bits alone; the position pairs used (5–0, 8–6, 9, 11–10,
 * 13–12, 14, 15) span all sixteen bits without overlap. Clone builds a fresh instance, whose
 * constructor sets the chip type, and then fills its word through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;
using UShortOperation = SyveTra.GigabitSystem.ChipDataClass.UShortOperation;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipRT5938SSExtendProperty : ChipBaseExtendPropey
    {
        #region 数据存储

        public override bool IsUseNewModule
        {
            get { return true; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        /// <summary>
        /// Copies only RegisterArray, into the target's existing array and using the source length,
        /// so the target array must be at least as long; returns false for null or for an object of
        /// another type, and leaves other inherited state untouched.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipRT5938SSExtendProperty))
            {
                return false;
            }
            ChipRT5938SSExtendProperty properties = (ChipRT5938SSExtendProperty)obj;
            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, properties.RegisterArray, RegisterArray.Length);
            }
            return true;
        }
        /// <summary>
        /// Takes ChipType from the constructor and the register word from CopyTo; returns null only
        /// when CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipRT5938SSExtendProperty extendProperty = new ChipRT5938SSExtendProperty();
            if (CopyTo(extendProperty))
            {
                return extendProperty;
            }
            return null;
        }
        #endregion
        /// <summary>
        /// The single register word behind every property below; index 0 is the only element the
        /// accessors touch.
        /// </summary>
        public ushort[] RegisterArray = new ushort[1];

        public ChipRT5938SSExtendProperty()
        {
            this.ChipType = ChipType.Chip_RT5938SS;
        }

        public byte EliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 8, 6);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 8, 6, value);
            }
        }

        /// <summary>
        /// Single-bit flags read as true for any nonzero field value and are written as 1 or 0;
        /// SlowOpen and PowerSavingModeEn follow the same pattern.
        /// </summary>
        public Boolean EliminateEnable
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[0], 9, 9) > 0 ? true : false;
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 9, 9, value ? (ushort)1 : (ushort)0);
            }
        }
        public byte OpenCircuitLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 11, 10);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 11, 10, value);
            }
        }

        public byte ShortCircuitLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 13, 12);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 13, 12, value);
            }
        }

        public Boolean SlowOpen
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[0], 14, 14) > 0 ? true : false;
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 14, 14, value ? (ushort)1 : (ushort)0);
            }
        }

        public Boolean PowerSavingModeEn
        {
            get
            {
                return UShortOperation.GetBitsValue(RegisterArray[0], 15, 15) > 0 ? true : false;
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 15, 15, value ? (ushort)1 : (ushort)0);
            }
        }

        public ushort CurrentGain
        {
            get
            {
                // The byte cast cannot lose bits of a six-bit field, whose largest value is 63.
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 5, 0);
            }

            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 0, value);
            }
        }
    }
}
