/*
 * Holds an ICN2270 chip's register image as 238 16-bit values and exposes named settings, each
 * reading or writing a bit range inside one or more of those registers through the GetBitsValue
 * and SetBitsValue helpers, which take the high and low bit positions. Red, green and blue
 * variants of a setting sit at fixed offsets: 16 registers apart in the lower block (for example
 * 23, 39, 55) and 20 apart in the upper block (160, 180, 200). Many registers are shared by
 * several properties in different bit ranges, and some properties depend on others: LowGrayLev
 * selects the register used by LowGrayLevR/G/B, FirstLineDarkCompensationMode picks the register
 * for the compensation values, and IntervalOptimization is stored relative to the Agent field.
 * CopyTo and Clone duplicate FirstRegValue and the register contents into another instance.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND2270ExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// Register count; CopyTo grows a shorter RegisterArray to this length and gives the target
        /// a fresh array of this length.
        /// </summary>
        public const int REG_LENGTH = 238;

        /// <summary>
        /// Copied by CopyTo along with the register contents.
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// Accessors index this array directly, up to index 226, so an array shorter than that
        /// makes them throw IndexOutOfRangeException.
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        public ushort[] FirstRegArray = new ushort[8];

        /// <summary>
        /// Tags the instance with the ICN2270 chip type on the base class; Clone relies on this
        /// constructor to build its blank target.
        /// </summary>
        public ChipICND2270ExtendProperty()
        {
            base.ChipType = new Common.ChipType(ChipTypeEnum.ICN2270);
        }

        /// <summary>
        /// Copies FirstRegValue and the register contents into another instance of this class,
        /// returning false for null or any other type; a short source array is padded first, so
        /// this instance can be modified by the call.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND2270ExtendProperty))
            {
                return false;
            }
            ChipICND2270ExtendProperty property = (ChipICND2270ExtendProperty)obj;
            // Pads a short array: a 200-entry array becomes 238 entries with indices 200–237 zero,
            // keeping later accessors and the copy below in range.
            if (RegisterArray.Length < REG_LENGTH)
            {
                ushort[] temp_register = RegisterArray;
                RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(temp_register, RegisterArray, temp_register.Length);
            }

            // A distinct target array is replaced rather than reused, so later edits to the target
            // don't reach this instance; if both already reference the same array it is kept and
            // the copy writes onto itself.
            if (property.RegisterArray == null || property.RegisterArray != this.RegisterArray)
                property.RegisterArray = new ushort[REG_LENGTH];
            property.FirstRegValue = this.FirstRegValue;

            if (this.RegisterArray != null)
                Array.Copy(this.RegisterArray, property.RegisterArray, this.RegisterArray.Length);

            return true;
        }
        /// <summary>
        /// Builds a fresh instance through the constructor and fills it via CopyTo; returns null if
        /// CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipICND2270ExtendProperty property = new ChipICND2270ExtendProperty();
            if (this.CopyTo(property))
            {
                return property;
            }
            return null;
        }
        /// <summary>
        /// Bits 7..5 of register 0, which also holds ScanNumIC1 (4..0) and the Agent field (14..8).
        /// </summary>
        public byte LowGrayHomogeneity
        {
            get { return (byte)RegisterArray[0].GetBitsValue(7, 5); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(7, 5, value); }
        }
        /// <summary>
        /// Bits 12..8 of register 23; the G and B versions use the same bits 16 registers further
        /// on (39, 55).
        /// </summary>
        public byte BlankingLevR
        {
            get { return (byte)RegisterArray[23].GetBitsValue(12, 8); }
            set { RegisterArray[23] = RegisterArray[23].SetBitsValue(12, 8, value); }
        }
        public byte BlankingLevG
        {
            get { return (byte)RegisterArray[39].GetBitsValue(12, 8); }
            set { RegisterArray[39] = RegisterArray[39].SetBitsValue(12, 8, value); }
        }
        public byte BlankingLevB
        {
            get { return (byte)RegisterArray[55].GetBitsValue(12, 8); }
            set { RegisterArray[55] = RegisterArray[55].SetBitsValue(12, 8, value); }
        }

        /// <summary>
        /// Bits 6..0 of registers 28, 44 and 60 for R, G and B.
        /// </summary>
        public byte BlankingLev2R
        {
            get { return (byte)RegisterArray[28].GetBitsValue(6, 0); }
            set { RegisterArray[28] = RegisterArray[28].SetBitsValue(6, 0, value); }
        }

        public byte BlankingLev2G
        {
            get { return (byte)RegisterArray[44].GetBitsValue(6, 0); }
            set { RegisterArray[44] = RegisterArray[44].SetBitsValue(6, 0, value); }
        }

        public byte BlankingLev2B
        {
            get { return (byte)RegisterArray[60].GetBitsValue(6, 0); }
            set { RegisterArray[60] = RegisterArray[60].SetBitsValue(6, 0, value); }
        }

        public byte LowGrayWideR
        {
            get { return (byte)RegisterArray[25].GetBitsValue(6, 0); }
            // Writes the same value into bits 6..0 and 14..8 of register 25 so both halves stay
            // equal, e.g. 0x15 lands in both fields; the getter reads only the low half.
            set
            {
                RegisterArray[25] = RegisterArray[25].SetBitsValue(6, 0, value);
                RegisterArray[25] = RegisterArray[25].SetBitsValue(14, 8, value);
            }
        }

        public byte LowGrayWideG
        {
            get { return (byte)RegisterArray[41].GetBitsValue(6, 0); }
            set
            {
                RegisterArray[41] = RegisterArray[41].SetBitsValue(6, 0, value);
                RegisterArray[41] = RegisterArray[41].SetBitsValue(14, 8, value);
            }
        }

        public byte LowGrayWideB
        {
            get { return (byte)RegisterArray[57].GetBitsValue(6, 0); }
            set
            {
                RegisterArray[57] = RegisterArray[57].SetBitsValue(6, 0, value);
                RegisterArray[57] = RegisterArray[57].SetBitsValue(14, 8, value);
            }
        }

        /// <summary>
        /// Bits 13..8 of register 161; bits 5..0 of that register hold FirstLineDarkCompensationR
        /// when the mode is 2. G and B use 181 and 201 the same way.
        /// </summary>
        public byte LowGrayOptimizeR
        {
            get { return (byte)RegisterArray[161].GetBitsValue(13, 8); }
            set { RegisterArray[161] = RegisterArray[161].SetBitsValue(13, 8, value); }
        }

        public byte LowGrayOptimizeG
        {
            get { return (byte)RegisterArray[181].GetBitsValue(13, 8); }
            set { RegisterArray[181] = RegisterArray[181].SetBitsValue(13, 8, value); }
        }

        public byte LowGrayOptimizeB
        {
            get { return (byte)RegisterArray[201].GetBitsValue(13, 8); }
            set { RegisterArray[201] = RegisterArray[201].SetBitsValue(13, 8, value); }
        }

        /// <summary>
        /// Bits 14..11 of register 141, so 0..15; selects which register and which half
        /// LowGrayLevR/G/B address.
        /// </summary>
        public byte LowGrayLev
        {
            get { return (byte)RegisterArray[141].GetBitsValue(14, 11); }
            set { RegisterArray[141] = RegisterArray[141].SetBitsValue(14, 11, value); }
        }

        /// <summary>
        /// Two levels share each register: l = ceil(LowGrayLev / 2), an even level uses bits 5..0
        /// and an odd level bits 13..8 of register 171 + l. Level 3 gives l = 2 and the high half
        /// of 173, level 4 gives l = 2 and the low half of 173, level 0 the low half of 171, level
        /// 15 the high half of 179.
        /// </summary>
        public byte LowGrayLevR
        {
            get
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    return (byte)RegisterArray[171 + l].GetBitsValue(5, 0);
                }
                return (byte)RegisterArray[171 + l].GetBitsValue(13, 8);
            }
            set
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    RegisterArray[171 + l] = RegisterArray[171 + l].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[171 + l] = RegisterArray[171 + l].SetBitsValue(13, 8, value);
                }
            }
        }
        /// <summary>
        /// Same mapping as LowGrayLevR with base 191, covering registers 191–199; set LowGrayLev
        /// first, since both getter and setter recompute the slot from its current value.
        /// </summary>
        public byte LowGrayLevG
        {
            get
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    return (byte)RegisterArray[191 + l].GetBitsValue(5, 0);
                }
                return (byte)RegisterArray[191 + l].GetBitsValue(13, 8);
            }
            set
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    RegisterArray[191 + l] = RegisterArray[191 + l].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[191 + l] = RegisterArray[191 + l].SetBitsValue(13, 8, value);
                }
            }
        }
        /// <summary>
        /// Same mapping with base 211, covering registers 211–219.
        /// </summary>
        public byte LowGrayLevB
        {
            get
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    return (byte)RegisterArray[211 + l].GetBitsValue(5, 0);
                }
                return (byte)RegisterArray[211 + l].GetBitsValue(13, 8);
            }
            set
            {
                byte l = (byte)Math.Ceiling(LowGrayLev / 2f);
                if (LowGrayLev == l * 2)
                {
                    RegisterArray[211 + l] = RegisterArray[211 + l].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[211 + l] = RegisterArray[211 + l].SetBitsValue(13, 8, value);
                }
            }
        }

        /// <summary>
        /// Bit 15 of register 226 exposed as 1 or 2 (stored value plus one); the setter subtracts
        /// one, so callers pass 1 or 2.
        /// </summary>
        public byte FirstLineDarkCompensationMode
        {
            get { return (byte)(RegisterArray[226].GetBitsValue(15, 15) + 1); }
            set { RegisterArray[226] = RegisterArray[226].SetBitsValue(15, 15, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Mode 1 uses bits 13..8 of register 160, any other mode bits 5..0 of register 161, whose
        /// high bits hold LowGrayOptimizeR. The mode is read on every access, so set the mode
        /// before writing these values or they land in the other register.
        /// </summary>
        public byte FirstLineDarkCompensationR
        {
            get { if (FirstLineDarkCompensationMode == 1) { return (byte)RegisterArray[160].GetBitsValue(13, 8); } else { return (byte)RegisterArray[161].GetBitsValue(5, 0); } }
            set { if (FirstLineDarkCompensationMode == 1) { RegisterArray[160] = RegisterArray[160].SetBitsValue(13, 8, value); } else RegisterArray[161] = RegisterArray[161].SetBitsValue(5, 0, value); }
        }

        public byte FirstLineDarkCompensationG
        {
            // Same mode switch over registers 180 and 181.
            get { if (FirstLineDarkCompensationMode == 1) { return (byte)RegisterArray[180].GetBitsValue(13, 8); } else { return (byte)RegisterArray[181].GetBitsValue(5, 0); } }
            set { if (FirstLineDarkCompensationMode == 1) { RegisterArray[180] = RegisterArray[180].SetBitsValue(13, 8, value); } else RegisterArray[181] = RegisterArray[181].SetBitsValue(5, 0, value); }
        }

        public byte FirstLineDarkCompensationB
        {
            // Same mode switch over registers 200 and 201.
            get { if (FirstLineDarkCompensationMode == 1) { return (byte)RegisterArray[200].GetBitsValue(13, 8); } else { return (byte)RegisterArray[201].GetBitsValue(5, 0); } }
            set { if (FirstLineDarkCompensationMode == 1) { RegisterArray[200] = RegisterArray[200].SetBitsValue(13, 8, value); } else RegisterArray[201] = RegisterArray[201].SetBitsValue(5, 0, value); }
        }

        /// <summary>
        /// Bits 13..9 of register 20; bits 4..0 of the same register hold
        /// CouplingOptimizationTimeR. G and B use registers 36 and 52.
        /// </summary>
        public byte FirstLineDarkCompensationTimeR
        {
            get { return (byte)RegisterArray[20].GetBitsValue(13, 9); }
            set { RegisterArray[20] = RegisterArray[20].SetBitsValue(13, 9, value); }
        }

        public byte FirstLineDarkCompensationTimeG
        {
            get { return (byte)RegisterArray[36].GetBitsValue(13, 9); }
            set { RegisterArray[36] = RegisterArray[36].SetBitsValue(13, 9, value); }
        }

        public byte FirstLineDarkCompensationTimeB
        {
            get { return (byte)RegisterArray[52].GetBitsValue(13, 9); }
            set { RegisterArray[52] = RegisterArray[52].SetBitsValue(13, 9, value); }
        }

        /// <summary>
        /// Read-only: bits 12..0 of register 1 plus 8, narrowed to a byte; a field value of 10
        /// reads as 18.
        /// </summary>
        public byte CouplingOptimizationMAX
        {
            get { return (byte)((RegisterArray[1].GetBitsValue(12, 0) + 8)); }
        }

        /// <summary>
        /// Bits 12..0 of register 18 (34 and 50 for G and B); the byte setter can supply at most
        /// 255 into this field.
        /// </summary>
        public byte CouplingOptimizationR
        {
            get { return (byte)RegisterArray[18].GetBitsValue(12, 0); }
            set { RegisterArray[18] = RegisterArray[18].SetBitsValue(12, 0, value); }
        }

        public byte CouplingOptimizationG
        {
            get { return (byte)RegisterArray[34].GetBitsValue(12, 0); }
            set { RegisterArray[34] = RegisterArray[34].SetBitsValue(12, 0, value); }
        }

        public byte CouplingOptimizationB
        {
            get { return (byte)RegisterArray[50].GetBitsValue(12, 0); }
            set { RegisterArray[50] = RegisterArray[50].SetBitsValue(12, 0, value); }
        }

        /// <summary>
        /// Enable flag in bit 13 of register 19 (35 and 51 for G and B).
        /// </summary>
        public bool CouplingOptimizationENR
        {
            get { return ((byte)RegisterArray[19].GetBitsValue(13, 13) == 1); }
            set { RegisterArray[19] = RegisterArray[19].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); }
        }

        public bool CouplingOptimizationENG
        {
            get { return ((byte)RegisterArray[35].GetBitsValue(13, 13) == 1); }
            set { RegisterArray[35] = RegisterArray[35].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); }
        }

        public bool CouplingOptimizationENB
        {
            get { return ((byte)RegisterArray[51].GetBitsValue(13, 13) == 1); }
            set { RegisterArray[51] = RegisterArray[51].SetBitsValue(13, 13, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// Low five bits of register 20, alongside FirstLineDarkCompensationTimeR in the upper
        /// bits.
        /// </summary>
        public byte CouplingOptimizationTimeR
        {
            get { return (byte)RegisterArray[20].GetBitsValue(4, 0); }
            set { RegisterArray[20] = RegisterArray[20].SetBitsValue(4, 0, value); }
        }

        public byte CouplingOptimizationTimeG
        {
            get { return (byte)RegisterArray[36].GetBitsValue(4, 0); }
            set { RegisterArray[36] = RegisterArray[36].SetBitsValue(4, 0, value); }
        }

        public byte CouplingOptimizationTimeB
        {
            get { return (byte)RegisterArray[52].GetBitsValue(4, 0); }
            set { RegisterArray[52] = RegisterArray[52].SetBitsValue(4, 0, value); }
        }

        /// <summary>
        /// Bits 3..0 of register 70, whose bits 15..14 RemoveBadEn also writes.
        /// </summary>
        public byte LineBlankLevel
        {
            get { return (byte)RegisterArray[70].GetBitsValue(3, 0); }
            set { RegisterArray[70] = RegisterArray[70].SetBitsValue(3, 0, value); }
        }

        /// <summary>
        /// The setter mirrors the flag into bit 13 of register 140 and bit 9 of register 13; the
        /// getter checks only register 140.
        /// </summary>
        public bool BlackEconmic
        {
            get { return ((byte)RegisterArray[140].GetBitsValue(13, 13) == 1); }
            set
            {
                RegisterArray[140] = RegisterArray[140].SetBitsValue(13, 13, (ushort)(value ? 1 : 0));
                RegisterArray[13] = RegisterArray[13].SetBitsValue(9, 9, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Two-bit field, bits 7..6 of register 140: true writes 3, false writes 0, and only 3
        /// reads back as true, so a loaded 1 or 2 reads as false.
        /// </summary>
        public bool SleepMode
        {
            get { return ((byte)RegisterArray[140].GetBitsValue(7, 6) == 3); }
            set { RegisterArray[140] = RegisterArray[140].SetBitsValue(7, 6, (ushort)(value ? 3 : 0)); }
        }

        /// <summary>
        /// Bit 1 of register 155.
        /// </summary>
        public bool HighGrayMode
        {
            get { return ((byte)RegisterArray[155].GetBitsValue(1, 1) == 1); }
            set { RegisterArray[155] = RegisterArray[155].SetBitsValue(1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// IREF in bits 5..4 and Lgain in bits 3..0 share register 26 (42 for G, 58 for B).
        /// </summary>
        public byte IREFR
        {
            get { return (byte)RegisterArray[26].GetBitsValue(5, 4); }
            set { RegisterArray[26] = RegisterArray[26].SetBitsValue(5, 4, value); }
        }

        public byte LgainR
        {
            get { return (byte)RegisterArray[26].GetBitsValue(3, 0); }
            set { RegisterArray[26] = RegisterArray[26].SetBitsValue(3, 0, value); }
        }

        /// <summary>
        /// Bits 6..0 of register 22 (38 and 54 for G and B).
        /// </summary>
        public byte Color_adjR
        {
            get { return (byte)RegisterArray[22].GetBitsValue(6, 0); }
            set { RegisterArray[22] = RegisterArray[22].SetBitsValue(6, 0, value); }
        }

        public byte IREFG
        {
            get { return (byte)RegisterArray[42].GetBitsValue(5, 4); }
            set { RegisterArray[42] = RegisterArray[42].SetBitsValue(5, 4, value); }
        }

        public byte LgainG
        {
            get { return (byte)RegisterArray[42].GetBitsValue(3, 0); }
            set { RegisterArray[42] = RegisterArray[42].SetBitsValue(3, 0, value); }
        }

        public byte Color_adjG
        {
            get { return (byte)RegisterArray[38].GetBitsValue(6, 0); }
            set { RegisterArray[38] = RegisterArray[38].SetBitsValue(6, 0, value); }
        }

        public byte IREFB
        {
            get { return (byte)RegisterArray[58].GetBitsValue(5, 4); }
            set { RegisterArray[58] = RegisterArray[58].SetBitsValue(5, 4, value); }
        }

        public byte LgainB
        {
            get { return (byte)RegisterArray[58].GetBitsValue(3, 0); }
            set { RegisterArray[58] = RegisterArray[58].SetBitsValue(3, 0, value); }
        }

        public byte Color_adjB
        {
            get { return (byte)RegisterArray[54].GetBitsValue(6, 0); }
            set { RegisterArray[54] = RegisterArray[54].SetBitsValue(6, 0, value); }
        }

        /// <summary>
        /// Writes two registers: bit 1 of register 6, and bits 15..14 of register 70 set to 3 when
        /// enabled and 1 when disabled; the getter reads register 6 only.
        /// </summary>
        public bool RemoveBadEn
        {
            get { return ((byte)RegisterArray[6].GetBitsValue(1, 1) == 1); }
            set
            {
                RegisterArray[6] = RegisterArray[6].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
                RegisterArray[70] = RegisterArray[70].SetBitsValue(15, 14, (ushort)(value ? 3 : 1));
            }
        }

        /// <summary>
        /// Compares and writes all of register 64: true only when it holds exactly 0x0400, and
        /// setting false clears every bit.
        /// </summary>
        public bool RemoveBadEnMode
        {
            get { return RegisterArray[64].GetBitsValue(15, 0) == 0x0400; }
            set { RegisterArray[64] = RegisterArray[64].SetBitsValue(15, 0, (ushort)(value ? 0x400 : 0x0000)); }
        }

        /// <summary>
        /// Stored as an offset above the Agent field: register 73 bits 8..0 hold value plus
        /// register 0 bits 14..8, so it equals AgentHigh minus Agent. With Agent 21 (field 20),
        /// writing 5 stores 25 and AgentHigh reads 26. Set Agent first; a later Agent change shifts
        /// what this reads.
        /// </summary>
        public byte IntervalOptimization
        {
            get { return (byte)(RegisterArray[73].GetBitsValue(8, 0) - RegisterArray[0].GetBitsValue(14, 8)); }
            set { RegisterArray[73] = RegisterArray[73].SetBitsValue(8, 0, (ushort)(value + RegisterArray[0].GetBitsValue(14, 8))); }
        }

        /// <summary>
        /// Bit 15 of register 225.
        /// </summary>
        public bool IntervalOptimizationEn
        {
            get { return (byte)RegisterArray[225].GetBitsValue(15, 15) == 1; }
            set { RegisterArray[225] = RegisterArray[225].SetBitsValue(15, 15, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// Bits 14..8 of register 0 exposed one higher than stored; writing 21 stores 20.
        /// </summary>
        public byte Agent
        {
            get { return (byte)(RegisterArray[0].GetBitsValue(14, 8) + 1); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 8, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Bits 8..0 of register 73, also plus one; it shares those bits with IntervalOptimization,
        /// so writing either changes the other.
        /// </summary>
        public byte AgentHigh
        {
            get { return (byte)(RegisterArray[73].GetBitsValue(8, 0) + 1); }
            set { RegisterArray[73] = RegisterArray[73].SetBitsValue(8, 0, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Bits 10..9 of register 2, inside the full 16-bit range Line_len reads and writes.
        /// </summary>
        public byte LowGary
        {
            get { return (byte)RegisterArray[2].GetBitsValue(10, 9); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(10, 9, value); }
        }

        /// <summary>
        /// Whole register 2 narrowed to a byte on read; writing covers all 16 bits, LowGary's
        /// included.
        /// </summary>
        public byte Line_len
        {
            get { return (byte)RegisterArray[2].GetBitsValue(15, 0); }
            set { RegisterArray[2] = RegisterArray[2].SetBitsValue(15, 0, value); }
        }

        /// <summary>
        /// Whole register 65, narrowed to a byte on read.
        /// </summary>
        public byte Line_len2
        {
            get { return (byte)RegisterArray[65].GetBitsValue(15, 0); }
            set { RegisterArray[65] = RegisterArray[65].SetBitsValue(15, 0, value); }
        }

        /// <summary>
        /// Bits 4..0 of register 0; ScanNumIC2 and ScanNumIC3 use bits 12..8 and 4..0 of register
        /// 14.
        /// </summary>
        public byte ScanNumIC1
        {
            get { return (byte)RegisterArray[0].GetBitsValue(4, 0); }
            set { RegisterArray[0] = RegisterArray[0].SetBitsValue(4, 0, value); }
        }

        public byte ScanNumIC2
        {
            get { return (byte)RegisterArray[14].GetBitsValue(12, 8); }
            set { RegisterArray[14] = RegisterArray[14].SetBitsValue(12, 8, value); }
        }

        public byte ScanNumIC3
        {
            get { return (byte)RegisterArray[14].GetBitsValue(4, 0); }
            set { RegisterArray[14] = RegisterArray[14].SetBitsValue(4, 0, value); }
        }

        /// <summary>
        /// Bit 0 of register 8.
        /// </summary>
        public bool ExtendMode
        {
            get { return RegisterArray[08].GetBitsValue(0, 0) == 1; }
            set { RegisterArray[08] = RegisterArray[08].SetBitsValue(0, 0, (ushort)(value ? 1 : 0)); }
        }
    }
}
