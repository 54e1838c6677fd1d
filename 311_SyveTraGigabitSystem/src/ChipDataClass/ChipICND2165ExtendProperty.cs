/*
 * Exposes the ICND2165 driver chip's settings as named properties over a 48-entry array of 16-bit
 * register values. Each getter reads, and each setter rewrites, one or more bit fields of RegValue
 * through GetBitsValue/SetBitsValue, often with an offset, inversion or lookup table between the
 * property value and the stored bits. Several properties live in the same register and some
 * overlap the same bits, so writing one can change what another reads. The gain conversions
 * consult the chip group strategy registry, registering it on first use, and store the resolved
 * chip name in a static field shared by all instances. CopyTo and Clone duplicate the register
 * array.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片特殊属性类
    /// </summary>
    [System.Serializable]
    public class ChipICND2165ExtendProperty : ChipBaseExtendPropey, IChipGroupMember
    {
        /// <summary>
        /// Shared by every instance and overwritten by each gain conversion with the name from the
        /// strategy lookup, so the most recent conversion on any instance decides its value.
        /// </summary>
        public static string chipName = "";
        /// <summary>
        /// Register count; CopyTo pads or allocates arrays to this length.
        /// </summary>
        public const int RegLength = 48;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2165ExtendProperty()
        {
            this.ChipType = Enum_Chiptype.emValue_ICND2165;
        }
        #endregion

        #region 芯片寄存器信息
        /// <summary>
        /// 芯片寄存器信息
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];
        #endregion

        #region 业务逻辑处理
        /// <summary>
        /// 第一行消隐时间补偿节拍数
        /// </summary>
        public byte TheFirstLineDarkCompensationStep
        {
            get
            {
                // Field 4..3 of register 18 reads as field+1 for 0..2 and as 3 for 3, so fields 2
                // and 3 both read as 3. TheFirstLineSlantsDarkCompensationTuning exposes the same
                // bits without the offset.
                return (byte)(RegValue[18].GetBitsValue(4, 3) == 3 ? RegValue[18].GetBitsValue(4, 3) : RegValue[18].GetBitsValue(4, 3) + 1);
            }
            set
            {
                // Stores value-1 except for 3, which is stored as 3; e.g. 1 stores 0 and 2 stores
                // 1.
                RegValue[18] = (RegValue[18].SetBitsValue(4, 3, (ushort)(value == 3 ? value : value - 1)));
            }
        }
        /// <summary>
        /// 拉慢线上升缓开时间
        /// </summary>
        public byte SlowSpeedOpen
        {
            get
            {
                // Two-bit field 7..6 of register 20 is shifted to 1..4; it overlaps the upper bits
                // of SlowOpen's field 7..5, so each property changes what the other reads.
                return (byte)(RegValue[20].GetBitsValue(7, 6) + 1);
            }
            set
            {
                RegValue[20] = (RegValue[20].SetBitsValue(7, 6, (ushort)(value - 1)));
            }
        }
        /// <summary>
        /// 低灰变色补偿
        /// </summary>
        public byte LowGrayColorCompensation
        {
            get
            {
                // Field 3..1 of register 26 lies inside LowAshColorCompensation's field 3..0, so
                // writing either alters the other.
                return (byte)RegValue[26].GetBitsValue(3, 1);
            }
            set
            {
                RegValue[26] = RegValue[26].SetBitsValue(3, 1, value);
            }
        }
        /// <summary>
        /// 消隐等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // Stored inverted: level 31 is field 0 and level 0 is field 31.
                return (byte)(31 - RegValue[21].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[21] = RegValue[21].SetBitsValue(4, 0, (ushort)(31 - value));
            }
        }
        /// <summary>
        /// 消隐时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)RegValue[7].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[7] = (RegValue[7].SetBitsValue(4, 0, value));
            }
        }
        /// <summary>
        /// 第一扫消隐补偿值 5 + 3
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                // Rebuilds a 5-bit value from two registers, high 2 bits from register 17 and low
                // 3 bits from register 18; e.g. 13 (binary 01101) is stored as 1 and 5 and reads
                // back as 1*8+5 = 13.
                return (byte)(RegValue[17].GetBitsValue(5, 4) * 8 + RegValue[18].GetBitsValue(7, 5));
            }
            // Bits of value above bit 4 are masked off, so writing 40 reads back as 8.
            set
            {
                // 补偿值 -> 高 2bit
                RegValue[17] = RegValue[17].SetBitsValue(5, 4, (ushort)((value & 0x18) >> 3));
                // 补偿值 -> 低 3bit
                RegValue[18] = RegValue[18].SetBitsValue(7, 5, (ushort)((value & 0x07) >> 0));
            }
        }
        /// <summary>
        /// 第一行亮度补偿开关
        /// </summary>
        public bool TheFirstLine
        {
            get
            {
                // Register 27 also holds the two gradient optimization bits 1 and 0, which this
                // setter leaves as they are.
                return RegValue[27].GetBitsValue(3, 3) > 0;
            }
            set
            {
                RegValue[27] = RegValue[27].SetBitsValue(3, 3, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 第一行微调
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning
        {
            get
            {
                // Raw view of the register 18 field that TheFirstLineDarkCompensationStep reads
                // with an offset.
                return (byte)RegValue[18].GetBitsValue(4, 3);
            }
            set
            {
                RegValue[18] = (RegValue[18].SetBitsValue(4, 3, value));
            }
        }
        /// <summary>
        /// 两行时间进一步无极调制消隐补偿控制寄存器
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get
            {
                return (byte)(RegValue[8].GetBitsValue(4, 0));
            }
            set
            {
                RegValue[8] = (RegValue[8].SetBitsValue(4, 0, value));
            }
        }
        /// <summary>
        /// 暗态艳色模式下低灰阶偏色值
        /// </summary>
        public byte LowAshColorCompensation
        {
            get
            {
                return (byte)RegValue[26].GetBitsValue(3, 0);
            }
            set
            {
                RegValue[26] = RegValue[26].SetBitsValue(3, 0, value);
            }
        }
        /// <summary>
        /// 低灰偏色
        /// </summary>
        public bool LowAshColor
        {
            get
            {
                return RegValue[9].GetBitsValue(4, 4) > 0;
            }
            set
            {
                RegValue[9] = RegValue[9].SetBitsValue(4, 4, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合消除补偿值
        /// </summary>
        public byte CouplingToAdjust
        {
            get
            {
                return (byte)RegValue[23].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[23] = RegValue[23].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 耦合调整使能
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get
            {
                return RegValue[22].GetBitsValue(5, 5) > 0;
            }
            set
            {
                RegValue[22] = RegValue[22].SetBitsValue(5, 5, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 耦合消除开关
        /// </summary>
        public bool EnableCoupling
        {
            get
            {
                return RegValue[25].GetBitsValue(1, 1) > 0;
            }
            set
            {
                RegValue[25] = RegValue[25].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 梯度优化开关
        /// </summary>
        public bool Gradientoptimization
        {
            get
            {
                return RegValue[27].GetBitsValue(1, 1) > 0;
            }
            set
            {
                RegValue[27] = RegValue[27].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 梯度优化开关Pro
        /// </summary>
        public bool GradientoptimizationPro
        {
            get
            {
                return RegValue[27].GetBitsValue(0, 0) > 0;
            }
            set
            {
                RegValue[27] = RegValue[27].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 耦合增强模式
        /// </summary>
        public bool CouplingEnhancedMode
        {
            get
            {
                return RegValue[23].GetBitsValue(6, 6) > 0;
            }
            set
            {
                RegValue[23] = RegValue[23].SetBitsValue(6, 6, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 缓开
        /// </summary>
        public byte SlowOpen
        {
            get
            {
                // Codes are interleaved: even codes 0, 2, 4, 6 give 1 to 4 and odd codes 1, 3, 5,
                // 7 give 5 to 8.
                switch (RegValue[20].GetBitsValue(7, 5))
                {
                    case 0: return 1;
                    case 2: return 2;
                    case 4: return 3;
                    case 6: return 4;
                    case 1: return 5;
                    case 3: return 6;
                    case 5: return 7;
                    case 7: return 8;
                    default: return 1;
                }
            }
            set
            {
                // Values outside 1..8 keep this initial code 1, which reads back as 5.
                int regValue = 1;
                switch (value)
                {
                    case 8: regValue = 7; break;
                    case 7: regValue = 5; break;
                    case 6: regValue = 3; break;
                    case 5: regValue = 1; break;
                    case 4: regValue = 6; break;
                    case 3: regValue = 4; break;
                    case 2: regValue = 2; break;
                    case 1: regValue = 0; break;
                }
                RegValue[20] = RegValue[20].SetBitsValue(7, 5, (ushort)regValue);
            }
        }
        /// <summary>
        /// 行间耦合补偿值
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get
            {
                return (byte)RegValue[6].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[6] = RegValue[6].SetBitsValue(7, 0, value);
            }
        }
        /// <summary>
        /// 拐点电压
        /// </summary>
        public byte KneeVoltage
        {
            get
            {

                // Field 3..2 of register 20, below the slow-open bits 7..5.
                return (byte)RegValue[20].GetBitsValue(3, 2);
            }
            set
            {
                RegValue[20] = RegValue[20].SetBitsValue(3, 2, value);
            }
        }
        /// <summary>
        /// 芯片显示电流增益
        /// </summary>
        public ushort Gain
        {
            get
            {
                // Register 19 holds the encoded code; both directions depend on the chip name
                // resolved by the strategy lookup.
                return (byte)RegValueToCurrentGain(RegValue[19].GetBitsValue(7, 0));
            }
            set
            {
                RegValue[19] = RegValue[19].SetBitsValue(7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// Encodes a gain for register 19. For ICND1069, gains below 64 add 64 and others add 128
        /// (10 gives 74, 70 gives 198); for any other name, gains up to 85 add 42 and larger gains
        /// add 84 (50 gives 92, 100 gives 184), so codes 128..169 are never written on that path.
        /// </summary>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Registers the chip group strategies before the first lookup if that has not happened
            // yet.
            if (!ChipCoreICND2165.isStrategiesReg)
                ChipCoreICND2165.InitChipGroupStrategies();
            // Asks the strategy for this chip type to order its ChipGain behaviours for this
            // member, and takes the first entry's value as the chip name.
            chipName = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType).Order<IChipGroupMember, string>(this, EnumBehaviourType.ChipGain).FirstOrDefault().Value;
            if (chipName == "ICND1069")
                return (ushort)(gain < 64 ? gain + 64 : gain + 128);
            else
            {
                if (gain > 85)
                    return (ushort)(gain + 84);
                else
                    return (ushort)(gain + 42);
            }
        }

        /// <summary>
        /// Inverse of CurrentGainToRegValue. For ICND1069, codes below 128 subtract 64 and others
        /// subtract 128 (74 gives 10, 198 gives 70). Otherwise codes 42..169 subtract 42 and codes
        /// 170..255 subtract 84 (92 gives 50, 184 gives 100); codes below 42 give 0 and codes above
        /// 255 give 171.
        /// </summary>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            if (!ChipCoreICND2165.isStrategiesReg)
                ChipCoreICND2165.InitChipGroupStrategies();
            chipName = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType).Order<IChipGroupMember, string>(this, EnumBehaviourType.ChipGain).FirstOrDefault().Value;
            if (chipName == "ICND1069")
                return (ushort)(regValue < 128 ? regValue - 64 : regValue - 128);
            else
            {
                if (regValue <= 127 && regValue >= 42)
                    return (ushort)(regValue - 42);
                else if (regValue >= 170 && regValue <= 255)
                    return (ushort)(regValue - 84);
                else if (regValue > 255)
                    return 171;
                else if (regValue > 127 && regValue < 170)
                    return (ushort)(regValue - 42);
                else
                    return 0;
            }
        }
        /// <summary>
        /// 扫描类型内值获取
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The six-bit field plus one is the enum's numeric value, e.g. field 7 gives 8;
                // numbers not defined in ScanType fall back to scan1_1.
                int scanTypeValue = RegValue[0].GetBitsValue(5, 0) + 1;
                ScanType ret = ScanType.scan1_1;
                if (Enum.IsDefined(typeof(ScanType), scanTypeValue))
                    ret = (ScanType)Enum.Parse(typeof(ScanType), scanTypeValue.ToString());
                return ret;
            }
            set
            {
                // Stores the enum's numeric value minus one, the inverse of the getter.
                RegValue[0] = RegValue[0].SetBitsValue(5, 0, (ushort)((int)value - 1));
            }
        }

        /// <summary>
        /// 低灰均匀性
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                byte byRegValue = (byte)RegValue[10].GetBitsValue(7, 5);
                // Code 7 means level 4 and other codes are halved, so 4 reads as 2 and odd codes
                // 1, 3, 5 round down to 0, 1, 2.
                return (byte)(byRegValue == 7 ? 4 : byRegValue / 2);
            }
            set
            {
                // Level 4 is stored as 7 because 8 would not fit the 3-bit field; other levels
                // store value*2.
                if (value == 4)
                    RegValue[10] = RegValue[10].SetBitsValue(7, 5, 7);
                else
                    RegValue[10] = RegValue[10].SetBitsValue(7, 5, (ushort)(value * 2));
            }
        }

        /// <summary>
        /// 刷新簇数获取逻辑
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            get
            {
                // The seven-bit field 0..127 stands for 1..128 clusters.
                return (ushort)(RegValue[1].GetBitsValue(6, 0) + 1);
            }
            set
            {
                // Clamps to 128 before subtracting one, so writing 200 stores 127 and reads back
                // as 128.
                RegValue[1] = (RegValue[1].SetBitsValue(6, 0, (ushort)((value <= 128 ? value : 128) - 1)));
            }
        }

        /// <summary>
        /// 分场值
        /// </summary>
        public byte SubFields
        {
            get
            {
                // The field is scaled by 4 and turned back into a subfield count; a stored 64
                // gives 256 and reads as 1024/256 = 4.
                return GclkNumToSubFiled((ushort)(RegValue[5].GetBitsValue(7, 0) * 4));
            }
            set
            {
                // Counts of 0 or 1 store 0xff, which reads back as 1 through the 1020 case in
                // GclkNumToSubFiled; other counts store 256/value, e.g. 4 stores 64.
                RegValue[5] = RegValue[5].SetBitsValue(7, 0, (ushort)(value <= 1 ? 0xff : 0x100 / value));
            }
        }
        /// <summary>
        /// 分场值
        /// </summary>
        public int GclkNumber
        {
            get
            {
                // Raw view of the register 5 field that SubFields encodes, with no scaling.
                return RegValue[5].GetBitsValue(7, 0);
            }
            set
            {
                RegValue[5] = RegValue[5].SetBitsValue(7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 显示模式
        /// </summary>
        public byte DisplayMode
        {
            get
            {
                return (byte)RegValue[13].GetBitsValue(3, 3);
            }
            set
            {
                RegValue[13] = RegValue[13].SetBitsValue(3, 3, value);
            }
        }
        /// <summary>
        /// 节能模式 (节能模式1 或 2) 
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                byte result = 0;
                // The mode comes from three bits spread over registers 13 and 26: two set bits
                // mean mode 1, all three mean mode 2, and any other count, including one, means 0.
                int bitSum = RegValue[13].GetBitsValue(2, 2) + RegValue[13].GetBitsValue(4, 4) + RegValue[26].GetBitsValue(7, 7);
                if (bitSum == 2)
                    result = 1;
                else if (bitSum == 3)
                    result = 2;

                return result;
            }
            set
            {
                // Mode 0 clears all three bits, and mode 1 sets both register 13 bits and clears
                // register 26 bit 7. Mode 2 sets all three bits, and any other non-zero value
                // behaves like mode 1.
                byte temp1 = (byte)(value == 0 ? 0 : 1);
                byte temp2 = (byte)(value == 2 ? 1 : 0);

                RegValue[13] = RegValue[13].SetBitsValue(2, 2, temp1);
                RegValue[13] = RegValue[13].SetBitsValue(4, 4, temp1);
                RegValue[26] = RegValue[26].SetBitsValue(7, 7, temp2);
            }
        }
        /// <summary>
        /// 坏点时亮点消除
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get
            {
                return RegValue[16].GetBitsValue(1, 1) > 0;
            }
            set
            {
                RegValue[16] = RegValue[16].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// P轴
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return (byte)RegValue[3].GetBitsValue(4, 0);
            }
            set
            {
                RegValue[3] = RegValue[3].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// M轴
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                byte value = (byte)RegValue[2].GetBitsValue(4, 0);
                // A zero field reads as 1.
                return (byte)((value) > 0 ? value : 1);
            }
            set
            {
                RegValue[2] = RegValue[2].SetBitsValue(4, 0, value);
            }
        }
        /// <summary>
        /// N轴
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                return RegValueToGclkFreqN((byte)RegValue[4].GetBitsValue(1, 0));
            }
            set
            {
                RegValue[4] = RegValue[4].SetBitsValue(1, 0, GclkFreqNToRegValue(value));
            }
        }

        /// <summary>
        /// 测试GAIN调节。1：内部GAIN调节有效，0：外部SCLK寄存器设置方式有效
        /// </summary>
        public bool TestGainEn
        {
            get
            {
                // Reads only register 2's bit, while the setter keeps bit 7 of registers 2, 3, 11
                // and 12 equal; the GclkFreqM and GclkFreqP fields in the low bits of registers 2
                // and 3 are left untouched.
                return RegValue[2].GetBitsValue(7, 7) > 0;
            }
            set
            {
                RegValue[2] = RegValue[2].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
                RegValue[3] = RegValue[3].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
                RegValue[11] = RegValue[11].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
                RegValue[12] = RegValue[12].SetBitsValue(7, 7, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region IChipGroupMember 成员

        /// <summary>
        /// 获取芯片组成员索引。
        /// </summary>
        public int ChipMemberIndex
        {
            get
            {
                // Uses the driver type of the current scan board's LED module; when the board,
                // module or value is null, falls back to the current chip id.
                byte? driverType = ChipCoreICND2165.ScanBDObject?.StandardLedModuleProp?.DriverTypePro;
                if (driverType != null)
                    return (int)driverType;
                return ChipCoreICND2165.CurrentChipIdPro;
            }
        }

        /// <summary>
        /// 当前配置的芯片组成员解码格式。
        /// </summary>
        /// <returns>解码格式</returns>
        public DecodeType CurrentDecode
        {
            get
            {
                return DecodeType.DV;
            }
        }
        #endregion


        /// <summary>
        /// Copies only the register array into another instance of this type and returns false for
        /// null or any other type. A source array shorter than RegLength is first replaced by a
        /// padded copy that keeps its entries.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null || !(obj is ChipICND2165ExtendProperty))
                return false;
            ChipICND2165ExtendProperty ele = (ChipICND2165ExtendProperty)obj;
            if (RegValue.Length < RegLength)
            {
                ushort[] temp = RegValue;
                RegValue = new ushort[RegLength];
                Array.Copy(temp, RegValue, temp.Length);
            }
            // The target gets a fresh RegLength array unless it already holds this same array, so
            // the copy never shares storage with the source unless it already did.
            if (ele.RegValue == null || ele.RegValue != RegValue)
                ele.RegValue = new ushort[RegLength];
            if (RegValue != null)
                Array.Copy(RegValue, ele.RegValue, RegValue.Length);
            return true;
        }

        public override object Clone()
        {
            // The new instance's constructor sets the chip type, and CopyTo fills its registers;
            // with a fresh instance of this type CopyTo returns true.
            ChipICND2165ExtendProperty ele = new ChipICND2165ExtendProperty();
            if (!this.CopyTo(ele))
                return null;
            return ele;
        }

        // 圈层数 -> 子场个数
        private byte GclkNumToSubFiled(ushort gclkNum)
        {
            // 1020 is what SubFields produces from a stored 0xff (255*4) and maps to one subfield.
            // Inputs below 32 give 32 subfields; otherwise the result is 1024/gclkNum, e.g. 128
            // gives 8.
            if (gclkNum == 1020)
                return 1;
            else if (gclkNum < 32)
                return 32;
            return (byte)(0x400 / gclkNum);
        }

        // 芯片分频系数S -> 寄存器 N
        // 芯片分频系数S:1/2/3 -> 寄存器N: 00/01/1x
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            // Maps 1 and 2 to themselves and any other value to code 3.
            return (byte)((gclkFreqN < 1 || gclkFreqN > 2) ? 3 : gclkFreqN);
        }
        // 芯片分频系数S -> 寄存器 N
        // 芯片分频系数S:1/2/3 -> 寄存器N: 00/01/1x
        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Code 3 reads as 4, code 2 as 2, and codes 0 and 1 both as 1; so writing 3 or 4 reads
            // back as 4, and writing 0 reads back as 4.
            if (regVal == 3)
                return 4;
            else if (regVal == 2)
                return 2;
            return 1;
        }

        public void InjectChipType(ChipType chipType)
        {
        }

        /// <summary>
        /// Explicit interface member exposing the base class's ChipType through IChipGroupMember.
        /// </summary>
        ChipType IChipGroupMember.ChipType
        {
            get
            {
                return this.ChipType;
            }
        }
    }
}
