/*
 * Models the register image of one ND2153-family chip as an array of 16-bit words and exposes
 * named settings that read and write individual bit fields in it through UShortOperation.
 * ConfigData supplies the chip type code and four lookup tables of R, P, M and N clock
 * combinations. ChipICND2153SExtendProperty keeps all state in RegValue. Each property getter
 * decodes its field, sometimes inverting, offsetting or splitting it across two registers. Each
 * setter writes the field back into the same word, leaving the word's other bits in place. CopyTo
 * and Clone copy the whole register array.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Holds the chip type code and the R/P/M/N tables. In every table entry R equals P divided by
    /// M times N, so 1.75 = 7/(1·4) and 0.875 = 7/(2·4), and entries are listed in ascending R. N
    /// only takes 1, 2 or 4, the same values GclkFreqN can report.
    /// </summary>
    public class ConfigData
    {
        /// <summary>
        /// Passed to the ChipType constructor by ChipICND2153SExtendProperty, so every new instance
        /// carries this code.
        /// </summary>
        public static int ChipType { get; } = 354;

        /// <summary>
        /// ND2153的 R,P,M,N值初始数据
        /// </summary>
        public static PMNRStruct[] PMNRStruct8Data = new PMNRStruct[]
            {
                new PMNRStruct() { R=1.75f, P=7, M=1, N=4 },
                new PMNRStruct() { R=2f, P=8, M=1, N=4 },
                new PMNRStruct() { R=2.5f, P=10, M=1, N=4 },
                new PMNRStruct() { R=3f, P=12, M=1, N=4 },
                new PMNRStruct() { R=3.5f, P=7, M=1, N=2 },
                new PMNRStruct() { R=4f, P=8, M=1, N=2 },
                new PMNRStruct() { R=4.5f, P=9, M=1, N=2 },
                new PMNRStruct() { R=5f, P=10, M=1, N=2 },
                new PMNRStruct() { R=5.5f, P=11, M=1, N=2 },
                new PMNRStruct() { R=6f, P=12, M=1, N=2 },
                new PMNRStruct() { R=7f, P=7, M=1, N=1 },
                new PMNRStruct() { R=8f, P=8, M=1, N=1 },
                new PMNRStruct() { R=9f, P=9, M=1, N=1 },
                new PMNRStruct() { R=10f, P=10, M=1, N=1 }
            };

        /// <summary>
        /// ND2153的 R,P,M,N值初始数据
        /// </summary>
        public static PMNRStruct[] PMNRStruct16Data = new PMNRStruct[]
            {
                new PMNRStruct() { R=0.875f, P=7, M=2, N=4 },
                new PMNRStruct() { R=1f, P=8, M=2, N=4 },
                new PMNRStruct() { R=1.25f, P=10, M=2, N=4 },
                new PMNRStruct() { R=1.5f, P=12, M=2, N=4 },
                new PMNRStruct() { R=1.75f, P=7, M=2, N=2 },
                new PMNRStruct() { R=2f, P=8, M=2, N=2 },
                new PMNRStruct() { R=2.5f, P=10, M=2, N=2 },
                new PMNRStruct() { R=3f, P=12, M=2, N=2 },
                new PMNRStruct() { R=3.5f, P=7, M=2, N=1 },
                new PMNRStruct() { R=4f,  P=8, M=2, N=1 },
                new PMNRStruct() { R=4.5f, P=9, M=2, N=1 },
                new PMNRStruct() { R=5f,  P=10, M=2, N=1 },
                new PMNRStruct() { R=5.5f, P=11, M=2, N=1 }
            };

        /// <summary>
        ///  8bit沿线优化R,P,M,N值初始数据
        /// </summary>
        public static PMNRStruct[] OptimizePMNRStruct8Data = new PMNRStruct[] 
            {
                new PMNRStruct() { R=1.75f, P=7, M=4, N=1 },
                new PMNRStruct() { R=2f, P=4, M=2, N=1 },
                new PMNRStruct() { R=2.5f, P=5, M=2, N=1 },
                new PMNRStruct() { R=3f, P=6, M=2, N=1 },
                new PMNRStruct() { R=3.5f, P=7, M=2, N=1 },
                new PMNRStruct() { R=4f, P=8, M=2, N=1 },
                new PMNRStruct() { R=4.5f, P=9, M=2, N=1 },
                new PMNRStruct() { R=5f, P=10, M=2, N=1 },
                new PMNRStruct() { R=5.5f, P=11, M=2, N=1 },
                new PMNRStruct() { R=6f, P=12, M=2, N=1 },
                new PMNRStruct() { R=7f, P=7, M=1, N=1 },
                new PMNRStruct() { R=8f, P=8, M=1, N=1 },
                new PMNRStruct() { R=9f, P=9, M=1, N=1 },
                new PMNRStruct() { R=10f, P=10, M=1, N=1 }
            };

        /// <summary>
        ///  16bit沿线优化R,P,M,N值初始数据
        /// </summary>
        public static PMNRStruct[] OptimizePMNRStruct16Data = new PMNRStruct[] 
            {
                new PMNRStruct() { R=0.875f, P=7, M=8, N=1 },
                new PMNRStruct() { R=1f, P=4, M=4, N=1 },
                new PMNRStruct() { R=1.25f, P=5, M=4, N=1 },
                new PMNRStruct() { R=1.5f, P=6, M=4, N=1 },
                new PMNRStruct() { R=1.75f, P=7, M=4, N=1 },
                new PMNRStruct() { R=2f, P=4, M=2, N=1 },
                new PMNRStruct() { R=2.5f, P=5, M=2, N=1 },
                new PMNRStruct() { R=3f, P=6, M=2, N=1 },
                new PMNRStruct() { R=3.5f, P=7, M=2, N=1 },
                new PMNRStruct() { R=4f, P=8, M=2, N=1 },
                new PMNRStruct() { R=4.5f, P=9, M=2, N=1 },
                new PMNRStruct() { R=5f, P=10, M=2, N=1 },
                new PMNRStruct() { R=5.5f, P=11, M=2, N=1 },
                new PMNRStruct() { R=6f, P=12, M=2, N=1 }
            };
    }


    /// <summary>
    /// ICND2153S扩展属性类
    /// </summary>
    [Serializable()]
    public class ChipICND2153SExtendProperty : ChipBaseExtendPropey
    {
        #region ND2153由寄存器转换

        /// <summary>
        /// 当前传入的增益值转换为寄存器值
        /// </summary>
        /// <param name="gain">传入增益值(需转换)</param>
        /// <returns></returns>
        private UInt16 CurrentGainToRegValue(UInt16 gain)
        {
            // Gains 0–63 map to register values 64–127, and gains of 64 or more are shifted by
            // 128. A gain of 10 becomes 74, and a gain of 70 becomes 198, so the register never
            // holds 128–191 for gains up to 127.
            if (gain < 64)
            {
                return (UInt16)(gain + 64);
            }
            else
            {
                return (UInt16)(gain + 128);
            }
        }

        /// <summary>
        /// 当前寄存器值转换为增益值
        /// </summary>
        /// <param name="regValue">寄存器值(需转换)</param>
        /// <returns></returns>
        private UInt16 RegValueToCurrentGain(UInt16 regValue)
        {
            // Undoes CurrentGainToRegValue by splitting at 128. 74 is below 128 and gives 10,
            // while 198 gives 70, so gains 0–127 round-trip exactly.
            if (regValue < 128)
            {
                return (UInt16)(regValue - 64);
            }
            else
            {
                return (UInt16)(regValue - 128);
            }
        }

        /// <summary>
        /// 寄存器值转换为沿线打开时间
        /// </summary>
        /// <param name="regValue">寄存器值(需转换)</param>
        private byte RegValueToSlowlyOpening(UInt16 regValue)
        {
            // Turns the 3-bit register code into a step from 1 to 8. Even codes 0, 2, 4 and 6 give
            // steps 1–4, and odd codes 1, 3 and 5 give steps 5–7. Code 7, or any other value,
            // gives 8.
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
        /// 沿线打开时间转换为寄存器值
        /// </summary>
        /// <param name="value">值</param>
        /// <returns></returns>
        private byte SlowlyOpeningToRegValue(byte value)
        {
            // Inverse of RegValueToSlowlyOpening. Step 5 is written as code 1, and any value
            // outside 1–7 is written as 7, which reads back as 8.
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
        /// Combines three scattered bits: register 13 bit 4, register 13 bit 2 and register 24 bit
        /// 7. All clear gives mode 0. The first two set with the third clear gives mode 1. Every
        /// other combination, including partial ones, is reported as mode 2.
        /// </summary>
        private byte RegValueToBlackScreenEnergyMode()
        {
            byte mode = 0;
            if (UShortOperation.GetBitsValue(RegValue[13], 4, 4) == 0
                && UShortOperation.GetBitsValue(RegValue[13], 2, 2) == 0
                && UShortOperation.GetBitsValue(RegValue[24], 7, 7) == 0)
            {
                mode = 0;
            }
            else if (UShortOperation.GetBitsValue(RegValue[13], 4, 4) == 1
                && UShortOperation.GetBitsValue(RegValue[13], 2, 2) == 1
                && UShortOperation.GetBitsValue(RegValue[24], 7, 7) == 0)
            {
                mode = 1;
            }
            else
            {
                mode = 2;
            }

            return mode;
        }

        #endregion

        #region 暗补偿

        public byte ShadowEliminationLevel
        {
            get
            {
                // The field is stored inverted in 5 bits. Level 31 is written as 0 and level 0 as
                // 31, so a higher level means a smaller register value.
                return (byte)(31 - UShortOperation.GetBitsValue(RegValue[19], 4, 0));
            }
            set
            {
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 4, 0, (UInt16)(31 - value));
            }
        }

        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0);
            }
            set
            {
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value);
            }
        }

        public byte LowAshUniformity
        {
            get
            {
                // Two-bit field in bits 7–6 of register 10. Bit 5 of the same word belongs to
                // PicHorOptimization, so both setters must work on the current word rather than
                // overwrite it.
                return (byte)UShortOperation.GetBitsValue(RegValue[10], 7, 6);
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 7, 6, value);
            }
        }

        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                // The 5-bit value is split across two registers: the low 3 bits come from register
                // 16 bits 7–5 and the high 2 bits from register 15 bits 5–4. For example, high 2
                // and low 5 give (2<<3)+5 = 21.
                byte mlValue = (byte)UShortOperation.GetBitsValue(RegValue[16], 7, 5);
                byte mhValue = (byte)UShortOperation.GetBitsValue(RegValue[15], 5, 4);
                return (byte)((mhValue << 3) + mlValue);
            }
            set
            {
                // Writes the value's upper bits (value>>3) and lower three bits (value & 7) to
                // their registers. Writing 21 stores 2 in register 15 and 5 in register 16.
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 5, 4, (UInt16)(value >> 3));
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 5, (UInt16)(value & 0x07));
            }
        }

        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[8], 4, 0);
            }
            set
            {
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 0, value);
            }
        }

        public byte LowAshColorCompensation
        {
            get
            {
                // Same split layout as TheFirstSweepDarkCompensation, but the low 3 bits sit in
                // register 24 bits 3–1 and the high 2 bits in register 9 bits 5–4.
                byte mlValue = (byte)UShortOperation.GetBitsValue(RegValue[24], 3, 1);
                byte mhValue = (byte)UShortOperation.GetBitsValue(RegValue[9], 5, 4);

                return (byte)((mhValue << 3) + mlValue);
            }
            set
            {
                // Register 9 also holds BeginTime in bits 3–0, and register 24 holds
                // SlowlyOpeningEnhance and an energy-mode bit, so only the named bit ranges are
                // replaced.
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 4, (UInt16)(value >> 3));
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 3, 1, (UInt16)(value & 0x07));
            }
        }

        public byte CrossCouplingToAdjust
        {
            get
            {
                // Occupies the whole low byte of register 6, so any byte value 0–255 is stored
                // unchanged.
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
        }

        public byte CouplingToAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[21], 4, 0);
            }
            set
            {
                RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 4, 0, value);
            }
        }

        public bool CouplingOptimizationSecondEnhance
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[23], 1, 1) == 1;
            }
            set
            {
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 1, 1, (UInt16)(value ? 1 : 0));
            }
        }

        public byte SlowlyOpening
        {
            get
            {
                // Reads the 3-bit code in register 18 bits 7–5 and maps it through the shuffled
                // order described in RegValueToSlowlyOpening. Bits 3–2 of the same word hold
                // KneeVoltage.
                return this.RegValueToSlowlyOpening(UShortOperation.GetBitsValue(RegValue[18], 7, 5));
            }
            set
            {
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 5, this.SlowlyOpeningToRegValue(value));
            }
        }

        public bool SlowlyOpeningEnhance
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[24], 4, 4) == 1;
            }
            set
            {
                // Register 24 is shared by this flag (bit 4), LowAshColorCompensation (bits 3–1)
                // and the energy-mode bit 7.
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 4, 4, (UInt16)(value ? 1 : 0));
            }
        }

        public byte KneeVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[18], 3, 2);
            }
            set
            {
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 3, 2, value);
            }
        }

        public UInt16 Gain
        {
            get
            {
                // Decodes the full low byte of register 17 through RegValueToCurrentGain. The
                // setter encodes in the opposite direction, so writing 70 stores 198 and reads
                // back as 70.
                return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[17], 7, 0));
            }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, this.CurrentGainToRegValue(value));
            }
        }

        public bool PicHorOptimization
        {
            get
            {
                // The flag is inverted: a clear bit 5 in register 10 means true, and the setter
                // writes 0 for true and 1 for false.
                return UShortOperation.GetBitsValue(RegValue[10], 5, 5) == 0;
            }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 5, 5, (UInt16)(value ? 0 : 1));
            }
        }

        public bool Current
        {
            get
            {
                // Reports true only when bit 7 is set in all four of registers 2, 3, 11 and 12. If
                // any one is clear, the result is false, even if the others are set.
                return (UShortOperation.GetBitsValue(RegValue[2], 7, 7) == 1)
                    && (UShortOperation.GetBitsValue(RegValue[3], 7, 7) == 1)
                    && (UShortOperation.GetBitsValue(RegValue[11], 7, 7) == 1)
                    && (UShortOperation.GetBitsValue(RegValue[12], 7, 7) == 1);
            }
            set
            {
                // Sets or clears bit 7 in all four registers together, keeping them consistent
                // with the getter. Bits 4–0 of registers 2 and 3, which hold GclkFreqM and
                // GclkFreqP, are left untouched.
                if (value == true)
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

        public bool EnableToRemoveBadPoints
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[14], 1, 1) == 1;
            }
            set
            {
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 1, 1, (UInt16)(value ? 1 : 0));
            }
        }

        public bool EnableCouplingToAdjust
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[20], 5, 5) == 1;
            }
            set
            {
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 5, 5, (UInt16)(value ? 1 : 0));
            }
        }

        public byte BeginTime
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[9], 3, 0);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 3, 0, value);
            }
        }

        #endregion

        #region 一般

        public SyveTra.GigabitSystem.Common.ScanType ScanType
        {
            get
            {
                // The register stores the scan type zero-based in bits 5–0, while the enum is read
                // one-based. A stored 0 is therefore looked up as enum value 1.
                int regValue = UShortOperation.GetBitsValue(RegValue[0], 5, 0) + 1;
                SyveTra.GigabitSystem.Common.ScanType scanType = SyveTra.GigabitSystem.Common.ScanType.LightOne;

                // Values that do not match a defined enum member fall back to LightOne instead of
                // producing an undefined enum.
                if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.ScanType), regValue))
                {
                    scanType = (SyveTra.GigabitSystem.Common.ScanType)Enum.Parse(typeof(SyveTra.GigabitSystem.Common.ScanType), regValue.ToString());
                }

                return scanType;
            }
            set
            {
                // Subtracts 1 to return to the zero-based register encoding used by the getter.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (UInt16)(value - 1));
            }
        }

        public UInt16 RefreshTheNumberOfClusters
        {
            get
            {
                // Stored minus one in 7 bits, so register values 0–127 are reported as cluster
                // counts 1–128.
                return (UInt16)(UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1);
            }
            set
            {
                // Counts above 128 are clamped to 128 before the minus-one encoding. A count of
                // 200 is stored as 127 and reads back as 128.
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (UInt16)((value > 128 ? 128 : value) - 1));
            }
        }

        public bool InsertFrameMode
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[23], 6, 6) == 1;
            }
            set
            {
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 6, 6, (UInt16)(value ? 1 : 0));
            }
        }

        public UInt16 GclkNum
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[5], 7, 0); ;
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value);
            }
        }

        public byte EnergySavingMode
        {
            get
            {
                return this.RegValueToBlackScreenEnergyMode();
            }
            set
            {
                // Writes the three bits read by RegValueToBlackScreenEnergyMode: mode 0 clears all
                // three, mode 1 sets the two register-13 bits, and mode 2 also sets register 24
                // bit 7.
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

                    // Any mode above 2 leaves all registers unchanged, so the previous mode stays
                    // in effect.
                    default:
                        return;
                }
            }
        }

        public byte GclkFreqP
        {
            get
            {
                byte regValue = (byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0);

                // A zero P field is reported as 1, although the setter still stores whatever it is
                // given, including 0.
                if (regValue <= 0) regValue = 0x01;

                return regValue;
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value);
            }
        }

        public byte GclkFreqM
        {
            get
            {
                byte regValue = (byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0);

                // Same rule as GclkFreqP: a zero M field in register 2 bits 4–0 reads as 1.
                if (regValue <= 0) regValue = 0x01;

                return regValue;
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 4, 0, value);
            }
        }

        public byte GclkFreqN
        {
            get
            {
                // Reads the 2-bit divider code from register 4 bits 1–0 and converts it to a
                // divide factor.
                byte regValue = (byte)(UShortOperation.GetBitsValue(RegValue[4], 1, 0));
                return RegValueToGclkFreqN(regValue);
            }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 1, 0, GclkFreqNToRegValue(value));
            }
        }

        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            // Factors 1 and 2 are stored as themselves. Any other value, such as 4 or 0, becomes
            // code 3.
            int gfn = gclkFreqN < 1 || gclkFreqN > 2 ? 3 : gclkFreqN;

            return (byte)gfn;
        }

        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Code 3 means divide by 4 and code 2 divide by 2. Codes 0 and 1 both read as 1, so
            // setting 4 stores 3 and reads back as 4.
            if (regVal == 3)  //4分频
                return 4;
            if (regVal == 2)  //2分频
                return 2;

            return 1;         //不分频
        }
        #endregion

        /// <summary>
        /// 工程文件中每个芯片配置的参数数组长度
        /// </summary>
        public static int RegLength = 48;
        /// <summary>
        /// 芯片参数寄存器数组
        /// </summary>
        public UInt16[] RegValue = new UInt16[RegLength];

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2153SExtendProperty()
        {
            // Sets the inherited ChipType from ConfigData.ChipType so every instance of this class
            // identifies as the same chip.
            ChipType = new SyveTra.GigabitSystem.Common.ChipType(ConfigData.ChipType);
        }

        /// <summary>
        /// 拷贝函数
        /// </summary>
        /// <param name="obj">要拷贝的值</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false, without touching anything, for a null target or a target of another
            // type.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipICND2153SExtendProperty))
            {
                return false;
            }

            ChipICND2153SExtendProperty pM = (ChipICND2153SExtendProperty)obj;

            // If this instance's array is shorter than RegLength, it is first grown in place. The
            // old values are kept at the front and the new tail is zeroed, so the source always
            // has at least RegLength entries before copying.
            if (RegValue.Length < RegLength)
            {
                //寄存器数据保存
                UInt16[] temp2 = RegValue;
                RegValue = new UInt16[RegLength];
                Array.Copy(temp2, RegValue, temp2.Length);
            }
            // The comparison is by reference, so the target receives a freshly allocated RegLength
            // array unless it already shares this instance's array. The array copy then copies
            // values, so later changes to either object do not reach the other.
            if (pM.RegValue == null || pM.RegValue != RegValue)
            {
                //新分配内存
                pM.RegValue = new UInt16[RegLength];
            }
            //内存拷贝
            Array.Copy(RegValue, pM.RegValue, RegValue.Length);

            return true;
        }

        /// <summary>
        /// 深拷贝函数
        /// </summary>
        /// <returns>新的对象拷贝</returns>
        public override Object Clone()
        {
            // A fresh instance is non-null and of the right type, so CopyTo succeeds here and the
            // null return is not reached. The result holds its own copy of RegValue.
            ChipICND2153SExtendProperty ds = new ChipICND2153SExtendProperty();
            if (this.CopyTo(ds))
            {
                return ds;
            }
            return null;
        }
    }
}
