/*
 * Keeps the chip's register image as 92 ushort entries and exposes it as typed settings, each
 * property reading or writing a bit field inside one or more entries of that array. Many
 * properties translate between the value a caller uses and the stored code: stored minus one,
 * inverted, split across two registers, mapped by a lookup, or written as a group to several
 * registers at once. All state lives in RegValue, and several properties share one register at
 * different bit ranges, so a setter changes only its own bits. CopyTo and Clone duplicate the
 * array, first growing a short source array to the full length.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND3065ExtendProperty : ChipBaseExtendPropey
    {
        #region ----Constant
        /// <summary>
        /// reg value length
        /// </summary>
        public const int RegLength = 92;
        #endregion ----Constant

        #region ---Constructor
        /// <summary>
        /// Register image indexed by register address, one ushort per register; the bit ranges
        /// passed to GetBitsValue/SetBitsValue follow the reg[high:low] notation of the property
        /// comments, and the highest index used here is 0x37. Being a public serializable field, it
        /// can arrive with a different length, which CopyTo handles.
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];
        public ChipICND3065ExtendProperty()
        {
            // Tags the object with its chip type so that code holding only the base type can tell
            // which concrete property set it has.
            ChipType = ChipType.Nova3065;
        }
        #endregion ---Constructor

        #region --Properties

        /// <summary>
        /// 阴影消除等级 0-15 GCLK数
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // The field is stored inverted against 31: setting 10 writes 21 into 0x15[4:0],
                // and reading 21 back gives 31 - 21 = 10.
                return (byte)(31 - RegValue[0x15].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[0x15] = RegValue[0x15].SetBitsValue(4, 0, (ushort)(31 - value));
            }
        }


        /// <summary>
        /// reg0x07[4:0]  阴影消除时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)RegValue[0x07].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[0x07] = RegValue[0x07].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// reg0x12[6:2]  首行暗场补偿
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                return (byte)RegValue[0x12].GetBitsValue(6, 2);
            }
            set
            {
                RegValue[0x12] = RegValue[0x12].SetBitsValue(6, 2, value);
            }
        }

        /// <summary>
        /// reg0x12[1:0]  首行
        /// </summary>
        public byte TheFirstLine
        {
            get
            {
                return (byte)RegValue[0x12].GetBitsValue(1, 0);
            }
            set
            {
                RegValue[0x12] = RegValue[0x12].SetBitsValue(1, 0, value);
            }
        }

        /// <summary>
        /// 首行斜纹暗场补偿调整1
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning1
        {
            get
            {
                return (byte)(RegValue[0x31].GetBitsValue(7, 4));
            }
            set
            {
                RegValue[0x31] = RegValue[0x31].SetBitsValue(7, 4, value);
            }
        }

        /// <summary>
        /// 首行斜纹暗场补偿调整1 使能
        /// </summary>
        public bool TheFirstLineSlantsDarkCompensationTuning1En
        {
            get
            {
                // Single-bit enables in this class read the bit and compare it with 1 or test it
                // for non-zero; setters write 1 for true and 0 for false.
                return (byte)RegValue[0x2D].GetBitsValue(4, 4) == 1 ? true : false;
            }
            set
            {
                RegValue[0x2D] = RegValue[0x2D].SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 首行斜纹暗场补偿时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                return (byte)RegValue[0x08].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[0x08] = RegValue[0x08].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// 首行斜纹调整2
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning2
        {
            get
            {
                return (byte)RegValue[0x31].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[0x31] = RegValue[0x31].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        ///  首行斜纹暗场补偿调整2 使能
        /// </summary>
        public bool TheFirstLineSlantsDarkCompensationTuning2En
        {
            get
            {
                return (byte)RegValue[0x1B].GetBitsValue(3, 3) == 1 ? true : false;
            }
            set
            {
                RegValue[0x1B] = RegValue[0x1B].SetBitsValue(3, 3, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Five-bit value split across two registers: bit 4 goes to 0x09[4] and the low nibble to
        /// 0x1A[3:0]. Example: 19 (0x13) writes 1 into 0x09[4] and 3 into 0x1A[3:0]; the getter
        /// rebuilds 3 + (1 &lt;&lt; 4) = 19.
        /// </summary>
        public byte LowAshColorCompensation
        {
            get
            {
                return (byte)((RegValue[0x1A].GetBitsValue(3, 0) + (RegValue[0x09].GetBitsValue(4, 4) << 4)));
            }
            set
            {
                RegValue[0x09] = RegValue[0x09].SetBitsValue(4, 4, (ushort)(value >> 4));
                RegValue[0x1A] = RegValue[0x1A].SetBitsValue(3, 0, (ushort)(value & 0xF));
            }
        }
        /// <summary>
        /// reg0x17[6]耦合补偿调整使能位
        /// </summary>
        public bool EnableCoupling
        {
            get
            {
                return RegValue[0x17].GetBitsValue(6, 6) > 0 ? true : false;
            }
            set
            {
                RegValue[0x17] = RegValue[0x17].SetBitsValue(6, 6, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 耦合补偿调整2
        /// </summary>
        public byte CouplingToAdjust2
        {
            get
            {
                return (byte)RegValue[0x22].GetBitsValue(6, 2);
            }
            set
            {
                RegValue[0x22] = RegValue[0x22].SetBitsValue(6, 2, value);
            }
        }

        /// <summary>
        /// 耦合补偿调整使能0x16[5]
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get
            {
                return RegValue[0x16].GetBitsValue(5, 5) > 0 ? true : false;
            }
            set
            {
                RegValue[0x16] = RegValue[0x16].SetBitsValue(5, 5, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 纵向改善
        /// </summary>
        public byte VerticalImprove
        {
            get
            {
                // Only 0x1F[6:5] is read back, as field + 1, so codes 0, 1, 2 give 1, 2, 3;
                // registers 0x19 and 0x23 are written by the setter as a group but are not checked
                // here.
                return (byte)(RegValue[0x1F].GetBitsValue(6, 5) + 1);
            }
            set
            {
                // Each level writes a fixed combination to 0x19[6:5], 0x1F[6:5], 0x23[7] and
                // 0x23[4:3]; any value other than 1 or 2 falls to the last branch, so it reads
                // back as 3.
                if (value == 1)
                {
                    RegValue[0x19] = RegValue[0x19].SetBitsValue(6, 5, 2);
                    RegValue[0x1F] = RegValue[0x1F].SetBitsValue(6, 5, 0);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(7, 7, 0);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(4, 3, 0);
                }
                else if (value == 2)
                {
                    RegValue[0x19] = RegValue[0x19].SetBitsValue(6, 5, 0);
                    RegValue[0x1F] = RegValue[0x1F].SetBitsValue(6, 5, 1);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(7, 7, 1);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(4, 3, 3);
                }
                else
                {
                    RegValue[0x19] = RegValue[0x19].SetBitsValue(6, 5, 0);
                    RegValue[0x1F] = RegValue[0x1F].SetBitsValue(6, 5, 2);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(7, 7, 0);
                    RegValue[0x23] = RegValue[0x23].SetBitsValue(4, 3, 0);
                }
            }
        }
        /// <summary>
        /// 亮度优化是否开启
        /// </summary>
        public bool GradientoptimizationPro
        {
            get
            {
                // Both bits 1:0 are written together as 3 or 0, and the getter treats any non-zero
                // field as enabled.
                return RegValue[0x1B].GetBitsValue(1, 0) > 0 ? true : false;
            }
            set
            {
                RegValue[0x1B] = RegValue[0x1B].SetBitsValue(1, 0, (ushort)(value == true ? 3 : 0));
            }
        }


        /// <summary>
        /// 拐点前的电压 0x14[3:2]
        /// </summary>
        public byte KneeVoltage
        {
            get
            {
                return (byte)RegValue[0x14].GetBitsValue(3, 2);
            }
            set
            {
                RegValue[0x14] = RegValue[0x14].SetBitsValue(3, 2, value);
            }
        }

        /// <summary>
        /// 低灰刷新模式
        /// </summary>
        public byte LowRefershMode
        {
            get
            {
                // Field codes 0, 1, 2 read as 1, 2, 3, and code 3 also reads as 3, so two codes
                // map to mode 3.
                if ((byte)RegValue[0x1B].GetBitsValue(5, 4) == 3)
                {
                    return 3;
                }
                return (byte)((byte)RegValue[0x1B].GetBitsValue(5, 4) + 1);
            }
            set
            {
                // Mode 3 is stored as code 3 rather than 2, while modes 1 and 2 are stored minus
                // one (1 to 0, 2 to 1).
                if (value == 3)
                {
                    RegValue[0x1B] = RegValue[0x1B].SetBitsValue(5, 4, value);
                }
                else
                {
                    RegValue[0x1B] = RegValue[0x1B].SetBitsValue(5, 4, (ushort)(value - 1));
                }

            }
        }

        /// <summary>
        /// 慢开
        /// </summary>
        public byte SlowOpen
        {
            get
            {
                // The 3-bit field 0x14[7:5] is mapped through a table: even codes 0, 2, 4, 6 give
                // levels 1 to 4 and odd codes 1, 3, 5, 7 give levels 5 to 8.
                byte val = (byte)RegValue[0x14].GetBitsValue(7, 5);

                if (val == 0)
                {
                    return 1;
                }
                else if (val == 2)
                {
                    return 2;
                }
                else if (val == 4)
                {
                    return 3;
                }

                else if (val == 6)
                {
                    return 4;
                }
                else if (val == 1)
                {
                    return 5;
                }
                else if (val == 3)
                {
                    return 6;
                }
                else if (val == 5)
                {
                    return 7;
                }
                else if (val == 7)
                {
                    return 8;
                }

                return 1;
            }
            set
            {
                // Inverse of the getter's table; a value outside 1..8 leaves the starting code 1,
                // which the getter reads back as level 5.
                int val = 1;
                if (value == 8)
                {
                    val = 7;
                }
                else if (value == 7)
                {
                    val = 5;
                }
                else if (value == 6)
                {
                    val = 3;
                }
                else if (value == 5)
                {
                    val = 1;
                }
                else if (value == 4)
                {
                    val = 6;
                }
                else if (value == 3)
                {
                    val = 4;
                }
                else if (value == 2)
                {
                    val = 2;
                }
                else if (value == 1)
                {
                    val = 0;
                }
                RegValue[0x14] = RegValue[0x14].SetBitsValue(7, 5, (ushort)val);
            }
        }

        /// <summary>
        /// 交叉耦合补偿调整
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get
            {
                return (byte)RegValue[0x06].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[0x06] = RegValue[0x06].SetBitsValue(7, 0, value);
            }
        }

        /// <summary>
        /// 低灰调整使能开关
        /// </summary>
        public bool LowAdujustEn
        {
            get
            {
                return RegValue[0x1F].GetBitsValue(3, 3) > 0 ? true : false;
            }
            set
            {
                RegValue[0x1F] = RegValue[0x1F].SetBitsValue(3, 3, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 最大浓度调整 
        /// </summary>
        public byte Q
        {
            get
            {
                return (byte)RegValue[0x1F].GetBitsValue(1, 0);
            }
            set
            {
                RegValue[0x1F] = RegValue[0x1F].SetBitsValue(1, 0, value);
            }
        }
        /// <summary>
        /// 低灰调整1
        /// </summary>
        public byte LowAdujust1
        {
            get
            {
                return (byte)RegValue[0x2E].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[0x2E] = RegValue[0x2E].SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        /// 低灰调整2
        /// </summary>
        public byte LowAdujust2
        {
            get
            {
                return (byte)RegValue[0x2E].GetBitsValue(7, 4);
            }
            set
            {
                RegValue[0x2E] = RegValue[0x2E].SetBitsValue(7, 4, value);
            }
        }
        /// <summary>
        /// 低灰调整3
        /// </summary>
        public byte LowAdujust3
        {
            get
            {
                return (byte)RegValue[0x2F].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[0x2F] = RegValue[0x2F].SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        /// 低灰调整4
        /// </summary>
        public byte LowAdujust4
        {
            get
            {
                return (byte)RegValue[0x2F].GetBitsValue(7, 4);
            }
            set
            {
                RegValue[0x2F] = RegValue[0x2F].SetBitsValue(7, 4, value);
            }
        }
        /// <summary>
        /// 低灰调整5
        /// </summary>
        public byte LowAdujust5
        {
            get
            {
                return (byte)RegValue[0x30].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[0x30] = RegValue[0x30].SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        /// 电压修正
        /// </summary>
        public byte EleAmend
        {
            get
            {
                return (byte)(RegValue[0x37].GetBitsValue(5, 4));
            }
            set
            {
                RegValue[0x37] = RegValue[0x37].SetBitsValue(5, 4, value);
            }
        }

        /// <summary>
        /// 低灰拐点改善
        /// </summary>
        public byte LowGray
        {
            get
            {
                return (byte)RegValue[0x37].GetBitsValue(2, 1);
            }
            set
            {
                RegValue[0x37] = RegValue[0x37].SetBitsValue(2, 1, value);
            }
        }

        /// <summary>
        /// 总系数 调整，参考内核手册
        /// </summary>
        public ushort Gain
        {
            get
            {
                // Converts the 8-bit register code to a gain with RegValueToCurrentGain and
                // narrows the result to a byte before returning it as ushort.
                return (byte)RegValueToCurrentGain(RegValue[0x13].GetBitsValue(7, 0));
            }
            set
            {
                RegValue[0x13] = RegValue[0x13].SetBitsValue(7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// Gains up to 85 are offset by 0x2A and larger gains by 0x54, so the register codes
        /// 0x80..0xA9 fall between the two ranges. Example: 50 gives 92 (0x5C), 85 gives 127
        /// (0x7F), and 86 jumps to 170 (0xAA).
        /// </summary>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            if (gain > 85)
            {
                return (ushort)(gain + 0x54);
            }
            else
            {
                return (ushort)(gain + 0x2A);
            }
        }

        /// <summary>
        /// Reverses CurrentGainToRegValue range by range: 0x5C gives 50 and 0xAA gives 86. Codes in
        /// the gap 0x80..0xA9 are mapped by subtracting 42, codes above 255 give 171, and codes
        /// below 0x2A give 0.
        /// </summary>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            if (regValue <= 0x7F && regValue >= 0x2A)
            {
                return (ushort)(regValue - 0x2A);
            }
            else if (regValue >= 170 && regValue <= 0xFF)
            {
                return (ushort)(regValue - 0x54);
            }
            else if (regValue > 255)
            {
                return 171;
            }
            else if (regValue > 0x7F && regValue < 0xAA)
            {
                return (ushort)(regValue - 42);
            }
            return 0;
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The enum value is stored minus one in 0x00[5:0], so the scan type numbered 1 is
                // stored as 0.
                return (ScanType)(RegValue[0x00].GetBitsValue(5, 0) + 1);
            }
            set
            {
                RegValue[0x00] = RegValue[0x00].SetBitsValue(5, 0, (ushort)(value - 1));
            }
        }
        /// <summary>
        /// 低灰一致性
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                // Codes 0, 2, 4, 6 read as levels 0 to 3 through integer halving, with an odd code
                // rounding down (5 gives 2); code 7 is reserved for level 4.
                byte val = (byte)RegValue[0x0A].GetBitsValue(7, 5);
                return val == 7 ? (byte)4 : (byte)(val / 2);
            }
            set
            {
                // Level 4 is stored as 7, not 8, because doubling would not fit the 3-bit field;
                // other levels are stored doubled.
                if (value == 4)
                {
                    RegValue[0x0A] = RegValue[0x0A].SetBitsValue(7, 5, 7);
                }
                else
                {
                    RegValue[0x0A] = RegValue[0x0A].SetBitsValue(7, 5, (ushort)(value * 2));
                }
            }
        }

        /// <summary>
        /// 刷新时钟数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // Stored minus one in 0x01[6:0], so the readable range is 1 to 128.
                return (ushort)(RegValue[0x01].GetBitsValue(6, 0) + 1);
            }
            set
            {
                // Values above 0x80 are clamped to 128 before the minus-one, giving field 127; for
                // example 64 is stored as 63.
                RegValue[0x01] = RegValue[0x01].SetBitsValue(6, 0, (ushort)((value <= 0x80 ? value : 0x80) - 1));
            }
        }

        /// <summary>
        /// GCLK数
        /// </summary>
        public int GclkNumber
        {
            get
            {
                return RegValue[0x05].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[0x05] = RegValue[0x05].SetBitsValue(7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 显示模式 reg0x0D[3]
        /// </summary>
        public byte DisplayMode
        {
            get
            {
                return (byte)RegValue[0x0D].GetBitsValue(3, 3);
            }
            set
            {
                RegValue[0x0D] = RegValue[0x0D].SetBitsValue(3, 3, value);
            }
        }
        /// <summary>
        /// 节能模式
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                byte result = 0;
                // The mode is derived from how many of three bits are set: 0x0D[2], 0x0D[4] and
                // 0x23[6]. A sum of 2 gives 1, a sum of 3 gives 2, and any other sum gives 0.
                int val = RegValue[0x0D].GetBitsValue(2, 2) + RegValue[0x0D].GetBitsValue(4, 4) + RegValue[0x23].GetBitsValue(6, 6);
                if (val == 2)
                {
                    result = 1;
                }
                else if (val == 3)
                {
                    result = 2;
                }
                return result;
            }
            set
            {
                // Any non-zero mode sets both 0x0D bits, and only mode 2 also sets 0x23[6]: mode 1
                // leaves a sum of 2 and mode 2 a sum of 3, matching the getter. Register 0x23 is
                // shared with VerticalImprove, which writes other bits of it.
                byte val1 = (byte)(value == 0 ? 0 : 1);
                byte val2 = (byte)(value == 2 ? 1 : 0);
                RegValue[0x0D] = RegValue[0x0D].SetBitsValue(2, 2, val1);
                RegValue[0x0D] = RegValue[0x0D].SetBitsValue(4, 4, val1);
                RegValue[0x23] = RegValue[0x23].SetBitsValue(6, 6, val2);
            }
        }
        /// <summary>
        /// 消除坏点使能开关
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                return RegValue[0x10].GetBitsValue(1, 1) > 0 ? true : false;
            }
            set
            {
                RegValue[0x10] = RegValue[0x10].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// GCLK分频系数P
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return (byte)RegValue[0x03].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[0x03] = RegValue[0x03].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// GCLK分频系数M
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                byte val = (byte)RegValue[0x02].GetBitsValue(4, 0);

                // A stored 0 reads as 1, so callers never see a factor of zero from this getter.
                return (byte)(val > 0 ? val : 1);
            }
            set
            {
                RegValue[0x02] = RegValue[0x02].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// GCLK分频系数N
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                // The 2-bit code is translated through RegValueToGclkFreqN, so code 3 reads as 4.
                return RegValueToGclkFreqN((byte)RegValue[0x04].GetBitsValue(1, 0));
            }
            set
            {
                RegValue[0x04] = RegValue[0x04].SetBitsValue(1, 0, GclkFreqNToRegValue(value));
            }
        }


        /// <summary>
        /// 驱动点测试模式
        /// </summary>
        public bool TestGainEn
        {
            get
            {
                // Only register 0x02 is read back, although the setter writes the same bit in four
                // registers.
                return RegValue[0x02].GetBitsValue(7, 7) > 0 ? true : false;
            }
            set
            {
                // Sets bit 7 of registers 0x02, 0x03, 0x0B and 0x0C together. Registers 0x02 and
                // 0x03 also hold GclkFreqM and GclkFreqP in bits 4:0, which these writes leave as
                // they are.
                SetRegValue(0x02, 7, 7, value);
                SetRegValue(0x03, 7, 7, value);
                SetRegValue(0x0B, 7, 7, value);
                SetRegValue(0x0C, 7, 7, value);
            }
        }


        #endregion --Properties


        #region ----Method

        /// <summary>
        /// Copies this object's registers into another ChipICND3065ExtendProperty and returns false
        /// only when the target is null or of another type. Note that it may also replace this
        /// object's own array.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null || !(obj is ChipICND3065ExtendProperty))
            {
                return false;
            }
            ChipICND3065ExtendProperty ext = (ChipICND3065ExtendProperty)obj;

            // A source array shorter than RegLength is replaced by a full-length array holding the
            // old entries at their indexes; the rest are zero. This changes the source object, not
            // just the copy.
            if (RegValue.Length < RegLength) // 注意，自动升级为新的Ini文件！
            {
                var oldReg = RegValue;
                RegValue = new ushort[RegLength];
                System.Array.Copy(oldReg, RegValue, oldReg.Length);
            }

            // The target gets a fresh array unless it already shares this exact array instance, so
            // afterwards the two objects do not share an array unless they already did.
            if (ext.RegValue == null || ext.RegValue != this.RegValue)
            {
                ext.RegValue = new ushort[RegLength];
            }

            if (this.RegValue != null)
            {
                System.Array.Copy(this.RegValue, ext.RegValue, this.RegValue.Length);
            }
            return true;
        }

        /// <summary>
        /// Builds a new object and fills it through CopyTo; because the new object's array is a
        /// different instance, CopyTo gives it its own full-length array.
        /// </summary>
        public override object Clone()
        {
            var obj = new ChipICND3065ExtendProperty();
            return CopyTo(obj) ? obj : null;
        }

        /// <summary>
        /// Factors 1 and 2 are stored as themselves; any other value, including 4 and 0, is stored
        /// as code 3.
        /// </summary>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            if (gclkFreqN < 1 || gclkFreqN > 2)
            {
                return 3;
            }
            else
            {
                return gclkFreqN;
            }
        }

        /// <summary>
        /// Code 3 reads as 4 and code 2 as 2; codes 0 and 1 both read as 1.
        /// </summary>
        private byte RegValueToGclkFreqN(byte regVal)
        {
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
        #endregion ---Method

        #region ---Private Method
        /// <summary>
        /// Writes 1 or 0 into the field from bit leftVal down to bit rightVal of register index,
        /// leaving the register's other bits as they were.
        /// </summary>
        private void SetRegValue(int index, byte leftVal, byte rightVal, bool value)
        {
            RegValue[index] = RegValue[index].SetBitsValue(leftVal, rightVal, (ushort)(value ? 1 : 0));
        }

        #endregion ---Private Method
    }
}
