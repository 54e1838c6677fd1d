/*
 * Keeps an in-memory image of 238 sixteen-bit chip registers for chip type 313. Each tuning
 * setting is a property that reads or rewrites a bit range of one word through the GetBitsValue
 * and SetBitsValue extensions, with the high bit given first. Most per-colour settings repeat at a
 * stride of 16 words, R, G then B, as in registers 32, 48 and 64. Several setters write more than
 * one word while the getter reads only the first one. Some properties choose their word or bits
 * from another property, so LowGrayLev, FirstLineDarkCompensationMode and Agent must be set before
 * the values that depend on them. CopyTo and Clone duplicate the register image and FirstRegValue
 * into another instance.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Marked serializable, so both public arrays and FirstRegValue are part of a serialized
    /// instance; ChipBaseExtendPropey supplies ChipType and the CopyTo and Clone members overridden
    /// here.
    /// </summary>
    [Serializable]
    public class ChipICN2260miniExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of 16-bit words in RegisterArray and the length CopyTo restores; the highest
        /// index any property here touches is 160, inside 0..237.
        /// </summary>
        public const int REG_LENGTH = 238;

        /// <summary>
        /// Single word copied by CopyTo; no property in this class reads or writes it, and it is
        /// separate from FirstRegArray.
        /// </summary>
        public ushort FirstRegValue { get; set; }

        /// <summary>
        /// Register image indexed by register number; every property below addresses it directly,
        /// so replacing the array through this public field changes what all of them read and
        /// write.
        /// </summary>
        public ushort[] RegisterArray = new ushort[REG_LENGTH];

        /// <summary>
        /// Eight words kept outside the register image; only the ScanType setter writes them,
        /// filling words 0..2, and CopyTo does not copy them, so a clone starts with all eight at
        /// zero.
        /// </summary>
        public ushort[] FirstRegArray = new ushort[8];

        public ChipICN2260miniExtendProperty()
        {
            // Tags every instance, clones made by Clone included, with chip type 313 in the base
            // class; CopyTo itself does not copy ChipType.
            base.ChipType = new ChipType(313);
        }

        /// <summary>
        /// Returns false and changes nothing when obj is null or not this type; otherwise copies
        /// FirstRegValue and the register words into obj and returns true, without calling the base
        /// CopyTo.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipICN2260miniExtendProperty))
            {
                return false;
            }

            ChipICN2260miniExtendProperty property = (ChipICN2260miniExtendProperty)obj;

            // Widens this instance's own array first: a shorter array is replaced by a REG_LENGTH
            // one holding the old words followed by zeros, so a 200-word array becomes 238 words
            // with words 200..237 at zero.
            if (this.RegisterArray.Length < REG_LENGTH)
            {
                ushort[] regArray = this.RegisterArray;
                this.RegisterArray = new ushort[REG_LENGTH];
                Array.Copy(regArray, this.RegisterArray, regArray.Length);
            }

            // Gives the target a fresh REG_LENGTH array unless it already holds the very same
            // array object, so after the copy the two normally share no storage and later edits to
            // one don't show in the other.
            if (property.RegisterArray == null || property.RegisterArray != this.RegisterArray)
            {
                property.RegisterArray = new ushort[ChipICN2260miniExtendProperty.REG_LENGTH];
            }

            // FirstRegValue is the only non-array value carried over; FirstRegArray is left as it
            // is on the target.
            property.FirstRegValue = this.FirstRegValue;

            // Copies this.RegisterArray.Length words, which after the widening step is REG_LENGTH
            // for any array that started at or below that length.
            if (this.RegisterArray != null)
            {
                Array.Copy(this.RegisterArray, property.RegisterArray, this.RegisterArray.Length);
            }

            return true;
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor sets chip type 313, fills it through CopyTo
        /// and returns null only if CopyTo reports failure; the clone's FirstRegArray stays zero.
        /// </summary>
        public override object Clone()
        {
            ChipICN2260miniExtendProperty property = new ChipICN2260miniExtendProperty();
            if (this.CopyTo(property))
            {
                return property;
            }
            return null;
        }


        /// <summary>
        /// 亮色校正值
        /// </summary>
        public byte LowGrayHomogeneity
        {
            get
            {
                // Bits 2..0 of register 0; the same word holds Agent in bits 14..8.
                return (byte)RegisterArray[0].GetBitsValue(2, 0);
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(2, 0, value);
            }
        }
        /// <summary>
        /// R通道消隐电平（0和96）
        /// </summary>
        public byte BlankingLevR
        {
            get
            {
                // Blanking levels for the three channels sit in registers 42, 58 and 74, each in
                // bits 4..0.
                return (byte)RegisterArray[42].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[42] = RegisterArray[42].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// G通道消隐电平（0和96）
        /// </summary>
        public byte BlankingLevG
        {
            get
            {
                return (byte)RegisterArray[58].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[58] = RegisterArray[58].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// B通道消隐电平（0和96）
        /// </summary>
        public byte BlankingLevB
        {
            get
            {
                return (byte)RegisterArray[74].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[74] = RegisterArray[74].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// R通道消隐电平（11和107）
        /// </summary>
        public byte BlankingLev2R//(bit10~14)
        {
            get
            {
                // Register 153 packs all three second blanking levels as 5-bit fields: R in bits
                // 14..10, G in 9..5 and B in 4..0, so each setter changes only its own slice.
                return (byte)RegisterArray[153].GetBitsValue(14, 10);
            }
            set
            {
                RegisterArray[153] = RegisterArray[153].SetBitsValue(14, 10, value);
            }
        }
        /// <summary>
        /// G通道消隐电平（11和107）
        /// </summary>
        public byte BlankingLev2G
        {
            get
            {
                return (byte)RegisterArray[153].GetBitsValue(9, 5);
            }
            set
            {
                RegisterArray[153] = RegisterArray[153].SetBitsValue(9, 5, value);
            }
        }
        /// <summary>
        /// B通道消隐电平（11和107）
        /// </summary>
        public byte BlankingLev2B//(bit4~0)
        {
            get
            {
                return (byte)RegisterArray[153].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[153] = RegisterArray[153].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// R通道范围
        /// </summary>
        public byte LowGrayWideR
        {
            get
            {
                return (byte)RegisterArray[109].GetBitsValue(6, 0);
            }
            set
            {
                // The setter writes the same 7-bit value into bits 6..0 of both register 109 and
                // register 108, while the getter reads only 109, so a value changed in 108 alone
                // doesn't show here.
                RegisterArray[109] = RegisterArray[109].SetBitsValue(6, 0, value);
                RegisterArray[108] = RegisterArray[108].SetBitsValue(6, 0, value);
            }
        }
        /// <summary>
        /// G通道范围
        /// </summary>
        public byte LowGrayWideG
        {
            get
            {
                return (byte)RegisterArray[125].GetBitsValue(6, 0);
            }
            set
            {
                // Same paired write as LowGrayWideR, on registers 125 and 124; the getter reads
                // 125.
                RegisterArray[125] = RegisterArray[125].SetBitsValue(6, 0, value);
                RegisterArray[124] = RegisterArray[124].SetBitsValue(6, 0, value);
            }
        }
        /// <summary>
        /// B通道范围
        /// </summary>
        public byte LowGrayWideB
        {
            get
            {
                return (byte)RegisterArray[141].GetBitsValue(6, 0);
            }
            set
            {
                // Paired write on registers 141 and 140; register 141 also holds LowGrayLev in
                // bits 14..11 and FirstLineDarkCompensationMode in bit 15, which bits 6..0 don't
                // overlap.
                RegisterArray[141] = RegisterArray[141].SetBitsValue(6, 0, value);
                RegisterArray[140] = RegisterArray[140].SetBitsValue(6, 0, value);
            }
        }
        /// <summary>
        /// R通道幅度
        /// </summary>
        public byte LowGrayOptimizeR
        {
            get
            {
                // Optimize amplitudes are 6-bit fields at bits 5..0 of registers 105, 121 and 137.
                return (byte)RegisterArray[105].GetBitsValue(5, 0);
            }
            set
            {
                RegisterArray[105] = RegisterArray[105].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// G通道幅度
        /// </summary>
        public byte LowGrayOptimizeG
        {
            get
            {
                return (byte)RegisterArray[121].GetBitsValue(5, 0);
            }
            set
            {
                RegisterArray[121] = RegisterArray[121].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// B通道幅度
        /// </summary>
        public byte LowGrayOptimizeB
        {
            get
            {
                return (byte)RegisterArray[137].GetBitsValue(5, 0);
            }
            set
            {
                RegisterArray[137] = RegisterArray[137].SetBitsValue(5, 0, value);
            }
        }

        /// <summary>
        /// 低灰补偿范围
        /// </summary>
        public byte LowGrayLev
        {
            get
            {
                // 4-bit field, 0..15; it selects which word and which half of that word
                // LowGrayLevR, LowGrayLevG and LowGrayLevB address.
                return (byte)RegisterArray[141].GetBitsValue(14, 11);
            }
            set
            {
                RegisterArray[141] = RegisterArray[141].SetBitsValue(14, 11, value);
            }
        }

        /// <summary>
        /// R通道补偿幅度
        /// </summary>
        public byte LowGrayLevR
        {
            get
            {
                // Two levels share one word: the word is 96 + level / 2, with the even level in
                // bits 5..0 and the odd one in bits 13..8. Math.Ceiling receives an already whole
                // number and changes nothing. Level 0 maps to bits 5..0 of register 96 and level
                // 15 to bits 13..8 of register 103.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                // LowGrayLev / 2 is integer division, so level 5 gives a = 2, and 5 != 4 selects
                // bits 13..8 of register 98, while level 4 gives a = 2 and bits 5..0 of register
                // 98.
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    return (byte)RegisterArray[96 + (byte)a].GetBitsValue(5, 0);
                }
                else
                {
                    return (byte)RegisterArray[96 + (byte)a].GetBitsValue(13, 8);
                }
            }
            set
            {
                // The setter picks the same slot from the current LowGrayLev, so set LowGrayLev
                // first; writing the channel value before changing the level puts it into the old
                // level's slot.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    RegisterArray[96 + (byte)a] = RegisterArray[96 + (byte)a].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[96 + (byte)a] = RegisterArray[96 + (byte)a].SetBitsValue(13, 8, value);
                }
            }
        }
        /// <summary>
        /// G通道补偿幅度
        /// </summary>
        public byte LowGrayLevG
        {
            get
            {
                // As for the R channel, LowGrayLev / 2 is integer division, so the fraction is
                // dropped before Ceiling and a * 2 equals the level only when it is even: level 5
                // gives a = 2 and bits 13..8 of register 114, level 4 gives bits 5..0 of register
                // 114.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    return (byte)RegisterArray[112 + (byte)a].GetBitsValue(5, 0);
                }
                else
                {
                    return (byte)RegisterArray[112 + (byte)a].GetBitsValue(13, 8);
                }
            }
            set
            {
                // G slots span registers 112..119, for example level 15 writes bits 13..8 of
                // register 119; the slot again follows the current LowGrayLev.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    RegisterArray[112 + (byte)a] = RegisterArray[112 + (byte)a].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[112 + (byte)a] = RegisterArray[112 + (byte)a].SetBitsValue(13, 8, value);
                }
            }
        }
        /// <summary>
        /// B通道补偿幅度
        /// </summary>
        public byte LowGrayLevB
        {
            get
            {
                // B slots span registers 128..135: level 0 uses bits 5..0 of register 128 and
                // level 7 gives 7 / 2 = 3, so bits 13..8 of register 131.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    return (byte)RegisterArray[128 + (byte)a].GetBitsValue(5, 0);
                }
                else
                {
                    return (byte)RegisterArray[128 + (byte)a].GetBitsValue(13, 8);
                }
            }
            set
            {
                // As for R and G, set LowGrayLev before writing this value.
                double a = Math.Ceiling((double)(this.LowGrayLev / 2));
                if (this.LowGrayLev == (byte)(a * 2))
                {
                    RegisterArray[128 + (byte)a] = RegisterArray[128 + (byte)a].SetBitsValue(5, 0, value);
                }
                else
                {
                    RegisterArray[128 + (byte)a] = RegisterArray[128 + (byte)a].SetBitsValue(13, 8, value);
                }
            }
        }
        /// <summary>
        /// 行首补偿模式
        /// 0:不启用1:前1班消隐时间+后1行消隐时间
        /// </summary>
        public byte FirstLineDarkCompensationMode
        {
            get
            {
                // Bit 15 of register 141 is read as 0 or 1 and returned plus one, so the getter
                // yields 1 or 2; the setter stores value - 1, so writing 1 clears the bit and
                // writing 2 sets it.
                return (byte)(RegisterArray[141].GetBitsValue(15, 15) + 1);
            }
            set
            {
                RegisterArray[141] = RegisterArray[141].SetBitsValue(15, 15, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// R通道补偿幅度
        /// </summary>
        public byte FirstLineDarkCompensationR
        {
            get
            {
                // Mode 1 (bit clear) selects bits 13..8 of register 106 and mode 2 selects bits
                // 5..0, so the two modes keep separate amplitudes in one word and the mode must be
                // set before the amplitude.
                if(this.FirstLineDarkCompensationMode== 1)
                {
                    return (byte)RegisterArray[106].GetBitsValue(13, 8);
                }
                else
                {
                    return (byte)RegisterArray[106].GetBitsValue(5, 0);
                }
            }
            set
            {
                if (this.FirstLineDarkCompensationMode == 1)
                {
                    RegisterArray[106] = RegisterArray[106].SetBitsValue(13, 8, value);
                }
                else
                {
                    RegisterArray[106] = RegisterArray[106].SetBitsValue(5, 0, value);
                }
            }
        }
        /// <summary>
        /// G通道补偿幅度
        /// </summary>
        public byte FirstLineDarkCompensationG
        {
            get
            {
                // Same mode-based choice of half-word as the R channel, in register 122.
                if (this.FirstLineDarkCompensationMode == 1)
                {
                    return (byte)RegisterArray[122].GetBitsValue(13, 8);
                }
                else
                {
                    return (byte)RegisterArray[122].GetBitsValue(5, 0);
                }
            }
            set
            {
                if (this.FirstLineDarkCompensationMode == 1)
                {
                    RegisterArray[122] = RegisterArray[122].SetBitsValue(13, 8, value);
                }
                else
                {
                    RegisterArray[122] = RegisterArray[122].SetBitsValue(5, 0, value);
                }
            }
        }
        /// <summary>
        /// B通道补偿幅度
        /// </summary>
        public byte FirstLineDarkCompensationB
        {
            get
            {
                // Same mode-based choice of half-word as the R channel, in register 138.
                if (this.FirstLineDarkCompensationMode == 1)
                {
                    return (byte)RegisterArray[138].GetBitsValue(13, 8);
                }
                else
                {
                    return (byte)RegisterArray[138].GetBitsValue(5, 0);
                }
            }
            set
            {
                if (this.FirstLineDarkCompensationMode == 1)
                {
                    RegisterArray[138] = RegisterArray[138].SetBitsValue(13, 8, value);
                }
                else
                {
                    RegisterArray[138] = RegisterArray[138].SetBitsValue(5, 0, value);
                }
            }
        }
        /// <summary>
        /// R通道补偿时间
        /// </summary>
        public byte FirstLineDarkCompensationTimeR
        {
            get
            {
                // Compensation times use bits 4..0 of registers 34, 50 and 66; register 66 also
                // holds CouplingOptimizationTimeB in bits 10..6.
                return (byte)RegisterArray[34].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[34] = RegisterArray[34].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// G通道补偿时间
        /// </summary>
        public byte FirstLineDarkCompensationTimeG
        {
            get
            {
                return (byte)RegisterArray[50].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[50] = RegisterArray[50].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// B通道补偿时间
        /// </summary>
        public byte FirstLineDarkCompensationTimeB
        {
            get
            {
                return (byte)RegisterArray[66].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[66] = RegisterArray[66].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// 耦合优化幅度最大值
        /// </summary>
        public byte CouplingOptimizationMAX
        {
            get
            {
                // Read-only: there is no setter, so register 1 is only changed by writing
                // RegisterArray directly.
                return (byte)RegisterArray[1].GetBitsValue(12, 0);
            }
        }
        /// <summary>
        /// R通道耦合优化幅度
        /// </summary>
        public byte CouplingOptimizationR
        {
            get
            {
                // R, G and B coupling amplitudes take bits 12..0 of registers 32, 48 and 64, and
                // bit 13 of the same words is the matching CouplingOptimizationEN flag.
                return (byte)RegisterArray[32].GetBitsValue(12, 0);
            }
            set
            {
                RegisterArray[32] = RegisterArray[32].SetBitsValue(12, 0, value);
            }
        }
        /// <summary>
        /// G通道耦合优化幅度
        /// </summary>
        public byte CouplingOptimizationG
        {
            get
            {
                return (byte)RegisterArray[48].GetBitsValue(12, 0);
            }
            set
            {
                RegisterArray[48] = RegisterArray[48].SetBitsValue(12, 0, value);
            }
        }
        /// <summary>
        /// B通道耦合优化幅度
        /// </summary>
        public byte CouplingOptimizationB
        {
            get
            {
                return (byte)RegisterArray[64].GetBitsValue(12, 0);
            }
            set
            {
                RegisterArray[64] = RegisterArray[64].SetBitsValue(12, 0, value);
            }
        }
        /// <summary>
        /// R通道消隐耦合优化值
        /// </summary>
        public bool CouplingOptimizationENR//(13)
        {
            get
            {
                // True only when bit 13 is 1; the setter writes 1 or 0 there and leaves amplitude
                // bits 12..0 to CouplingOptimizationR.
                return ((byte)RegisterArray[32].GetBitsValue(13, 13) == 1);
            }
            set
            {
                RegisterArray[32] = RegisterArray[32].SetBitsValue(13, 13, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// G通道消隐耦合优化值
        /// </summary>
        public bool CouplingOptimizationENG//(13)
        {
            get
            {
                return ((byte)RegisterArray[48].GetBitsValue(13, 13) == 1);
            }
            set
            {
                RegisterArray[48] = RegisterArray[48].SetBitsValue(13, 13, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// B通道消隐耦合优化值
        /// </summary>
        public bool CouplingOptimizationENB//(13)
        {
            get
            {
                return ((byte)RegisterArray[64].GetBitsValue(13, 13) == 1);
            }
            set
            {
                RegisterArray[64] = RegisterArray[64].SetBitsValue(13, 13, (byte)(value ? 1 : 0));
            }
        }
        
        /// <summary>
        /// R通道耦合优化幅度补偿时间
        /// </summary>
        public byte CouplingOptimizationTimeR
        {
            get
            {
                // Compensation time in bits 10..6 of register 36; the G and B counterparts use
                // registers 52 and 66.
                return (byte)RegisterArray[36].GetBitsValue(10, 6);
            }
            set
            {
                RegisterArray[36] = RegisterArray[36].SetBitsValue(10, 6, value);
            }
        }
        /// <summary>
        /// G通道耦合优化幅度补偿时间
        /// </summary>
        public byte CouplingOptimizationTimeG
        {
            get
            {
                return (byte)RegisterArray[52].GetBitsValue(10, 6);
            }
            set
            {
                RegisterArray[52] = RegisterArray[52].SetBitsValue(10, 6, value);
            }
        }
        /// <summary>
        /// B通道耦合优化幅度补偿时间
        /// </summary>
        public byte CouplingOptimizationTimeB
        {
            get
            {
                // Shares register 66 with FirstLineDarkCompensationTimeB in bits 4..0; the two
                // ranges don't overlap.
                return (byte)RegisterArray[66].GetBitsValue(10, 6);
            }
            set
            {
                RegisterArray[66] = RegisterArray[66].SetBitsValue(10, 6, value);
            }
        }
        /// <summary>
        /// 行消隐电平调节值
        /// </summary>
        public byte LineBlankLevel
        {
            get
            {
                // 4-bit field in bits 3..0 of register 21.
                return (byte)RegisterArray[21].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[21] = RegisterArray[21].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 黑电流调节
        /// true  黑电流调节关断
        /// false 默认
        /// </summary>
        public bool BlackEconmic//(13)(13,12)
        {
            get
            {
                // The getter reads only bit 13 of register 89; the setter also writes both bits
                // 13..12 of register 28, as 3 when true and 0 when false.
                return ((byte)RegisterArray[89].GetBitsValue(13, 13) == 1);
            }
            set
            {
                RegisterArray[89] = RegisterArray[89].SetBitsValue(13, 13, (byte)(value ? 1 : 0));
                RegisterArray[28] = RegisterArray[28].SetBitsValue(13, 12, (byte)(value?3:0));
            }
        }
        /// <summary>
        /// 点修
        /// </summary>
        public bool SleepMode//(89[7])(28[8])(91[1])
        {
            get
            {
                // The getter reads only bit 1 of register 91; the setter writes the same flag into
                // bit 7 of register 89 and bit 8 of register 28, words that BlackEconmic also
                // writes at other bits.
                return ((byte)RegisterArray[91].GetBitsValue(1, 1) == 1);
            }
            set
            {
                RegisterArray[91] = RegisterArray[91].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                RegisterArray[89] = RegisterArray[89].SetBitsValue(7, 7, (byte)(value ? 1 : 0));
                RegisterArray[28] = RegisterArray[28].SetBitsValue(8, 8, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 输出电流调节
        /// </summary>
        public byte IREFR
        {
            get
            {
                // Register 45 holds IREFR in bits 5..4 and LgainR in bits 3..0; G and B repeat
                // this layout in registers 61 and 77.
                return (byte)RegisterArray[45].GetBitsValue(5, 4);
            }
            set
            {
                RegisterArray[45] = RegisterArray[45].SetBitsValue(5, 4, value);
            }
        }
        /// <summary>
        /// 输出电流增益控制
        /// </summary>
        public byte LgainR//DC[3~0]
        {
            get
            {
                return (byte)RegisterArray[45].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[45] = RegisterArray[45].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 输出电流色度调节
        /// </summary>
        public byte Color_adjR//(6~0)
        {
            get
            {
                // 7-bit field at bits 6..0 of register 41; G and B use registers 57 and 73.
                return (byte)RegisterArray[41].GetBitsValue(6, 0);
            }
            set
            {
                RegisterArray[41] = RegisterArray[41].SetBitsValue(6, 0, value);
            }
        }


        /// <summary>
        /// Bits 5..4 of register 61, sharing the word with LgainG in bits 3..0.
        /// </summary>
        public byte IREFG
        {
            get
            {
                return (byte)RegisterArray[61].GetBitsValue(5, 4);
            }
            set
            {
                RegisterArray[61] = RegisterArray[61].SetBitsValue(5, 4, value);
            }
        }
        /// <summary>
        /// 输出电流增益控制
        /// </summary>
        public byte LgainG//DC[3~0]
        {
            get
            {
                return (byte)RegisterArray[61].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[61] = RegisterArray[61].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 输出电流色度调节
        /// </summary>
        public byte Color_adjG//(6~0)
        {
            get
            {
                return (byte)RegisterArray[57].GetBitsValue(6, 0);
            }
            set
            {
                RegisterArray[57] = RegisterArray[57].SetBitsValue(6, 0, value);
            }
        }


        /// <summary>
        /// Bits 5..4 of register 77, sharing the word with LgainB in bits 3..0.
        /// </summary>
        public byte IREFB
        {
            get
            {
                return (byte)RegisterArray[77].GetBitsValue(5, 4);
            }
            set
            {
                RegisterArray[77] = RegisterArray[77].SetBitsValue(5, 4, value);
            }
        }
        /// <summary>
        /// 输出电流增益控制
        /// </summary>
        public byte LgainB//DC[3~0]
        {
            get
            {
                return (byte)RegisterArray[77].GetBitsValue(3, 0);
            }
            set
            {
                RegisterArray[77] = RegisterArray[77].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 输出电流色度调节
        /// </summary>
        public byte Color_adjB//(6~0)
        {
            get
            {
                return (byte)RegisterArray[73].GetBitsValue(6, 0);
            }
            set
            {
                RegisterArray[73] = RegisterArray[73].SetBitsValue(6, 0, value);
            }
        }
        /// <summary>
        /// 开路检测点位
        /// </summary>
        public byte Open_len
        {
            get
            {
                // Spans the whole 16-bit word of register 5.
                return (byte)RegisterArray[5].GetBitsValue(15, 0);
            }
            set
            {
                RegisterArray[5] = RegisterArray[5].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 开路修复使能
        /// </summary>
        public bool RemoveBadEn//[2(8)][80(11)][81(11)]
        {
            get
            {
                // The getter and the setter both use bit 8 of register 2.
                return ((byte)RegisterArray[2].GetBitsValue(8, 8)== 1);
            }
            set
            {
                // Writes the enable into bit 8 of register 2, then sets bits 11..8 of registers 80
                // and 81 to 10 and 12 when enabled, or clears both fields when disabled.
                RegisterArray[2] = RegisterArray[2].SetBitsValue(8, 8, (byte)(value?1:0));
                RegisterArray[80] = RegisterArray[80].SetBitsValue(11, 8, (byte)(value ? 10 : 0));
                RegisterArray[81] = RegisterArray[81].SetBitsValue(11, 8, (byte)(value ? 12 : 0));
            }
        }
        /// <summary>
        /// R通道高灰补偿幅度
        /// </summary>
        public byte LevelTenR
        {
            get
            {
                // The stored 5-bit field holds 32 - value, so the getter returns 32 - field (1..32).
                return (byte)(32 - RegisterArray[43].GetBitsValue(4, 0));
            }
            set
            {
                // The setter stores 32 - value, the inverse of the getter: writing 30 stores 2
                // and reads back 30.
                RegisterArray[43] = RegisterArray[43].SetBitsValue(4, 0, (ushort)(32 - value));
            }
        }
        /// <summary>
        /// G通道高灰补偿幅度
        /// </summary>
        public byte LevelTenG
        {
            get
            {
                // Same 32 - field read and 32 - value write as LevelTenR, on register 59.
                return (byte)(32 - RegisterArray[59].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[59] = RegisterArray[59].SetBitsValue(4, 0, (ushort)(32 - value));
            }
        }
        /// <summary>
        /// B通道高灰补偿幅度
        /// </summary>
        public byte LevelTenB
        {
            get
            {
                // Same 32 - field read and 32 - value write as LevelTenR, on register 75.
                return (byte)(32 - RegisterArray[75].GetBitsValue(4, 0));
            }
            set
            {
                RegisterArray[75] = RegisterArray[75].SetBitsValue(4, 0, (ushort)(32 - value));
            }
        }
        /// <summary>
        /// 输出间隔功能是否开启
        /// true  开启
        /// false 关闭
        /// </summary>
        public bool FreamIntervalEn
        {
            get
            {
                // True only when the 2-bit field at bits 15..14 equals 1; the setter writes 1 or
                // 0, so a field of 2 or 3 set elsewhere reads as false.
                return ((byte)RegisterArray[29].GetBitsValue(15, 14) == 1);
            }
            set
            {
                RegisterArray[29] = RegisterArray[29].SetBitsValue(15, 14, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 输出间隔间隔阈值
        /// </summary>
        public byte FreamInterval
        {
            get
            {
                // Stored as Agent plus the interval in bits 8..0 of register 29 and read back
                // minus the current Agent: with Agent 10, writing 20 stores 30 and reads 20, but
                // changing Agent to 15 afterwards makes it read 15, so set Agent first.
                return (byte)(RegisterArray[29].GetBitsValue(8, 0) - Agent);
            }
            set
            {
                RegisterArray[29] = RegisterArray[29].SetBitsValue(8, 0, (ushort)(Agent + value));
            }
        }
        /// <summary>
        /// 失效阈值
        /// </summary>
        public byte Agent
        {
            get
            {
                // Bits 14..8 of register 0; FreamInterval's stored value is offset by this field.
                return (byte)RegisterArray[0].GetBitsValue(14, 8);
            }
            set
            {
                RegisterArray[0] = RegisterArray[0].SetBitsValue(14, 8, value);
            }
        }
        /// <summary>
        /// 低灰修复
        /// </summary>
        public byte LowGary
        {
            get
            {
                // Bits 10..9 of register 2, beside RemoveBadEn in bit 8.
                return (byte)RegisterArray[2].GetBitsValue(10, 9);
            }
            set
            {
                RegisterArray[2] = RegisterArray[2].SetBitsValue(10, 9, value);
            }
        }
        /// <summary>
        /// 行扫描时间调节
        /// </summary>
        public byte Line_len
        {
            get
            {
                // Line_len and Line_len2 each span the whole 16-bit word of register 3 and
                // register 24.
                return (byte)RegisterArray[3].GetBitsValue(15, 0);
            }
            set
            {
                RegisterArray[3] = RegisterArray[3].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 数码管屏二行扫描时间调节
        /// </summary>
        public byte Line_len2
        {
            get
            {
                return (byte)RegisterArray[24].GetBitsValue(15, 0);
            }
            set
            {
                RegisterArray[24] = RegisterArray[24].SetBitsValue(15, 0, value);
            }
        }
        /// <summary>
        /// 上半扫描的扫描数
        /// </summary>
        public byte ScanNumIC1
        {
            get
            {
                // Upper-half scan count in bits 13..8 of register 4; ScanNumIC2 takes bits 5..0 of
                // the same word.
                return (byte)RegisterArray[4].GetBitsValue(13, 8);
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(13, 8, value);
            }
        }
        /// <summary>
        /// 下半扫描的扫描数
        /// </summary>
        public byte ScanNumIC2
        {
            get
            {
                return (byte)RegisterArray[4].GetBitsValue(5, 0);
            }
            set
            {
                RegisterArray[4] = RegisterArray[4].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// 扫描方式0引脚输出方式控制
        /// </summary>
        public byte ScanType
        {
            // Write-only: copies the value into FirstRegArray words 0, 1 and 2, not into
            // RegisterArray, and CopyTo does not carry these words over.
            set
            {
                FirstRegArray[0] = value;
                FirstRegArray[1] = value;
                FirstRegArray[2] = value;
            }
        }

        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanNum
        {
            get
            {
                // Read-only sum of both halves' scan counts from register 4: 16 and 16 give 32.
                return (byte)(RegisterArray[4].GetBitsValue(5, 0) + RegisterArray[4].GetBitsValue(13, 8));
            }
        }
        /// <summary>
        /// 扩展模式  双数据扩展屏  两片扫描
        /// </summary>
        public bool ExtendMode
        {
            get
            {
                // Bit 0 of register 8.
                return ((byte)RegisterArray[8].GetBitsValue(0, 0) == 1);
            }
            set
            {
                RegisterArray[8] = RegisterArray[8].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰校正模式 (0 关, 2 开) — written for the build: the extend page switches it and no file
        /// of this chip holds it. PLACEHOLDER: register 160 bits 1..0 (the tree gives no address).
        /// </summary>
        public byte LowGrayCorrectionMode
        {
            // Shares register 160 with LowGrayCorrectionOpen in bits 7..4; the two ranges don't
            // overlap.
            get { return (byte)RegisterArray[160].GetBitsValue(1, 0); }
            set { RegisterArray[160] = RegisterArray[160].SetBitsValue(1, 0, value); }
        }

        /// <summary>
        /// 低灰校正开启强度 — written for the build as LowGrayCorrectionMode. PLACEHOLDER: register
        /// 160 bits 7..4.
        /// </summary>
        public byte LowGrayCorrectionOpen
        {
            // 4-bit field in bits 7..4 of register 160, next to LowGrayCorrectionMode in bits
            // 1..0.
            get { return (byte)RegisterArray[160].GetBitsValue(7, 4); }
            set { RegisterArray[160] = RegisterArray[160].SetBitsValue(7, 4, value); }
        }
    }
}
