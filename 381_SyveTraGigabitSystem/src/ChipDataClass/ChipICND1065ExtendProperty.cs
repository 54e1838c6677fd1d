/*
 * Keeps a chip's raw configuration registers in one array of 16-bit words (RegLength entries) and
 * exposes named settings as properties over bit fields inside those words. Each getter reads a
 * field with GetBitsValue and maps it to a caller-facing value. Each setter writes the reverse
 * mapping back with SetBitsValue. Several registers are shared by more than one property, and some
 * settings span several registers, so writing one property can change what another reads. CopyTo
 * and Clone duplicate the register array so a copy can be edited apart from its source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    public class ChipICND1065ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Size of the register array. It is a mutable static field that RegValue's initializer and
        /// CopyTo read at the moment they run.
        /// </summary>
        public static int RegLength = 16;

        /// <summary>
        /// Raw register words indexed by register number. Properties below index entries 0 through
        /// 14, so the array needs at least 15 entries for every property to work.
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];

        public ChipICND1065ExtendProperty()
        {
            // Setting the base-class ChipType here means every instance carries the ICND1065 type,
            // including copies made by Clone.
            ChipType = new ChipType(ChipTypeEnum.ICND1065);
        }

        /// <summary>
        /// 消影等级（0-31）
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // The level is stored inverted: setting 10 writes 31 - 10 = 21 into bits 11..7 of
                // entry 6, and reading raw 21 gives back 10.
                return (byte)(31 - RegValue[6].GetBitsValue(11, 7));
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(11, 7, (ushort)(31 - value));
            }
        }


        /// <summary>
        /// 消影时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                // This field lies directly below BeginTime's bits 11..9 in the same entry 2.
                return (byte)RegValue[2].GetBitsValue(8, 4);
            }
            set
            {
                RegValue[2] = RegValue[2].SetBitsValue(8, 4, value);
            }
        }
        /// <summary>
        /// 消影开始时间
        /// </summary>
        public byte ShadowBeginEliminationTime
        {
            get
            {
                // Reads the same bits 11..9 of entry 2 as BeginTime, which is the writable view of
                // this field.
                return (byte)RegValue[2].GetBitsValue(11, 9);
            }
        }
        /// <summary>
        /// 低灰等级
        /// </summary>
        public byte LowGary
        {
            get
            {
                // Raw 0 and raw 1 both read as level 1, because the setter stores level 1 as raw
                // 0.
                if (RegValue[4].GetBitsValue(9, 7) == 0)
                {
                    return 1;
                }
                return (byte)RegValue[4].GetBitsValue(9, 7);
            }
            set
            {
                // Only level 1 is stored offset by one (as raw 0). Every other value, including 0,
                // is stored as-is, so setting 0 reads back as 1.
                if (value == 1)
                {
                    RegValue[4] = RegValue[4].SetBitsValue(9, 7, (ushort)(value - 1));
                    return;
                }
                RegValue[4] = RegValue[4].SetBitsValue(9, 7, value);
            }
        }/// <summary>
         /// 首次扫描时暗场补偿
         /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                return (byte)RegValue[6].GetBitsValue(6, 2);
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(6, 2, value);
            }
        }


        /// <summary>
        /// 首线时斜坡暗场补偿比例时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                return (byte)RegValue[3].GetBitsValue(8, 4);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(8, 4, value);
            }
        }

        /// <summary>
        /// 低灰色度补偿设置
        /// </summary>
        public byte LowAshColorCompensation
        {
            get
            {
                return (byte)RegValue[4].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[4] = RegValue[4].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 行耦合调校
        /// </summary>
        public byte CouplingToAdjust
        {
            get
            {
                // Shares entry 7 with no other property here. Bits 4..0 hold the row coupling
                // value, and EnableCouplingToAdjust lives in entry 8, bit 8.
                return (byte)RegValue[7].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[7] = RegValue[7].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        ///  启用行耦合调校
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get
            {
                if (RegValue[8].GetBitsValue(8, 8) == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                RegValue[8] = RegValue[8].SetBitsValue(8, 8, (ushort)(value == true ? 1 : 0));
            }
        }

        /// <summary>
        /// 列耦合调校
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get
            {
                // Entry 11 also holds ChangeVer in bits 7..5 and the bit 11 that the Current
                // setter writes.
                return (byte)RegValue[11].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 慢开
        /// </summary>
        public byte SlowlyOpening
        {
            get
            {
                // The two-bit level is split across registers: bit 7 of entry 8 is the high bit
                // and bit 11 of entry 9 the low bit, so high 1 with low 0 gives (1 << 1) + 0 = 2.
                byte a = (byte)RegValue[9].GetBitsValue(11, 11);
                byte b = (byte)RegValue[8].GetBitsValue(7, 7);
                return (byte)((b << 1) + a);
            }
            set
            {
                // Values 0..3 are written as their two binary digits. Anything above 3 takes the
                // else branch, clears both bits and reads back as 0.
                if (value == 3)
                {
                    RegValue[8] = RegValue[8].SetBitsValue(7, 7, (ushort)1);
                    RegValue[9] = RegValue[9].SetBitsValue(11, 11, (ushort)1);
                }
                else if (value == 2)
                {
                    RegValue[8] = RegValue[8].SetBitsValue(7, 7, (ushort)1);
                    RegValue[9] = RegValue[9].SetBitsValue(11, 11, (ushort)0);
                }
                else if (value == 1)
                {
                    RegValue[8] = RegValue[8].SetBitsValue(7, 7, (ushort)0);
                    RegValue[9] = RegValue[9].SetBitsValue(11, 11, (ushort)1);
                }
                else
                {
                    RegValue[8] = RegValue[8].SetBitsValue(7, 7, (ushort)0);
                    RegValue[9] = RegValue[9].SetBitsValue(11, 11, (ushort)0);
                }
            }
        }

        /// <summary>
        /// 拐点电压
        /// </summary>
        public byte KneeVoltage
        {
            get
            {
                // Entry 9 is shared with SlowlyOpening, whose low bit sits in bit 11.
                return (byte)RegValue[9].GetBitsValue(9, 8);
            }
            set
            {
                RegValue[9] = RegValue[9].SetBitsValue(9, 8, value);
            }
        }


        /// <summary>
        /// 开始时间
        /// </summary>
        public byte BeginTime
        {
            get
            {
                return (byte)RegValue[2].GetBitsValue(11, 9);
            }
            set
            {
                RegValue[2] = RegValue[2].SetBitsValue(11, 9, value);
            }
        }


        /// <summary>
        /// false:带载  true:不带载
        /// </summary>
        public bool Current
        {
            get
            {
                // Only bit 4 of entry 10 is read back. The other words the setter writes are not
                // checked.
                if ((byte)RegValue[10].GetBitsValue(4, 4) == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Switching the mode writes bit 4 of entry 10, bit 11 of entry 11, the low four
                // bits of entry 14, and all of entry 13. The full write to entry 13 also replaces
                // the fields GclkFreqM and GclkFreqN keep there.
                if (value == true)
                {
                    RegValue[10] = RegValue[10].SetBitsValue(4, 4, (ushort)1);
                    RegValue[11] = RegValue[11].SetBitsValue(11, 11, (ushort)1);
                    RegValue[14] = RegValue[14].SetBitsValue(3, 0, (ushort)0x000F);
                    RegValue[13] = 0xDFFF;
                }
                else
                {
                    RegValue[10] = RegValue[10].SetBitsValue(4, 4, (ushort)0);
                    RegValue[11] = RegValue[11].SetBitsValue(11, 11, (ushort)0);
                    RegValue[14] = RegValue[14].SetBitsValue(3, 0, (ushort)0x0000);
                    RegValue[13] = 0xD402;
                }
            }
        }


        /// <summary>
        /// 0-171
        /// </summary>
        public ushort Gain
        {
            get
            {
                ushort value = RegValue[5].GetBitsValue(7, 0);
                // The cast to byte keeps the full value, because RegValueToCurrentGain returns at
                // most 171.
                return (byte)RegValueToCurrentGain(value);
            }
            set
            {
                RegValue[5] = RegValue[5].SetBitsValue(7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// 电流增益 转 寄存器值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Gains 0..85 map to raw 42..127, and higher gains jump to raw 170 and up, skipping
            // raw 128..169. For example, gain 85 gives 127, gain 86 gives 170 and gain 171 gives
            // 255.
            if (gain <= 85)
            {
                return (ushort)(gain + 42);
            }
            return (ushort)(gain + 84);
        }

        /// <summary>
        /// 寄存器值转为电流增益
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // Inverts CurrentGainToRegValue over its two ranges. Raw values below 42 read as 0,
            // and raw 128..169, which the setter never writes, use the lower offset (raw 150 gives
            // 108).
            if (regValue <= 127 && regValue >= 42)
            {
                return (ushort)(regValue - 42);
            }
            if (regValue >= 170 && regValue <= 255)
            {
                return (ushort)(regValue - 84);
            }
            if (regValue > 255)
            {
                return 171;
            }
            if (regValue > 127 && regValue < 170)
            {
                return (ushort)(regValue - 42);
            }
            return 0;
        }


        public ScanType ScanType
        {
            get
            {
                // The field holds the enum value minus one, so raw 0 is ScanType value 1. Raw
                // values with no matching enum member read as ScanType._1.
                int scanTypeValue = (RegValue[0].GetBitsValue(5, 0) + 1);
                ScanType scanType;
                if (Enum.IsDefined(typeof(ScanType), scanTypeValue))
                {
                    scanType = (ScanType)Enum.Parse(typeof(ScanType), scanTypeValue.ToString());
                }
                else
                {
                    scanType = ScanType._1;
                }

                return scanType;
            }
            set
            {
                // Mirrors the getter's offset: the enum's numeric value minus one is stored in
                // bits 5..0 of entry 0.
                RegValue[0] = RegValue[0].SetBitsValue(5, 0, (ushort)((int)value - 1));
            }
        }


        public byte ChangeVer
        {
            get
            {
                // Entry 11 bits 7..5, beside CrossCouplingToAdjust in bits 4..0.
                return (byte)RegValue[11].GetBitsValue(7, 5);
            }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(7, 5, value);
            }
        }

        public byte LowAshUniformity
        {
            set
            {
                // Values 1..3 pick one of three combinations of bit 6 of entry 4 and bit 0 of
                // entry 3. Any other value leaves both bits unchanged.
                switch (value)
                {
                    case 1:
                        RegValue[4] = RegValue[4].SetBitsValue(6, 6, 1);
                        RegValue[3] = RegValue[3].SetBitsValue(0, 0, 0);
                        break;
                    case 2:
                        RegValue[4] = RegValue[4].SetBitsValue(6, 6, 0);
                        RegValue[3] = RegValue[3].SetBitsValue(0, 0, 0);
                        break;
                    case 3:
                        RegValue[4] = RegValue[4].SetBitsValue(6, 6, 0);
                        RegValue[3] = RegValue[3].SetBitsValue(0, 0, 1);
                        break;
                    default:
                        break;
                }
            }
            get
            {
                // Bit 0 of entry 3 is checked first, so the state with both bits set, which the
                // setter never writes, reads as 3.
                if (RegValue[3].GetBitsValue(0, 0) == 1)
                {
                    return 3;
                }
                if (RegValue[3].GetBitsValue(0, 0) == 0 && RegValue[4].GetBitsValue(6, 6) == 0)
                {
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// 刷新簇数量
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // One bit selects 32 or 64 clusters: raw 0 gives (0 + 1) * 32 = 32 and raw 1 gives
                // 64.
                return (ushort)((RegValue[3].GetBitsValue(1, 1) + 1) * 32);
            }
            set
            {
                // Only exactly 32 clears the bit. Any other value, such as 48 or 0, sets it and
                // reads back as 64.
                if (value == 32)
                {
                    RegValue[3] = RegValue[3].SetBitsValue(1, 1, 0);
                    return;
                }
                RegValue[3] = RegValue[3].SetBitsValue(1, 1, 1);
            }
        }


        public ushort GclkNum
        {
            get
            {
                // Entry 3 also holds the cluster bit 1, the LowAshUniformity bit 0 and
                // TheFirstLineSlantsDarkCompensationTime in bits 8..4.
                return RegValue[3].GetBitsValue(3, 2);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(3, 2, value);
            }
        }


        /// <summary>
        /// 节能模式(除去在静态情况下不打开驱动的模式)
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                // Reads only bit 11 of entry 8, while the setter drives bits 9 and 11 to the same
                // value.
                return (byte)RegValue[8].GetBitsValue(11, 11);
            }
            set
            {
                // Any nonzero value counts as on and writes 1 to both bits.
                byte a = 0;
                if (value > 0) { a = 1; }
                RegValue[8] = RegValue[8].SetBitsValue(9, 9, a);
                RegValue[8] = RegValue[8].SetBitsValue(11, 11, a);
            }
        }

        /// <summary>
        /// 坏点消除
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                // Any nonzero value in the two low bits of entry 6 reads as enabled. The setter
                // writes raw 2 for true and 0 for false.
                if (RegValue[6].GetBitsValue(1, 0) > 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(1, 0, (ushort)(value == true ? 2 : 0));
            }
        }

        public byte GclkFreqP
        {
            get
            {
                byte v = (byte)RegValue[12].GetBitsValue(4, 0);
                // A raw 0 reads as 1, so a stored 0 and a stored 1 look the same to callers.
                if (v <= 0) v = 1;
                return v;
            }
            set
            {
                RegValue[12] = RegValue[12].SetBitsValue(4, 0, value);
            }
        }

        public byte GclkFreqM
        {
            get
            {
                // Same zero-to-one rule as GclkFreqP. These bits of entry 13 are overwritten
                // whenever Current is set.
                byte v = (byte)RegValue[13].GetBitsValue(4, 0);
                if (v <= 0) v = 1;
                return v;
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(4, 0, value);
            }
        }

        public byte GclkFreqN
        {
            get
            {
                return RegValueToGclkFreqN((byte)RegValue[13].GetBitsValue(9, 8));
            }
            set
            {
                // The setter stores 2 as raw 2 and any other value minus one in bits 9..8.
                RegValue[13] = RegValue[13].SetBitsValue(9, 8, (ushort)(value == 2 ? 2 : value - 1));
            }
        }

        /// <summary>
        /// Raw 3 reads as 4, raw 2 as 2, and raw 0 or 1 as 1. With the setter, 1 stores 0, 2 stores
        /// 2 and 4 stores 3, so these three values round-trip.
        /// </summary>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            if (regVal == 3)
            {
                return 4;
            }
            if (regVal == 2)
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Copies this instance's registers into another object of this class. It returns false for
        /// null or another type without changing anything.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ChipICND1065ExtendProperty))
                return false;

            ChipICND1065ExtendProperty newProperty = (ChipICND1065ExtendProperty)obj;

            // A source array shorter than RegLength is first grown in place on this instance,
            // keeping its entries and zero-filling the rest.
            if (this.RegValue.Length < RegLength)
            {
                ushort[] regTemp = this.RegValue;
                this.RegValue = new ushort[RegLength];
                Array.Copy(regTemp, this.RegValue, regTemp.Length);
            }

            // Unless the target already holds this very array, it gets a fresh RegLength array, so
            // afterwards source and target do not share storage.
            if (newProperty.RegValue == null || newProperty.RegValue != this.RegValue)
            {
                newProperty.RegValue = new ushort[RegLength];
            }
            Array.Copy(this.RegValue, newProperty.RegValue, this.RegValue.Length);
            return true;
        }

        public override object Clone()
        {
            // The new instance comes from the constructor, so its chip type is set before CopyTo
            // fills its registers. Null is returned only if CopyTo reports false.
            var p = new ChipICND1065ExtendProperty();
            if (this.CopyTo(p))
            {
                return p;
            }
            return null;
        }
    }
}
