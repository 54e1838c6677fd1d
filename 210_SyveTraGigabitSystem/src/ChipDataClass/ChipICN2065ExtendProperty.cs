/*
 * Holds the 48 ushort register image of one ICN2065 driver chip and exposes each setting as a
 * property that reads or writes bit fields of that image through UShortOperation.GetBitsValue and
 * SetBitsValue, so the RegValue array is the only state the properties share. Several properties
 * store an encoded form and convert it through the private helpers: gain offsets, subfield count
 * to clock count, and divider codes. Some properties depend on each other, such as the first-line
 * dark compensation, whose bit layout follows the fine-tuning flag. CopyTo and Clone duplicate the
 * register array into another instance.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;

    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

    /// <summary>
    /// 芯片扩展属性
    /// </summary>
    [Serializable]
    public class ChipICN2065ExtendProperty : ChipBaseExtendPropey
    {

        /// <summary>
        /// 芯片寄存器的长度
        /// </summary>
        public static int RegLength = 48;

        #region 私有方法
        /// <summary>
        /// 将投影画面的gainvlaue转换为芯片寄存器值
        /// </summary>
        /// <param name="gain">gainvlaue</param>
        /// <returns></returns>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Gains 0 to 85 map linearly onto register values 42 to 127, and larger gains jump
            // ahead by 84, so gain 85 becomes 127 while gain 100 becomes 184.
            if (gain <= 85)
            {
                return (ushort)(gain + 42);
            }
            else
            {
                return (ushort)(gain + 84);
            }
        }

        /// <summary>
        /// 将芯片寄存器值转换为投影画面的gainvlaue值
        /// </summary>
        /// <param name="regValue">芯片寄存器值</param>
        /// <returns></returns>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // Register values 42 to 127 decode as value minus 42, so 127 gives 85; values below 42
            // match none of the ranges and decode as 0.
            if (regValue <= ((1 << 7) - 1) && regValue >= 42) //寄存器值小于2^7-1且大于等于42
            {
                return (ushort)(regValue - 42);
            }
            else if (regValue >= ((1 << 8) - 1 - 84) && regValue <= ((1 << 8) - 1)) //寄存器值大于等于170且小于等于2^8-1
            {
                return (ushort)(regValue - 84);
            }
            else if (regValue >= (1 << 8) - 1) //寄存器值大于2^8-1
            {
                return 171;
            }
            else if (regValue > ((1 << 7) - 1) && regValue < (((1 << 8) - 1) - 84)) //寄存器值大于2^7-1且小于170
            {
                return (ushort)(regValue - 42);
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// 子场数转换成总灰度点数
        /// </summary>
        /// <param name="subFiled">子场数</param>
        /// <returns>总灰度点数</returns>
        private ushort SubFiledToGclkNum(byte subFiled)
        {
            // Zero and one subfield both give 1020, which is the largest count GclkNum accepts.
            if (subFiled <= 1)
            {
                return 1020;
            }
            else
            {
                // Integer division truncates: 3 subfields give 341, which GclkNum stores as 341 /
                // 4 = 85 and reads back as 340.
                return (ushort)(1024 / subFiled);
            }
        }

        /// <summary>
        /// 总灰度点数转化为子场数
        /// </summary>
        /// <param name="gclkNum">总灰度点数</param>
        /// <returns></returns>
        private byte GclkNumToSubFiled(ushort gclkNum)
        {
            if (gclkNum == 1020)  //注意1020转换为子场数时，考虑bright为true时子场数为1，
            {
                return 1;
            }
            else if (gclkNum < 32)
            {
                // Counts below 32, including 0, report 32 subfields, so the division below never
                // gets a zero divisor.
                return 32;
            }
            else
            {
                // For example, 340 clocks give 3 subfields and 256 give 4.
                return (byte)(1024 / gclkNum);
            }
        }

        /// <summary>
        /// gclkFreqN寄存器数值转化为gclkFreqN
        /// </summary>
        /// <param name="regVal"></param>
        /// <returns></returns>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Register codes 3 and 2 decode to dividers 4 and 2, and codes 0 and 1 both decode to
            // 1.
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
        /// GclkFreqN转化为gclkFreqN寄存器数值
        /// </summary>
        /// <param name="gclkFreqN"></param>
        /// <returns></returns>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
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
                // Any divider other than 1 or 2 is written as code 3, which reads back as 4, so a
                // requested 3 becomes 4.
                return 3;
            }
        }

        #endregion

        /// <summary>
        /// The register image is indexed by register number, and every property below edits its
        /// entries in place; the properties index up to entry 47, so the array needs RegLength
        /// entries.
        /// </summary>
        public ushort[] RegValue = new ushort[RegLength];

        #region 属性

        /// <summary>
        /// 0x0C smoothing optimization level 避光消隐等级
        /// </summary>
        public byte ShadowEliminationLevel
        {
            get
            {
                // The level is stored inverted in bits 4:0 of entry 30, so level 5 is written as
                // 0x1F - 5 = 26 and level 0 as 31.
                return (byte)(0x1F - UShortOperation.GetBitsValue(this.RegValue[30], 4, 0));
            }
            set
            {
                this.RegValue[30] = UShortOperation.SetBitsValue(this.RegValue[30], 4, 0, (ushort)(0x1F - value));
            }
        }

        /// <summary>
        /// 0x0D An input level emission time normal time 消隐时间
        /// </summary>
        public byte ShadowEliminationTime
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(this.RegValue[13], 4, 0));
            }
            set
            {
                this.RegValue[13] = UShortOperation.SetBitsValue(this.RegValue[13], 4, 0, value);
            }
        }

        /// <summary>
        /// 0x18 The first line from a dark sweep emission time 扫描首行暗场补偿
        /// 最大值为7（此时reg25[7]必须设置为0，即使能微调，0x19，0x1a无效）
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            get
            {
                // The layout is chosen from the fine-tuning flag at the moment of each call, so
                // set the flag before writing this value; changing the flag later makes the getter
                // read different bits.
                if (this.FineTuningTheFirstSweepDarkCompensationEnable)  //若使能了微调位，则用0x1f的0到3位表示首行暗场
                {
                    return (byte)UShortOperation.GetBitsValue(this.RegValue[25], 4, 0);
                }
                else  //否则用0x1e的0-1位和1f的4-7位组合取反加1得到
                {
                    return (byte)(UShortOperation.GetBitsValue(this.RegValue[24], 5, 4) * 8 + UShortOperation.GetBitsValue(this.RegValue[25], 7, 5));
                }
            }
            set
            {
                if (this.FineTuningTheFirstSweepDarkCompensationEnable)  //若使能了微调位，则用0x1f的0到3位表示首行暗场
                {
                    this.RegValue[25] = UShortOperation.SetBitsValue(this.RegValue[25], 4, 0, value);
                }
                else  //否则用0x1e的0-1位和1f的4-7位组合取反加1得到
                {
                    // Without fine tuning, the value is split: bits 4:3 go to entry 24 bits 5:4
                    // and bits 2:0 go to entry 25 bits 7:5. For example, 13 is stored as 1 and 5,
                    // and the getter rebuilds 1 * 8 + 5 = 13.
                    this.RegValue[24] = UShortOperation.SetBitsValue(this.RegValue[24], 5, 4, (ushort)((value & 0x18) >> 3));
                    this.RegValue[25] = UShortOperation.SetBitsValue(this.RegValue[25], 7, 5, (ushort)(value & 0x7));
                }
            }
        }

        /// <summary>
        /// 0x2f微调扫描值补偿
        /// </summary>
        public bool FineTuningTheFirstSweepDarkCompensationEnable
        {
            // The getter tests only bit 0 of entry 47.
            get { return UShortOperation.GetBitsValue(RegValue[47], 0, 0) > 0; }
            set { RegValue[47] = UShortOperation.SetBitsValue(RegValue[47], 4, 0, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 0x04 Slant pattern substrate COM 扫描首行暗场补偿
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[14], 4, 0); }
            set { this.RegValue[14] = UShortOperation.SetBitsValue(this.RegValue[14], 4, 0, value); }
        }

        /// <summary>
        /// 0x2e低灰补偿
        /// </summary>
        public byte LowAshColorCompensation
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[46], 3, 0); }
            set { this.RegValue[46] = UShortOperation.SetBitsValue(this.RegValue[46], 3, 0, value); }
        }

        /// <summary>
        /// 0x20行间耦合调节量
        /// </summary>
        public byte CouplingToAdjust
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[32], 4, 0);
            }
            set
            {
                RegValue[32] = UShortOperation.SetBitsValue(RegValue[32], 4, 0, value);
            }
        }

        /// <summary>
        /// 0x1f行间耦合调整有效复用位
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[31],5,5) > 0; }
            set { this.RegValue[31] = UShortOperation.SetBitsValue(this.RegValue[31], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 0x20行间耦合增强模式
        /// </summary>
        public bool CouplingEnhancedMode
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[32], 6, 6) > 0; }
            set { this.RegValue[32] = UShortOperation.SetBitsValue(this.RegValue[32], 6, 6, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 0x0B cross coupling to adjust 列间耦合调整量
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[12], 7, 0); }
            set { this.RegValue[12] = UShortOperation.SetBitsValue(this.RegValue[12], 7, 0, value); }
        }

        /// <summary>
        /// 0x1d开灯缓慢程度
        /// </summary>
        public byte SlowlyOpening
        {
            get { return (byte)(UShortOperation.GetBitsValue(this.RegValue[29], 7, 4) >> 2);}
            set{this.RegValue[29] = UShortOperation.SetBitsValue(this.RegValue[29], 7, 4, (ushort)(value << 2));}
        }

        /// <summary>
        /// 0x1d拐点电压
        /// </summary>
        public byte KneeVoltage
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[29], 3, 2); }
            set { this.RegValue[29] = UShortOperation.SetBitsValue(this.RegValue[29], 3, 2, value); }
        }

        /// <summary>
        /// 0x1c电流增益
        /// </summary>
        public ushort Gain
        {
            // The decoded gain is at most 171, so the byte cast does not lose bits.
            get { return (byte)RegValueToCurrentGain(UShortOperation.GetBitsValue(this.RegValue[28], 7, 0)); }
            set { this.RegValue[28] = UShortOperation.SetBitsValue(this.RegValue[28], 7, 0, CurrentGainToRegValue(value)); }
        }

        /// <summary>
        /// 箱体出光位置
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The field holds the scan type minus one and the getter adds one back, so a
                // stored 7 reads as 8.
                int nScanType = UShortOperation.GetBitsValue(this.RegValue[2], 5, 0) + 1;


                ScanType scanType = ScanType.Static;

                // A field value with no matching ScanType member falls back to ScanType.Static, so
                // the getter never returns an undefined enum value.
                if (Enum.IsDefined(typeof(ScanType), nScanType))  //判断是否有该枚举
                {
                    scanType = (ScanType)Enum.Parse(typeof(ScanType), nScanType.ToString());
                }

                return scanType;
            }
            set
            {
                this.RegValue[2] = UShortOperation.SetBitsValue(this.RegValue[2], 5, 0, (ushort)((int)value - 1));
            }
        }

        /// <summary>
        /// 0x10低灰的均匀性调节
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[16], 7, 6);
            }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 7, 6, value);
            }
        }

        /// <summary>
        /// 0x03刷新簇数
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            // The count is stored minus one in the 7-bit field, giving a range of 1 to 128.
            get { return (ushort)(UShortOperation.GetBitsValue(this.RegValue[3], 6, 0) + 1); }
            set
            {
                // Values above 128 are clamped so that count minus one still fits in bits 6:0.
                ushort refesh = value > 128 ? (ushort)128 : value;
                this.RegValue[3] = UShortOperation.SetBitsValue(this.RegValue[3], 6, 0, (ushort)(refesh - 1));
            }
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields
        {
            // Both directions go through GclkNum, so the subfield count is kept only as a clock
            // count in entries 7 and 8.
            get { return this.GclkNumToSubFiled(this.GclkNum); }
            set { this.GclkNum = this.SubFiledToGclkNum(value); }
        }

        /// <summary>
        /// 单点时钟数
        /// </summary>
        public ushort GclkNum
        {
            // Entry 7 holds the clock count divided by four, so a stored 85 reads as 340; any
            // remainder from dividing by four is lost when the count is set.
            get { return (ushort)(UShortOperation.GetBitsValue(this.RegValue[7],7,0) * 4); }
            set
            {
                // Clamping to 1020 keeps the quotient at most 255 so it fits 8 bits. The same
                // quotient goes to entries 8 and 7, and the getter reads entry 7.
                ushort gclkNum = value > 1020 ? (ushort)1020 : value;
                this.RegValue[8] = UShortOperation.SetBitsValue(this.RegValue[8], 7,0, (ushort)(gclkNum / 4));
                this.RegValue[7] = UShortOperation.SetBitsValue(this.RegValue[7],7,0, (ushort)(gclkNum / 4));
            }
        }

        /// <summary>
        /// 暗场模式
        /// </summary>
        public byte DisplayMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(this.RegValue[19], 3, 3);
            }
            set
            {
                this.RegValue[19] = UShortOperation.SetBitsValue(this.RegValue[19], 3, 3, value);
            }
        }

        /// <summary>
        /// 节能模式
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                // The getter returns 1 only when the low byte of entry 19 is exactly 0x14, meaning
                // bits 2 and 4 are set and every other low bit is clear. A set DisplayMode bit 3
                // therefore makes this read 0, even after the setter enabled it.
                if (((uint)this.RegValue[19] & 0xFF) == 0x14)
                {
                    return 0x1;
                }
                else
                {
                    return 0x0;
                }
            }
            set
            {
                byte b = 0x0;
                if (value > 0)
                {
                    b = 0x1;
                }

                // The setter always switches bits 2 and 4 together, to the same value.
                this.RegValue[19] = UShortOperation.SetBitsValue(this.RegValue[19], 2, 2, b);
                this.RegValue[19] = UShortOperation.SetBitsValue(this.RegValue[19], 4, 4, b);
            }
        }

        /// <summary>
        /// 开启行为时低亮位，开启坏点修正
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[22], 1, 1) > 0; }
            set { this.RegValue[22] = UShortOperation.SetBitsValue(this.RegValue[22], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// gclkFreqP
        /// </summary>
        public byte GclkFreqP
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[5], 4, 0); }
            set { this.RegValue[5] = UShortOperation.SetBitsValue(this.RegValue[5], 4, 0, value); }
        }

        /// <summary>
        /// gclkFreqM
        /// </summary>
        public byte GclkFreqM
        {
            // A zero M field is reported as 1. Because GclkFreqN also only returns 1, 2 or 4, the
            // product N * M from these getters is never zero.
            get { byte gclkFreqM = (byte)UShortOperation.GetBitsValue(this.RegValue[4], 4, 0); if (gclkFreqM <= 0) gclkFreqM = 1; return gclkFreqM; }
            set { this.RegValue[4] = UShortOperation.SetBitsValue(this.RegValue[4], 4, 0, value); }
        }

        /// <summary>
        /// gclkFreqN
        /// </summary>
        public byte GclkFreqN
        {
            get { return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(this.RegValue[6], 1, 0)); }
            set { this.RegValue[6] = UShortOperation.SetBitsValue(this.RegValue[6], 1, 0, GclkFreqNToRegValue(value)); }
        }

        #endregion


        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public ChipICN2065ExtendProperty()
        {
            // Apart from the zero-filled register array, the chip type is the only state set at
            // construction.
            this.ChipType = ChipType.ChipICN2065;  //芯片类型
        }

        #region ICloneable 成员
        public override bool CopyTo(Object obj)
        {
            // Null and objects of any other type are rejected with false, and the target is left
            // unchanged.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipICN2065ExtendProperty))
            {
                return false;
            }

            ChipICN2065ExtendProperty chipPro = (ChipICN2065ExtendProperty)obj;     //目标对象

            // A shorter array assigned to the public field is first grown to RegLength, keeping
            // its entries and zero-filling the rest.
            if (RegValue.Length < ChipICN2065ExtendProperty.RegLength)
            {
                ushort[] temp = this.RegValue;
                RegValue = new ushort[ChipICN2065ExtendProperty.RegLength];
                Array.Copy(temp, RegValue, temp.Length);
            }

            // The target gets a new RegLength array unless it already holds this very array, so
            // later edits to one object do not show in the other.
            if (chipPro.RegValue == null || chipPro.RegValue != RegValue)
            {
                chipPro.RegValue = new ushort[ChipICN2065ExtendProperty.RegLength];
            }

            // The whole source array is copied; after the growth step above it holds at least
            // RegLength entries.
            Array.Copy(RegValue, chipPro.RegValue, RegValue.Length);

            return true;
        }

        /// <summary>
        /// 实现芯片扩展属性的复制
        /// </summary>
        public override object Clone()
        {
            // A new instance always passes CopyTo's type check, so Clone returns a copy with its
            // own register array.
            ChipICN2065ExtendProperty chipPro = new ChipICN2065ExtendProperty();
            if (this.CopyTo(chipPro))
            {
                return chipPro;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
