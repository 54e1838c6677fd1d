/*
 * Holds the chip-type number 331 and four lookup tables of P, M, N and R values. It also wraps a
 * 34-word register image, RegValue, in properties that each read or write a bit field through
 * UShortOperation. Getters pull out a field and turn the raw code into a setting, and setters
 * convert the setting back into a code. Several settings share one word, two values span two
 * words, and some pairs of properties write the same bits, so the last write wins. CopyTo and
 * Clone duplicate only the register array; the chip type comes from the constructor.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 配置数据
    /// </summary>
    public class ICND1065SConfigData
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public static int ChipType { get; } = 331;

        /// <summary>
        /// Every row of this table and the three below satisfies R = P / (M × N). Here M is 1 and N
        /// steps 4, 2, 1, so P=7, N=4 gives 1.75 and P=7, N=1 gives 7. Across all four tables P
        /// stays within 4..12 and M within 1..8, both inside the 5-bit fields GclkFreqP and
        /// GclkFreqM write. N is always 1, 2 or 4, the only values GclkFreqN reads back.
        /// </summary>
        public static UI.NewChip.PMNRStruct[] PMNRStruct8Data = new UI.NewChip.PMNRStruct[]
        {
            new UI.NewChip.PMNRStruct(){R=1.75f,P=7,M=1,N=4}
            ,new UI.NewChip.PMNRStruct(){R=2.0f,P=8,M=1,N=4}
            ,new UI.NewChip.PMNRStruct(){R=2.5f,P=10,M=1,N=4}
            ,new UI.NewChip.PMNRStruct(){R=3.0f,P=12,M=1,N=4}
            ,new UI.NewChip.PMNRStruct(){R=3.5f,P=7,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=4.0f,P=8,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=4.5f,P=9,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=5.0f,P=10,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=5.5f,P=11,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=6.0f,P=12,M=1,N=2}
            ,new UI.NewChip.PMNRStruct(){R=7.0f,P=7,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=8.0f,P=8,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=9.0f,P=9,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=10,P=10,M=1,N=1}
        };

        /// <summary>
        /// Uses the same P and N as the table above, but with M fixed at 2, so each R is half the
        /// matching row: P=7, M=2, N=4 gives 0.875. It has 13 rows, from 0.875 to 5.5.
        /// </summary>
        public static UI.NewChip.PMNRStruct[] PMNRStruct16Data = new UI.NewChip.PMNRStruct[]
        {
            new UI.NewChip.PMNRStruct(){R=0.875f ,P=7,M=2,N=4}
            ,new UI.NewChip.PMNRStruct(){R=1.0f,P=8,M=2,N=4}
            ,new UI.NewChip.PMNRStruct(){R=1.25f,P=10,M=2,N=4}
            ,new UI.NewChip.PMNRStruct(){R=1.5f,P=12,M=2,N=4}
            ,new UI.NewChip.PMNRStruct(){R=1.75f,P=7,M=2,N=2}
            ,new UI.NewChip.PMNRStruct(){R=2.0f,P=8,M=2,N=2}
            ,new UI.NewChip.PMNRStruct(){R=2.5f,P=10,M=2,N=2}
            ,new UI.NewChip.PMNRStruct(){R=3.0f,P=12,M=2,N=2}
            ,new UI.NewChip.PMNRStruct(){R=3.5f,P=7,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.0f,P=8,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.5f,P=9,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.0f,P=10,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.5f,P=11,M=2,N=1}
        };

        /// <summary>
        /// Reaches the same R values as PMNRStruct8Data but holds N at 1 and lets M do the
        /// division. R=1.75 comes from P=7, M=4, and R=2.0 from P=4, M=2. From R=7 upward the rows
        /// equal the plain table's.
        /// </summary>
        public static UI.NewChip.PMNRStruct[] OptimizePMNRStruct8Data = new UI.NewChip.PMNRStruct[]
        {
            new UI.NewChip.PMNRStruct(){R=1.75f ,P=7,M=4,N=1}
            ,new UI.NewChip.PMNRStruct(){R=2.0f,P=4,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=2.5f,P=5,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=3.0f,P=6,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=3.5f,P=7,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.0f,P=8,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.5f,P=9,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.0f,P=10,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.5f,P=11,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=6.0f,P=12,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=7.0f,P=7,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=8.0f,P=8,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=9.0f,P=9,M=1,N=1}
            ,new UI.NewChip.PMNRStruct(){R=10,P=10,M=1,N=1}
        };

        /// <summary>
        /// Covers R from 0.875 to 6.0 with N=1 in every row while M steps 8, 4, 2. For example,
        /// P=7, M=8 gives 0.875 and P=12, M=2 gives 6.
        /// </summary>
        public static UI.NewChip.PMNRStruct[] OptimizePMNRStruct16Data = new UI.NewChip.PMNRStruct[]
        {
            new UI.NewChip.PMNRStruct(){R=0.875f ,P=7,M=8,N=1}
            ,new UI.NewChip.PMNRStruct(){R=1.0f,P=4,M=4,N=1}
            ,new UI.NewChip.PMNRStruct(){R=1.25f,P=5,M=4,N=1}
            ,new UI.NewChip.PMNRStruct(){R=1.5f,P=6,M=4,N=1}
            ,new UI.NewChip.PMNRStruct(){R=1.75f,P=7,M=4,N=1}
            ,new UI.NewChip.PMNRStruct(){R=2.0f,P=4,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=2.5f,P=5,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=3.0f,P=6,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=3.5f,P=7,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.0f,P=8,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=4.5f,P=9,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.0f,P=10,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=5.5f,P=11,M=2,N=1}
            ,new UI.NewChip.PMNRStruct(){R=6.0f,P=12,M=2,N=1}
        };
    }

    /// <summary>
    /// 拓展属性
    /// </summary>
    [Serializable]
    public class ChipICND1065SExtendProperty : Common.ChipBaseExtendPropey
    {
        /// <summary>
        /// 寄存器长度
        /// </summary>
        public static int RegLength = 34;

        /// <summary>
        /// 寄存器数值列表
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];

        /// <summary>
        /// 初始化一个对象
        /// </summary>
        public ChipICND1065SExtendProperty()
        {
            // Each instance is tagged with chip type 331 here. CopyTo does not transfer the chip
            // type, so clones rely on this constructor for it.
            ChipType = new Common.ChipType(ICND1065SConfigData.ChipType);
        }

        /// <summary>
        /// 尾缓光强
        /// </summary>
        public byte ShadowEliminationLevel
        {
            // The 5-bit field in word 19 is stored inverted. Level 31 writes code 0 and level 0
            // writes code 31, and the getter subtracts from 31 again, so levels 0..31 round-trip.
            get { return (byte)(31 - UShortOperation.GetBitsValue(RegValue[19], 4, 0)); }
            set { RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 4, 0, (ushort)(31 - value)); }
        }

        /// <summary>
        /// 尾缓时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value); }
        }

        /// <summary>
        /// 低灰偶数线一致性
        /// </summary>
        public byte LowAshUniformity
        {
            // Only levels 0..3 exist, stored as the odd codes 1, 3, 5 and 7 in bits 7..5 of word
            // 10. Any other stored code, including every even one, reads back as 3, and a level
            // above 3 writes 7.
            get { return RegValueToLowGaryEven(UShortOperation.GetBitsValue(RegValue[10], 7, 5)); }
            set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 7, 5, LowGaryEvenToRegValue(value)); }
        }

        /// <summary>
        /// 首行微暗全局补偿
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                // The value is split across two words: bits 5..4 of word 15 hold the high part and
                // bits 7..5 of word 16 hold the low three bits.
                byte lowBits = (byte)UShortOperation.GetBitsValue(RegValue[16], 7, 5);
                // For example, a high field of 2 and a low field of 5 read as (2 << 3) + 5 = 21.
                return (byte)((UShortOperation.GetBitsValue(RegValue[15], 5, 4) << 3) + lowBits);
            }
            set
            {
                // Writes value >> 3 to the high field, then the masked value to word 16. For 21
                // that is 2 here and 21 & 111 = 5 there, which matches the getter trace.
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 5, 4, (ushort)(value >> 3));
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 5, (ushort)(value & 111));
            }
        }

        /// <summary>
        /// 首行微暗补偿时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0); }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value); }
        }

        /// <summary>
        /// 低灰消色差补偿
        /// </summary>
        public byte LowAshColorCompensation
        {
            get
            {
                // Uses the same split as TheFirstSweepDarkCompensation, but the high part sits in
                // bits 5..4 of word 9 and the low part in bits 3..1 of word 24. Word 9 also
                // carries the start-time field, and word 24 also carries the enhance and
                // energy-mode bits.
                byte lowBits = (byte)UShortOperation.GetBitsValue(RegValue[24], 3, 1);
                return (byte)((UShortOperation.GetBitsValue(RegValue[9], 5, 4) << 3) + lowBits);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 4, (ushort)(value >> 3));
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 3, 1, (ushort)(value & 111));
            }
        }

        /// <summary>
        /// 串扰方向补偿
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            // Uses all eight low bits of word 6, so any byte value fits without conversion.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

        /// <summary>
        /// 耦合补偿
        /// </summary>
        public byte CouplingToAdjust
        {
            // A plain 5-bit field in bits 4..0 of word 21, holding 0..31.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[21], 4, 0); }
            set { RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化耦合补偿增强
        /// </summary>
        public bool CouplingOptimizationSecondEnhance
        {
            // True exactly when bit 1 of word 23 is set.
            get { return UShortOperation.GetBitsValue(RegValue[23], 1, 1) == 1; }
            set { RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 关断延迟达到时间
        /// </summary>
        public byte SlowlyOpening
        {
            // Levels 1..8 map to a 3-bit code in bits 7..5 of word 18. Levels 1..4 use the even
            // codes 0, 2, 4 and 6, and levels 5..7 use the odd codes 1, 3 and 5. For example,
            // level 6 writes 3, and code 3 reads back as 6.
            get { return RegValueToSlowlyOpening(UShortOperation.GetBitsValue(RegValue[18], 7, 5)); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 5, SlowlyOpeningToRegValue(value)); }
        }

        /// <summary>
        /// 关断延缓增强
        /// </summary>
        public bool SlowlyOpeningEnhance
        {
            // Bit 4 of word 24 sits between the low color-compensation bits 3..1 and the
            // energy-mode bit 7, so three settings share this word.
            get { return UShortOperation.GetBitsValue(RegValue[24], 4, 4) == 1; }
            set { RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 4, 4, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 关断拐点达到时间
        /// </summary>
        public byte KneeVoltage
        {
            // A 2-bit field in bits 3..2 of word 18, below SlowlyOpening's bits 7..5, so only 0..3
            // can be held.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[18], 3, 2); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 3, 2, value); }
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        public ushort Gain
        {
            // The 8-bit code splits gain into two bands. Gains 0..63 are stored as 64..127 and
            // gains 64..127 as 192..255, so codes 128..191 are never written. For example, gain 10
            // stores 74 and reads back 74 - 64 = 10, while gain 70 stores 198 and reads back 198 -
            // 128 = 70. The result goes through a byte cast before widening back to ushort.
            get { return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[17], 7, 0)); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, CurrentGainToRegValue(value)); }
        }

        /// <summary>
        /// 是否选择模组电流
        /// </summary>
        public bool Current
        {
            // True only when bit 7 is set in all four of words 2, 3, 11 and 12; any mix reads as
            // false. The setter writes the same bit to all four words. In word 11 this bit is also
            // the top bit of the ChangeVer field.
            get { return UShortOperation.GetBitsValue(RegValue[2], 7, 7) == 1 &&
                 UShortOperation.GetBitsValue(RegValue[3], 7, 7) == 1 &&
                 UShortOperation.GetBitsValue(RegValue[11], 7, 7) == 1 &&
                 UShortOperation.GetBitsValue(RegValue[12], 7, 7) == 1; }

            set
            {
                if (value)
                {
                    RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, 1);
                    RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 7, 1);
                    RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 7, 1);
                    RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 7, 1);
                }
                else
                {
                    RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, 0);
                    RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 7, 0);
                    RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 7, 0);
                    RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 7, 0);
                }
            }
        
        }

        /// <summary>
        /// 黑屏省电模式
        /// </summary>
        public byte BlackScreenEnergyMode
        {
            // Shares its bits and its decoder with EnergySavingMode, so both properties always
            // report the same mode.
            get { return RegValueToBlackScreenEnergyMode(); }
            set
            {
                // Each mode is a fixed pattern. Mode 0 clears bits 4 and 2 of word 13 and bit 7 of
                // word 24. Mode 1 sets only the two word-13 bits, and mode 2 sets all three. Any
                // other value matches no case and leaves the registers unchanged.
                switch (value)
                {
                    case 0:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 0);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 0);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 0);
                        break;
                    case 1:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 1);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 0);
                        break;
                    case 2:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 1);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 1);
                        break;
                }
            }
        }

        /// <summary>
        /// 使能去坏点
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            // True exactly when bit 1 of word 14 is set.
            get { return UShortOperation.GetBitsValue(RegValue[14], 1, 1) == 1; }
            set { RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 尾缓启动时间
        /// </summary>
        public byte ShadowBeginEliminationTime
        {
            // Reads and writes the same bits 3..0 of word 9 as BeginTime, so a write through
            // either property replaces the other's value.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 3, 0); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 3, 0, value); }
        }

        /// <summary>
        /// 低灰灰度值
        /// </summary>
        public byte LowGary
        {
            // A stored 0 reads as 1, so codes 0 and 1 both read as 1. Other codes 2..7 in bits
            // 9..7 of word 4 read as themselves.
            get { return UShortOperation.GetBitsValue(RegValue[4], 9, 7) == 0 ? (byte)1 : (byte)UShortOperation.GetBitsValue(RegValue[4], 9, 7); }
            set
            {
                // Writing 1 stores code 0, which the getter turns back into 1. A write of 0 also
                // stores 0 and therefore reads as 1.
                if (value == 1)
                {
                    RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 9, 7, (ushort)(value - 1));
                }
                else
                {
                    RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 9, 7, value);
                }
            }
        }

        /// <summary>
        /// 使能耦合补偿
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            // Bit 8 of word 8, above the 5-bit first-line compensation time in bits 4..0 of the
            // same word.
            get { return UShortOperation.GetBitsValue(RegValue[8], 8, 8) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 8, 8, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 首行微暗启动时间
        /// </summary>
        public byte BeginTime
        {
            // The same field as ShadowBeginEliminationTime; the two names always hold one shared
            // value.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 3, 0); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 3, 0, value); }
        }

        /// <summary>
        /// 电流增益调节
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Gains from 64 up skip codes 128..191: 63 maps to 127, but 64 maps to 192.
            return (ushort)(gain < 64 ? gain +64 : gain +128);
        }

        /// <summary>
        /// 电流增益
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // The threshold of 128 tells the two bands apart, so code 127 gives 63 and code 192
            // gives 64.
            return (ushort)(regValue < 128 ? regValue -64 : regValue -128);
        }

        /// <summary>
        /// 低灰偶数线一致性
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private byte RegValueToLowGaryEven(ushort regValue)
        {
            // Only the odd codes 1, 3 and 5 give distinct levels; every other code falls through
            // to 3.
            switch (regValue)
            {
                case 1: return 0;
                case 3: return 1;
                case 5: return 2;
                default: return 3;
            }
        }

        /// <summary>
        /// 低灰偶数线一致性转换
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private byte LowGaryEvenToRegValue(byte value)
        {
            // Levels 0..2 map to codes 1, 3 and 5; every other level becomes 7.
            switch (value)
            {
                case 0: return 1;
                case 1: return 3;
                case 2: return 5;
                default: return 7;
            }
        }

        /// <summary>
        /// 关断延缓
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private byte RegValueToSlowlyOpening(ushort regValue)
        {
            // The codes interleave: even codes give the first four levels, odd codes 1, 3 and 5
            // the next three, and code 7 or any larger code gives 8.
            switch (regValue)
            {
                case 0: return 1;
                case 2: return 2;
                case 4: return 3;
                case 6: return 4;
                case 1: return 5;
                case 3: return 6;
                case 5: return 7;
                default: return 8;
            }
        }

        /// <summary>
        /// 关断延缓
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private byte SlowlyOpeningToRegValue(byte value)
        {
            // Exact inverse of RegValueToSlowlyOpening for levels 1..8. Level 0, or any level
            // above 8, falls to code 7, which reads back as 8.
            switch (value)
            {
                case 1: return 0;
                case 2: return 2;
                case 3: return 4;
                case 4: return 6;
                case 5: return 1;
                case 6: return 3;
                case 7: return 5;
                default: return 7;
            }
        }

        /// <summary>
        /// 黑屏省电模式
        /// </summary>
        /// <returns></returns>
        private byte RegValueToBlackScreenEnergyMode()
        {
            // Checks the two explicit patterns in order. Any other combination of the three bits,
            // such as only bit 4 of word 13 set, reports mode 2.
            if (UShortOperation.GetBitsValue(RegValue[13], 4, 4) == 0 &&
                UShortOperation.GetBitsValue(RegValue[13], 2, 2) == 0 &&
               UShortOperation.GetBitsValue(RegValue[24], 7, 7) == 0)
            {
                return 0;
            }
            if (UShortOperation.GetBitsValue(RegValue[13], 4, 4) == 1 &&
               UShortOperation.GetBitsValue(RegValue[13], 2, 2) == 1 &&
               UShortOperation.GetBitsValue(RegValue[24], 7, 7) == 0)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public Common.ScanType ScanType
        {
            get
            {
                // The 6-bit field holds the enum number minus one, so field 0 means enum value 1.
                int scanType = UShortOperation.GetBitsValue(RegValue[0], 5, 0) + 1;
                ScanType type = ScanType.ScanTypeOne;
                // If field + 1 names no ScanType member, the getter returns ScanTypeOne instead of
                // an undefined value.
                if (Enum.IsDefined(typeof(ScanType), scanType))
                    type = (ScanType)Enum.Parse(typeof(ScanType), scanType.ToString());
                return type;
            }
            // Stores the enum's numeric value less one, so a value of 1 writes 0.
            set { RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (ushort)((int)value - 1)); }
        }

        /// <summary>
        /// 行列翻转
        /// </summary>
        public byte ChangeVer
        {
            // A 3-bit field in bits 7..5 of word 11. Writing it also changes bit 7, which Current
            // reads together with the same bit in words 2, 3 and 12.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 7, 5); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 5, value); }
        }

        /// <summary>
        /// 刷新扫描线路数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            // Stored as count minus one in a 7-bit field, which gives counts 1..128. The setter
            // clamps anything above 128, so 200 stores 127 and reads back as 128.
            get { return (ushort)(UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1); }
            set { RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (ushort)((value > 128 ? 128 : value) - 1)); }
        }

        /// <summary>
        /// PWM分频系数
        /// </summary>
        public ushort GclkNum
        {
            // The whole low byte of word 5, with no conversion.
            get { return UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value); }
        }

        /// <summary>
        /// 省电模式
        /// </summary>
        public byte EnergySavingMode
        {
            get { return RegValueToBlackScreenEnergyMode(); }
            set
            {
                // Writes the same three bits with the same patterns as BlackScreenEnergyMode's
                // setter, so whichever of the two is set last decides the mode.
                switch (value)
                {
                    case 0:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 0);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 0);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 0);
                        break;
                    case 1:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 1);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 0);
                        break;
                    case 2:
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, 1);
                        RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, 1);
                        RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 7, 7, 1);
                        break;
                }
            }
        }

        /// <summary>
        /// PWM频率分频系数高位
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                // A 5-bit field in bits 4..0 of word 3, the word whose bit 7 Current also uses.
                byte gclkFreqP = (byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0);
                // A stored 0 is reported as 1, so a zeroed register never yields a P of 0; writing
                // 0 still stores 0.
                if(gclkFreqP <= 0)
                {
                    gclkFreqP = 1;
                }
                return gclkFreqP;
            }
            set { RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value); }
        }

        /// <summary>
        /// PWM频率分频系数低位
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                // Same rule for M in bits 4..0 of word 2: a stored 0 reads as 1.
                byte gclkFreqM = (byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0);
                if(gclkFreqM <= 0)
                {
                    gclkFreqM = 1;
                }
                return gclkFreqM;
            }
            set { RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, value); }
        }

        /// <summary>
        /// PWM频率分屏系数高低位
        /// </summary>
        public byte GclkFreqN
        {
            // Only 1, 2 and 4 exist as values, stored as codes 1, 2 and 3 in bits 1..0 of word 4.
            // Bits 9..7 of the same word belong to LowGary.
            get { return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(RegValue[4], 1, 0)); }
            set { RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 1, 0, GclkFreqNToRegValue(value)); }
        }

        
        /// <summary>
        /// PWM频率分屏系数
        /// </summary>
        /// <param name="gclkFreqN"></param>
        /// <returns></returns>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            int regValue;
            // Anything other than 1 or 2 becomes code 3. So 4 is stored as intended, but 0, 3 or 5
            // are stored as 3 too and read back as 4.
            if (gclkFreqN < 1 || gclkFreqN > 2)
            {
                regValue = 3;
            }
            else
            {
                regValue = gclkFreqN;
            }
            return (byte)regValue;
        }

        /// <summary>
        /// 寄存器值转换为PWM频率分屏系数
        /// </summary>
        /// <param name="regVal"></param>
        /// <returns></returns>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Codes 0 and 1 both read as 1, so a zeroed field reports N = 1.
            if (regVal == 3)
            {
                return 4;
            }
            else if (regVal == 2)
            {
                return 2;
            }
            else
            {             
                return 1;
            }
        }

        /// <summary>
        /// 复制拓展属性
        /// </summary>
        /// <param name="obj"></param>
        public override bool CopyTo(object obj)
        {
            // Returns false without changing anything when obj is null or of another type.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipICND1065SExtendProperty))
            {
                return false;
            }
            ChipICND1065SExtendProperty icn1065sChipEP = (ChipICND1065SExtendProperty)obj;

            // Grows this object's own array to RegLength when it is shorter, keeping the existing
            // words and zero-filling the rest. This ensures the target always receives at least
            // RegLength words.
            if (RegValue.Length < RegLength)
            {
                ushort[] oldRegValue = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(oldRegValue, RegValue, oldRegValue.Length);
            }
            // The test compares array references, so the target gets a fresh RegLength array
            // unless it already shares this exact array. Code holding the target's old array will
            // not see the new values.
            if (icn1065sChipEP.RegValue == null || icn1065sChipEP.RegValue != RegValue)
            {
                icn1065sChipEP.RegValue = new ushort[RegLength];
            }
            // Copies RegValue.Length words, which must not exceed RegLength because the target
            // array has exactly RegLength slots. Only the register words are copied; nothing else
            // on the target is changed here.
            Array.Copy(RegValue, icn1065sChipEP.RegValue, RegValue.Length);
            return true;
        }

        /// <summary>
        /// 克隆一个芯片拓展属性
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The constructor supplies chip type 331, and CopyTo then fills in the registers. A
            // fresh instance passes both of CopyTo's checks, so the result is a copy with its own
            // register array.
            ChipICND1065SExtendProperty obj = new ChipICND1065SExtendProperty();
            if (CopyTo(obj))
            {
                return obj;
            }

            return null;
        }
    }
}
