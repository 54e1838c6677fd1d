/*
 * Keeps the FM6565CE chip's 47 16-bit register values in RegValue and exposes typed properties
 * that read or write single bit fields of those registers through UShortOperation.GetBitsValue and
 * SetBitsValue. Some properties convert between caller values and register encodings: gain uses
 * two offset ranges, duty ratio goes through the GCLK count, the N divider is remapped, and scan
 * type and column count are stored minus one. The instance's state is RegValue, FirstRegValue,
 * SecondRegValue and the fine-tuning flag. The flag must hold the same value when
 * TheFirstSweepDarkCompensation is written and when it is read back, because it selects the bit
 * layout. CopyTo moves all of this state into another instance, and Clone builds a fresh instance
 * through CopyTo.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipFM6565CE芯片特有属性
    /// </summary>
    [Serializable]
    public class ChipFM6565CEExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Backing field for the fine-tuning flag; it lives outside RegValue, so CopyTo copies it
        /// separately.
        /// </summary>
        bool _fineTuningTheFirstSweepDarkCompensationEnable;
        #region 寄存器默认值

        //寄存器 0无关
        public UInt16 FirstRegValue{get;set;} 

        /// <summary>
        /// 寄存器  1 无关
        /// </summary>
        public UInt16 SecondRegValue { get; set; } 

        #endregion

        #region 寄存器值运算
        /// <summary>
        /// 寄存器值
        /// </summary>
        public UInt16[] RegValue = new UInt16[RegLength];

        /// <summary>
        /// 寄存器长度
        /// </summary>
        public static int RegLength = 47;

        /// <summary>
        /// 低灰含亮度值
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                //寄存器16  D6~D7	表示LowAshEliminationUniformity
                return (byte)UShortOperation.GetBitsValue(RegValue[16], 7, 6); 
            }
            set
            {
                // Writes the two-bit field D7..D6 of register 16, passing the current register
                // value in as the base.
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 6, value); 
            }
        }

        /// <summary>
        /// 帮阴影等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            // The field is stored inverted as 31 minus the level, so raw 31 reads as level 0 and
            // raw 10 reads as level 21.
            get
            {
                //寄存器 30  D0~D4	表示ShadowEliminationLevel     
                return (byte)(31 - UShortOperation.GetBitsValue(RegValue[30], 4, 0));
            }
            set
            {
                // Applies the same inversion as the getter; keep the level within 0..31, since a
                // larger byte makes 31 - value negative and the ushort cast wraps it.
                RegValue[30] = UShortOperation.SetBitsValue(RegValue[30], 4, 0, (ushort)(31 - value));
            }
        }

        /// <summary>
        /// 帮阴影时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                //寄存器 13  D4~D0	表示TheShadowEliminationTime
                return (byte)UShortOperation.GetBitsValue(RegValue[13], 4, 0);
            }
            set
            {
                // Five-bit field D4..D0 of register 13, written with no range check.
                RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 4, 0, value);
            }
        }


        /// <summary>
        /// 低灰含亮度色偏补偿, 具体值为 默认值+5    REG0X23
        /// </summary>
        public byte LowAshColorCompensation
        {
            // Returns the raw four-bit field D3..D0 of register 35 (0x23); this code adds no
            // offset on read or write.
            get
            {
                //协议固定值+5  D3~D0	表示LowAshColorCompensation
                return (byte)UShortOperation.GetBitsValue(RegValue[35], 3, 0);
            }
            set
            {
                RegValue[35] = UShortOperation.SetBitsValue(RegValue[35], 3, 0, value);
            }

        }

        /// <summary>
        /// 第一行扫描暗电流补偿比例
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                /*010.需精细调节第一段的占比电流; 011.协议没有这个值,固定 6 0010 动态刷新,高4位不变,低4位为新值; 
                 *012.寄存器24固定; 013.寄存器25固定,高5位不变,低3位为新值; 
                */
                if (FineTuningTheFirstSweepDarkCompensationEnable)
                {
                    // Fine mode: the whole value is the five-bit field D4..D0 of register 25.
                    return (byte)UShortOperation.GetBitsValue(RegValue[25], 4, 0);
                }
                else
                {
                    // Coarse mode: register 24 bits D5..D4 form the high two bits, weighted by 8,
                    // and register 25 bits D7..D5 form the low three; for example fields 2 and 5
                    // give 2*8+5 = 21.
                    return (byte)(UShortOperation.GetBitsValue(RegValue[24], 5, 4) * 8 + UShortOperation.GetBitsValue(RegValue[25], 7, 5));
                }
                
            }
            set
            {
                // Reads the same flag as the getter; a value written in one mode and read in the
                // other is decoded from different bits.
                if (FineTuningTheFirstSweepDarkCompensationEnable)
                {
                    //010. 需精细调节第一段占比电流 RegValue[25].4-0
                    RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 4, 0, value);
                }
                else
                {
                    // (value & 24) >> 3 takes bits 4..3 of the value; for 21 (binary 10101), 21 &
                    // 24 = 16 and 16 >> 3 = 2.
                    RegValue[24] = UShortOperation.SetBitsValue(RegValue[24], 5, 4, (ushort)((value & 24) >> 3));//011. 协议没有这个值，固定为6  RegValue[24].5-4
                    // value & 7 keeps bits 2..0, so 21 gives 5; value bits above 4 are dropped in
                    // this mode.
                    RegValue[25] = UShortOperation.SetBitsValue(RegValue[25], 7, 5, (ushort)(value & 7));//010. 需精细调节第一段占比电流 RegValue[25].7-5
                }
                
            }
        }

        /// <summary>
        /// 需精细调节第一段占比电流
        /// </summary>
        public bool FineTuningTheFirstSweepDarkCompensationEnable
        {
            // A plain field with no register bits behind it.
            get { return _fineTuningTheFirstSweepDarkCompensationEnable; }
            set { _fineTuningTheFirstSweepDarkCompensationEnable = value; }
        }

        /// <summary>
        /// 第一行倾斜暗补偿时间
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime 		
        {
            get
            {
                //寄存器 14  D0~D4	表示TheFirstLineSlantsDarkCompensationTime
                return (byte)UShortOperation.GetBitsValue(RegValue[14], 4, 0);
            }
            set
            {
                // Five-bit field D4..D0 of register 14.
                RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 4, 0, value);
            }
        }

        /// <summary>
        /// 调整耦合的比例
        /// </summary>
        public byte CouplingToAdjust
        {
            get
            {
                //寄存器 32  D0~D4	表示CouplingToAdjust
                return (byte)UShortOperation.GetBitsValue(RegValue[32], 4, 0);
            }
            set
            {
                // Uses bits D4..D0 of register 32; CouplingEnhancedMode uses bit D6 of the same
                // register, so the two ranges do not overlap.
                RegValue[32] = UShortOperation.SetBitsValue(RegValue[32], 4, 0, value);
            }
        }

        /// <summary>
        /// 打开调节耦合的功能使能位
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get
            {
                //打开调节耦合的功能使能位  寄存器31 D5	表示EnableCouplingToAdjust
                return (UShortOperation.GetBitsValue(RegValue[31], 5, 5)>0 ? true : false); 
            }
            set
            {
                // Maps true to 1 and false to 0 in the single bit D5 of register 31.
                RegValue[31] = UShortOperation.SetBitsValue(RegValue[31], 5, 5, (value ? (byte)1 : (byte)0));
            }
        }

        /// <summary>
        /// 耦合增强模式使能位
        /// </summary>
        public bool CouplingEnhancedMode
        {
            get
            {
                //耦合增强模式使能位 寄存器32 D6	表示CouplingEnhancedMode
                return (UShortOperation.GetBitsValue(RegValue[32], 6, 6)>0 ? true : false);
            }
            set
            {
                // Writes only bit D6 of register 32, leaving the coupling ratio bits D4..D0 out of
                // its range.
                RegValue[32] = UShortOperation.SetBitsValue(RegValue[32], 6, 6, (value ? (byte)1 : (byte)0));
            }
        }


        /// <summary>
        /// 耦合调整[7-0]
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get
            {
                /*寄存器 12 D0~D7	表示CrossCouplingToAdjustD7~0*/
                return (byte)UShortOperation.GetBitsValue(RegValue[12], 7, 0);
            }
            set
            {
                RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 7, 0, value);
            }
        }

        /// <summary>
        /// 缓慢开启
        /// </summary>
	    public byte SlowlyOpening
        {
            get
            {
                //寄存器 29  D4~D7	表示SlowlyOpening
                return (byte)(UShortOperation.GetBitsValue(RegValue[29], 7, 4) >> 2);
            }
            set
            {
                // Shifting left by 2 puts the value in bits D7..D6 with D5..D4 zero; 3 becomes
                // field 12. Values 0..3 read back unchanged.
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 7, 4, (ushort)(value << 2));
            }
        }

        /// <summary>
        /// 拐点电压
        /// </summary>
        public byte KneeVoltage
        {
            get
            {
                //寄存器 29  D2~D3	表示KneeVoltage
                return (byte)UShortOperation.GetBitsValue(RegValue[29], 3, 2);
            }
            set
            {
                RegValue[29] = UShortOperation.SetBitsValue(RegValue[29], 3, 2, value);
            }

        }

        /// <summary>
        /// 芯片输出电流
        /// </summary>
        public UInt16 Gain
        {
            get
            {
                //协议固定值+5  D0~D7	表示SingleCurrent
                return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(RegValue[28], 7, 0));
            }
            set
            {
                // Converts the caller value to the register encoding before writing the low byte
                // of register 28.
                RegValue[28] = UShortOperation.SetBitsValue(RegValue[28], 7, 0, CurrentGainToRegValue(value));
            }
        }

        /// <summary>
        /// 当前输入值转换为实际内部寄存器值
        /// </summary>
        /// <param name="gain">范围应为0~171</param>
        /// <returns></returns>
        private UInt16 CurrentGainToRegValue(UInt16 gain)
        {
            // Two linear segments skip raw values 128..169: gain 0..85 maps to 42..127 and gain
            // 86..171 maps to 170..255; for example 85 gives 127 and 86 gives 170.
            if( gain <= 85)
            {
                return (UInt16)(gain + 42);
            }
            else
            {
                return (UInt16)(gain + 84);
            }
        }

        /// <summary>
        /// 由实际内部寄存器值 转为 实际可用的电流值 
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns>返回0~171的数</returns>
        private UInt16 RegValueToCurrentGain(UInt16 regValue)
        {
            // Inverse of CurrentGainToRegValue: raw 42..127 returns 0..85.
            if (  regValue <= 127 && regValue >=42) // 42~127
            {
                return (UInt16)(regValue - 42);
            }
            else if (   regValue >= 170 && regValue <= 255)// 170~255
            {
                // Raw 170..255 returns 86..171; the next branch clamps any raw value above 255 to
                // 171.
                return (UInt16)(regValue - 84);
            }
            else if (regValue > 255)
                return 171;
            else if (regValue > 127 && regValue <170)
            {
                // Raw values in the gap 128..169 are never produced by the setter; they subtract
                // 42 and give 86..127.
                return (UInt16)(regValue - 42);
            }
            else
            {
                // Raw values below 42 read as gain 0.
                return 0;
            }
        }

        /// <summary>
        /// 功耗控制模式    协议中OSC-SET2XCLOCK（0或1）  日立中2个位 0或1
        /// 当是0时为扫描速度优先，1时为功耗优先
        /// 日立中为07路优先
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                //REG0X13[7:0] == 0x14 时为功耗优先
                if ((RegValue[0x13] & 0x00FF) == 0x14)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                byte v = 0;
                // Any nonzero input counts as 1.
                if (value > 0)
                {
                    v = 0x1;
                }
                // Writes the same bit value to D2 and D4 of register 0x13. The getter tests the
                // whole low byte, so other set bits there keep it at 0.
                RegValue[0x13] = UShortOperation.SetBitsValue(RegValue[0x13], 2, 2, v);
                RegValue[0x13] = UShortOperation.SetBitsValue(RegValue[0x13], 4, 4, v);
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                //寄存器 2 D0~D5
                int scanTypeNum = UShortOperation.GetBitsValue(RegValue[0x02], 5, 0) + 1;
                ScanType st = ScanType.ScanType_1_1;
                // Raw values with no matching enum member fall back to ScanType_1_1; Enum.Parse on
                // the numeric string returns the member with that value.
                if (Enum.IsDefined(typeof(ScanType), scanTypeNum))
                {
                    st = (ScanType)Enum.Parse(typeof(ScanType), scanTypeNum.ToString());
                }
                return st; 
            }
            set
            {
                // Subtracts one from the enum's integer value to match the getter's plus one.
                RegValue[0x02] = UShortOperation.SetBitsValue(RegValue[0x02], 5, 0, (ushort)((int)value-1));
            }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public UInt16 RefreshTheNumberOfClusters
        {
            get
            {
                // Seven bits stored as count minus one, so readable counts are 1..128.
                return (UInt16)(UShortOperation.GetBitsValue(RegValue[0x03], 6, 0)+1);
            }
            set
            {
                // Counts above 128 are divided by 2, 4, 8 and so on until the result is at most
                // 128, with the double result truncated. For example 300/2 = 150 is still too
                // large and 300/4 = 75 is kept, so 74 is stored.
                if (value > 128)
                {
                    UInt16 u16 = value;
                    int index = 1;
                    while (true)
                    {
                        UInt16 result = (UInt16)(value / Math.Pow(2, index));//2^n
                        if (result <= 128)
                        {
                            u16 = result;
                            break;
                        }
                        else
                        {
                            index++;
                        }
                    }
                    value = u16;
                }
                // Stores count minus one; a value of 0 gives -1, which the ushort cast turns into
                // 65535, so callers pass at least 1.
                RegValue[0x03] = UShortOperation.SetBitsValue(RegValue[0x03], 6, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public byte SubFields
        {
            get
            {
                // SubFields has no register of its own; it is derived from GclkNum in both
                // directions.
                return GclkNumToSubFiled(GclkNum);
            }
            set
            {
                GclkNum = SubFiledToGclkNum(value);
            }
        }

        /// <summary>
        /// Gclk 数值 to 占空比
        /// </summary>
        /// <param name="gclkNum"></param>
        /// <returns></returns>
        private byte GclkNumToSubFiled(UInt16 gclkNum)
        {
            // 1020 maps to 1, counts below 32 (including 0, which avoids dividing by zero) map to
            // 32, and the rest use integer division, for example 1024/100 = 10.
            if (gclkNum == 1020)
            {
                return 1;
            }
            else if (gclkNum < 32)
            {
                return 32;
            }
            else
            {
                return (byte)(1024 / gclkNum);
            }
        }

        /// <summary>
        /// 占空比 to Gclk 数值  [1,32] >>[1020,32]
        /// </summary>
        /// <param name="subFiled"></param>
        private UInt16 SubFiledToGclkNum(byte subFiled)
        {
            // 0 and 1 map to 1020, and the rest use 1024 divided by the value. A round trip: 3
            // gives 341, which is stored as 85 and reads back as 340, and 1024/340 = 3.
            if (subFiled <= 1)
            {
                return 1020;
            }
            else
            {
                return (UInt16)(1024 / subFiled);
            }
        }


        /// <summary>
        /// GCLK数值
        /// </summary>
        /// <param name="gclkNum">4~1020</param>
        /// <returns></returns>
        public UInt16 GclkNum
        {
            get
            {
                // Register 7's low byte is shifted left by 2, so the result is always a multiple
                // of 4 between 0 and 1020.
                return (UInt16)(UShortOperation.GetBitsValue(RegValue[0x07], 7, 0) << 2);
            }
            set
            {
                // Clamps to 1020, and the >> 2 below drops the low two bits, so 341 is stored as
                // 85. The same byte goes to registers 8 and 7, but the getter reads only register
                // 7.
                UInt16 num = (value > 1020) ? (UInt16)1020 : value;
                //计算最大循环时间Reg08   7~ 0
                RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 7, 0, (ushort)(num >> 2));
                //Reg07 7 ~ 0
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 7, 0, (ushort)(num >> 2));
            }
        }

        public bool EnableToRemoveBadPoints
        {
            get
            {
                // Bit D1 of register 22; any nonzero bit value reads as true.
                return UShortOperation.GetBitsValue(RegValue[22], 1, 1) > 0 ? true : false;//reg 22[1]
            }
            set
            {
                RegValue[22] = UShortOperation.SetBitsValue(RegValue[22], 1, 1, (ushort)(value ? 1 : 0));
            }
        }


        /// <summary>
        /// GCLK频率P, 范围是1~13     [4-0]
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[5], 4, 0);
            }
            set
            {
                // Five bits D4..D0 of register 5, written with no clamp to the documented 1..13.
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 4, 0, value);
            }
        }

        /// <summary>
        /// GCLK频率M, 范围是1~8 [4-0]
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                // A raw 0 is reported as 1. The setter writes the value unchanged, so writing 0
                // stores 0 but reads back as 1.
                byte val = (byte)UShortOperation.GetBitsValue(RegValue[4], 4, 0);
                if (val <= 0)
                    val = 1;
                return val;
            }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 4, 0, value);
            }
        }

        /// <summary>
        /// GCLK频率N, 范围是1~4
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                // Reads the two bits D1..D0 of register 6 and maps them through
                // RegValueToGclkFreqN.
                return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(RegValue[6], 1, 0));
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 1, 0, GclkFreqNToRegValue(value));
            }
        }

        /// <summary>
        /// GCLK频率N范围转寄存器范围 1~4 >> 1~3
        /// </summary>
        /// <param name="gclkFreqN"></param>
        /// <returns></returns>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            // 1 and 2 store as themselves; every other input, including 0, 3 and 4, stores 3.
            if (gclkFreqN == 1)
            {
                return 1;
            }
            else if (gclkFreqN == 2)
            {
                return 2; 
            }
            else 
            {
                return 3;
            }
        }

        /// <summary>
        /// 转换寄存器范围到实际使用范围 1~3 >> 1~4
        /// </summary>
        /// <param name="regVal"></param>
        /// <returns></returns>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Raw 3 reads as 4, raw 2 as 2, and raw 0 or 1 as 1; so writing N = 3 reads back as 4.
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

        #endregion

        #region 构造与复制

        public ChipFM6565CEExtendProperty()
        {
            // Sets the inherited ChipType so the instance reports itself as the FM6565CE chip.
            ChipType = ChipType.Chip_FM6565CE;
        }

        public override bool CopyTo(object obj)
        {
            // A null argument or one of another type returns false and leaves the target
            // untouched.
            if (obj == null)
                return false;
            if (!(obj is ChipFM6565CEExtendProperty))
                return false;
            ChipFM6565CEExtendProperty copyTarget = (ChipFM6565CEExtendProperty)obj;
            // If this instance's array is shorter than RegLength, it is replaced by a full-length
            // array that keeps the existing entries and zero-fills the rest.
            if (this.RegValue.Length<RegLength)
            {
                UInt16[] originalValue = RegValue;
                this.RegValue = new UInt16[RegLength];
                Array.Copy(originalValue, this.RegValue, originalValue.Length);
            }
            // The target gets a fresh array unless it already holds this same array reference; in
            // that case the two instances keep sharing it.
            if (copyTarget.RegValue == null || copyTarget.RegValue != RegValue)
            {
                copyTarget.RegValue = new UInt16[RegLength];
            }
            // Copies every element of this instance's array into the target's array.
            Array.Copy(this.RegValue, copyTarget.RegValue, this.RegValue.Length);
            // These values are outside RegValue, so they are copied one by one.
            copyTarget.FirstRegValue = this.FirstRegValue;
            copyTarget.SecondRegValue = this.SecondRegValue;
            copyTarget.FineTuningTheFirstSweepDarkCompensationEnable = this.FineTuningTheFirstSweepDarkCompensationEnable;
            return true;
        }

        public override object Clone()
        {
            // Clone returns a new instance filled by CopyTo, and returns null only if CopyTo
            // reports failure.
            ChipFM6565CEExtendProperty obj = new ChipFM6565CEExtendProperty();
            if (CopyTo(obj))
                return obj;
            else
                return null;
        }

        #endregion
    }
}
