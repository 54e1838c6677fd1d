/*
 * Holds one color channel's copy of the MBI5261 driver registers as seven 16-bit words and exposes
 * named bit fields of words 0 to 4 as properties. Each getter extracts a bit range from RegValue
 * through UShortOperation, and each setter writes it back into the same word. All properties
 * therefore share that one array, and changing one field leaves the other bits of its word as they
 * were. CopyTo and Clone duplicate the whole array rather than individual fields.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipMBI5261ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit register words per channel; RegValue is sized from it, while CopyTo
        /// pads and reallocates with the literal 7.
        /// </summary>
        public const int REGLENTH = 7;

        /// <summary>
        /// Words 5 and 6 have no named property in this class and are only moved as whole words by
        /// CopyTo.
        /// </summary>
        public UInt16[] RegValue = new UInt16[REGLENTH];

        public ChipMBI5261ExtendProperty()
        {
            ChipType = ChipType.ChipTypeMBI5261;
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipMBI5261ExtendProperty))
            {
                return false;
            }
            ChipMBI5261ExtendProperty dstChip = (ChipMBI5261ExtendProperty)obj;

            // A shorter source array, e.g. length 5, is replaced by a seven-word array holding the
            // five old values followed by two zeros, so this instance changes too.
            if (this.RegValue.Length < 7)
            {
                UInt16[] tmp = this.RegValue;
                this.RegValue = new UInt16[7];
                Array.Copy(tmp, this.RegValue, tmp.Length);
            }
            // This is a reference test, so the destination gets a fresh seven-word array unless it
            // already holds this very array.
            if ((dstChip.RegValue == null) || (dstChip.RegValue != this.RegValue))
            {
                dstChip.RegValue = new UInt16[7];
            }

            if (this.RegValue != null)
            {
                System.Array.Copy(this.RegValue, dstChip.RegValue, this.RegValue.Length);
            }

            // The only false result is a destination that is not this type, including null.
            return true;
        }

        public override object Clone()
        {
            ChipMBI5261ExtendProperty copy = new ChipMBI5261ExtendProperty();
            // Clone returns null only if CopyTo reports failure.
            if (!this.CopyTo(copy))
            {
                return null;
            }

            return copy;
        }

        #region Color

        public bool LowGrayCrossGrainElimination
        {
            get
            {
                // Bit 14 of word 0 as a flag: true exactly when that bit is 1.
                return (UShortOperation.GetBitsValue(RegValue[0], 14, 14) == 1);
            }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 14, 14, (ushort)(value ? 1 : 0));
            }
        }

        public byte CurrentGain
        {
            // Six-bit field, bits 5 down to 0 of word 0, so values run 0 to 63; the RGBV class
            // maps these 64 values to gain steps.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[0], 5, 0); }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, value);
            }
        }

        #endregion

        #region Power
        public byte LowGrayAdvanceCompensationTwo
        {
            // Three-bit field at bits 13..11 of word 1, range 0 to 7.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[1], 13, 11); }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 13, 11, value);
            }
        }

        public byte LowGrayCompensation
        {
            // Bits 4..1 of word 1, four bits wide (0 to 15); bit 0 of the same word is DataReset.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[1], 4, 1); }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 4, 1, value);
            }
        }

        public bool DataReset
        {
            get { return (UShortOperation.GetBitsValue(RegValue[1], 0, 0) == 1); }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public byte DarkBlockCompensationOne
        {
            // Word 2 is split into three five-bit fields (14..10, 9..5, 4..0), each 0 to 31; bit
            // 15 belongs to none of them.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[2], 14, 10); }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 14, 10, value);
            }
        }

        public byte DarkBlockCompensationTwo
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[2], 9, 5); }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 9, 5, value);
            }
        }

        public byte DarkBlockCompensationThree
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0); }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, value);
            }
        }

        public byte TheFirstScanDarkCompensation
        {
            // Word 3 uses the same three five-bit layout as word 2.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 14, 10); }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 14, 10, value);
            }
        }

        public byte LowGrayAdvanceCompensationOne
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 9, 5); }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 9, 5, value);
            }
        }

        public byte LowGrayAdvanceCompensationThree
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0); }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value);
            }
        }

        public bool DynamicPlusAutoSavePower
        {
            // Bits 11 and 10 of word 4 are separate flags; bits 9 and 8 are not mapped by any
            // property here.
            get { return (UShortOperation.GetBitsValue(RegValue[4], 11, 11) == 1); }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 11, 11, (ushort)(value ? 1 : 0));
            }
        }

        public bool DynamicAutoSavePower
        {
            get { return (UShortOperation.GetBitsValue(RegValue[4], 10, 10) == 1); }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 10, 10, (ushort)(value ? 1 : 0));
            }
        }

        public byte OpenCircuitCheckVoltageLevel
        {
            // Bits 7..5 of word 4, three bits wide (0 to 7).
            get { return (byte)UShortOperation.GetBitsValue(RegValue[4], 7, 5); }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 5, value);
            }
        }

        public byte GhostShadowReomveLevel
        {
            // Five-bit field, bits 4..0 of word 4 (0 to 31).
            get { return (byte)UShortOperation.GetBitsValue(RegValue[4], 4, 0); }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 4, 0, value);
            }
        }
        #endregion

    }
}
