/*
 * Keeps a 96-entry image of ICND3069 configuration registers in RegValue and exposes each setting
 * as a property that reads or writes a bit range of one or two entries; the index equals the
 * register address in each summary, e.g. 0x19 is index 25. Wider values are split, with low bits
 * in one register and high bits in another, and some settings pass through lookup tables or
 * offsets between the user value and the raw bits. Many registers hold fields of several
 * properties, so they all edit the same array. CopyTo copies that array into another instance and
 * Clone builds a new instance from it.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]     
    public class ChipICND3069ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>寄存器个数</summary>
        public const int RegLength = 96;

        /// <summary>寄存器值</summary>
        public ushort[] RegValue
        {
            // Starts as a zeroed 96-entry array; the setter accepts an array of any length, and
            // CopyTo pads a shorter one up to 96 before copying.
            get;
            set;
        } = new ushort[RegLength];

        /// <summary>
        /// Only the chip type is set here; the register image keeps its zeroed default until
        /// assigned.
        /// </summary>
        public ChipICND3069ExtendProperty()
        {
            ChipType = SyveTra.GigabitSystem.Common.ChipType.ICND3069_06_93;
        }

        /// <summary>复制扩展属性</summary>
        /// <param name="obj">要复制给的对象</param>
        public override bool CopyTo(object obj)
        {
            // Any other type, null included, is refused with false and nothing is copied.
            if (!(obj is ChipICND3069ExtendProperty)) { return false; }

            ChipICND3069ExtendProperty e = (ChipICND3069ExtendProperty)obj;

            // A short source array is grown to 96 entries, keeping its values at the front and
            // zeroing the rest, so this instance is itself changed by copying from it.
            if (RegValue.Length < RegLength)
            {
                ushort[] value = RegValue;
                RegValue = new ushort[RegLength ];
                Array.Copy(value, RegValue, value.Length);
            }

            // The test compares array references, not contents, so the target is given a new
            // 96-entry array unless it already holds this very array object.
            if (e.RegValue == null || e.RegValue != RegValue)
            {
                e.RegValue = new ushort[RegLength];
            }

            if (RegValue != null)
            {
                // Copies element by element, so afterwards the two objects share an array only if
                // they already did.
                Array.Copy(RegValue, e.RegValue, RegValue.Length);
            }
    
            return true;
        }

        /// <summary>克隆扩展属性</summary>
        public override object Clone()
        {
            // For this class CopyTo accepts the fresh instance, so the result is a copy holding
            // its own register array.
            ChipICND3069ExtendProperty ret = new ChipICND3069ExtendProperty();
            if (!CopyTo(ret)) { return null; }
            return ret;
        }

        #region "属性重置，封装特定属性，提供给界面进行绑定"



        /// <summary>
        /// 移影等级0X19 FRAME3.0
        /// </summary>
        public byte ShadowEliminationLevel
        {
            // Bits 4..0 of register 0x19; bit 7 of the same register belongs to BlackEnergySaving.
            get
            {
                return (byte)(RegValue[25].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[25] = RegValue[25].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 移影时间 0x0B
        /// </summary>
        public byte ShadowEliminationTime
        {
            // Bits 5..0 of register 0x0B; bits 7..6 of that register hold the Q exponent.
            get
            {
                return (byte)(RegValue[11].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[11] = RegValue[11].SetBitsValue(5, 0, value);
            }
        }

        /// <summary>
        /// 低灰均匀性 0X0E
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                // The raw 3-bit field at register 0x0E bits 7..5 is not in level order: raw 0, 2,
                // 4, 3, 5, 7 stand for levels 0..5, e.g. raw 4 reads as 2. Raw 1 and 6 have no
                // entry, so TryGetValue leaves b2 at 0 and they read as level 0.
                Dictionary<byte, byte> dicRet = new Dictionary<byte, byte>();
                dicRet.Add(0, 0);
                dicRet.Add(2, 1);
                dicRet.Add(4, 2);
                dicRet.Add(3, 3);
                dicRet.Add(5, 4);
                dicRet.Add(7, 5);

                byte bv = (byte)(RegValue[14].GetBitsValue(7, 5));
                byte b2;
                dicRet.TryGetValue(bv, out b2);
                return b2;
            }
            set
            {
                // Inverse of the getter's table by position: level 3 writes raw 3, level 2 writes
                // raw 4. Levels above 5 index past the array and throw IndexOutOfRangeException.
                byte[] d = { 0, 2, 4, 3, 5, 7 };
                RegValue[14] = RegValue[14].SetBitsValue(7, 5, d[value ]);
            }
        }

        /// <summary>
        /// 第一扫线暗补偿0x15
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                // Bits 6..0 of register 0x15; bit 7 there is EnableCouplingToAdjustOne.
                return (byte)(RegValue[21].GetBitsValue(6, 0));
            }
            set
            {
                RegValue[21] = RegValue[21].SetBitsValue(6, 0, value);
            }
        }

        /// <summary>
        /// 第一行开头使能 0x1F
        /// </summary>
        public bool TheFirstLineEn
        {
            get
            {
                return (byte)(RegValue[31].GetBitsValue(3, 3)) == 1;
            }
            set
            {
                RegValue[31] = RegValue[31].SetBitsValue(3, 3, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 第一行头暗补偿时间 0x 0C
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                // Bits 5..0 of register 0x0C; bits 7..6 of that register are the high bits of
                // GclkNumber.
                return (byte)(RegValue[12].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[12] = RegValue[12].SetBitsValue(5, 0, value);
            }
        }

        /// <summary>
        /// 第一行斜率暗补偿调谐系数1 0x34
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning1
        {
            get
            {
                // The two tuning coefficients split register 0x34 into its upper nibble (this one)
                // and its lower nibble (Tuning2).
                return (byte)(RegValue[52].GetBitsValue(7, 4));
            }
            set
            {
                RegValue[52] = RegValue[52].SetBitsValue(7, 4, value);
            }
        }

        /// <summary>
        /// 第一行斜率暗补偿调谐系数2 0x34
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning2
        {
            get
            {
                return (byte)(RegValue[52].GetBitsValue(3, 0));
            }
            set
            {
                RegValue[52] = RegValue[52].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 是否开启耦合 0x1B
        /// </summary>
        public bool EnableCoupling
        {
            get
            {
                return RegValue[27].GetBitsValue(6, 6) > 0; 
            }
            set
            {
                RegValue[27] = RegValue[27].SetBitsValue(6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合调节一 0x0a 0x0d 
        /// </summary>
        public UInt16 CouplingToAdjustOne
        {
            get
            {
                // A 10-bit value: register 0x0A supplies bits 7..0 and bits 7..6 of register 0x0D
                // supply bits 9..8. Example: 0x0A = 0xA5 and 0x0D[7:6] = 2 gives 0x2A5 = 677.
                return (UInt16)(RegValue[10].GetBitsValue(7, 0) + (RegValue[13].GetBitsValue(7, 6)<<8));
            }
            set
            {
                // The value is capped at the current GclkNumber, so GclkNumber has to be set first
                // for the cap to use the intended count; e.g. with GclkNumber 300, writing 500
                // stores 300.
                value = value > GclkNumber ? GclkNumber : value;
                RegValue[13] = RegValue[13].SetBitsValue(7, 6, (UInt16)((value & 0x300) >> 8));
                RegValue[10] = RegValue[10].SetBitsValue(7, 0, (UInt16)(value & 0xff));
            }
        }

        /// <summary>
        /// 是否开启耦合调节一 0x15
        /// </summary>
        public bool EnableCouplingToAdjustOne
        {
            get
            {
                // Bit 7 of register 0x15, beside the 7-bit TheFirstSweepDarkCompensation field.
                return RegValue[21].GetBitsValue(7, 7) > 0;
            }
            set
            {
                RegValue[21] = RegValue[21].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开启耦合调节一的时间 0x21 0x22
        /// </summary>
        public UInt16 EnableCouplingToAdjustOneTime
        {
            get
            {
                // An 11-bit value: register 0x21 holds bits 7..0 and bits 2..0 of register 0x22
                // hold bits 10..8, so the largest time is 0x7FF = 2047.
                return (UInt16)(RegValue[33].GetBitsValue(7, 0) + (RegValue[34].GetBitsValue(2, 0) << 8)); 
            }
            set
            {
                // The 0x700 and 0xff masks drop any bits above 10, e.g. 0x900 is stored as 0x100.
                RegValue[34] = RegValue[34].SetBitsValue(2, 0, (UInt16)((value & 0x700) >> 8));
                RegValue[33] = RegValue[33].SetBitsValue(7, 0, (UInt16)(value & 0xff));
            }
        }

        /// <summary>
        /// 耦合调节时间 0x24
        /// </summary>
        public UInt16 CouplingToAdjustTwo
        {
            get
            {
                // Six bits at register 0x24 bits 5..0; bit 6 of the same register is
                // SlowlyOpenEnable.
                return ((byte)(RegValue[36].GetBitsValue(5, 0)));
            }
            set
            {
                RegValue[36] = RegValue[36].SetBitsValue(5, 0, value);
            }
        }

        /// <summary>
        /// 耦合调节时间使能 0x1A
        /// </summary>
        public bool EnableCouplingToAdjustTwo
        {
            get
            {
                return RegValue[26].GetBitsValue(5, 5) > 0;
            }
            set
            {
                RegValue[26] = RegValue[26].SetBitsValue(5, 5, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合调节时间2 0x 16 0x09
        /// </summary>
        public UInt16 EnableCouplingToAdjustTwoTime
        {
            get
            {
                // A 10-bit value from register 0x16 (bits 7..0) and bits 4..3 of register 0x09
                // (bits 9..8); e.g. 0x16 = 0x10 with 0x09[4:3] = 1 gives 0x110 = 272.
                return (UInt16)(RegValue[22].GetBitsValue(7, 0) + (RegValue[9].GetBitsValue(4, 3) << 8)); 
            }
            set
            {
                // Unlike CouplingToAdjustOne, no cap against GclkNumber is applied here.
                RegValue[9] = RegValue[9].SetBitsValue(4, 3, (UInt16)((value & 0x300) >> 8));
                RegValue[22] = RegValue[22].SetBitsValue(7, 0, (UInt16)(value & 0xff));
            }
        }

        /// <summary>
        /// 低灰颜色差补偿  0x13 
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get
            {
                // The 2-bit field at register 0x13 bits 4..3 is stored reversed: raw 0 reads as 2,
                // raw 1 as 1, raw 2 as 0. Raw 3 indexes past the table and throws
                // IndexOutOfRangeException.
                byte[] b = { 2, 1, 0 };
                byte a = (byte)(RegValue[19].GetBitsValue(4, 3));
                return b[a]; 
            }
            set
            {
                // The same reversing table maps levels 0..2 back to raw bits, e.g. level 0 writes
                // raw 2; values above 2 throw.
                byte[] b = { 2, 1, 0 }; 
                RegValue[19] = RegValue[19].SetBitsValue(4, 3, b[value]);
            }
        }

        /// <summary>
        ///  低灰颜色差补偿0x1e [4:0]
        /// </summary>
        public byte LowAshColorCastCompensationOne
        {
            get
            {
                // Bits 4..0 of register 0x1E; the numbered color-cast fields Five to Ten use the
                // same 5-bit layout in registers 0x37 and 0x49..0x4D.
                return (byte)(RegValue[30].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[30] = RegValue[30].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿0x7 [3:0]
        /// </summary>
        public byte LowAshColorCastCompensationTwo
        {
            get
            {
                // Only the low nibble of register 0x07; bit 7 of the same register is
                // CrossOptimization.
                return (byte)(RegValue[7].GetBitsValue(3, 0));
            }
            set
            {
                RegValue[7] = RegValue[7].SetBitsValue(3, 0, value);
            }
        }

        /// <summary>
        /// 低灰等级补偿1 0x30 >>4 + 0x35 [3:0]
        /// </summary>
        public UInt16 LowAshLevelCompensationOne
        {
            get
            {
                // A 5-bit value: bits 3..0 come from register 0x35 and bit 4 from bit 3 of
                // register 0x30. Register 0x30 carries bit 4 of seven fields: bits 3..0 for the
                // four level compensations, bits 7..5 for the three second-pass ones. Example:
                // 0x35[3:0] = 6 and 0x30[3] = 1 gives 22.
                return (UInt16)(RegValue[53].GetBitsValue(3, 0) + (RegValue[48].GetBitsValue(3, 3) << 4));
            }
            set
            {
                // Bit 4 of the value goes to 0x30 bit 3 and the low nibble to 0x35; higher bits
                // are discarded by the masks.
                RegValue[48] = RegValue[48].SetBitsValue(3, 3, (UInt16)((value & 0x10) >> 4));
                RegValue[53] = RegValue[53].SetBitsValue(3, 0, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰等级补偿2 0x30 [2] + 0x35 [7:4] 
        /// </summary>
        public UInt16 LowAshLevelCompensationTwo
        {
            get
            {
                // Same layout, using the upper nibble of 0x35 and bit 2 of 0x30 as bit 4.
                return (UInt16)(RegValue[53].GetBitsValue(7, 4) + (RegValue[48].GetBitsValue(2, 2) << 4));
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(2, 2, (UInt16)((value & 0x10) >> 4));
                RegValue[53] = RegValue[53].SetBitsValue(7, 4, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰等级补偿3 0x30 [1] + 0x36 [3:0]  
        /// </summary>
        public UInt16 LowAshLevelCompensationThree
        {
            get
            {
                // Lower nibble of 0x36, with bit 1 of 0x30 as bit 4.
                return (UInt16)(RegValue[54].GetBitsValue(3, 0) + (RegValue[48].GetBitsValue(1, 1) << 4));
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(1, 1, (UInt16)((value & 0x10) >> 4));
                RegValue[54] = RegValue[54].SetBitsValue(3, 0, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰等级补偿4 0x30 [0] + 0x36 [7:4]
        /// </summary>
        public UInt16 LowAshLevelCompensationFour
        {
            get
            {
                // Upper nibble of 0x36, with bit 0 of 0x30 as bit 4; with the three above this
                // fills the low half of 0x30.
                return (UInt16)(RegValue[54].GetBitsValue(7, 4) + (RegValue[48].GetBitsValue(0, 0) << 4));
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(0, 0, (UInt16)((value & 0x10) >> 4));
                RegValue[54] = RegValue[54].SetBitsValue(7, 4, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰颜色差补偿5 0x37 [4:0]  
        /// </summary>
        public byte LowAshColorCastCompensationFive
        {
            get
            {
                return (byte)(RegValue[55].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[55] = RegValue[55].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿6 0x49 [4:0]
        /// </summary>
        public byte LowAshColorCastCompensationSix
        {
            get
            {
                return (byte)(RegValue[73].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[73] = RegValue[73].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿7 0x4a [4:0] 
        /// </summary>
        public byte LowAshColorCastCompensationSeven
        {
            get
            {
                return (byte)(RegValue[74].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[74] = RegValue[74].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿8 0x4b [4:0]
        /// </summary>
        public byte LowAshColorCastCompensationEight
        {
            get
            {
                return (byte)(RegValue[75].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[75] = RegValue[75].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿9 0x4c [4:0]
        /// </summary>
        public byte LowAshColorCastCompensationNine
        {
            get
            {
                return (byte)(RegValue[76].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[76] = RegValue[76].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰颜色差补偿10 0x4d [4:0]
        /// </summary>
        public byte LowAshColorCastCompensationTen
        {
            get
            {
                return (byte)(RegValue[77].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[77] = RegValue[77].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 低灰二次补偿1 0x30 [7] 0x31 [3:0] 
        /// </summary>
        public UInt16 LowAshTwoLevelCompensationOne
        {
            get
            {
                // The second-pass compensations reuse the 5-bit split: low nibble from 0x31, bit 4
                // from bit 7 of 0x30.
                return (UInt16)(RegValue[49].GetBitsValue(3, 0) + (RegValue[48].GetBitsValue(7, 7) << 4)); 
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(7, 7, (UInt16)((value & 0x10) >> 4));
                RegValue[49] = RegValue[49].SetBitsValue(3, 0, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰二次补偿2 0x30 [6] 0x31 [7:4]
        /// </summary>
        public UInt16 LowAshTwoLevelCompensationTwo
        {
            get
            {
                // Upper nibble of 0x31, with bit 6 of 0x30 as bit 4.
                return (UInt16)(RegValue[49].GetBitsValue(7, 4) + (RegValue[48].GetBitsValue(6, 6) << 4));
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(6, 6, (UInt16)((value & 0x10) >> 4));
                RegValue[49] = RegValue[49].SetBitsValue(7, 4, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 低灰二次补偿3 0x30 [5] 0x32 [3:0] 
        /// </summary>
        public UInt16 LowAshTwoLevelCompensationThree
        {
            get
            {
                // Lower nibble of 0x32, with bit 5 of 0x30 as bit 4.
                return (UInt16)(RegValue[50].GetBitsValue(3, 0) + (RegValue[48].GetBitsValue(5, 5) << 4)); 
            }
            set
            {
                RegValue[48] = RegValue[48].SetBitsValue(5, 5, (UInt16)((value & 0x10) >> 4));
                RegValue[50] = RegValue[50].SetBitsValue(3, 0, (UInt16)(value & 0xf));
            }
        }

        /// <summary>
        /// 慢开机等级1 0x18   
        /// </summary>
        public byte SlowlyOpen
        {
            get
            {
                // Bits 5..3 of register 0x18, a level 0..7; bits 2..1 of the same register are
                // KneeVoltage.
                return (byte)(RegValue[24].GetBitsValue(5, 3));
            }
            set
            {
                RegValue[24] = RegValue[24].SetBitsValue(5, 3, value);
            }
        }

        /// <summary>
        /// 慢开机使能 0x24 [6]  
        /// </summary>
        public bool SlowlyOpenEnable
        {
            get
            {
                // The enable sits at bit 6 of register 0x24, not in 0x18 beside the level.
                return RegValue[36].GetBitsValue(6, 6) > 0;
            }
            set
            {
                RegValue[36] = RegValue[36].SetBitsValue(6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 膝点补电压 0x18 [2:1] 
        /// </summary>
        public byte KneeVoltage
        {
            get
            {
                return (byte)(RegValue[24].GetBitsValue(2, 1));
            }
            set
            {
                RegValue[24] = RegValue[24].SetBitsValue(2, 1, value);
            }
        }

        /// <summary>
        /// 过验测使能
        /// </summary>
        public bool TestGainEn
        {
            get
            {
                // True only when bit 7 of both register 2 and register 3 is set; one bit alone
                // reads false. The low five bits of these registers are GclkFreqM and GclkFreqP.
                bool b1 = RegValue[2].GetBitsValue(7, 7) > 0;
                bool b2 = RegValue[3].GetBitsValue(7, 7) > 0;
                return b1 & b2;
            }
            set
            {
                // Both bits are always written together, so a value set here reads back unchanged.
                RegValue[2] = RegValue[2].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
                RegValue[3] = RegValue[3].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 误差修正 0x50 bit[6:4]
        /// </summary>
        public byte ElectricityAmend
        {
            get
            {
                // Raw 3, 4, 5 in register 0x50 bits 6..4 read as 1, 2, 3; any other raw value
                // reads as 0 because TryGetValue leaves b2 at its default.
                Dictionary<byte, byte> dicRet = new Dictionary<byte, byte>();
                dicRet.Add(3, 1);
                dicRet.Add(4, 2);
                dicRet.Add(5, 3);

                byte bv = (byte)(RegValue[80].GetBitsValue(6, 4));
                byte b2;
                dicRet.TryGetValue(bv, out b2);
                return b2;
            }
            set
            { 
                // Stores value + 2, so 1..3 become raw 3..5; e.g. 2 stores 4. Writing 0 stores raw
                // 2, which reads back as 0 through the table.
                RegValue[80] = RegValue[80].SetBitsValue(6, 4, (byte) (value + 2)); 
            }
        }
        /// <title>
        ///组合节能相同真实节能
        /// 
        /// 0x11 bit[4] 0x0x11 bit[2] 0x19 bit[7]
        /// </title>
        public byte BlackEnergySaving
        {
            get
            {
                // The level is the count of set bits among 0x11 bit 4, 0x11 bit 2 and 0x19 bit 7:
                // two read as 1, three as 2, none or one as 0.
                byte tip0x11bit4 = 0;
                byte tip0x11bit2 = 0;
                byte tip0x19bit7 = 0;

                 tip0x11bit4= (byte)(RegValue[17].GetBitsValue(4, 4));
                 tip0x11bit2 = (byte)(RegValue[17].GetBitsValue(2, 2));
                 tip0x19bit7 = (byte)(RegValue[25].GetBitsValue(7, 7));
                switch (tip0x11bit4 + tip0x11bit2 + tip0x19bit7)
                {
                    case 2:
                        return 1;
                    case 3: return 2;
                    default:  return 0;
                }
            }
            set
            {
                // Level 0 clears all three bits; any non-zero level sets both 0x11 bits, and only
                // level 2 also sets 0x19 bit 7. So 1 reads back as 1, 2 as 2, and another non-zero
                // value such as 3 reads back as 1.
                byte tip = (byte)(value == 0 ? 0 : 1);
                byte tip0x19bit7 = (byte)(value == 2 ? 1 : 0);

                RegValue[17] = RegValue[17].SetBitsValue(4, 4, tip).SetBitsValue(2, 2, tip);
                RegValue[25] = RegValue[25].SetBitsValue(7, 7, tip0x19bit7); 
            }
        }

        /// <summary>
        /// 画质的时序模式 0x0E bit[2:0] 0x13 bit[7]
        /// </summary>
        public byte HighRefreshMode
        {
            get
            {
                // The key is the sum of register 0x0E bits 2..0 and register 0x13 bit 7, not a
                // concatenation. Mode 1 is raw 0 plus the 0x13 bit; modes 2..5 are raw 4..7 with
                // the bit clear. Keys 2, 3 and 8 are missing and read as 0, and raw 4 with the bit
                // set gives key 5, reading as mode 3.
                Dictionary<byte, byte> dicRet = new Dictionary<byte, byte>();
                dicRet.Add(0x0, 0);
                dicRet.Add(0x1, 1);
                dicRet.Add(0x4, 2);
                dicRet.Add(0x5, 3);
                dicRet.Add(0x6, 4);
                dicRet.Add(0x7, 5);

                byte bv = (byte)(RegValue[14].GetBitsValue(2, 0));
                byte b1 = (byte)(RegValue[19].GetBitsValue(7, 7));
                int key = bv + b1;
                byte b2;
                dicRet.TryGetValue((byte)key, out b2);
                return b2;
            }
            set
            {
                // Both tables are indexed by mode: b gives the 3-bit field and b1 the 0x13 bit,
                // e.g. mode 3 writes raw 5 and clears the bit. Modes above 5 throw
                // IndexOutOfRangeException.
                byte[] b = { 0, 0, 4, 5, 6, 7 };
                byte[] b1 = { 0,1, 0, 0, 0, 0}; 
                RegValue[14] = RegValue[14].SetBitsValue(2, 0, b[value]);
                RegValue[19] = RegValue[19].SetBitsValue(7, 7, b1[value]);
            }
        }
        /// <summary>
        /// 过验测的增益
        /// </summary>
        public UInt16 Gain
        {
            get
            {
                // Register 0x23 holds the gain plus one; e.g. raw 33 reads as 32.
                return (UInt16)((RegValue[35].GetBitsValue(7, 0)) - 1);
            }
            set
            {
                RegValue[35] = RegValue[35].SetBitsValue(7, 0, (UInt16)(value + 1));
            }
        }

        /// <summary>
        /// IREF 电流基准
        /// </summary>
        public UInt16 Iref
        {
            get
            {
                // Returns the raw byte of register 0x17, so after a write it reads 110 or 126, not
                // the value written.
                return (byte)(RegValue[23].GetBitsValue(7,0));
            }
            set
            {
                // The value only picks between two raw codes: 0 stores 110 and any other value
                // stores 126.
                RegValue[23] = RegValue[23].SetBitsValue(7,0, (UInt16)((value == 0 ? 110 : 126)));
            }
        }
         
        /// <summary>
        /// 开启去坏点使能
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                // Bit 1 of register 0x12; bit 7 of the same register is InterpolationFrameMode.
                return RegValue[18].GetBitsValue(1, 1) > 0;
            }
            set
            {
                RegValue[18] = RegValue[18].SetBitsValue(1, 1, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 交叉优化使能
        /// </summary> 
        public bool CrossOptimization
        {
            get
            {
                return RegValue[7].GetBitsValue(7, 7) > 0;
            }
            set
            {
                RegValue[7] = RegValue[7].SetBitsValue(7, 7, (UInt16)(value ? 1 : 0));
            }
        }
    
        /// <summary>
        /// 去斑马线补偿使能
        /// </summary>
        public bool HorizontalStripesImprove
        {
            get
            {
                // Bit 6 of register 0x11, next to BlackEnergySaving's bits 4 and 2 in the same
                // register.
                return RegValue[17].GetBitsValue(6, 6) > 0;
            }
            set
            {
                RegValue[17] = RegValue[17].SetBitsValue(6, 6, (UInt16)(value ? 1 : 0));
            }
        }
  
        /// <summary>
        /// 耦合调节时间使能
        /// </summary>
        public bool CouplingToAdjustTimeEn
        {
            get
            {
                return RegValue[29].GetBitsValue(6, 6) > 0;
            }
            set
            {
                RegValue[29] = RegValue[29].SetBitsValue(6, 6, (UInt16)(value ? 1 : 0));
            }
        }
        #endregion

        #region "CMP管理相关"

        /// <summary> 占空比基准 </summary>
        public Byte Q
        {
            get
            {
                // Register 0x0B bits 7..6 hold an exponent and the duty base is 2 to that power:
                // raw 0..3 read as 1, 2, 4, 8.
                return (Byte)Math.Pow(2, RegValue[11].GetBitsValue(7, 6));
            }
            set
            {
                Byte tip = 0;
                // Only 2, 4 and 8 give a non-zero exponent; any other value, such as 1 or 16,
                // stores 0 and reads back as 1.
                switch (value)
                {
                    case 4: tip = 2; break;
                    case 2: tip = 1; break;
                    default:
                        if (value == 8) { tip = 3; }
                        else { tip = 0; }
                        break;
                }
                RegValue[11] = RegValue[11].SetBitsValue(7, 6, tip);
            }
        }

        /// <summary>
        ///  扫描线数
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // Bits 5..0 of register 0 hold the scan count minus one, so the enum value is raw
                // + 1, covering 1..64; e.g. raw 15 gives the ScanType numbered 16.
                return (ScanType)(1 + RegValue[0].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[0] = RegValue[0].SetBitsValue(5, 0, (UInt16)((int)value - 1));
            }
        }

        /// <summary>
        /// 刷新簇数
        /// </summary>
        public UInt16 RefreshTheNumberOfClusters
        {
            get
            {
                // Register 1 holds the cluster count minus one, so raw 0..255 read as 1..256.
                return (UInt16)(1 + RegValue[1].GetBitsValue(7, 0));
            }
            set
            {
                // Values above 256 are capped to 256 and stored as raw 255; e.g. 300 reads back as
                // 256.
                RegValue[1] = RegValue[1].SetBitsValue(7, 0, (UInt16)((value <= 256 ? value : 256) - 1));
            }
        }

        /// <summary>GCLK数</summary>
        public UInt16 GclkNumber
        {
            get
            {
                // A 10-bit count: register 5 gives bits 7..0 and register 0x0C bits 7..6 give bits
                // 9..8, so the largest is 1023. CouplingToAdjustOne caps itself to this value.
                return (UInt16)(RegValue[5].GetBitsValue(7, 0) + (RegValue[12].GetBitsValue(7, 6) << 8));
            }
            set
            {
                // Bits above 9 are masked off, e.g. 0x4FF is stored as 0xFF.
                RegValue[12] = RegValue[12].SetBitsValue(7, 6, (UInt16)((value & 0x300) >> 8));
                RegValue[5] = RegValue[5].SetBitsValue(7, 0, (UInt16)(value & 0xff));
            }
        }

        /// <summary>
        ///  GCLK频率P
        /// </summary>
        public Byte GclkFreqP
        {
            get
            {
                // Bits 4..0 of register 3; bit 7 there is half of TestGainEn.
                return (byte)(RegValue[3].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// GCLK频率M 范围[1,30]
        /// </summary>
        public Byte GclkFreqM
        {
            get
            {
                // A raw 0 in register 2 bits 4..0 reads as 1, so the getter never returns 0.
                Byte tmp = (byte)(RegValue[2].GetBitsValue(4, 0));
                return (Byte)(tmp > 0 ? tmp : 1);
            }
            set
            {
                // Writes the value as given without a range check, so a written 0 reads back as 1.
                RegValue[2] = RegValue[2].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>插帧模式</summary>
        public bool InterpolationFrameMode
        {
            get
            {
                return RegValue[18].GetBitsValue(7, 7) > 0;
            }
            set
            {
                RegValue[18] = RegValue[18].SetBitsValue(7, 7, (UInt16)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 开始移影时间  
        /// </summary>
        public Byte KickoffTimeForShadowElimination
        {
            get
            {
                return (byte)(RegValue[6].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(5, 0, value);
            }
        }
        /// <summary>
        /// 等待时间  
        /// </summary>
        public Byte WaitingTime
        {
            get
            {
                // Bits 5..0 of register 0x0D; bits 7..6 there are the high bits of
                // CouplingToAdjustOne.
                return (byte)(RegValue[13].GetBitsValue(5, 0));
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(5, 0, value);
            }
        }
 

        #endregion

    }
}
