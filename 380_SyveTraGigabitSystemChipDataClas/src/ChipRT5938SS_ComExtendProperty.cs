/*
 * Models one 16-bit configuration word of the RT5938SS chip, held in RegisterArray[0], and exposes
 * ranges of its bits as typed properties. Each getter reads its range with
 * UShortOperation.GetBitsValue, and each setter rewrites only its own range with SetBitsValue, so
 * a write leaves the other fields of the word as they were. CopyTo and Clone duplicate the word,
 * and the RGBV property class relies on them to copy its four colour channels.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Marked serializable but not exported; in the shown code it serves as the per-colour member
    /// type of ChipRT5938SS_ComRGBVExtendProperty.
    /// </summary>
    [Serializable]
	public class ChipRT5938SS_ComExtendProperty : ChipBaseExtendPropey
	{
        public ChipRT5938SS_ComExtendProperty()
        {
            // Reports the same common RT5938SS chip type that the info class and the RGBV class
            // use.
            this.ChipType = Common.ChipType.Chip_RT5938SS_Common;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns false for null or any other type without touching anything. Otherwise it copies
        /// the word element by element into the target's existing array, which must be at least as
        /// long as this one or Array.Copy throws. A null RegisterArray here copies nothing and
        /// still returns true.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipRT5938SS_ComExtendProperty))
            {
                return false;
            }
            ChipRT5938SS_ComExtendProperty property = (ChipRT5938SS_ComExtendProperty)obj;

            if (RegisterArray != null)
            {
                Array.Copy(RegisterArray, property.RegisterArray, RegisterArray.Length);
            }
            return true;
        }

        /// <summary>
        /// The new instance already has a one-element array from the field initializer, so CopyTo
        /// has room to write the word into it.
        /// </summary>
        public override object Clone()
        {
            ChipRT5938SS_ComExtendProperty clone = new ChipRT5938SS_ComExtendProperty();

            return (CopyTo(clone) ? clone : null);
        }

        /// <summary>
        /// The properties use only index 0, and the RGBV class packs exactly one word per colour,
        /// which matches this length of 1.
        /// </summary>
        public ushort[] RegisterArray = new ushort[1];
        
        public byte EliminationLevel
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 8, 6);
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(8, 6, value);
            }
        }

        /// <summary>
        /// The sense is inverted: a stored 0 reads as true and writing true stores 0, so a zeroed
        /// word reports blanking as enabled.
        /// </summary>
        public bool EliminateEnable
        {
            get
            {
                return ((byte)UShortOperation.GetBitsValue(RegisterArray[0], 9, 9) <= 0) ? true : false;
            }
            set
            {   //1消隐关闭0消隐使能  默认开启
                RegisterArray[0] = RegisterArray[0].SetBitsValue(9, 9, (ushort)((value == true) ? 0 : 1));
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
                RegisterArray[0] = RegisterArray[0].SetBitsValue(11, 10, value);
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
                RegisterArray[0] = RegisterArray[0].SetBitsValue(13, 12, value);
            }
        }

        /// <summary>
        /// Bit 14 here and bit 15 in SlowOpen use the direct sense, where 1 means true.
        /// </summary>
        public bool PowerSavingModeEn
        {
            get
            {
                return ((byte)UShortOperation.GetBitsValue(RegisterArray[0], 14, 14) <= 0) ? false : true;
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 14, (ushort)(value ? 1 : 0));
            }
        }

        public bool SlowOpen
        {
            get
            {
                return ((byte)UShortOperation.GetBitsValue(RegisterArray[0], 15, 15) <= 0) ? false : true;
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// The getter narrows the value to byte before returning it as ushort; the gain table's
        /// register values of 8 to 63 all fit in a byte.
        /// </summary>
        public ushort CurrentGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegisterArray[0], 5, 0);
            }
            set
            {
                RegisterArray[0] = UShortOperation.SetBitsValue(RegisterArray[0], 5, 0, value);
            }
        }
        
	}
}
