/*
 * Keeps the ICND2168 chip's register image: 48 ushort registers in RegValue and 7 bad-point
 * registers in RegBadPoint. Each setting is exposed as a property that reads or writes a bit range
 * of one or more registers through UShortOperation.GetBitsValue and SetBitsValue. Some settings
 * also pass through a lookup table, an offset, an inversion or a clamp on the way. Setters pass
 * the register's current value back into SetBitsValue, so fields that share a register (for
 * example registers 12, 18, 22, 25 and 29) are each updated without clearing their neighbours.
 * CopyTo and Clone move both arrays into another instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND2168ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Length CopyTo pads RegValue up to and allocates for the target; it matches the initial
        /// size of RegValue.
        /// </summary>
        public const Int32 RegLength = 48;

        /// <summary>
        /// Matches the initial size of RegBadPoint.
        /// </summary>
        public const Int32 RegBadPointLength = 7;

        /// <summary>
        /// 寄存器值
        /// </summary>
        public ushort[] RegValue = new ushort[48];

        /// <summary>
        /// 去坏点寄存器值
        /// </summary>
        public ushort[] RegBadPoint = new ushort[7];

        /// <summary>
        /// Maps the raw 3-bit SlowSpeedOpen field (0..7) to the level shown to users (1..8): raw n
        /// reads as n+1, and level n writes raw n-1.
        /// </summary>
        private readonly List<Tuple<byte, byte>> SlowSpeedTuples = new List<Tuple<byte, byte>>
        {
            new Tuple<byte, byte>(0,1),
            new Tuple<byte, byte>(1,2),
            new Tuple<byte, byte>(2,3),
            new Tuple<byte, byte>(3,4),
            new Tuple<byte, byte>(4,5),
            new Tuple<byte, byte>(5,6),
            new Tuple<byte, byte>(6,7),
            new Tuple<byte, byte>(7,8),
        };

        /// <summary>
        /// Maps the raw byte in register 20 to a LowGrayOptimization level: 0, 85, 170 and 255 read
        /// as levels 0 to 3. Any other raw byte reads as 0, and a level above 3 writes raw 0.
        /// </summary>
        private readonly List<Tuple<byte, byte>> LowGrayOptimizationTuples = new List<Tuple<byte, byte>>
        {
            new Tuple<byte, byte>(0,0),
            new Tuple<byte, byte>(85,1),
            new Tuple<byte, byte>(170,2),
            new Tuple<byte, byte>(255,3)
        };

        public ChipICND2168ExtendProperty()
        {
            // Fixes the chip type for every instance, so a clone starts with the right type before
            // CopyTo fills its registers.
            ChipType = ChipType.ICND2168;
        }

        public override bool CopyTo(object obj)
        {
            // Only another ICND2168 property object can receive the copy; any other type, or null,
            // gives false and nothing is changed.
            if (null == obj || !(obj is ChipICND2168ExtendProperty))
            {
                return false;
            }

            ChipICND2168ExtendProperty chipExtendProperty = (ChipICND2168ExtendProperty)obj;

            // A RegValue shorter than 48 entries is first grown on this source object, keeping its
            // leading values and zero-filling the rest, so the property indexes used by the
            // getters stay in range.
            if (RegValue.Length < RegLength)
            {
                var tempRegValue = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(tempRegValue, RegValue, tempRegValue.Length);
            }

            // The target gets its own fresh 48-entry array unless it already holds this exact
            // array instance. After the copy, the two objects therefore do not share register
            // storage.
            if (chipExtendProperty.RegValue == null || chipExtendProperty.RegValue != RegValue)
            {
                chipExtendProperty.RegValue = new ushort[RegLength];
            }

            if (RegValue != null)
            {
                Array.Copy(RegValue, chipExtendProperty.RegValue, RegValue.Length);
            }

            if (RegBadPoint != null)
            {
                // Bad-point values go into the target's existing RegBadPoint array rather than a
                // new one, so that array must hold at least RegBadPoint.Length entries.
                Array.Copy(RegBadPoint, chipExtendProperty.RegBadPoint, RegBadPoint.Length);
            }

            return true;
        }

        public override object Clone()
        {
            // The constructor sets ChipType, and CopyTo then fills in both register arrays.
            ChipICND2168ExtendProperty obj = new ChipICND2168ExtendProperty();

            // Returns null whenever CopyTo reports failure.
            if (!CopyTo(obj)) { return null; }

            return obj;
        }

        #region brightness 控制

        /// <summary>
        /// 空白期档位
        /// </summary>
        public byte BlankingGrade
        {
            get
            {
                // The 5-bit field holds the grade inverted against 31: a raw 26 reads as grade 5.
                return (byte)(31 - UShortOperation.GetBitsValue(RegValue[23], 4, 0));
            }
            set
            {
                // Writes 31 minus the grade, so grade 5 stores 26 and grade 0 stores 31.
                RegValue[23] = UShortOperation.SetBitsValue(RegValue[23], 4, 0, (ushort)(31 - value));
            }
        }

        /// <summary>
        /// 空白期
        /// </summary>
        public byte BlankingTime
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

        /// <summary>
        /// 低灰度档位
        /// </summary>
        public byte LowGrayOptimization
        {
            get
            {
                // Takes the whole low byte of register 20 and translates it through
                // LowGrayOptimizationTuples.
                return GetOrSetLowGrayOptimization((byte)UShortOperation.GetBitsValue(RegValue[20], 7, 0), true);

            }
            set
            {
                // Translates the level back to its raw byte before storing: level 2 writes 170.
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 7, 0, GetOrSetLowGrayOptimization(value, false));

            }
        }

        /// <summary>
        /// 首行暗场补偿开关，补偿档位？
        /// </summary>
        public byte TheFirstDarkCompensation
        {
            get
            {
                // A 5-bit value split across two registers: bits 5..4 of register 18 give the high
                // two bits (times 8) and bits 7..5 of register 19 give the low three. Raw 1 and 5
                // read as 13.
                return (byte)((UShortOperation.GetBitsValue(RegValue[18], 5, 4) * 8) + UShortOperation.GetBitsValue(RegValue[19], 7, 5));

            }
            set
            {
                // value & 24 keeps bits 4..3 of the value and the shift moves them down to 0..1;
                // for 13 this stores 1 in register 18.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 5, 4, (ushort)((value & 24) >> 3));
                // The low three bits go to register 19; for 13 this stores 5, and reading back
                // gives 1*8+5 = 13.
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 5, (ushort)(value & 7));
            }
        }

        /// <summary>
        /// 首行暗场补偿的调整
        /// </summary>
        public byte TheFirstLineDarkCompensationAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[19], 4, 3);

            }
            set
            {
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 4, 3, value);
            }
        }

        /// <summary>
        /// 首行暗场补偿的时间
        /// </summary>
        public byte TheFirstLineDarkCompensationTime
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

        /// <summary>
        /// 首行暗场增强1的开关
        /// </summary>
        public Boolean TheFirstLineDarkEnhanceOneEnabled
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[29], 5, 5) == 1;

            }
            set
            {
                // Bit 5 of register 29; bits 1..0 of the same register belong to
                // GridentOptimization.
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 首行暗场增强1的调整
        /// </summary>
        public byte TheFirstLineDarkEnhanceOne
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RegValue[36], 5, 1));
            }
            set
            {
                RegValue[36] = UShortOperation.SetBitsValue(RegValue[36], 5, 1, value);
            }
        }

        /// <summary>
        /// 首行暗场增强2的开关
        /// </summary>
        public Boolean TheFirstLineDarkEnhanceEnabledTwo
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[12], 4, 4) == 1;

            }
            set
            {
                // Bit 4 of register 12; bit 7 of this register is also written by
                // CurrentVerifiCationMode, and bits 2..1 by TheFirstLineDarkEnhanceTwo.
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 4, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 首行暗场增强2的调整
        /// </summary>
        public byte TheFirstLineDarkEnhanceTwo
        {
            get
            {
                // Uses the same 2+3 bit split as TheFirstDarkCompensation: bits 2..1 of register
                // 12 are the high part (times 8), and bits 7..5 of register 15 are the low part.
                return (byte)((UShortOperation.GetBitsValue(RegValue[12], 2, 1) * 8) + UShortOperation.GetBitsValue(RegValue[15], 7, 5));
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 2, 1, (ushort)((value & 24) >> 3));
                RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 5, (ushort)(value & 7));
            }
        }

        /// <summary>
        /// 首行暗场增强2的调整
        /// </summary>
        public byte TheFirstLineDarkEnhanceTwoAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[17], 4, 3);

            }
            set
            {
                RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 4, 3, value);
            }
        }

        /// <summary>
        /// 低灰色彩补偿
        /// </summary>
        public byte LowGrayColorCompensation
        {
            get
            {
                // Uses the same 2+3 bit split: the high bits come from bits 5..4 of register 9,
                // and the low bits from bits 3..1 of register 28, whose bit 7 belongs to
                // BlackScreenEnergyConservation.
                return (byte)((UShortOperation.GetBitsValue(RegValue[9], 5, 4) * 8) + UShortOperation.GetBitsValue(RegValue[28], 3, 1));

            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 5, 4, (ushort)((value & 24) >> 3));
                RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 3, 1, (ushort)(value & 7));
            }
        }

        /// <summary>
        /// 耦合增强
        /// </summary>
        public Boolean CouplingEnhance
        {
            get
            {
                // Bit 6 of register 25; bits 4..0 of the same register hold
                // CouplingOptimizationTwo.
                return (Byte)UShortOperation.GetBitsValue(RegValue[25], 6, 6) == 1;

            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 6, 6, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 耦合优化1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0);

            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value);
            }
        }

        /// <summary>
        /// 耦合优化2的开关
        /// </summary>
        public Boolean CouplingOptimizationTwoEnabled
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[24], 5, 5) == 1;

            }
            set
            {
                RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合优化2
        /// </summary>
        public byte CouplingOptimizationTwo
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[25], 4, 0);

            }
            set
            {
                RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 4, 0, value);
            }
        }

        /// <summary>
        /// 耦合优化2调整的开关
        /// </summary>
        public Boolean CouplingOptimizationTowAdjustEnabled
        {
            get
            {
                return (UShortOperation.GetBitsValue(RegValue[11], 3, 3) == 1);

            }
            set
            {
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 3, 3, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 耦合优化的调整
        /// </summary>
        public byte CouplingOptimizationTwoAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 6);

            }
            set
            {
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 6, value);
            }
        }

        /// <summary>
        /// 慢速开启
        /// </summary>
        public byte SlowSpeedOpen
        {
            get
            {
                // Translates raw bits 7..5 of register 22 through SlowSpeedTuples, so raw 0 reads
                // as 1 and raw 7 as 8.
                return GetOrSetSlowSpeedOpen((byte)UShortOperation.GetBitsValue(RegValue[22], 7, 5), true);
            }
            set
            {
                // Levels 1 to 8 store raw 0 to 7. A level outside that range finds no table entry
                // and stores raw 0, which reads back as 1.
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 7, 5, GetOrSetSlowSpeedOpen(value, false));
            }
        }

        /// <summary>
        /// 拐点电压
        /// </summary>
        public byte InflectionPointVoltage
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[22], 3, 2);
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 3, 2, value);
            }
        }

        /// <summary>
        /// 网丝优化模式开关
        /// </summary>
        public Boolean GridentOptimization
        {
            get
            {
                // On only when both bits 1..0 are set; a raw 1 or 2 in this field reads as off.
                return (Byte)(UShortOperation.GetBitsValue(RegValue[29], 1, 0)) == 3;

            }
            set
            {
                // Turning it on sets both bits (3), and turning it off clears both.
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 1, 0, (ushort)(value ? 3 : 0));

            }
        }

        /// <summary>
        /// 电流增益档位
        /// </summary>
        public ushort Gain
        {
            get
            {

                // The register byte is translated by RegValueToCurrentGain into a continuous gain
                // index.
                return RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[21], 7, 0));

            }
            set
            {
                // The gain index is translated back by CurrentGainToRegValue, so a gain of 86 is
                // stored as 0xAA.
                RegValue[21] = UShortOperation.SetBitsValue(RegValue[21], 7, 0, CurrentGainToRegValue(value));

            }
        }
        #endregion


        /// <summary>
        /// The register uses two byte windows, 0x2A..0x7F and 0xAA..0xFF, which join into one gain
        /// range. The first maps to 0..85 and the second to 86..171, so 0xB0 gives 0xB0-0x54 = 92.
        /// Any byte outside both windows reads as gain 0.
        /// </summary>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            ushort currentGain = 0;
            if (regValue >= 0x2A && regValue <= 0x7F)
            {
                currentGain = (ushort)(regValue - 0x2A);
            }
            else if (regValue >= 0xAA && regValue <= 0xFF)
            {
                currentGain = (ushort)(regValue - 0x54);
            }

            return currentGain;
        }

        /// <summary>
        /// The inverse of RegValueToCurrentGain: gains up to 0x55 (85) land in the lower window,
        /// and larger gains land in the upper one. 85 gives 0x7F and 86 gives 0xAA, so the byte
        /// values between the two windows are never written.
        /// </summary>
        private ushort CurrentGainToRegValue(ushort currentGain)
        {
            ushort regValue;
            if (currentGain > 0x55)
            {
                regValue = (ushort)(currentGain + 0x54);
            }
            else
            {
                regValue = (ushort)(currentGain + 0x2A);
            }
            return regValue;
        }

        /// <summary>
        /// 电流等级模式
        /// </summary>
        public Boolean CurrentVerifiCationMode
        {
            get
            {
                // Reads only bit 7 of register 2. The setter keeps the same bit in registers 3, 11
                // and 12 equal to it.
                return UShortOperation.GetBitsValue(RegValue[2], 7, 7) == 1;

            }
            set
            {
                // The mode flag is written to bit 7 of four registers together; registers 2, 3, 11
                // and 12 each also hold other fields in their lower bits.
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, (ushort)(value ? 1 : 0));
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 7, (ushort)(value ? 1 : 0));
                RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 7, 7, (ushort)(value ? 1 : 0));
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 7, (ushort)(value ? 1 : 0));

            }
        }

        /// <summary>
        /// 黑屏节能功能enumBlackScreenEnergyConservation
        /// </summary>
        public byte BlackScreenEnergyConservation
        {
            get
            {
                Byte dispItem = 0;
                // Adds up three single bits: bits 2 and 4 of register 13 and bit 7 of register 28.
                int Result = UShortOperation.GetBitsValue(RegValue[13], 2, 2) + UShortOperation.GetBitsValue(RegValue[13], 4, 4) + UShortOperation.GetBitsValue(RegValue[28], 7, 7);

                // A sum of 2 means both register 13 bits are set without register 28 bit 7, and
                // reads as mode 1. A sum of 3 reads as mode 2, and any other sum reads as 0.
                if (Result == 2)
                {
                    dispItem = 1;
                }
                else if (Result == 3)
                {
                    dispItem = 2;
                }
                return dispItem;
            }
            set
            {
                // Any nonzero mode sets both register 13 bits; only mode 2 also sets register 28
                // bit 7. A mode such as 3 therefore stores the same bits as mode 1 and reads back
                // as 1.
                Byte FirstBitValue = (Byte)(value == 0 ? 0 : 1);
                Byte ThirdBitValue = (Byte)(value == 2 ? 1 : 0);

                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 2, 2, FirstBitValue);
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 4, FirstBitValue);
                RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 7, 7, ThirdBitValue);
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The 7-bit field stores the scan count minus one.
                Int32 scan = UShortOperation.GetBitsValue(RegValue[0], 6, 0) + 1;
                ScanType scanType = ScanType.TwoTwentyFour;
                // A count that is not a defined ScanType member falls back to TwoTwentyFour
                // instead of producing an undefined enum value.
                if (Enum.IsDefined(typeof(ScanType), scan))
                {
                    scanType = (ScanType)Enum.Parse(typeof(ScanType), scan.ToString());
                }
                return scanType;
            }
            set
            {
                // Stores the enum's numeric value minus one, the inverse of the getter's +1.
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 6, 0, (ushort)((int)value - 1));
            }

        }

        /// <summary>
        /// 刷新一帧的簇数量
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // The field stores the cluster count minus one, so raw 0 reads as 1 and raw 127 as
                // 128.
                return (ushort)(UShortOperation.GetBitsValue(RegValue[1], 6, 0) + 1);
            }
            set
            {
                // Counts above 128 are clamped to 128 before subtracting one, so a count of 200
                // stores 127 and reads back as 128.
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 6, 0, (ushort)((value > 128 ? 128 : value) - 1));
            }

        }

        public int GclkNumber
        {
            get
            {
                // The whole low byte of register 5, with no offset or translation.
                return UShortOperation.GetBitsValue(RegValue[5], 7, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, (ushort)value);
            }
        }

        public byte GclkFreqP
        {
            get
            {
                // The raw 5-bit field passes through GetP, so raw 0 or 1 both read as 1.
                return GetP((byte)UShortOperation.GetBitsValue(RegValue[3], 4, 0));
            }
            set
            {
                // The value is written unchanged, while the getter raises raw values below 1 to 1.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 4, 0, value);
            }
        }

        public byte GclkFreqM
        {
            get
            {
                // GetM raises raw 0 to 1; bit 7 of register 2 belongs to CurrentVerifiCationMode.
                return GetM((byte)UShortOperation.GetBitsValue(RegValue[2], 4, 0));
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
                // The 2-bit raw field is decoded by GetN, where raw 3 stands for 4.
                return GetN((byte)UShortOperation.GetBitsValue(RegValue[4], 1, 0));
            }
            set
            {
                // SetN encodes the value so that 4 fits into two bits as raw 3.
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 1, 0, SetN(value));
            }
        }

        #region Helper

        /// <summary>
        /// 得到或设置 慢速开启
        /// </summary>
        /// <param name="val"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private byte GetOrSetSlowSpeedOpen(byte val, Boolean flag)
        {
            // When flag is true, val is a raw field value and the user-facing level is returned.
            // When flag is false, val is a level and the raw value is returned. With no match, the
            // result is 0 in either direction.
            if (flag)
            {
                var res = SlowSpeedTuples.FirstOrDefault(x => x.Item1 == val);

                if (res != null)
                {
                    return res.Item2;
                }
            }
            else
            {
                var res = SlowSpeedTuples.FirstOrDefault(x => x.Item2 == val);

                if (res != null)
                {
                    return res.Item1;
                }
            }

            return 0;
        }

        /// <summary>
        /// 得到或设置 低灰度档位
        /// </summary>
        /// <param name="val"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private byte GetOrSetLowGrayOptimization(byte val, Boolean flag)
        {
            // Uses the same two directions as GetOrSetSlowSpeedOpen, with
            // LowGrayOptimizationTuples as the table. For example, raw 85 gives level 1, and level
            // 3 gives raw 255.
            if (flag)
            {
                var res = LowGrayOptimizationTuples.FirstOrDefault(x => x.Item1 == val);

                if (res != null)
                {
                    return res.Item2;
                }
            }
            else
            {
                var res = LowGrayOptimizationTuples.FirstOrDefault(x => x.Item2 == val);

                if (res != null)
                {
                    return res.Item1;
                }
            }

            return 0;
        }

        private byte GetP(byte val)
        {
            // Raw 0 and 1 both mean 1, and higher values pass through.
            return val > 1 ? val : (byte)1;
        }

        private byte GetM(byte val)
        {
            return val > 1 ? val : (byte)1;
        }

        private byte GetN(byte val)
        {
            // Raw 0 and 1 decode to 1, raw 3 to 4, and raw 2 stays 2.
            if (val <= 1) return 1;
            if (val == 3) return 4;
            return val;
        }

        private byte SetN(byte val)
        {
            // Values 0 and 1 encode as 1, 4 encodes as raw 3, and other values pass through, so
            // writing 3 stores raw 3, which reads back as 4.
            if (val <= 1) return 1;
            if (val == 4) return 3;
            return val;
        }
        #endregion
    }
}
