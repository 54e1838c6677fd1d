/*
 * Keeps a 48-word register image for one chip type in RegValue and exposes its settings as
 * properties that read or write bit fields of those words through UShortOperation.GetBitsValue and
 * SetBitsValue, passing each field as a high and a low bit position. Many properties convert
 * between the value a caller sees and the stored encoding. The encodings include an inverted
 * value, an offset of one, a value split across two words, or a mapping through the private
 * helpers at the end. Several properties share a word, and some share the very same bits, so one
 * setter can change what another getter returns. CopyTo and Clone duplicate the whole register
 * array into another instance rather than copying properties one by one.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2169特定属性类
    /// </summary>
    [Serializable]
    public class ChipICND2169ExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// 配置寄存器有效字长
        /// </summary>
        public const int RegLength = 48;

        /// <summary>
        /// The RegValue field initializer has already created a zeroed 48-word array when this body
        /// runs, so every property starts from an all-zero register image.
        /// </summary>
        public ChipICND2169ExtendProperty()
            : base()
        {
            // CopyTo transfers only RegValue, so a copy gets this tag from its own constructor and
            // not from the source.
            this.ChipType = ChipType.Chip2169;
        }

        public override bool IsUseNewModule
        {
            get
            {
                // This override always returns true and has no register behind it.
                return true;
            }
        }

        //扫描相关寄存器用于51通道左右的分组设置
        #region[扫描相关寄存器]

        #region [影消除]
        public ushort[] RegValue = new ushort[RegLength];
        /// <summary>
        /// 影消除等级
        /// 0-31   影消除等级 0x15[4:0]
        /// </summary>
        public byte ShadowEliminationLevel
        {
            // The field stores the complement of the level within 0..31, so a zeroed register
            // reads as level 31. Setting level 5 stores 0x1f - 5 = 26, and reading 26 back gives
            // 31 - 26 = 5.
            get { return (byte)(0x1f - UShortOperation.GetBitsValue(this.RegValue[21], 4, 0)); }
            set { this.RegValue[21] = UShortOperation.SetBitsValue(this.RegValue[21], 4, 0, (ushort)(0x1f - value)); }
        }
        #endregion

        #region 
        /// <summary>
        /// 影消除时间
        /// 0-15  影消除时间 0x7[3:0]  [X15-8周期*24MHz/16bit]
        /// </summary>
        public byte ShadowEliminationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[7], 4, 0); }
            set { this.RegValue[7] = UShortOperation.SetBitsValue(this.RegValue[7], 4, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// 第一行扫描暗场补偿扫描过渡阶段
        /// 0-31    暗场补偿扫描补偿过渡阶段  0x11[4:0] 0x12[7:5]  [X32*24MHz/24bit]
        /// </summary>
        public byte TheFirstSweepDarkCompensation
        {
            // The five-bit value is split: its top two bits live in word 17 (field 5..4) and its
            // low three bits in word 18 (field 7..5), so the getter rebuilds it as high * 8 + low.
            // Example: 27 (binary 11011) stores 3 in word 17 and 3 in word 18 and reads back as 3
            // * 8 + 3 = 27.
            get { return (byte)(UShortOperation.GetBitsValue(this.RegValue[17], 5, 4) * 8 + UShortOperation.GetBitsValue(this.RegValue[18], 7, 5)); }
            set
            {
                // Masks 0x18 and 0x07 pick out bits 4..3 and 2..0 of the value; higher bits are
                // dropped, so 32 stores 0 and 0 and reads back as 0.
                this.RegValue[17] = UShortOperation.SetBitsValue(this.RegValue[17], 5, 4, (ushort)((value & 0x18) >> 3)); ;
                this.RegValue[18] = UShortOperation.SetBitsValue(this.RegValue[18], 7, 5, (ushort)(value & 0x07)); ;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 第一行
        ///0 －1行  0
        /// 2 －3 行 1
        /// </summary>
        public bool TheFirstLine
        {
            // Bit 3 of word 27; the same word also holds Gradientoptimization in bits 1..0 and
            // RInterMode in bit 5, and each setter rewrites the word from its current value.
            get { return UShortOperation.GetBitsValue(this.RegValue[27], 3, 3) > 0 ? true : false; }
            set { this.RegValue[27] = UShortOperation.SetBitsValue(this.RegValue[27], 3, 3, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region
        /// <summary>
        /// 第一行扫描斜线暗场补偿微调
        /// 0-15   第一行扫描斜线暗场补偿微调  0x12[4:3] 
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTuning
        {
            // Two-bit field 4..3 of word 18, just below the low three bits of
            // TheFirstSweepDarkCompensation in 7..5.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[18], 4, 3); }
            set
            {
                this.RegValue[18] = UShortOperation.SetBitsValue(this.RegValue[18], 4, 3, value);
            }
        }
        #endregion



        #region
        /// <summary>
        /// 第一行扫描斜线暗场补偿时间
        /// 0-15  第一行扫描斜线暗场补偿时间  0x8[3:0]   [X16*24MHz/16bit]
        /// </summary>
        public byte TheFirstLineSlantsDarkCompensationTime
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[8], 4, 0); }
            set { this.RegValue[8] = UShortOperation.SetBitsValue(this.RegValue[8], 4, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// 低灰行暗场独立补偿
        /// 0-31   低灰行暗场独立补偿  0x9[0:4]   0x1A[4:2]
        /// </summary>
        public byte LowAshColorCompensation
        {
            // Same split scheme as TheFirstSweepDarkCompensation, with the high two bits in word 9
            // (field 5..4) and the low three in word 26 (field 3..1). Example: 13 (binary 01101)
            // stores 1 and 5 and reads back as 1 * 8 + 5 = 13.
            get { return (byte)(UShortOperation.GetBitsValue(this.RegValue[9], 5, 4) * 8 + UShortOperation.GetBitsValue(this.RegValue[26], 3, 1)); }
            set
            {
                // Word 26 is shared with SlowOpen (bit 4) and EnergySavingMode (bit 7), so only
                // the 3..1 field is passed here.
                this.RegValue[9] = UShortOperation.SetBitsValue(this.RegValue[9], 5, 4, (ushort)((value & 0x18) >> 3)); ;
                this.RegValue[26] = UShortOperation.SetBitsValue(this.RegValue[26], 3, 1, (ushort)(value & 0x07)); ;
            }
        }
        #endregion



        #region
        /// <summary>
        /// 耦合消除补偿
        /// 0-15  耦合消除补偿   0x17[3:0]
        /// </summary>
        public byte CouplingToAdjust
        {
            // Low nibble of word 23; bit 6 of the same word belongs to CouplingEnhancedMode and
            // CouplingEnhanced.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[23], 4, 0); }
            set { this.RegValue[23] = UShortOperation.SetBitsValue(this.RegValue[23], 4, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// 耦合消除输出使能
        /// 1使能   0不使能   0x16[5:5]
        /// </summary>
        public bool EnableCouplingToAdjust
        {
            // Bit 5 of word 22, separate from EnableCoupling, which is bit 1 of word 25.
            get { return UShortOperation.GetBitsValue(this.RegValue[22], 5, 5) > 0; }
            set { this.RegValue[22] = UShortOperation.SetBitsValue(this.RegValue[22], 5, 5, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region
        /// <summary>
        /// 生效;
        ///1为启动耦合消除控制功能
        ///0为关闭耦合消除控制功能
        ///0x19[1:1]
        /// </summary>
        public bool EnableCoupling
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[25], 1, 1) > 0 ? true : false; }
            set { this.RegValue[25] = UShortOperation.SetBitsValue(this.RegValue[25], 1, 1, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        /// <summary>
        /// 梯度消除比例优化
        /// 1启动梯度算法优化   
        /// 0：关闭梯度算法优化
        /// 0x27[1:0]
        /// </summary>
        public bool Gradientoptimization
        {
            // The field is two bits wide; any nonzero pattern reads as true, while the setter
            // writes 3 for true and 0 for false.
            get { return UShortOperation.GetBitsValue(this.RegValue[27], 1, 0) > 0 ? true : false; }
            set { this.RegValue[27] = UShortOperation.SetBitsValue(this.RegValue[27], 1, 0, (ushort)(value ? 3 : 0)); }
        }

        #region
        /// <summary>
        /// 耦合增强模式
        /// 0x17[6:6]
        /// 0模拟CP007MA模式，只有绿色走斜线
        /// 1多模CP007S模式绿蓝红均斜线扫描
        /// </summary>
        public bool CouplingEnhancedMode
        {
            // CouplingEnhancedMode and CouplingEnhanced read and write the same bit 6 of word 23,
            // so they always return the same value and the last setter of either wins.
            get { return UShortOperation.GetBitsValue(this.RegValue[23], 6, 6) > 0; }
            set { this.RegValue[23] = UShortOperation.SetBitsValue(this.RegValue[23], 6, 6, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region
        /// <summary>
        /// 耦合增强
        /// 1启动   0不启动
        ///  0x17[6:6]
        /// </summary>
        public bool CouplingEnhanced
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[23], 6, 6) > 0; }
            set { this.RegValue[23] = UShortOperation.SetBitsValue(this.RegValue[23], 6, 6, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region
        /// <summary>
        /// 慢开启
        /// 0-3    慢开启生效的消隐时间   0x14[7:6]  0x1a[4:4]
        /// </summary>
        public byte SlowOpen
        {
            get
            {
                // The three stored bits hold value - 1, with bits 7..6 of word 20 as the high two
                // and bit 4 of word 26 as the low one. Example: field 2 in word 20 and bit 1 in
                // word 26 give (2 << 1) + 1 = 5, returned as 6; a zeroed register therefore reads
                // as 1.
                var regValue = (byte)(UShortOperation.GetBitsValue(this.RegValue[20], 7, 6) << 1) + UShortOperation.GetBitsValue(this.RegValue[26], 4, 4);
                return (byte)(regValue + 1);
            }
            set
            {
                // The one-based value is turned back into the stored form before splitting. For
                // example, 6 becomes 5, whose upper part 5 >> 1 = 2 goes to word 20, and 5 is
                // passed whole for the one-bit field in word 26.
                var regValue = value - 1;
                this.RegValue[20] = UShortOperation.SetBitsValue(this.RegValue[20], 7, 6, (ushort)(regValue >> 1));
                this.RegValue[26] = UShortOperation.SetBitsValue(this.RegValue[26], 4, 4, (ushort)regValue);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 左右交换补偿
        /// 0-15  左右交换补偿   0x6[7:0]
        /// </summary>
        public byte CrossCouplingToAdjust
        {
            // Uses the whole low byte of word 6, so values 0..255 pass through unchanged.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[6], 7, 0); }
            set { this.RegValue[6] = UShortOperation.SetBitsValue(this.RegValue[6], 7, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// 膝位电压
        /// 0-3    膝位电压     0x14[3:2]
        /// </summary>
        public byte KneeVoltage
        {
            // Bits 3..2 of word 20, which also carries SlowOpen's upper bits in 7..6.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[20], 3, 2); }
            set { this.RegValue[20] = UShortOperation.SetBitsValue(this.RegValue[20], 3, 2, value); }
        }
        #endregion

        #region New module internal current gain

        /// <summary>
        /// Gain
        /// 0-127       DAC初值从-42~127 0x13[7:0]
        /// 不启用新恒流模块DAC初值从-84~171
        /// </summary>
        public ushort Gain
        {
            // The register byte skips the range 128..169: gains 0..85 are stored as gain + 42 and
            // gains 86..171 as gain + 84, through the two helpers below.
            get { return RegValueToCurrentGain(UShortOperation.GetBitsValue(this.RegValue[19], 7, 0)); }
            set { this.RegValue[19] = UShortOperation.SetBitsValue(this.RegValue[19], 7, 0, CurrentGainToRegValue(value)); ; }
        }
        /// <summary>
        /// Current gain convert to reg value
        /// </summary>
        /// <param name="gain">current gain</param>
        /// <returns>reg value</returns>
        /// <remarks>
        ///  DAC初值从-84~171
        /// </remarks>
        private ushort CurrentGainToRegValue(ushort gain)
        {
            // Examples: gain 85 gives 127, 86 gives 170, 100 gives 184 and 171 gives 255. Gains
            // above 171 give results above 255, which no longer fit the eight-bit field.
            return gain <= 85 ? (ushort)(gain + 42) : (ushort)(gain + 84);
        }
        /// <summary>
        /// reg value convert to Current gain 
        /// </summary>
        /// <param name="regValue">reg value</param>
        /// <returns>current gain</returns>
        /// <remarks>
        /// DAC初值从-42~127
        /// </remarks>
        private ushort RegValueToCurrentGain(ushort regValue)
        {
            // This reverses CurrentGainToRegValue on its two ranges, mapping 42..127 to 0..85 and
            // 170..255 to 86..171, so a stored 184 reads back as 100.
            if (regValue <= 127 && regValue >= 42)
            {
                return (ushort)(regValue - 42);
            }
            else if (regValue >= 170 && regValue <= 255)
            {
                return (ushort)(regValue - 84);
            }
            else if (regValue > 255)
            {
                // Anything above 255 reads as the top gain 171, and values below 42 fall through
                // to the final branch and read as 0.
                return 171;
            }
            else if (regValue > 127 && regValue < 170)
            {
                // Bytes 128..169 are never produced by the setter; they read as regValue - 42,
                // i.e. 86..127.
                return (ushort)(regValue - 42);
            }
            else
                return 0;
        }
        #endregion

        #region
        /// <summary>
        /// 扫描标准
        /// 0-15    扫描标准    扫描标准     0x0[4:0]
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                // The enum values are one-based while the six-bit field is zero-based, so field 0
                // maps to enum value 1 and the setter subtracts the one again.
                var regValue = UShortOperation.GetBitsValue(this.RegValue[0], 5, 0) + 1;
                ScanType st = ScanType.UnitScanType;
                // A field value with no matching member falls back to ScanType.UnitScanType
                // instead of producing an undefined enum value.
                if (Enum.IsDefined(typeof(ScanType), regValue))
                {
                    st = (ScanType)Enum.Parse(typeof(ScanType), regValue.ToString());
                }
                return st;

            }
            set { this.RegValue[0] = UShortOperation.SetBitsValue(this.RegValue[0], 5, 0, (ushort)((int)value - 1)); }
        }

        #endregion

        #region
        /// <summary>
        /// 低灰均匀化
        /// 0-255  低灰均匀化  灰度低于低灰均匀化的灰度进行均匀化  0x10[7:5]
        /// 0低灰均匀化关闭
        /// 2   1-32
        /// 4   32-64
        /// 6   64-96
        /// 7   96-128
        /// </summary>
        public byte LowAshUniformity
        {
            get
            {
                // The three-bit field is halved to give 0..3, and 7 is special-cased to 4 because
                // 7 / 2 would give 3. Odd fields 1, 3 and 5 read as 0, 1 and 2 by integer
                // division.
                var lowAshUniformity = (byte)UShortOperation.GetBitsValue(this.RegValue[10], 7, 5);
                if (lowAshUniformity == 7)
                    return 4;
                else
                    return (byte)(lowAshUniformity / 2);
            }
            set
            {
                // 4 is stored as 7 and other values as value * 2, so 0..3 become 0, 2, 4 and 6;
                // read back through the getter, all five give 0..4 again.
                if (value == 4)
                {
                    this.RegValue[10] = UShortOperation.SetBitsValue(this.RegValue[10], 7, 5, 7);
                }
                else
                {
                    this.RegValue[10] = UShortOperation.SetBitsValue(this.RegValue[10], 7, 5, (ushort)(value * 2));
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// 刷新簇数量
        /// 1-127   刷新簇数量  刷新簇数量-1  0x1[6:0]
        /// </summary>
        public ushort RefreshTheNumberOfClusters
        {
            // The seven-bit field stores count - 1, so a zeroed register reads 1 and field 127
            // reads 128.
            get { return (ushort)(UShortOperation.GetBitsValue(this.RegValue[1], 6, 0) + 1); }
            // Inputs above 128 are clamped to 128 before the minus one, so 200 stores 127 and
            // reads back as 128.
            set { this.RegValue[1] = UShortOperation.SetBitsValue(this.RegValue[1], 6, 0, (ushort)((value <= 128 ? value : 128) - 1)); }
        }
        #endregion

        #region
        /// <summary>
        /// 子场数
        /// 显示子场数     0x5[7:0]
        /// </summary>
        public byte SubFields
        {
            // SubFields and GclkNumber are two views of the same byte in word 5. Reading
            // multiplies the byte by 4 and GclkNumToSubFiled divides 1024 by the result, so byte
            // 64 gives 256 GCLKs and 1024 / 256 = 4 subfields.
            get { return this.GclkNumToSubFiled((ushort)(UShortOperation.GetBitsValue(this.RegValue[5], 7, 0) * 4)); }
            // Writing divides 256 by the subfield count, so 4 stores 64 and 8 stores 32. A count
            // of 0 or 1 stores 255, which the getter reads back as 1 through the 1020 case.
            set { this.RegValue[5] = UShortOperation.SetBitsValue(this.RegValue[5], 7, 0, (ushort)(value <= 1 ? 255 : 256 / value)); }
        }
        #endregion

        #region
        /// <summary>
        /// GCLK个数
        /// 0-255  GCLK个数 0x5[7:0]
        /// </summary>
        public int GclkNumber
        {
            // Raw byte with no scaling; writing it also changes what SubFields returns.
            get { return UShortOperation.GetBitsValue(this.RegValue[5], 7, 0); }
            set { this.RegValue[5] = UShortOperation.SetBitsValue(this.RegValue[5], 7, 0, (ushort)(value)); }
        }
        #endregion

        #region
        /// <summary>
        /// 显示模式
        /// 1正扫 logo   2正扫
        /// 3反扫 logo   4反扫
        /// 5X1   6   左右
        /// 0x0d [3:0]
        /// </summary>
        public byte DisplayMode
        {
            // Reads and writes only bit 3 of word 13, so the getter returns 0 or 1; bits 2 and 4
            // of the same word belong to EnergySavingMode.
            get { return (byte)(UShortOperation.GetBitsValue(this.RegValue[13], 3, 3)); }
            set { this.RegValue[13] = UShortOperation.SetBitsValue(this.RegValue[13], 3, 3, value); }
        }
        #endregion

        #region[节能模式]
        /// <summary>
        /// LAS使能
        /// </summary>
        public bool Lasbsabled
        {
            // Word 32 packs LevelThree (3..0), this flag (bit 4) and LasbsableEn (bit 7).
            get { return ((byte)UShortOperation.GetBitsValue(this.RegValue[32], 4, 4)) > 0 ? true : false; }
            set { this.RegValue[32] = UShortOperation.SetBitsValue(this.RegValue[32], 4, 4, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// LAS Enable
        /// </summary>
        public bool LasbsableEn
        {
            get { return ((byte)UShortOperation.GetBitsValue(this.RegValue[32], 7, 7)) > 0; }
            set { this.RegValue[32] = UShortOperation.SetBitsValue(this.RegValue[32], 7, 7, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 一级节能节点
        /// </summary>
        public byte LevelOne
        {
            // Word 31 holds two four-bit levels, with LevelOne in the low nibble and LevelTwo in
            // the high nibble.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[31], 3, 0); }
            set { this.RegValue[31] = UShortOperation.SetBitsValue(this.RegValue[31], 3, 0, value); }
        }
        /// <summary>
        /// 二级节能节点
        /// </summary>
        public byte LevelTwo
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[31], 7, 4); }
            set { this.RegValue[31] = UShortOperation.SetBitsValue(this.RegValue[31], 7, 4, value); }
        }
        /// <summary>
        /// 三级节能节点
        /// </summary>
        public byte LevelThree
        {
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[32], 3, 0); }
            set { this.RegValue[32] = UShortOperation.SetBitsValue(this.RegValue[32], 3, 0, value); }
        }

        /// <summary>
        /// 节能模式
        /// 0-3   X2 X1 灰度适应节能   X0 刷新停顿节能   0xd[4][2]  0x1a[7]
        /// </summary>
        public byte EnergySavingMode
        {
            get
            {
                byte engType = 0;
                // The mode is the number of set flags among three one-bit fields: bits 2 and 4 of
                // word 13 and bit 7 of word 26. A count of 2 means mode 1, 3 means mode 2, and 0
                // or 1 read as mode 0.
                var result = UShortOperation.GetBitsValue(this.RegValue[13], 2, 2) + UShortOperation.GetBitsValue(this.RegValue[13], 4, 4) + UShortOperation.GetBitsValue(this.RegValue[26], 7, 7);
                if (result == 2)//LAS
                    engType = 1;
                else if (result == 3)//LAS SLEEP
                    engType = 2;
                return engType;
            }
            set
            {
                // Any nonzero mode sets both bits of word 13, and only mode 2 also sets bit 7 of
                // word 26. So mode 1 gives a count of 2 and mode 2 a count of 3, while mode 3 is
                // written like mode 1 and reads back as 1.
                var x1 = (value == 0 ? (byte)0x00 : (byte)0x01);
                var x0 = (value == 2 ? (byte)0x01 : (byte)0x00);
                this.RegValue[13] = UShortOperation.SetBitsValue(this.RegValue[13], 2, 2, x1);//LAS
                this.RegValue[13] = UShortOperation.SetBitsValue(this.RegValue[13], 4, 4, x1);//LAS
                this.RegValue[26] = UShortOperation.SetBitsValue(this.RegValue[26], 7, 7, x0);//LAS SLEEP
            }
        }
        #endregion

        #region
        /// <summary>
        /// 启动坏点去除
        /// 0，不启动坏点去除
        /// 1，启动坏点去除
        /// 0x10[1:1]
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get { return UShortOperation.GetBitsValue(this.RegValue[16], 1, 1) > 0 ? true : false; }
            set { this.RegValue[16] = UShortOperation.SetBitsValue(this.RegValue[16], 1, 1, (ushort)(value ? 1 : 0)); }
        }
        #endregion

        #region
        /// <summary>
        /// GCLK_P频率微调
        /// 0-3     GCLK_P频率微调    值=1-4       0x3[3:0]
        /// </summary>
        public byte GclkFreqP
        {
            // Four-bit field in word 3, passed through unchanged; bit 7 of the same word belongs
            // to TestGainEn.
            get { return (byte)UShortOperation.GetBitsValue(this.RegValue[3], 4, 0); }
            set { this.RegValue[3] = UShortOperation.SetBitsValue(this.RegValue[3], 4, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// GCLK_M频率微调
        /// 0-15    GCLK_M频率微调    值=1-16      0x2[3:0]
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                // A zero field reads as 1, so a zeroed register reports 1 while still storing 0
                // until the setter runs.
                var regVal = (byte)UShortOperation.GetBitsValue(this.RegValue[2], 4, 0);
                return regVal > 0 ? regVal : (byte)1;
            }
            set { this.RegValue[2] = UShortOperation.SetBitsValue(this.RegValue[2], 4, 0, value); }
        }
        #endregion

        #region
        /// <summary>
        /// 频率基数倍数控制
        /// 0 1×；1 2×；2 4×  0x4[1:0]
        /// </summary>
        public byte GclkFreqN
        {
            // Stored codes 1 and 2 read as 1 and 2, code 3 reads as 4, and code 0 reads as 1.
            get { return RegValueToGclkFreqN((byte)UShortOperation.GetBitsValue(this.RegValue[4], 1, 0)); }
            // Only 1 and 2 are stored as themselves; any other input, including 0 and 4, stores 3,
            // which reads back as 4.
            set { this.RegValue[4] = UShortOperation.SetBitsValue(this.RegValue[4], 1, 0, GclkFreqNToRegValue(value)); }
        }
        #endregion

        #region
        /// <summary>
        /// 生产模式
        /// </summary>
        public bool TestGainEn
        {
            get
            {
                // The getter samples bit 7 of word 2 alone, while the setter writes bit 7 of words
                // 2, 3, 11 and 12 together, so the four copies stay equal as long as they are
                // written only through this property.
                return UShortOperation.GetBitsValue(this.RegValue[2], 7, 7) > 0 ? true : false;
            }
            set
            {
                this.RegValue[2] = UShortOperation.SetBitsValue(this.RegValue[2], 7, 7, (ushort)(value ? 1 : 0));
                this.RegValue[3] = UShortOperation.SetBitsValue(this.RegValue[3], 7, 7, (ushort)(value ? 1 : 0));
                this.RegValue[11] = UShortOperation.SetBitsValue(this.RegValue[11], 7, 7, (ushort)(value ? 1 : 0));
                this.RegValue[12] = UShortOperation.SetBitsValue(this.RegValue[12], 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        #endregion

        #endregion

        #region[隔行扫描相关寄存器]
        /// <summary>
        /// 隔行时候填充第0-9或者3-9bit是，一下操作
        /// 9 0bit
        ///* dccmp_en input #1 0x15[5]  隔行扫描补偿，不能动态调节
        ///* dncps_mode[1:0] input #2 0x19[3:2]  补偿选择，一次性配置，配置一次，始终不变
        ///* X2LpEn_SW input #1 0x26[0]  隔行补偿
        ///* shadowEliEn_sw input #1 0x17[7]  影消除补偿
        /// </summary>
        #region[0-9隔行]
        /// <summary>
        /// 0-9行开启耦合消隐补偿使能，dccmp_en input #1 匹配 0x1B[5]
        /// </summary>
        public bool RInterMode
        {
            get
            {
                return UShortOperation.GetBitsValue(this.RegValue[27], 5, 5) > 0;
            }
            set
            {
                this.RegValue[27] = UShortOperation.SetBitsValue(this.RegValue[27], 5, 5, (ushort)(value ? 1 : 0));
                // Clearing the flag also writes 2 into field 7..5 of word 0x15 (index 21), which
                // overlaps InterMode's bits 6..5. Setting it leaves word 0x15 untouched.
                if (!value)
                {
                    this.RegValue[0x15] = UShortOperation.SetBitsValue(this.RegValue[0x15], 7, 5, 2);//启用第二套0-9行耦合补偿
                }
            }
        }

        /// <summary>
        /// 0-9行耦合补偿选择 0x15[6:5]
        /// </summary>
        public byte InterMode
        {
            get
            {
                // Index 0x15 is the same word 21 that ShadowEliminationLevel uses in bits 4..0;
                // this field sits above it in bits 6..5.
                return (byte)UShortOperation.GetBitsValue(this.RegValue[0x15], 6, 5);
            }
            set
            {
                this.RegValue[0x15] = UShortOperation.SetBitsValue(this.RegValue[0x15], 6, 5, value);
            }
        }



        #endregion

        #endregion

        /// <summary>
        /// 复制属性
        /// </summary>
        /// <param name="obj">复制属性的目标</param>
        public override bool CopyTo(object obj)
        {
            // base.CopyTo is not called, so only RegValue is transferred; a null target or one of
            // another type is rejected with false.
            if (obj == null || !(obj is ChipICND2169ExtendProperty))
                return false;
            ChipICND2169ExtendProperty item = (ChipICND2169ExtendProperty)obj;
            // A source array shorter than 48 words is first widened in place, keeping its entries
            // and zero-filling the rest, so indices up to 47 stay valid on both objects.
            if (this.RegValue.Length < ChipICND2169ExtendProperty.RegLength)
            {
                var regValue = this.RegValue;
                this.RegValue = new ushort[ChipICND2169ExtendProperty.RegLength];
                System.Array.Copy(regValue, this.RegValue, regValue.Length);
            }

            // When the target already points at this very array, as when copying to itself, that
            // array is kept; otherwise the target gets a fresh 48-word buffer, so the copy does
            // not alias the source.
            if (item.RegValue == null || item.RegValue != this.RegValue)
            {
                item.RegValue = new ushort[ChipICND2169ExtendProperty.RegLength];
            }
            if (this.RegValue != null)
            {
                // Copies this.RegValue.Length words, which after the widening above is at least
                // 48.
                System.Array.Copy(this.RegValue, item.RegValue, this.RegValue.Length);
            }

            return true;
        }

        /// <summary>
        /// 复制属性
        /// </summary>
        /// <returns>属性副本</returns>
        public override object Clone()
        {
            // The new instance gets its ChipType from the constructor and its registers from
            // CopyTo. Since it is never null and always of this type, CopyTo's false path and the
            // null result are not reached here.
            ChipICND2169ExtendProperty item = new ChipICND2169ExtendProperty();
            return this.CopyTo(item) ? item : null;
        }

        /// <summary>
        /// GCLK数转子场数
        /// </summary>
        /// <param name="gclkNum">GCLK数</param>
        /// <returns>子场数</returns>
        private byte GclkNumToSubFiled(ushort gclkNum)
        {
            byte result = 1;
            // The input is the register byte times 4, so 1020 is byte 255, the value the SubFields
            // setter writes for 0 or 1 subfields; it maps back to 1.
            if (gclkNum == 1020)
            {
                result = 1;
            }
            else if (gclkNum < 32)
            {
                // Bytes 0..7 give fewer than 32 GCLKs and are reported as 32 subfields; this also
                // keeps the division below from seeing zero.
                result = 32;
            }
            else
            {
                // For 32..1016 the result is 1024 / gclkNum by integer division, e.g. 96 gives 10,
                // so results run from 32 down to 1.
                result = (byte)(1024 / gclkNum);
            }
            return result;
        }

        /// <summary>
        /// GCLK_M频率微调转寄存器值
        /// </summary>
        /// <param name="gclkFreqN">gclkFreqN</param>
        /// <returns>regVal</returns>
        /// <remarks>
        /// 0 1×；1 2×；2 4×
        /// </remarks>
        private byte GclkFreqNToRegValue(byte gclkFreqN)
        {
            // Inputs 1 and 2 pass through; 0, 3, 4 and anything else become code 3.
            return (byte)((gclkFreqN >= 1 && gclkFreqN <= 2) ? gclkFreqN : 3);
        }

        /// <summary>
        /// 寄存器值转GCLK_M频率微调
        /// </summary>
        /// <param name="regVal">regVal</param>
        /// <returns>gclkFreqN</returns>
        /// <remarks>
        /// 0 1×；1 2×；2 4×
        /// </remarks>
        private byte RegValueToGclkFreqN(byte regVal)
        {
            // Code 3 maps to multiplier 4 and code 2 to 2; codes 0 and 1 fall to the final branch
            // and give 1.
            if (regVal == 3)//1*(N+1)
            {
                return 4;
            }
            else if (regVal == 2)
            {
                return 2;
            }
            else//0
            {
                return 1;
            }
        }
    }
}
