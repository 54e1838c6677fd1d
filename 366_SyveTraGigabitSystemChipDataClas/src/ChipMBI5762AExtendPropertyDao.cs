/*
 * Keeps the register settings of one MBI5762A chip in three ushort tables and exposes named bit
 * fields inside them. Each property getter reads its field from RegValue. Each setter writes the
 * same field into RegValue at register index n and into RegValue100 at both n and n + 18, for
 * registers 6 through 17. Table sizes come from three static lengths shared by every instance, and
 * CopyTo and Clone give a copy into another object fresh arrays of its own. Several properties
 * name the same bits, so writing one changes what the others read.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// Because the class is serializable, its three tables travel with the object. The static
    /// lengths are not instance state, so a stored object can come back with tables shorter than
    /// the lengths now in force, and CopyTo widens those.
    /// </summary>
    [Serializable]
    public class ChipMBI5762AExtendPropertyDao : ChipBaseExtendPropey
    {
        /// <summary>
        /// Main register table, 18 entries by default. Every property getter reads from here only,
        /// using indices 6 through 17, so a table shorter than 18 makes the higher getters throw.
        /// </summary>
        public ushort[] RegValue { get; set; }

        /// <summary>
        /// Doubled register table, 36 entries by default. Each setter writes register n at index n
        /// and again at n + 18; for example, register 14 lands at 14 and 32. No getter reads it
        /// back.
        /// </summary>
        public ushort[] RegValue100 { get; set; }

        /// <summary>
        /// Third table, 7 entries by default. It is sized by the constructor and carried over by
        /// CopyTo like the other two.
        /// </summary>
        public ushort[] RegValue300 { get; set; }

        /// <summary>
        /// Sets the chip type on the base and allocates all three tables at the static lengths in
        /// force now, zero-filled, so a fresh instance reads 0 from every property. Changing a
        /// static length later does not resize tables that already exist.
        /// </summary>
        public ChipMBI5762AExtendPropertyDao()
        {
            base.ChipType = ChipType.MBI5762A;
            this.RegValue = new ushort[REGLENTH];
            this.RegValue100 = new ushort[REGLENTH_ONEHUNDRED];
            this.RegValue300 = new ushort[REGLENTH_THREEHUNDRED];
        }

        /// <summary>
        /// Both overrides return constants, the same for every instance and unaffected by register
        /// contents.
        /// </summary>
        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0x00;

        /// <summary>
        /// Copies the three register tables into another instance of this type and returns true. It
        /// may also modify this object first, by replacing any of its own tables that are shorter
        /// than the static lengths. All three source tables must be non-null, since their Length is
        /// read before anything is copied.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // The is test is false for null as well as for other types, so both return false
            // before any table is touched.
            if (!(obj is ChipMBI5762AExtendPropertyDao))
            {
                return false;
            }
            ChipMBI5762AExtendPropertyDao target = (ChipMBI5762AExtendPropertyDao)obj;
            // This step grows the source's own tables only when they are shorter than the static
            // lengths, keeping their values. At the default sizes the arrays are left in place.
            if (this.RegValue.Length < REGLENTH)
            {
                ushort[] numArray = this.RegValue;
                this.RegValue = new ushort[REGLENTH];
                Array.Copy(numArray, this.RegValue, numArray.Length);
            }
            // Same step for the mirror table.
            if (this.RegValue100.Length < REGLENTH_ONEHUNDRED)
            {
                ushort[] numArray2 = this.RegValue100;
                this.RegValue100 = new ushort[REGLENTH_ONEHUNDRED];
                Array.Copy(numArray2, this.RegValue100, numArray2.Length);
            }
            // Same step again.
            if (this.RegValue300.Length < REGLENTH_THREEHUNDRED)
            {
                ushort[] numArray3 = this.RegValue300;
                this.RegValue300 = new ushort[REGLENTH_THREEHUNDRED];
                Array.Copy(numArray3, this.RegValue300, numArray3.Length);
            }
            // The target always gets fresh arrays sized from the static lengths unless it is this
            // same object. It never shares storage with the source, and later edits to either side
            // stay separate.
            if (target != this)
            {
                // The fresh arrays use the static lengths at call time. A source table longer than
                // its static length would not fit; for example, a 20-entry RegValue against
                // REGLENTH 18 makes Array.Copy throw ArgumentException rather than truncate.
                target.RegValue = new ushort[REGLENTH];
                target.RegValue100 = new ushort[REGLENTH_ONEHUNDRED];
                target.RegValue300 = new ushort[REGLENTH_THREEHUNDRED];
            }
            // After the growth steps, each source table is at least as long as the static length,
            // so a full-length copy fills the target. At the defaults this moves 18, 36 and 7
            // entries. When target is this object, each copy is an array onto itself and leaves
            // the values as they were.
            if (this.RegValue != null)
            {
                Array.Copy(this.RegValue, target.RegValue, this.RegValue.Length);
                Array.Copy(this.RegValue100, target.RegValue100, this.RegValue100.Length);
                Array.Copy(this.RegValue300, target.RegValue300, this.RegValue300.Length);
            }
            return true;
        }

        /// <summary>
        /// Builds the new instance through the constructor, so its chip type and table sizes come
        /// from there, then fills its tables through CopyTo. Only the three tables are taken from
        /// this object. CopyTo can widen this object's own short tables as a side effect.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5762AExtendPropertyDao target = new ChipMBI5762AExtendPropertyDao();
            if (!this.CopyTo(target))
            {
                return null;
            }
            return target;
        }
        //第六寄存器,14~10暗块补偿1
        public byte DarkBlockCompensationOneR
        {
            // Reads the field at bits 14 down to 10 of register 6. The field is five bits wide, so
            // it ranges from 0 to 31 and the byte cast loses nothing.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 14, 10); }
            set
            {
                // The setter writes the main table first, then both copies in RegValue100, at slot
                // 6 and slot 24 (6 + 18). Each write passes the slot's current word to
                // SetBitsValue, so the word is rebuilt from what is already there.
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 14, 10, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 14, 10, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 14, 10, value);
            }
        }
        //第七寄存器,14~10暗块补偿1
        public byte DarkBlockCompensationOneG
        {
            // Green uses register 7 with mirror slots 7 and 25, and blue uses register 8 with
            // slots 8 and 26. The bit range and the 0 to 31 range are the same as for red.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 14, 10); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 14, 10, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 14, 10, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 14, 10, value);
            }
        }
        //第八寄存器,14~10暗块补偿1
        public byte DarkBlockCompensationOneB
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 14, 10); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 14, 10, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 14, 10, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 14, 10, value);
            }
        }
        //寄存器06 09~05 暗块补偿2
        public byte DarkBlockCompensationTwoR
        {
            // Middle five-bit field of register 6, bits 9 down to 5, ranging from 0 to 31. It
            // shares the word with the 14-10 and 4-0 fields, and all setters on register 6 rewrite
            // that same word in all three slots.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 9, 5); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 9, 5, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 9, 5, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 9, 5, value);
            }
        }
        //寄存器7 9~5  暗块补偿补偿2
        public byte DarkBlockCompensationTwoG
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 9, 5); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 9, 5, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 9, 5, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 9, 5, value);
            }
        }
        //寄存器8 9~~5 暗块补偿2
        public byte DarkBlockCompensationTwoB
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 9, 5); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 9, 5, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 9, 5, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 9, 5, value);
            }
        }
        //寄存器6 4~0 暗块补偿3
        public byte DarkBlockCompensationThreeR
        {
            // Low five bits of register 6, bits 4 down to 0, ranging from 0 to 31.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 4, 0); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 4, 0, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 4, 0, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 4, 0, value);
            }
        }
        //寄存器7  4~0 暗块补偿3
        public byte DarkBlockCompensationThreeG
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 4, 0, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 4, 0, value);
            }
        }
        //寄存器8 4~0 暗块补偿3
        public byte DarkBlockCompensationThreeB
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 4, 0, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 4, 0, value);
            }
        }
        //寄存器09  11~0 vx3_AHC_pvddR
        public ushort AdvanceHighContrastCompensationR
        {
            // Twelve-bit field, bits 11 down to 0 of register 9, so it is returned as a ushort and
            // ranges from 0 to 4095. It covers the 9-4 and 8-6 fields of the same register and
            // bits 11 and 10 of the 15-10 field, so writing it changes what those properties read.
            get { return UShortOperation.GetBitsValue(RegValue[9], 11, 0); }
            set
            {
                // The mirror slot for register 9 is 27, that is, 9 + 18.
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 11, 0, value);
                RegValue100[9] = UShortOperation.SetBitsValue(RegValue100[9], 11, 0, value);
                RegValue100[27] = UShortOperation.SetBitsValue(RegValue100[27], 11, 0, value);
            }
        }
        //寄存器10  11~0 vx3_AHC_pvddG
        public ushort AdvanceHighContrastCompensationG
        {
            get { return UShortOperation.GetBitsValue(RegValue[10], 11, 0); }
            set
            {
                // Register 10 mirrors to slot 28, and register 11 below mirrors to slot 29.
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 11, 0, value);
                RegValue100[10] = UShortOperation.SetBitsValue(RegValue100[10], 11, 0, value);
                RegValue100[28] = UShortOperation.SetBitsValue(RegValue100[28], 11, 0, value);
            }
        }
        //寄存器11  11~0 vx3_AHC_pvddB
        public ushort AdvanceHighContrastCompensationB
        {
            get { return UShortOperation.GetBitsValue(RegValue[11], 11, 0); }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 11, 0, value);
                RegValue100[11] = UShortOperation.SetBitsValue(RegValue100[11], 11, 0, value);
                RegValue100[29] = UShortOperation.SetBitsValue(RegValue100[29], 11, 0, value);
            }
        }
        //寄存器06  14~10 首断去暗R
        public byte TheFirstScanDarkEliminateR
        {
            // This uses the same register and bits as DarkBlockCompensationOneR and
            // HighGrayMissTimeTwoR. The three properties are one stored field under three names,
            // so setting any of them sets all three.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 14, 10); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 14, 10, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 14, 10, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 14, 10, value);
            }
        }
        //寄存器07  14~10 首断去暗G
        public byte TheFirstScanDarkEliminateG
        {
            // Green alias of register 7 bits 14 down to 10, shared with DarkBlockCompensationOneG
            // and HighGrayMissTimeTwoG.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 14, 10); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 14, 10, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 14, 10, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 14, 10, value);
            }
        }
        //寄存器08  14~10 首断去暗B
        public byte TheFirstScanDarkEliminateB
        {
            // Blue alias of register 8 bits 14 down to 10, shared with DarkBlockCompensationOneB
            // and HighGrayMissTimeTwoB.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 14, 10); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 14, 10, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 14, 10, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 14, 10, value);
            }
        }
        //寄存器06  9~5 低灰补偿1  REG6
        public byte LowGrayColorCompensationOneR
        {
            // This uses the same storage as DarkBlockCompensationTwoR, register 6 bits 9 down to
            // 5, so the two names read and write one value.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 9, 5); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 9, 5, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 9, 5, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 9, 5, value);
            }
        }//寄存器07  9~5 低灰补偿1  REG7
        /// <summary>
        /// Alias of DarkBlockCompensationTwoG, at register 7 bits 9 down to 5, mirrored at
        /// RegValue100 slots 7 and 25.
        /// </summary>
        public byte LowGrayColorCompensationOneG
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 9, 5); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 9, 5, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 9, 5, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 9, 5, value);
            }
        }
        //寄存器08  9~5 低灰补偿1  REG8
        public byte LowGrayColorCompensationOneB
        {
            // Alias of DarkBlockCompensationTwoB, at register 8 bits 9 down to 5, mirrored at
            // slots 8 and 26.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 9, 5); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 9, 5, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 9, 5, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 9, 5, value);
            }
        }
        //寄存器09  15~10 低灰补偿2 R
        public byte LowGrayColorCompensationTwoR
        {
            // Six-bit field, bits 15 down to 10 of register 9, ranging from 0 to 63. Its low two
            // bits, 11 and 10, are also the top of AdvanceHighContrastCompensationR, so writing a
            // value here after that property was set replaces the top two bits of that 12-bit
            // value.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 15, 10); }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 15, 10, value);
                RegValue100[9] = UShortOperation.SetBitsValue(RegValue100[9], 15, 10, value);
                RegValue100[27] = UShortOperation.SetBitsValue(RegValue100[27], 15, 10, value);
            } 
        }
        //寄存器10  15~10 低灰补偿2 g
        public byte LowGrayColorCompensationTwoG
        {
            // Green counterpart in register 10, bits 15 down to 10, which overlaps
            // AdvanceHighContrastCompensationG at bits 11 and 10.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[10], 15, 10); }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 15, 10, value);
                RegValue100[10] = UShortOperation.SetBitsValue(RegValue100[10], 15, 10, value);
                RegValue100[28] = UShortOperation.SetBitsValue(RegValue100[28], 15, 10, value);
            }
        }
        //寄存器11  15~10 低灰补偿2 b
        public byte LowGrayColorCompensationTwoB
        {
            // Blue counterpart in register 11, mirrored at slot 29.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 15, 10); }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 15, 10, value);
                RegValue100[11] = UShortOperation.SetBitsValue(RegValue100[11], 15, 10, value);
                RegValue100[29] = UShortOperation.SetBitsValue(RegValue100[29], 15, 10, value);
            }
        }
        //寄存器09 9~4 vx3_AHC_pvddR
        public byte AdvanceHighContrastCompensationTwoR
        {
            // Six bits, 9 down to 4 of register 9, ranging from 0 to 63. The field lies wholly
            // inside the 11-0 field and includes bits 8 to 6 of
            // OpenCircuitErrorDetectionVoltageLevelR.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 9, 4); }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 9, 4, value);
                RegValue100[9] = UShortOperation.SetBitsValue(RegValue100[9], 9, 4, value);
                RegValue100[27] = UShortOperation.SetBitsValue(RegValue100[27], 9, 4, value);
            }
        }
        //寄存器10 9~4 vx3_AHC_pvddG
        public byte AdvanceHighContrastCompensationTwoG
        {
            // Same layout in register 10, mirrored at slot 28.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[10], 9, 4); }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 9, 4, value);
                RegValue100[10] = UShortOperation.SetBitsValue(RegValue100[10], 9, 4, value);
                RegValue100[28] = UShortOperation.SetBitsValue(RegValue100[28], 9, 4, value);
            }
        }
        //寄存器11  9~4 vx3_AHC_pvddB
        public byte AdvanceHighContrastCompensationTwoB
        {
            // Same layout in register 11, mirrored at slot 29.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 9, 4); }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 9, 4, value);
                RegValue100[11] = UShortOperation.SetBitsValue(RegValue100[11], 9, 4, value);
                RegValue100[29] = UShortOperation.SetBitsValue(RegValue100[29], 9, 4, value);
            }
        }
        //寄存器15  9~8 高级低灰一致性优化1 r1
        public byte AdvanceLowGrayscaleUniformityOptimizationOneR
        {
            // Two-bit field, bits 9 and 8 of register 15, ranging from 0 to 3. Its mirror is
            // RegValue100[33], that is, 15 + 18.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[15], 9, 8); }
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 9, 8, value);
                RegValue100[15] = UShortOperation.SetBitsValue(RegValue100[15], 9, 8, value);
                RegValue100[33] = UShortOperation.SetBitsValue(RegValue100[33], 9, 8, value);
            }
        }
        //寄存器16  9~8 高级低灰一致性优化1 r2
        public byte AdvanceLowGrayscaleUniformityOptimizationOneG
        {
            // Register 16, bits 9 and 8, mirrored at slot 34.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[16], 9, 8); }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 9, 8, value);
                RegValue100[16] = UShortOperation.SetBitsValue(RegValue100[16], 9, 8, value);
                RegValue100[34] = UShortOperation.SetBitsValue(RegValue100[34], 9, 8, value);
            }
        }
        //寄存器17  9~8 高级低灰一致性优化1 r3
        public byte AdvanceLowGrayscaleUniformityOptimizationOneB
        {
            // Register 17 is the last index of an 18-entry RegValue, and slot 35 is the last of a
            // 36-entry RegValue100. A shorter table assigned through either property makes this
            // access throw IndexOutOfRangeException.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 9, 8); }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 9, 8, value);
                RegValue100[17] = UShortOperation.SetBitsValue(RegValue100[17], 9, 8, value);
                RegValue100[35] = UShortOperation.SetBitsValue(RegValue100[35], 9, 8, value);
            }
        }
        //寄存器15  1~0 高级低灰一致性优化2 r1
        public byte AdvanceLowGrayscaleUniformityOptimizationTwoR
        {
            // Bits 1 and 0 of register 15, ranging from 0 to 3, sitting in the same word as the
            // 9-8 field without overlapping it.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[15], 1, 0); }
            set
            {
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 1, 0, value);
                RegValue100[15] = UShortOperation.SetBitsValue(RegValue100[15], 1, 0, value);
                RegValue100[33] = UShortOperation.SetBitsValue(RegValue100[33], 1, 0, value);
            }
        }
        //寄存器16  1~0 高级低灰一致性优化2 r2
        public byte AdvanceLowGrayscaleUniformityOptimizationTwoG
        {
            // Register 16, bits 1 and 0, mirrored at slot 34.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[16], 1, 0); }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 1, 0, value);
                RegValue100[16] = UShortOperation.SetBitsValue(RegValue100[16], 1, 0, value);
                RegValue100[34] = UShortOperation.SetBitsValue(RegValue100[34], 1, 0, value);
            }
        }
        //寄存器17 1~0高级低灰一致性优化2 r3
        public byte AdvanceLowGrayscaleUniformityOptimizationTwoB
        {
            // Register 17, bits 1 and 0, mirrored at slot 35.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 1, 0); }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 1, 0, value);
                RegValue100[17] = UShortOperation.SetBitsValue(RegValue100[17], 1, 0, value);
                RegValue100[35] = UShortOperation.SetBitsValue(RegValue100[35], 1, 0, value);
            }
        }
        //寄存器06  4~0 鬼影消除 R
        public byte GhostEliminateR
        {
            // Alias of DarkBlockCompensationThreeR, at register 6 bits 4 down to 0, so setting
            // either property changes both.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 4, 0); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 4, 0, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 4, 0, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 4, 0, value);
            }
        }
        //寄存器07  4~0 鬼影消除 G
        public byte GhostEliminateG
        {
            // Alias of DarkBlockCompensationThreeG, at register 7 bits 4 down to 0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 4, 0, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 4, 0, value);
            }
        }
        //寄存器08  4~0 鬼影消除 B
        public byte GhostEliminateB
        {
            // Alias of DarkBlockCompensationThreeB, at register 8 bits 4 down to 0.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 4, 0, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 4, 0, value);
            }
        }
        //寄存器06  14~10 高灰消隐时长2 R
        public byte HighGrayMissTimeTwoR
        {
            // Third name for register 6 bits 14 down to 10, alongside DarkBlockCompensationOneR
            // and TheFirstScanDarkEliminateR.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 14, 10); }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 14, 10, value);
                RegValue100[6] = UShortOperation.SetBitsValue(RegValue100[6], 14, 10, value);
                RegValue100[24] = UShortOperation.SetBitsValue(RegValue100[24], 14, 10, value);
            }
        }
        //寄存器07  14~10 高灰消隐时长2 g
        public byte HighGrayMissTimeTwoG
        {
            // Third name for register 7 bits 14 down to 10.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 14, 10); }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 14, 10, value);
                RegValue100[7] = UShortOperation.SetBitsValue(RegValue100[7], 14, 10, value);
                RegValue100[25] = UShortOperation.SetBitsValue(RegValue100[25], 14, 10, value);
            }
        }
        //寄存器08  14~10 高灰消隐时长2 b
        public byte HighGrayMissTimeTwoB
        {
            // Third name for register 8 bits 14 down to 10.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 14, 10); }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 14, 10, value);
                RegValue100[8] = UShortOperation.SetBitsValue(RegValue100[8], 14, 10, value);
                RegValue100[26] = UShortOperation.SetBitsValue(RegValue100[26], 14, 10, value);
            }
        }
        //寄存器09  8~6 Open Circuit Error Detection Voltage LevelR
        public byte OpenCircuitErrorDetectionVoltageLevelR
        {
            // Three bits, 8 down to 6 of register 9, ranging from 0 to 7. These bits lie inside
            // both the 11-0 and the 9-4 fields of the same register, so those setters overwrite
            // this value too.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 8, 6); }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 8, 6, value);
                RegValue100[9] = UShortOperation.SetBitsValue(RegValue100[9], 8, 6, value);
                RegValue100[27] = UShortOperation.SetBitsValue(RegValue100[27], 8, 6, value);
            }
        }
        //寄存器10  8~6 Open Circuit Error Detection Voltage LevelG
        public byte OpenCircuitErrorDetectionVoltageLevelG
        {
            // Same three-bit field in register 10, mirrored at slot 28.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[10], 8, 6); }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 8, 6, value);
                RegValue100[10] = UShortOperation.SetBitsValue(RegValue100[10], 8, 6, value);
                RegValue100[28] = UShortOperation.SetBitsValue(RegValue100[28], 8, 6, value);
            }
        }
        //寄存器11  8~6 Open Circuit Error Detection Voltage LevelB
        public byte OpenCircuitErrorDetectionVoltageLevelB
        {
            // Same three-bit field in register 11, mirrored at slot 29.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 8, 6); }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 8, 6, value);
                RegValue100[11] = UShortOperation.SetBitsValue(RegValue100[11], 8, 6, value);
                RegValue100[29] = UShortOperation.SetBitsValue(RegValue100[29], 8, 6, value);
            }
        }
        //寄存器12 6~0 CURRBM_R
        public byte CurrentGainR
        {
            // Seven bits, 6 down to 0 of register 12, ranging from 0 to 127. Its mirror is
            // RegValue100[30], that is, 12 + 18.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 6, 0); }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 6, 0, value);
                RegValue100[12] = UShortOperation.SetBitsValue(RegValue100[12], 6, 0, value);
                RegValue100[30] = UShortOperation.SetBitsValue(RegValue100[30], 6, 0, value);
            }
        }
        //寄存器13 6~0 CURRBM_G
        public byte CurrentGainG
        {
            // Green gain in register 13, mirrored at slot 31.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[13], 6, 0); }
            set
            {
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 6, 0, value);
                RegValue100[13] = UShortOperation.SetBitsValue(RegValue100[13], 6, 0, value);
                RegValue100[31] = UShortOperation.SetBitsValue(RegValue100[31], 6, 0, value);
            }
        }
        //寄存器14 6~0 CURRBM_B
        public byte CurrentGainB
        {
            // Blue gain in register 14, mirrored at slot 32.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[14], 6, 0); }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 6, 0, value);
                RegValue100[14] = UShortOperation.SetBitsValue(RegValue100[14], 6, 0, value);
                RegValue100[32] = UShortOperation.SetBitsValue(RegValue100[32], 6, 0, value);
            }
        }

        /// <summary>
        /// Static and settable, so it is shared by every instance. It governs tables made
        /// afterwards and the sizes CopyTo grows to and allocates, but not tables that already
        /// exist. The getters and setters index up to 17, so values below 18 leave those accesses
        /// out of range.
        /// </summary>
        public static int REGLENTH { get; set; } = 18;
        /// <summary>
        /// At the defaults this is twice REGLENTH, matching the n and n + 18 slots. The setters use
        /// literal slot numbers, so changing REGLENTH alone does not move where the second copy is
        /// written.
        /// </summary>
        public static int REGLENTH_ONEHUNDRED { get; set; } = 36;
        /// <summary>
        /// Length for RegValue300, used only by the constructor and CopyTo.
        /// </summary>
        public static int REGLENTH_THREEHUNDRED { get; set; } = 7;
    }
}
